namespace SeltaRa.Forms.Receive
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Reads the relays back from a panel: records as FormRelaySettings.BuildRelayConfig makes them
    /// ('R', '8', '9', '0'+relay, '0'+type, loop, point, '0'+delay minutes, '0'+delay seconds,
    /// '0'+action, day/night bits, '0'+activation, '0'+label length, label, 8 x (loop, start, end)).
    /// </summary>
    public class FormReceiveRelaySettings : FormReceive
    {
        /// <summary>relay_type and action_type texts by the number the record carries (as GetMessages numbers them).</summary>
        private static readonly string[] RelayTypes = { "MDA1Y", "MDA2Y", "MDA2YB", "SIRAY", "MYOA" };
        private static readonly string[] ActionTypes = { "0", "Sounder", "Maneuver", "Crossed L", "Crossed S", "Relay" };

        public FormReceiveRelaySettings()
        {
            Text = GlobalFunctions.GetByID(31, "") + " - " + GlobalFunctions.GetByID(42, "");
        }

        protected override byte[] Header
        {
            get { return new byte[] { 0x38, 0x39 }; }
        }

        protected override string Table
        {
            get { return SQLiteDBC.Tables.Name.Relays; }
        }

        protected override Dictionary<string, string> ToRow(byte[] record, int cid)
        {
            int type = record[4] - '0';
            int action = record[9] - '0';
            byte day_night = record[10];
            var row = new Dictionary<string, string>
            {
                { "relay_number", (record[3] - '0').ToString() },
                { "relay_type", type >= 0 && type < RelayTypes.Length ? RelayTypes[type] : "" },
                { "loop_number", record[5].ToString() },
                { "point_number", record[6].ToString() },
                { "delay_operation", GlobalFunctions.MergeTimeFormat((record[7] - '0').ToString(), (record[8] - '0').ToString()) },
                { "action_type", action >= 0 && action < ActionTypes.Length ? ActionTypes[action] : "" },
                // Bits 7..4 mark a "2" of switch day, day detector, switch night, night detector;
                // bits 3..0 carry their "0"/"1".
                { "switch_day", DayNight(day_night, 3) },
                { "day_detector", DayNight(day_night, 2) },
                { "switch_night", DayNight(day_night, 1) },
                { "night_detector", DayNight(day_night, 0) },
                { "activation_type", (record[11] - '0').ToString() },
                { "label_name", Label(record, 12) },
            };
            AddLists(row, record, 33, false);
            row["activation_id"] = ActivationID(row, cid);
            return row;
        }

        private static string DayNight(byte bits, int bit)
        {
            return ((bits >> (bit + 4)) & 1) == 1 ? "2" : ((bits >> bit) & 1).ToString();
        }

        /// <summary>
        /// The record does not carry the zone of a relay activated by zone: it is the zone of the
        /// central whose lists the relay took (Build_Data copies them); general activation is "0".
        /// </summary>
        private static string ActivationID(Dictionary<string, string> row, int cid)
        {
            if (row["activation_type"] == "1")
            {
                return "0";
            }
            string[] columns = row.Keys.Where(k => k.StartsWith("loop_number_") || k.StartsWith("start_point_number_") || k.StartsWith("end_point_number_")).ToArray();
            DataRow zone = SQLiteDBC.Tables.Zones == null ? null : SQLiteDBC.Tables.Zones.AsEnumerable().FirstOrDefault(z =>
                z.Field<string>("user_id") == GlobalVariables.UserID && z.Field<string>("central_number") == cid.ToString() &&
                columns.All(c => kernel.ToINT(z[c]) == kernel.ToINT(row[c])));
            return zone == null ? "" : zone.Field<string>("zone_number");
        }

        protected override void Reload()
        {
            SQLiteDBC.Tables.Relays = SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);
            if (GlobalVariables.Form.RelaySettings != null && !GlobalVariables.Form.RelaySettings.IsDisposed)
            {
                GlobalVariables.Form.RelaySettings.ShowAsView(SQLiteDBC.Tables.Relays);
            }
        }
    }
}
