using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Classes.Communications;
using SeltaRa.Classes.Communications.Send;
using SeltaRa.Forms.Communications;

namespace SeltaRa.Forms
{
    /// <summary>
    /// Upload of the picked central's settings to its panel (CentralConfiguration.Send: welcome
    /// text, date and time, day/night schedule, siren, avers-output and auto-evacuation times) and
    /// download of what the panel answers to CentralConfiguration.Receive's queries (day/night
    /// schedule, siren and avers-output times), each answer in the layout its setter sends.
    /// </summary>
    public partial class FormCentralSettings
    {
        private readonly Button ButtonUploadToCentral_029 = new Button();
        private readonly Button ButtonDownload_031 = new Button();

        /// <summary>The upload and download buttons go under the actions.</summary>
        protected override void OnLoad(EventArgs e)
        {
            // The buttons sit side by side at x 720 and 860. Each is 130 wide, so a 140 step
            // leaves a 10-pixel gap.
            int x = 720;
            foreach (var button in new[] { ButtonUploadToCentral_029, ButtonDownload_031 })
            {
                button.BackColor = Color.FromArgb(239, 239, 242);
                button.Cursor = Cursors.Hand;
                button.FlatStyle = FlatStyle.Flat;
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.SetBounds(x, 160, 130, 65);
                MainPanel.Controls.Add(button);
                x += 140;
            }
            ButtonUploadToCentral_029.Image = Properties.Resources.export_32;
            ButtonUploadToCentral_029.Text = GlobalFunctions.GetByID(29, "");
            ButtonUploadToCentral_029.Click += ButtonUploadToCentral_029_Click;
            ButtonDownload_031.Image = Properties.Resources.import_32;
            ButtonDownload_031.Text = GlobalFunctions.GetByID(31, "");
            ButtonDownload_031.Click += ButtonDownload_031_Click;
            // base.OnLoad raises Load, so FormCentralSettings_Load runs after the buttons are
            // added.
            base.OnLoad(e);
        }

        /// <summary>The central picked in the list, if its panel can take orders (else the user is told).</summary>
        private DataRow ConnectedCentral()
        {
            if (!GlobalFunctions.CheckPort())
            {
                return null;
            }
            DataRow central = SQLiteDBC.Tables.Centrals.AsEnumerable().FirstOrDefault(r => r["id"].ToString() == ID_Row_In_Database);
            if (central == null)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10469, ""));
                return null;
            }
            int cid = kernel.ToINT(central["central_number"]);
            if (GlobalFunctions.IsOnline(cid))
            {
                return null;
            }
            if (!CommunicationManager.IsExistCID(cid))
            {
                MessageBox.Show(GlobalFunctions.GetByID(10411, "") + cid + GlobalFunctions.GetByID(10415, ""));
                return null;
            }
            return central;
        }

        private void ButtonUploadToCentral_029_Click(object sender, EventArgs e)
        {
            DataRow central = ConnectedCentral();
            if (central == null)
            {
                return;
            }
            int cid = kernel.ToINT(central["central_number"]);
            // "HH:mm" and "mm:ss" as the two-digit halves the builders take.
            Func<string, int, string> half = (column, index) => GlobalFunctions.GetStringByChar(central[column].ToString(), ':', index);
            // The flags go Sunday first through Saturday, the same order the download reads them
            // from 11..17. A day counts as on only when its column is exactly "1".
            byte[] week = new[] { "weekdays_sunday", "weekdays_monday", "weekdays_tuesday", "weekdays_wednesday", "weekdays_thursday", "weekdays_friday", "weekdays_saturday" }
                .Select(day => (byte)(central[day].ToString() == "1" ? '1' : '0')).ToArray();
            // Cleared so that only the frames built here are queued. A builder's null result is
            // dropped rather than added.
            GlobalVariables.upload_centrals.Clear();
            GlobalVariables.upload_centrals.AddRange(new[]
            {
                CentralConfiguration.Send.BuildWelcomeMessage(central["welcome_message"].ToString(), cid),
                CentralConfiguration.Send.BuildDateTime(cid),
                CentralConfiguration.Send.BuildActivationDayNightModeWeekDays(half("start_mode_day", 0), half("start_mode_day", 1),
                    half("start_night_mode", 0), half("start_night_mode", 1), week, cid),
                CentralConfiguration.Send.BuildGeneralActiveSiren(half("general_active_siren", 0), half("general_active_siren", 1), cid),
                CentralConfiguration.Send.BuildAversActiveOutput(half("avers_active_output", 0), half("avers_active_output", 1), cid),
                CentralConfiguration.Send.BuildAutoEvacuationDelay(half("active_self_assessment", 0), half("active_self_assessment", 1), cid),
            }.Where(frame => frame != null));
            using (GlobalVariables.Form.BeginEndUpload = new FormBeginEndUpload())
            {
                GlobalVariables.Form.BeginEndUpload.ShowDialog();
            }
        }

        private void ButtonDownload_031_Click(object sender, EventArgs e)
        {
            DataRow central = ConnectedCentral();
            if (central == null)
            {
                return;
            }
            int cid = kernel.ToINT(central["central_number"]);
            SendOver.GetConnectionTypeBy(cid, out string type, out SerialPortConnectionPanel serial, out TCPConnectionPanel tcp);
            // Takes whichever of serial or tcp the lookup filled. When both are null, Ask returns
            // null for every query and the length check reports it.
            ConnectionPanel panel = (ConnectionPanel)serial ?? tcp;
            byte[] day_night, siren, avers;
            CommunicationManager.StartOrder(cid);
            try
            {
                day_night = Ask(panel, CentralConfiguration.Receive.BuildToGetActivationDayNightModeWeekDays());
                siren = Ask(panel, CentralConfiguration.Receive.BuildToGetGeneralActiveSiren());
                avers = Ask(panel, CentralConfiguration.Receive.BuildToGetAversActiveOutput("", ""));
            }
            finally
            {
                // Runs even when a query throws, so every StartOrder is closed off here.
                CommunicationManager.RestENQ(cid, 1000);
            }
            // The records are checked before any index is read. The day/night record needs 18
            // bytes: 'R' 2E 30, times at 3..6 and 7..10, and flags at 11..17. Siren and avers need
            // 7: 'R' 2F sel, then MMSS at 3..6. If any answer is missing or short, nothing is
            // written.
            if (day_night == null || day_night.Length < 18 || siren == null || siren.Length < 7 || avers == null || avers.Length < 7)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10411, "") + cid + ": " + GlobalFunctions.GetByID(10404, ""));
                return;
            }

            // 'R' 2E 30 h h m m h h m m and the flags Sunday..Saturday; 'R' 2F sel M M S S.
            Func<byte[], int, string> time = (record, at) => new string(record.Skip(at).Take(4).Select(b => (char)b).ToArray()).Insert(2, ":");
            var values = new Dictionary<string, string>
            {
                { "start_mode_day", time(day_night, 3) },
                { "start_night_mode", time(day_night, 7) },
                { "weekdays_sunday", day_night[11] == '1' ? "1" : "0" },
                { "weekdays_monday", day_night[12] == '1' ? "1" : "0" },
                { "weekdays_tuesday", day_night[13] == '1' ? "1" : "0" },
                { "weekdays_wednesday", day_night[14] == '1' ? "1" : "0" },
                { "weekdays_thursday", day_night[15] == '1' ? "1" : "0" },
                { "weekdays_friday", day_night[16] == '1' ? "1" : "0" },
                { "weekdays_saturday", day_night[17] == '1' ? "1" : "0" },
                { "general_active_siren", time(siren, 3) },
                { "avers_active_output", time(avers, 3) },
            };
            var parameters = values.Select(v => new SQLiteParameter("@" + v.Key, v.Value)).ToList();
            parameters.Add(new SQLiteParameter("@id", central["id"].ToString()));
            // The column names come only from the fixed keys above, and every value is bound as a
            // parameter. active_self_assessment and welcome_message are not asked for, so they
            // keep their stored values.
            SQLiteDBC.ExecuteParameters("UPDATE " + SQLiteDBC.Tables.Name.Centrals + " SET " + string.Join(", ", values.Keys.Select(k => k + "=@" + k)) +
                " WHERE id=@id", parameters, SQLiteDBC.ConnectionStringSQLite);
            Reload();
        }

        /// <summary>The record a panel answers a query with (SOH '0'+cid record CR LF); null when it gives none.</summary>
        private static byte[] Ask(ConnectionPanel panel, byte[] query)
        {
            byte[] reply = panel == null ? null : panel.Exchange(query, 1000);
            // The reply is SOH, the '0'+cid byte, the record, then CR LF. The record starts at
            // index 2 and leaves out the last two bytes. A 20-byte reply gives the 16-byte record
            // at bytes 2..17. Five bytes is the smallest frame with a one-byte record, and any
            // shorter reply counts as no answer.
            return reply == null || reply.Length < 5 || reply[0] != GlobalVariables.SOH ? null : reply.Skip(2).Take(reply.Length - 4).ToArray();
        }
    }
}
