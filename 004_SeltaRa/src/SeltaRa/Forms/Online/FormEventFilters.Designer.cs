namespace SeltaRa.Forms.Online
{
    partial class FormEventFilters
    {
        private System.ComponentModel.IContainer components = null;

        private SeltaRa.Themes.GroupBoxModern groupBoxModern1_10226;
        private System.Windows.Forms.RadioButton RBSB_01_10229;
        private System.Windows.Forms.RadioButton RBSB_02_10230;
        private System.Windows.Forms.RadioButton RBSB_03_10231;
        private System.Windows.Forms.RadioButton RBSB_04_10232;
        private System.Windows.Forms.RadioButton RBSB_05_10233;
        private System.Windows.Forms.RadioButton RBSB_06_10234;
        private System.Windows.Forms.Button button_filter_by_10235;
        private System.Windows.Forms.Button ButtonCancel_10079;

        #region Windows Form Designer generated code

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
            this.groupBoxModern1_10226 = new SeltaRa.Themes.GroupBoxModern();
            this.RBSB_01_10229 = new System.Windows.Forms.RadioButton();
            this.RBSB_02_10230 = new System.Windows.Forms.RadioButton();
            this.RBSB_03_10231 = new System.Windows.Forms.RadioButton();
            this.RBSB_04_10232 = new System.Windows.Forms.RadioButton();
            this.RBSB_05_10233 = new System.Windows.Forms.RadioButton();
            this.RBSB_06_10234 = new System.Windows.Forms.RadioButton();
            this.button_filter_by_10235 = new System.Windows.Forms.Button();
            this.ButtonCancel_10079 = new System.Windows.Forms.Button();
            this.groupBoxModern1_10226.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxModern1_10226
            // 
            this.groupBoxModern1_10226.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_01_10229);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_02_10230);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_03_10231);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_04_10232);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_05_10233);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_06_10234);
            this.groupBoxModern1_10226.LightColor = false;
            this.groupBoxModern1_10226.Location = new System.Drawing.Point(4, 33);
            this.groupBoxModern1_10226.Name = "groupBoxModern1_10226";
            this.groupBoxModern1_10226.Radious = 1;
            this.groupBoxModern1_10226.Size = new System.Drawing.Size(307, 210);
            this.groupBoxModern1_10226.TabIndex = 0;
            this.groupBoxModern1_10226.TabStop = false;
            this.groupBoxModern1_10226.Text = "Filter By";
            this.groupBoxModern1_10226.TitleBackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.groupBoxModern1_10226.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBoxModern1_10226.TitleForeColor = System.Drawing.Color.White;
            this.groupBoxModern1_10226.TitleHatchBrush = false;
            this.groupBoxModern1_10226.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // RBSB_01_10229
            // 
            this.RBSB_01_10229.AutoEllipsis = true;
            this.RBSB_01_10229.BackColor = System.Drawing.Color.WhiteSmoke;
            this.RBSB_01_10229.Checked = true;
            this.RBSB_01_10229.Location = new System.Drawing.Point(7, 26);
            this.RBSB_01_10229.Name = "RBSB_01_10229";
            this.RBSB_01_10229.Size = new System.Drawing.Size(294, 24);
            this.RBSB_01_10229.TabIndex = 0;
            this.RBSB_01_10229.Text = "ALL";
            this.RBSB_01_10229.UseVisualStyleBackColor = false;
            // 
            // RBSB_02_10230
            // 
            this.RBSB_02_10230.AutoEllipsis = true;
            this.RBSB_02_10230.BackColor = System.Drawing.Color.FromArgb(50, 255, 46, 46);
            this.RBSB_02_10230.Location = new System.Drawing.Point(7, 56);
            this.RBSB_02_10230.Name = "RBSB_02_10230";
            this.RBSB_02_10230.Size = new System.Drawing.Size(294, 24);
            this.RBSB_02_10230.TabIndex = 1;
            this.RBSB_02_10230.Text = "Alarms";
            this.RBSB_02_10230.UseVisualStyleBackColor = false;
            // 
            // RBSB_03_10231
            // 
            this.RBSB_03_10231.AutoEllipsis = true;
            this.RBSB_03_10231.BackColor = System.Drawing.Color.FromArgb(50, 250, 235, 0);
            this.RBSB_03_10231.Location = new System.Drawing.Point(7, 86);
            this.RBSB_03_10231.Name = "RBSB_03_10231";
            this.RBSB_03_10231.Size = new System.Drawing.Size(294, 24);
            this.RBSB_03_10231.TabIndex = 2;
            this.RBSB_03_10231.Text = "Failures";
            this.RBSB_03_10231.UseVisualStyleBackColor = false;
            // 
            // RBSB_04_10232
            // 
            this.RBSB_04_10232.AutoEllipsis = true;
            this.RBSB_04_10232.BackColor = System.Drawing.Color.FromArgb(50, 178, 9, 255);
            this.RBSB_04_10232.Location = new System.Drawing.Point(7, 116);
            this.RBSB_04_10232.Name = "RBSB_04_10232";
            this.RBSB_04_10232.Size = new System.Drawing.Size(294, 24);
            this.RBSB_04_10232.TabIndex = 3;
            this.RBSB_04_10232.Text = "Canceled";
            this.RBSB_04_10232.UseVisualStyleBackColor = false;
            // 
            // RBSB_05_10233
            // 
            this.RBSB_05_10233.AutoEllipsis = true;
            this.RBSB_05_10233.BackColor = System.Drawing.Color.FromArgb(50, 55, 154, 255);
            this.RBSB_05_10233.Location = new System.Drawing.Point(7, 146);
            this.RBSB_05_10233.Name = "RBSB_05_10233";
            this.RBSB_05_10233.Size = new System.Drawing.Size(294, 24);
            this.RBSB_05_10233.TabIndex = 4;
            this.RBSB_05_10233.Text = "In Test";
            this.RBSB_05_10233.UseVisualStyleBackColor = false;
            // 
            // RBSB_06_10234
            // 
            this.RBSB_06_10234.AutoEllipsis = true;
            this.RBSB_06_10234.BackColor = System.Drawing.Color.FromArgb(50, 250, 135, 0);
            this.RBSB_06_10234.Location = new System.Drawing.Point(7, 176);
            this.RBSB_06_10234.Name = "RBSB_06_10234";
            this.RBSB_06_10234.Size = new System.Drawing.Size(294, 24);
            this.RBSB_06_10234.TabIndex = 5;
            this.RBSB_06_10234.Text = "Shots";
            this.RBSB_06_10234.UseVisualStyleBackColor = false;
            // 
            // button_filter_by_10235
            // 
            this.button_filter_by_10235.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.button_filter_by_10235.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_filter_by_10235.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.button_filter_by_10235.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_filter_by_10235.ForeColor = System.Drawing.Color.Black;
            this.button_filter_by_10235.Image = global::SeltaRa.Properties.Resources.filter_24;
            this.button_filter_by_10235.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_filter_by_10235.Location = new System.Drawing.Point(143, 252);
            this.button_filter_by_10235.Name = "button_filter_by_10235";
            this.button_filter_by_10235.Size = new System.Drawing.Size(168, 32);
            this.button_filter_by_10235.TabIndex = 10;
            this.button_filter_by_10235.Text = "Filter By";
            this.button_filter_by_10235.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_filter_by_10235.UseVisualStyleBackColor = false;
            this.button_filter_by_10235.Click += new System.EventHandler(this.button_filter_by_Click);
            // 
            // ButtonCancel_10079
            // 
            this.ButtonCancel_10079.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonCancel_10079.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCancel_10079.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.ButtonCancel_10079.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel_10079.ForeColor = System.Drawing.Color.Black;
            this.ButtonCancel_10079.Image = global::SeltaRa.Properties.Resources.delete_remove_24;
            this.ButtonCancel_10079.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCancel_10079.Location = new System.Drawing.Point(47, 252);
            this.ButtonCancel_10079.Name = "ButtonCancel_10079";
            this.ButtonCancel_10079.Size = new System.Drawing.Size(90, 32);
            this.ButtonCancel_10079.TabIndex = 11;
            this.ButtonCancel_10079.Text = "Cancel";
            this.ButtonCancel_10079.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonCancel_10079.UseVisualStyleBackColor = false;
            this.ButtonCancel_10079.Click += new System.EventHandler(this.ButtonCancel_10079_Click);
            // 
            // FormEventFilters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(316, 290);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ButtonCancel_10079);
            this.Controls.Add(this.groupBoxModern1_10226);
            this.Controls.Add(this.button_filter_by_10235);
            this.Name = "FormEventFilters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter By";
            this.groupBoxModern1_10226.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
