namespace SeltaRa.Forms.Camera
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using SeltaRa.Themes;

    /// <summary>
    /// Shows the live picture of every camera of camera_settings side by side, one framed viewer
    /// each, at the camera's frames per second. The viewers stop when the window closes.
    /// </summary>
    public class FormCameraMultipleViewer : FormStyle
    {
        private FlowLayoutPanel panel_cameras;

        public FormCameraMultipleViewer()
        {
            panel_cameras = new FlowLayoutPanel();
            panel_cameras.AutoScroll = true;
            panel_cameras.BackColor = Color.WhiteSmoke;
            panel_cameras.Dock = DockStyle.Fill;
            panel_cameras.Name = "panel_cameras";
            this.ClientSize = new Size(1040, 560);
            this.Controls.Add(panel_cameras);
            this.Name = "FormCameraMultipleViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cameras";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The window title comes from text 87.
            this.Text = GlobalFunctions.GetByID(87);
            foreach (DataRow row in SQLiteDBC.Tables.Camera_Settings.Rows)
            {
                GroupBox frame = new GroupBox();
                frame.Size = new Size(330, 270);
                // "lable" is the column's name as it is spelled in the table.
                frame.Text = row["lable"] + " (" + row["ip"] + ":" + row["port"] + ")";
                CameraPanelViewer viewer = new CameraPanelViewer();
                viewer.BackColor = Color.Black;
                viewer.Dock = DockStyle.Fill;
                frame.Controls.Add(viewer);
                panel_cameras.Controls.Add(frame);
                viewer.SetOptions(row["ip"].ToString(), row["port"].ToString(), row["username"].ToString(),
                    kernel.Base64Decode(row["pass"].ToString()), 1000 / Math.Max(1, kernel.ToINT(row["fps"])));
                viewer.StartNow();
            }
        }
    }
}
