using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Forms.Receive;
using SeltaRa.Forms.Receive_Settings;

namespace SeltaRa.Forms
{
    public partial class FormMain : Themes.FormThemes
    {
        /// <summary>
        /// The items of the Download/Upload button. They are static, so their handlers are static
        /// too and are attached once whatever the number of main windows.
        /// </summary>
        private void SetUploadGeneralMenu()
        {
            ButtonUploadGeneral_028.DropDownItems.AddRange(new ToolStripItem[] { item_general_download, item_general_upload, item_download_history, item_delete });
            item_general_download.Click -= GeneralDownload_Click;
            item_general_download.Click += GeneralDownload_Click;
            item_general_upload.Click -= GeneralUpload_Click;
            item_general_upload.Click += GeneralUpload_Click;
            item_download_history.Click -= DownloadHistory_Click;
            item_download_history.Click += DownloadHistory_Click;
            item_delete.Click -= DeleteGeneral_Click;
            item_delete.Click += DeleteGeneral_Click;
        }

        /// <summary>
        /// The centrals of the user's data file; null (the user is told) when the link is closed or
        /// one of them is in online mode or not connected.
        /// </summary>
        private static List<int> ConnectedPanels()
        {
            if (!GlobalFunctions.CheckPort() || SQLiteDBC.Tables.Centrals == null)
            {
                return null;
            }
            List<int> cids = SQLiteDBC.Tables.Centrals.AsEnumerable().Where(r => r.Field<string>("user_id") == GlobalVariables.UserID)
                .Select(r => kernel.ToINT(r["central_number"])).Distinct().OrderBy(c => c).ToList();
            foreach (int cid in cids)
            {
                if (GlobalFunctions.IsOnline(cid))
                {
                    return null;
                }
                if (!CommunicationManager.IsExistCID(cid))
                {
                    MessageBox.Show(GlobalFunctions.GetByID(10411, "") + cid + GlobalFunctions.GetByID(10415, ""));
                    return null;
                }
            }
            return cids;
        }

        /// <summary>
        /// Sends the user's points, zones and relays to their panels in one upload dialog, each
        /// framed by its page (a page that is not open frames them unseen).
        /// </summary>
        private static void GeneralUpload_Click(object sender, EventArgs e)
        {
            if (ConnectedPanels() == null)
            {
                return;
            }
            GlobalVariables.upload_points.Clear();
            GlobalVariables.upload_zones.Clear();
            GlobalVariables.upload_relays.Clear();
            foreach (DataRow row in Mine(SQLiteDBC.Tables.Points))
            {
                GlobalVariables.upload_points.Add(FormPointSettings.BuildPointConfig(row));
            }
            DataRow[] zones = Mine(SQLiteDBC.Tables.Zones);
            if (zones.Any())
            {
                if (GlobalVariables.Form.ZoneSettings == null || GlobalVariables.Form.ZoneSettings.IsDisposed)
                {
                    GlobalVariables.Form.ZoneSettings = new FormZoneSettings();
                }
                if (!GlobalVariables.Form.ZoneSettings.GetAllMessages(zones.CopyToDataTable()))
                {
                    return;
                }
            }
            DataRow[] relays = Mine(SQLiteDBC.Tables.Relays);
            if (relays.Any())
            {
                if (GlobalVariables.Form.RelaySettings == null || GlobalVariables.Form.RelaySettings.IsDisposed)
                {
                    GlobalVariables.Form.RelaySettings = new FormRelaySettings();
                }
                if (!GlobalVariables.Form.RelaySettings.GetAllMessages(relays.CopyToDataTable()))
                {
                    return;
                }
            }
            using (GlobalVariables.Form.BeginEndUpload = new FormBeginEndUpload())
            {
                GlobalVariables.Form.BeginEndUpload.ShowDialog();
            }
        }

        /// <summary>The rows of the user.</summary>
        private static DataRow[] Mine(DataTable table)
        {
            return table.Select("user_id=" + SQLiteDBCUtilities.ToStringDB(GlobalVariables.UserID));
        }

        /// <summary>
        /// Replaces the points, zones and relays of every central of the data file by what its
        /// panel holds (the zones before the relays, whose zone is found by its lists).
        /// </summary>
        private static void GeneralDownload_Click(object sender, EventArgs e)
        {
            List<int> cids = ConnectedPanels();
            if (cids == null)
            {
                return;
            }
            using (var points = new FormReceivePointSettings())
            using (var zones = new FormReceiveZoneSettings())
            using (var relays = new FormReceiveRelaySettings())
            using (var wait = new FormToAction())
            {
                wait.DoAction = () => cids.All(cid => points.Download(cid) && zones.Download(cid) && relays.Download(cid));
                wait.ShowDialog();
            }
        }

        /// <summary>Shows the events every panel kept ('R' INI_SND_CNF 'V'), in the history list.</summary>
        private static void DownloadHistory_Click(object sender, EventArgs e)
        {
            List<int> cids = ConnectedPanels();
            if (cids == null)
            {
                return;
            }
            var frames = new List<byte[]>();
            int failed = 0;
            using (var wait = new FormToAction())
            {
                wait.DoAction = () =>
                {
                    foreach (int cid in cids)
                    {
                        List<byte[]> history = FormReceive.Request(cid, new[] { Classes.Communications.Online.MessagesOnline.GLB_TIPMIS_EVENT });
                        if (history == null)
                        {
                            failed = cid;
                            return;
                        }
                        frames.AddRange(history);
                    }
                };
                wait.ShowDialog();
            }
            if (failed > 0)
            {
                MessageBox.Show(GlobalFunctions.GetByID(10411, "") + failed + ": " + GlobalFunctions.GetByID(10404, ""));
                return;
            }
            using (var history = new FormReceiveHistory(frames))
            {
                history.ShowDialog();
            }
        }

        /// <summary>Sends every panel the delete order ('R' 0x51), after the user confirms.</summary>
        private static void DeleteGeneral_Click(object sender, EventArgs e)
        {
            List<int> cids = ConnectedPanels();
            if (cids == null || MessageBox.Show(item_delete.Text + "?", confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            foreach (int cid in cids)
            {
                byte[] delet_relays = CommunicationManager.BuildCommandByCID(new byte[] { 0x52, 0x51 }, cid, false);
                GlobalFunctions.OnDebug("delet_relays: " + kernel.BytesAsHex(delet_relays));
                if (!CommunicationManager.Send(cid, delet_relays, 1000))
                {
                    MessageBox.Show(GlobalFunctions.GetByID(10411, "") + cid + ": " + GlobalFunctions.GetByID(10404, ""));
                    return;
                }
            }
        }
    }
}
