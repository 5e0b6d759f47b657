namespace SeltaRa.Forms.Receive
{
    using System.Collections.Generic;

    /// <summary>
    /// Reads the points back from a panel: records as FormPointSettings.BuildPointConfig makes them
    /// ('R', CONF_PUN, '0'+central, loop, point, programming number high and low, '0'+type,
    /// '0'+label length, label).
    /// </summary>
    public class FormReceivePointSettings : FormReceive
    {
        public FormReceivePointSettings()
        {
            Text = GlobalFunctions.GetByID(31, "") + " - " + GlobalFunctions.GetByID(40, "");
        }

        protected override byte[] Header
        {
            get { return new[] { Classes.Communications.Online.MessagesOnline.GLB_BUS_ORDEN_CONF_PUN }; }
        }

        protected override string Table
        {
            get { return SQLiteDBC.Tables.Name.Points; }
        }

        protected override Dictionary<string, string> ToRow(byte[] record, int cid)
        {
            // A byte below '0' gives a negative type. That, or any value past PointTypes, stores
            // an empty type.
            int type = record[7] - '0';
            // The programming number is big-endian: bytes 1 and 44 give 1 * 256 + 44 = 300.
            return new Dictionary<string, string>
            {
                { "loop_number", record[3].ToString() },
                { "point_number", record[4].ToString() },
                { "programming_number", (record[5] * 256 + record[6]).ToString() },
                { "label_name", Label(record, 8) },
                { "points_type", type >= 0 && type < FormPointSettings.PointTypes.Length ? FormPointSettings.PointTypes[type] : "" },
                { "comment", "" },
            };
        }

        protected override void Reload()
        {
            SQLiteDBC.Tables.Points = SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, SQLiteDBC.Tables.Points);
            // The global reference can outlive a closed form, so it is refreshed only while it is
            // still open.
            if (GlobalVariables.Form.PointSettings != null && !GlobalVariables.Form.PointSettings.IsDisposed)
            {
                GlobalVariables.Form.PointSettings.ShowAsView(SQLiteDBC.Tables.Points);
            }
        }
    }
}
