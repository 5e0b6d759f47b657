namespace SeltaRa.Forms.Map
{
    partial class FormMapsIconsCameraSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxModern1_10164 = new SeltaRa.Themes.GroupBoxModern();
            this.ComboBoxListIP = new SeltaRa.Forms.Camera.CameraAdvComboBox();
            this.ButtonCancel_10079 = new System.Windows.Forms.Button();
            this.ButtonSave_10080 = new System.Windows.Forms.Button();
            this.PictureBoxClose = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.label3_10165 = new System.Windows.Forms.Label();
            this.groupBoxModern1_10164.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxModern1_10164
            // 
            this.groupBoxModern1_10164.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxModern1_10164.Controls.Add(this.ComboBoxListIP);
            this.groupBoxModern1_10164.Controls.Add(this.ButtonCancel_10079);
            this.groupBoxModern1_10164.Controls.Add(this.ButtonSave_10080);
            this.groupBoxModern1_10164.Controls.Add(this.PictureBoxClose);
            this.groupBoxModern1_10164.Controls.Add(this.pictureBox12);
            this.groupBoxModern1_10164.Controls.Add(this.label3_10165);
            this.groupBoxModern1_10164.LightColor = false;
            this.groupBoxModern1_10164.Location = new System.Drawing.Point(0, 0);
            this.groupBoxModern1_10164.Name = "groupBoxModern1_10164";
            this.groupBoxModern1_10164.Radious = 1;
            this.groupBoxModern1_10164.Size = new System.Drawing.Size(328, 127);
            this.groupBoxModern1_10164.TabIndex = 2;
            this.groupBoxModern1_10164.TabStop = false;
            this.groupBoxModern1_10164.Text = "Camera Settings";
            this.groupBoxModern1_10164.TitleBackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.groupBoxModern1_10164.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBoxModern1_10164.TitleForeColor = System.Drawing.Color.White;
            this.groupBoxModern1_10164.TitleHatchBrush = false;
            this.groupBoxModern1_10164.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            this.groupBoxModern1_10164.Enter += new System.EventHandler(this.groupBoxModern1_Enter);
            // 
            // ComboBoxListIP
            // 
            this.ComboBoxListIP.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ComboBoxListIP.DropDownHeight = 225;
            this.ComboBoxListIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxListIP.DropDownWidth = 300;
            this.ComboBoxListIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxListIP.FormattingEnabled = true;
            this.ComboBoxListIP.IntegralHeight = false;
            this.ComboBoxListIP.Location = new System.Drawing.Point(8, 56);
            this.ComboBoxListIP.Name = "ComboBoxListIP";
            this.ComboBoxListIP.SetItemHeight = 75;
            this.ComboBoxListIP.SetItemWidth = 300;
            this.ComboBoxListIP.Size = new System.Drawing.Size(312, 21);
            this.ComboBoxListIP.TabIndex = 113;
            this.ComboBoxListIP.SelectedIndexChanged += new System.EventHandler(this.ComboBoxListIP_SelectedIndexChanged);
            // 
            // ButtonCancel_10079
            // 
            this.ButtonCancel_10079.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonCancel_10079.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonCancel_10079.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCancel_10079.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonCancel_10079.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel_10079.ForeColor = System.Drawing.Color.Black;
            this.ButtonCancel_10079.Image = SeltaRa.Properties.Resources.delete_remove_24;
            this.ButtonCancel_10079.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCancel_10079.Location = new System.Drawing.Point(132, 90);
            this.ButtonCancel_10079.Name = "ButtonCancel_10079";
            this.ButtonCancel_10079.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.ButtonCancel_10079.Size = new System.Drawing.Size(90, 31);
            this.ButtonCancel_10079.TabIndex = 112;
            this.ButtonCancel_10079.Text = "Cancel";
            this.ButtonCancel_10079.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonCancel_10079.UseVisualStyleBackColor = false;
            this.ButtonCancel_10079.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonSave_10080
            // 
            this.ButtonSave_10080.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonSave_10080.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonSave_10080.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSave_10080.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonSave_10080.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSave_10080.ForeColor = System.Drawing.Color.Black;
            this.ButtonSave_10080.Image = SeltaRa.Properties.Resources.save_16x16;
            this.ButtonSave_10080.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSave_10080.Location = new System.Drawing.Point(228, 90);
            this.ButtonSave_10080.Name = "ButtonSave_10080";
            this.ButtonSave_10080.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonSave_10080.Size = new System.Drawing.Size(92, 31);
            this.ButtonSave_10080.TabIndex = 111;
            this.ButtonSave_10080.Text = "Save";
            this.ButtonSave_10080.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonSave_10080.UseVisualStyleBackColor = false;
            this.ButtonSave_10080.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // PictureBoxClose
            // 
            this.PictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBoxClose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.PictureBoxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBoxClose.Image = SeltaRa.Properties.Resources.close_icon_dark_16;
            this.PictureBoxClose.Location = new System.Drawing.Point(303, 1);
            this.PictureBoxClose.Name = "PictureBoxClose";
            this.PictureBoxClose.Size = new System.Drawing.Size(24, 19);
            this.PictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBoxClose.TabIndex = 106;
            this.PictureBoxClose.TabStop = false;
            this.PictureBoxClose.Click += new System.EventHandler(this.PictureBoxClose_Click);
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox12.Image = SeltaRa.Properties.Resources.CAMARA_VIGILANCIA24X24;
            this.pictureBox12.Location = new System.Drawing.Point(8, 26);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(24, 24);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox12.TabIndex = 104;
            this.pictureBox12.TabStop = false;
            // 
            // label3_10165
            // 
            this.label3_10165.BackColor = System.Drawing.Color.Transparent;
            this.label3_10165.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3_10165.Location = new System.Drawing.Point(39, 27);
            this.label3_10165.Name = "label3_10165";
            this.label3_10165.Size = new System.Drawing.Size(98, 20);
            this.label3_10165.TabIndex = 63;
            this.label3_10165.Text = "Camera";
            this.label3_10165.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3_10165.Click += new System.EventHandler(this.label3_10165_Click);
            // 
            // FormMapsIconsCameraSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 131);
            this.Controls.Add(this.groupBoxModern1_10164);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMapsIconsCameraSettings";
            this.Text = "FormMapsIconsCameraSettings";
            this.groupBoxModern1_10164.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.ResumeLayout(false);
        }

        private SeltaRa.Themes.GroupBoxModern groupBoxModern1_10164;
        private System.Windows.Forms.Button ButtonCancel_10079;
        private System.Windows.Forms.Button ButtonSave_10080;
        private System.Windows.Forms.PictureBox PictureBoxClose;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label label3_10165;
        private SeltaRa.Forms.Camera.CameraAdvComboBox ComboBoxListIP;
    }
}
