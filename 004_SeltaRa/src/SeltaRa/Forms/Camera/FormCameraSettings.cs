namespace SeltaRa.Forms.Camera
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using SeltaRa.Themes;

    /// <summary>
    /// The cameras of the data file (camera_settings): the list on the left, the fields of the
    /// chosen one on the right. Add, Modify and Delete write the table; the password is kept in
    /// base64 and the snapshot (a frame taken from the preview) as a base64 JPEG in image_base64,
    /// which the camera lists show as the camera's picture.
    /// </summary>
    public class FormCameraSettings : FormStyle
    {
        /// <summary>
        /// These stay empty until SetLanguage fills them. OnLoad calls it before anything can show
        /// them.
        /// </summary>
        private static string fields_incomplete = "";
        private static string select_row = "";

        private CameraAdvList CameraList;
        private System.Windows.Forms.Label label_10571;
        private System.Windows.Forms.Label label_ip;
        private System.Windows.Forms.Label label_10572;
        private System.Windows.Forms.Label label_fps;
        private System.Windows.Forms.Label label_10573;
        private System.Windows.Forms.Label label_10574;
        private System.Windows.Forms.TextBox text_label;
        private System.Windows.Forms.TextBox text_ip;
        private System.Windows.Forms.TextBox text_port;
        private System.Windows.Forms.TextBox text_fps;
        private System.Windows.Forms.TextBox text_user;
        private System.Windows.Forms.TextBox text_password;
        private System.Windows.Forms.PictureBox picture_snapshot;
        private System.Windows.Forms.Button ButtonAdd_033;
        private System.Windows.Forms.Button ButtonModify_034;
        private System.Windows.Forms.Button ButtonDelete_035;
        private System.Windows.Forms.Button ButtonPreview_10091;
        private System.Windows.Forms.Button ButtonSnapshot_10575;
        private CameraPanelViewer viewer;
        private System.ComponentModel.IContainer components = null;

        public FormCameraSettings()
        {
            InitializeComponent();
        }

        public void SetLanguage()
        {
            this.Text = GlobalFunctions.GetByID(10198);
            label_10571.Text = GlobalFunctions.GetByID(10571);
            label_10572.Text = GlobalFunctions.GetByID(10572);
            label_10573.Text = GlobalFunctions.GetByID(10573);
            label_10574.Text = GlobalFunctions.GetByID(10574);
            ButtonAdd_033.Text = GlobalFunctions.GetByID(33);
            ButtonModify_034.Text = GlobalFunctions.GetByID(34);
            ButtonDelete_035.Text = GlobalFunctions.GetByID(35);
            ButtonPreview_10091.Text = GlobalFunctions.GetByID(10091);
            ButtonSnapshot_10575.Text = GlobalFunctions.GetByID(10575);
            fields_incomplete = GlobalFunctions.GetByID(10482);
            select_row = GlobalFunctions.GetByID(10521);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetLanguage();
            LoadCameras();
        }

        private void LoadCameras()
        {
            // The list is cleared first, so a reload does not add every camera twice.
            CameraList.Items.Clear();
            foreach (DataRow row in SQLiteDBC.Tables.Camera_Settings.Rows)
            {
                string snapshot = row["image_base64"].ToString();
                // An empty image_base64 gives no picture instead of being decoded. The password is
                // decoded here, so the item holds it as typed.
                CameraList.Items.Add(new ItemsInfo(string.IsNullOrEmpty(snapshot) ? null : kernel.Base64ToImage(snapshot),
                    row["lable"].ToString(), row["ip"].ToString(), row["port"].ToString(), row["fps"].ToString(),
                    row["username"].ToString(), kernel.Base64Decode(row["pass"].ToString()), snapshot, "", row["id"].ToString()));
            }
        }

        private void Reload()
        {
            // The table is read again from the data file, so the list shows what was written and
            // not the old in-memory rows.
            SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Camera_Settings, SQLiteDBC.Tables.Camera_Settings, "");
            LoadCameras();
        }

        private void CameraList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItemsInfo item = CameraList.SelectedItem as ItemsInfo;
            if (item == null)
            {
                return;
            }
            text_label.Text = item.ItemLabel;
            text_ip.Text = item.ItemIP;
            text_port.Text = item.ItemPort;
            text_fps.Text = item.ItemFPS;
            text_user.Text = item.ItemUsername;
            text_password.Text = item.ItemPassword;
            // Choosing a camera replaces every field and the snapshot. The preview keeps running
            // on whatever it was showing.
            picture_snapshot.Image = string.IsNullOrEmpty(item.ItemSnapshot) ? null : kernel.Base64ToImage(item.ItemSnapshot);
        }

        /// <summary>The row of the fields; null, after a message, when the address or the port is missing.</summary>
        private List<SQLiteParameter> Build_Data()
        {
            // Only the address and the port are required; the label, fps, user and password may be
            // left empty.
            if (string.IsNullOrEmpty(text_ip.Text) || string.IsNullOrEmpty(text_port.Text))
            {
                MessageBox.Show(fields_incomplete);
                return null;
            }
            string snapshot = "";
            if (picture_snapshot.Image != null)
            {
                using (MemoryStream jpeg = new MemoryStream())
                {
                    // The snapshot is encoded again as JPEG on every save, even when it has not
                    // changed.
                    picture_snapshot.Image.Save(jpeg, ImageFormat.Jpeg);
                    snapshot = Convert.ToBase64String(jpeg.ToArray());
                }
            }
            // The same list serves Add and Modify. The password is stored as base64 of its UTF-8
            // bytes and read back through kernel.Base64Decode in LoadCameras.
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("user_id", GlobalVariables.UserID),
                new SQLiteParameter("lable", text_label.Text),
                new SQLiteParameter("ip", text_ip.Text),
                new SQLiteParameter("port", text_port.Text),
                new SQLiteParameter("fps", text_fps.Text),
                new SQLiteParameter("username", text_user.Text),
                new SQLiteParameter("pass", Convert.ToBase64String(Encoding.UTF8.GetBytes(text_password.Text))),
                new SQLiteParameter("image_base64", snapshot),
                new SQLiteParameter("date_of_creation", kernel.GetDateTime),
            };
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            List<SQLiteParameter> values = Build_Data();
            // Only a count above zero counts as success; otherwise the list is not reloaded.
            if (values != null && SQLiteDBC.Insert_Special(values, SQLiteDBC.Tables.Name.Camera_Settings, null) > 0)
            {
                Reload();
            }
        }

        private void ButtonModify_Click(object sender, EventArgs e)
        {
            ItemsInfo item = CameraList.SelectedItem as ItemsInfo;
            if (item == null)
            {
                MessageBox.Show(select_row);
                return;
            }
            List<SQLiteParameter> values = Build_Data();
            // Success is recognised only by this exact reply text; any other reply leaves the list
            // as it is.
            if (values != null && SQLiteDBC.Update_Special(values, SQLiteDBC.Tables.Name.Camera_Settings, item.ItemDBID, null) == "The Update Has Been Done")
            {
                Reload();
            }
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            ItemsInfo item = CameraList.SelectedItem as ItemsInfo;
            if (item == null)
            {
                MessageBox.Show(select_row);
                return;
            }
            // The id is passed as a parameter; only the table name from SQLiteDBC.Tables.Name goes
            // into the SQL text.
            List<SQLiteParameter> id = new List<SQLiteParameter> { new SQLiteParameter("@id", item.ItemDBID) };
            if (SQLiteDBC.ExecuteParameters("DELETE FROM " + SQLiteDBC.Tables.Name.Camera_Settings + " WHERE id=@id", id, SQLiteDBC.ConnectionStringSQLite) > 0)
            {
                Reload();
            }
        }

        /// <summary>Shows the camera of the fields, at its frames per second.</summary>
        private void ButtonPreview_Click(object sender, EventArgs e)
        {
            // The viewer is stopped before its options change, so the previous camera does not
            // keep running.
            viewer.StopNow();
            // The password is the typed text, not base64. 10 fps gives a 100 ms interval, and
            // empty or 0 gives 1000 ms.
            viewer.SetOptions(text_ip.Text, text_port.Text, text_user.Text, text_password.Text, 1000 / Math.Max(1, kernel.ToINT(text_fps.Text)));
            viewer.StartNow();
        }

        private void ButtonSnapshot_Click(object sender, EventArgs e)
        {
            // There is nothing to take until the preview has drawn a frame.
            if (viewer.BackgroundImage != null)
            {
                // The frame is copied, so the snapshot does not share its bitmap with the viewer's
                // background image.
                picture_snapshot.Image = new Bitmap(viewer.BackgroundImage);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static System.Windows.Forms.Label NewLabel(string name, string text, int y)
        {
            // The 3-pixel offset lines the label's text up with the text box placed at the same y.
            return new System.Windows.Forms.Label { Name = name, Text = text, AutoSize = true, Location = new Point(315, y + 3) };
        }

        private static System.Windows.Forms.TextBox NewTextBox(string name, int y)
        {
            return new System.Windows.Forms.TextBox { Name = name, BorderStyle = BorderStyle.FixedSingle, Location = new Point(400, y), Size = new Size(200, 20) };
        }

        private static System.Windows.Forms.Button NewButton(string name, string text, int x, int y, EventHandler click)
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button
            {
                Name = name,
                Text = text,
                Location = new Point(x, y),
                Size = new Size(100, 32),
                BackColor = Color.FromArgb(239, 239, 242),
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                UseVisualStyleBackColor = false,
            };
            button.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.CameraList = new CameraAdvList();
            this.label_10571 = NewLabel("label_10571", "Label", 40);
            this.label_ip = NewLabel("label_ip", "IP", 68);
            this.label_10572 = NewLabel("label_10572", "Port", 96);
            this.label_fps = NewLabel("label_fps", "FPS", 124);
            this.label_10573 = NewLabel("label_10573", "User", 152);
            this.label_10574 = NewLabel("label_10574", "Password", 180);
            this.text_label = NewTextBox("text_label", 40);
            this.text_ip = NewTextBox("text_ip", 68);
            this.text_port = NewTextBox("text_port", 96);
            this.text_fps = NewTextBox("text_fps", 124);
            this.text_user = NewTextBox("text_user", 152);
            this.text_password = NewTextBox("text_password", 180);
            this.picture_snapshot = new System.Windows.Forms.PictureBox();
            this.ButtonAdd_033 = NewButton("ButtonAdd_033", "Add", 315, 215, this.ButtonAdd_Click);
            this.ButtonModify_034 = NewButton("ButtonModify_034", "Modify", 420, 215, this.ButtonModify_Click);
            this.ButtonDelete_035 = NewButton("ButtonDelete_035", "Delete", 525, 215, this.ButtonDelete_Click);
            this.ButtonPreview_10091 = NewButton("ButtonPreview_10091", "Preview", 645, 260, this.ButtonPreview_Click);
            this.ButtonSnapshot_10575 = NewButton("ButtonSnapshot_10575", "Snapshot", 645, 300, this.ButtonSnapshot_Click);
            this.viewer = new CameraPanelViewer();
            ((System.ComponentModel.ISupportInitialize)(this.picture_snapshot)).BeginInit();
            this.SuspendLayout();
            // 
            // CameraList
            // 
            this.CameraList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CameraList.IntegralHeight = false;
            this.CameraList.Location = new System.Drawing.Point(5, 35);
            this.CameraList.Name = "CameraList";
            this.CameraList.Size = new System.Drawing.Size(300, 430);
            this.CameraList.TabIndex = 0;
            this.CameraList.SelectedIndexChanged += new System.EventHandler(this.CameraList_SelectedIndexChanged);
            // 
            // text_password
            // 
            this.text_password.PasswordChar = '*';
            // 
            // picture_snapshot
            // 
            this.picture_snapshot.BackColor = System.Drawing.Color.White;
            this.picture_snapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_snapshot.Location = new System.Drawing.Point(615, 40);
            this.picture_snapshot.Name = "picture_snapshot";
            this.picture_snapshot.Size = new System.Drawing.Size(140, 105);
            this.picture_snapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picture_snapshot.TabStop = false;
            // 
            // viewer
            // 
            this.viewer.BackColor = System.Drawing.Color.Black;
            this.viewer.Location = new System.Drawing.Point(315, 260);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(320, 205);
            // 
            // FormCameraSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 470);
            this.ControlMaximizeRestore = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.CameraList, this.label_10571, this.label_ip, this.label_10572, this.label_fps, this.label_10573, this.label_10574,
                this.text_label, this.text_ip, this.text_port, this.text_fps, this.text_user, this.text_password, this.picture_snapshot,
                this.ButtonAdd_033, this.ButtonModify_034, this.ButtonDelete_035, this.ButtonPreview_10091, this.ButtonSnapshot_10575,
                this.viewer });
            this.Name = "FormCameraSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Camera settings";
            ((System.ComponentModel.ISupportInitialize)(this.picture_snapshot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
