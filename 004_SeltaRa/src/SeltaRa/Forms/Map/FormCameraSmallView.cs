namespace SeltaRa.Forms.Map
{
    using SeltaRa.Forms.Camera;

    /// <summary>
    /// Small window that shows one camera of a floor plan. The caller sets the camera on
    /// PanelCamViewer and starts it; closing the window stops the stream.
    /// </summary>
    public class FormCameraSmallView : System.Windows.Forms.Form
    {
        public CameraPanelViewer PanelCamViewer = new CameraPanelViewer();

        public FormCameraSmallView()
        {
            this.Name = "FormCameraSmallView";
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            PanelCamViewer.BackColor = System.Drawing.Color.Black;
            PanelCamViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(PanelCamViewer);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.Text = PanelCamViewer.IP + ":" + PanelCamViewer.Port;
        }

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            PanelCamViewer.StopNow();
            base.OnFormClosing(e);
        }
    }
}
