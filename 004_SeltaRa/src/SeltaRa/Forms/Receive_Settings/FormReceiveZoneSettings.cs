namespace SeltaRa.Forms.Receive_Settings
{
    using System.Collections.Generic;
    using SeltaRa.Forms.Receive;

    /// <summary>
    /// Reads the zones back from a panel: records as FormZoneSettings.BuildZoneConfig makes them
    /// ('R', 0x9B, 0x30, zone, 8 x (loop, start point, end point), '0'+label length, label).
    /// </summary>
    public class FormReceiveZoneSettings : FormReceive
    {
        public FormReceiveZoneSettings()
        {
            Text = GlobalFunctions.GetByID(31, "") + " - " + GlobalFunctions.GetByID(44, "");
        }

        /// <summary>
        /// Follows the 'R' at byte 0, so the zone number is byte 3.
        /// </summary>
        protected override byte[] Header
        {
            get { return new byte[] { 0x9B, 0x30 }; }
        }

        protected override string Table
        {
            get { return SQLiteDBC.Tables.Name.Zones; }
        }

        protected override Dictionary<string, string> ToRow(byte[] record, int cid)
        {
            // Bytes 4..27 hold the 8 triples (4 + 8 x 3 = 28), so the label's length byte is at
            // 28.
            var row = new Dictionary<string, string>
            {
                { "zone_number", record[3].ToString() },
                { "label_name", Label(record, 28) },
            };
            AddLists(row, record, 4, true);
            return row;
        }

        /// <summary>
        /// The zone window is refreshed only while it is open and not disposed.
        /// </summary>
        protected override void Reload()
        {
            SQLiteDBC.Tables.Zones = SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Zones, SQLiteDBC.Tables.Zones);
            if (GlobalVariables.Form.ZoneSettings != null && !GlobalVariables.Form.ZoneSettings.IsDisposed)
            {
                GlobalVariables.Form.ZoneSettings.ShowAsView(SQLiteDBC.Tables.Zones);
            }
        }
    }
}
