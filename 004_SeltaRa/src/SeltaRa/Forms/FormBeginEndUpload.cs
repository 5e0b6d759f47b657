namespace SeltaRa.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Sends the framed records queued in GlobalVariables.upload_centrals, upload_points,
    /// upload_zones and upload_relays (only the zones with IsZoneList) to their panels one by one,
    /// each panel's records between the begin and end of configuration orders ('R' INICONF ... 'R' FICONF),
    /// and shows the progress. A frame the panel refuses or does not answer stops the upload and
    /// is reported. The lists are emptied once the dialog has run.
    /// </summary>
    public partial class FormBeginEndUpload : Themes.FormStyle
    {
        /// <summary>
        /// True when the zone list is sent (and not the points and relays).
        /// </summary>
        public bool IsZoneList { get; set; }

        public FormBeginEndUpload()
        {
            InitializeComponent();
            Text = GlobalFunctions.GetByID(28, "");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            List<byte[]> frames = (IsZoneList ? GlobalVariables.upload_zones : GlobalVariables.upload_centrals.Concat(GlobalVariables.upload_points)
                .Concat(GlobalVariables.upload_zones).Concat(GlobalVariables.upload_relays)).ToList();
            GlobalVariables.upload_centrals.Clear();
            GlobalVariables.upload_points.Clear();
            GlobalVariables.upload_zones.Clear();
            GlobalVariables.upload_relays.Clear();
            ProgressBarUpload.Maximum = Math.Max(frames.Count, 1);
            new Thread(() =>
            {
                string failed = Send(frames);
                this.InvokeThis(() =>
                {
                    if (failed != null)
                    {
                        MessageBox.Show(this, failed, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    Close();
                });
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Sends the frames panel by panel (the cid is '0'+cid after SOH, or after a point, zone or
        /// relay record: SOH record '0'+cid CR LF); returns null when all were acknowledged, else
        /// what to report.
        /// </summary>
        private string Send(List<byte[]> frames)
        {
            int done = 0;
            foreach (IGrouping<int, byte[]> panel in frames.GroupBy(f => (f[1] == GlobalVariables._ManuallySendByUser ? f[f.Length - 3] : f[1]) - 48))
            {
                int cid = panel.Key;
                CommunicationManager.StartOrder(cid);
                try
                {
                    bool sent = Send(cid, Classes.Communications.Online.MessagesOnline.GLB_BUS_ORDEN_INICONF);
                    foreach (byte[] frame in panel)
                    {
                        sent = sent && CommunicationManager.Send(cid, frame, 1000);
                        if (!sent) break;
                        done++;
                        this.InvokeThis(() => ShowProgress(done, frames.Count));
                    }
                    if (!sent || !Send(cid, Classes.Communications.Online.MessagesOnline.GLB_BUS_ORDEN_FICONF))
                    {
                        return GlobalFunctions.GetByID(10411, "") + cid + ": " + GlobalFunctions.GetByID(10404, "") + " (" + done + " / " + frames.Count + ")";
                    }
                }
                finally
                {
                    CommunicationManager.RestENQ(cid, 1000);
                }
            }
            return null;
        }

        /// <summary>Sends the order ('R', order) to the panel cid; true when it was acknowledged.</summary>
        private static bool Send(int cid, byte order)
        {
            return CommunicationManager.Send(cid, CommunicationManager.BuildCommandByCID(new byte[] { GlobalVariables._ManuallySendByUser, order }, cid, false), 1000);
        }

        private void ShowProgress(int done, int count)
        {
            LabelUpload.Text = GlobalFunctions.GetByID(28, "") + ": " + done + " / " + count;
            ProgressBarUpload.Value = Math.Min(done, ProgressBarUpload.Maximum);
        }
    }
}
