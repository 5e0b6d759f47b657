namespace SeltaRa.Forms.Receive_Settings
{
    partial class HistoryFilter
    {
        private System.ComponentModel.IContainer components = null;

        private SeltaRa.Themes.GroupBoxModern groupBoxModern1_10226;
        private System.Windows.Forms.CheckBox RBSB_08_10230;
        private System.Windows.Forms.CheckBox RBSB_07_10233;
        private System.Windows.Forms.CheckBox RBSB_05_10233;
        private System.Windows.Forms.CheckBox RBSB_06_10234;
        private System.Windows.Forms.CheckBox RBSB_01_10229;
        private System.Windows.Forms.CheckBox RBSB_02_10230;
        private System.Windows.Forms.CheckBox RBSB_04_10232;
        private System.Windows.Forms.CheckBox RBSB_03_10231;
        private System.Windows.Forms.CheckBox search_by_date_10540;
        private System.Windows.Forms.TextBox searchByDate;
        private System.Windows.Forms.Button button_filter_by_10235;
        private SeltaRa.Themes.GroupBoxModern groupBoxModern2_10539;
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
            this.RBSB_08_10230 = new System.Windows.Forms.CheckBox();
            this.RBSB_07_10233 = new System.Windows.Forms.CheckBox();
            this.RBSB_05_10233 = new System.Windows.Forms.CheckBox();
            this.RBSB_06_10234 = new System.Windows.Forms.CheckBox();
            this.RBSB_01_10229 = new System.Windows.Forms.CheckBox();
            this.RBSB_02_10230 = new System.Windows.Forms.CheckBox();
            this.RBSB_04_10232 = new System.Windows.Forms.CheckBox();
            this.RBSB_03_10231 = new System.Windows.Forms.CheckBox();
            this.search_by_date_10540 = new System.Windows.Forms.CheckBox();
            this.searchByDate = new System.Windows.Forms.TextBox();
            this.button_filter_by_10235 = new System.Windows.Forms.Button();
            this.groupBoxModern2_10539 = new SeltaRa.Themes.GroupBoxModern();
            this.ButtonCancel_10079 = new System.Windows.Forms.Button();
            this.groupBoxModern1_10226.SuspendLayout();
            this.groupBoxModern2_10539.SuspendLayout();
            this.SuspendLayout();

            this.groupBoxModern1_10226.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_08_10230);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_07_10233);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_05_10233);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_06_10234);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_01_10229);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_02_10230);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_04_10232);
            this.groupBoxModern1_10226.Controls.Add(this.RBSB_03_10231);
            this.groupBoxModern1_10226.LightColor = false;
            this.groupBoxModern1_10226.Location = new System.Drawing.Point(4, 33);
            this.groupBoxModern1_10226.Name = "groupBoxModern1_10226";
            this.groupBoxModern1_10226.Radious = 1;
            this.groupBoxModern1_10226.Size = new System.Drawing.Size(307, 270);
            this.groupBoxModern1_10226.TabIndex = 250;
            this.groupBoxModern1_10226.TabStop = false;
            this.groupBoxModern1_10226.Text = "Filter By";
            this.groupBoxModern1_10226.TitleBackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.groupBoxModern1_10226.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBoxModern1_10226.TitleForeColor = System.Drawing.Color.White;
            this.groupBoxModern1_10226.TitleHatchBrush = false;
            this.groupBoxModern1_10226.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;

            this.RBSB_08_10230.AutoEllipsis = true;
            this.RBSB_08_10230.BackColor = System.Drawing.Color.FromArgb(50, 255, 46, 46);
            this.RBSB_08_10230.Location = new System.Drawing.Point(7, 89);
            this.RBSB_08_10230.Name = "RBSB_08_10230";
            this.RBSB_08_10230.Size = new System.Drawing.Size(294, 24);
            this.RBSB_08_10230.TabIndex = 242;
            this.RBSB_08_10230.Text = "Alarms No Configured";
            this.RBSB_08_10230.UseVisualStyleBackColor = false;

            this.RBSB_07_10233.AutoEllipsis = true;
            this.RBSB_07_10233.BackColor = System.Drawing.Color.FromArgb(50, 55, 154, 255);
            this.RBSB_07_10233.Location = new System.Drawing.Point(7, 149);
            this.RBSB_07_10233.Name = "RBSB_07_10233";
            this.RBSB_07_10233.Size = new System.Drawing.Size(294, 24);
            this.RBSB_07_10233.TabIndex = 241;
            this.RBSB_07_10233.Text = "In Test N.C.";
            this.RBSB_07_10233.UseVisualStyleBackColor = false;

            this.RBSB_05_10233.AutoEllipsis = true;
            this.RBSB_05_10233.BackColor = System.Drawing.Color.FromArgb(50, 55, 154, 255);
            this.RBSB_05_10233.Location = new System.Drawing.Point(7, 119);
            this.RBSB_05_10233.Name = "RBSB_05_10233";
            this.RBSB_05_10233.Size = new System.Drawing.Size(294, 24);
            this.RBSB_05_10233.TabIndex = 0;
            this.RBSB_05_10233.Text = "In Test";
            this.RBSB_05_10233.UseVisualStyleBackColor = false;

            this.RBSB_06_10234.AutoEllipsis = true;
            this.RBSB_06_10234.BackColor = System.Drawing.Color.FromArgb(50, 250, 135, 0);
            this.RBSB_06_10234.Location = new System.Drawing.Point(7, 208);
            this.RBSB_06_10234.Name = "RBSB_06_10234";
            this.RBSB_06_10234.Size = new System.Drawing.Size(294, 24);
            this.RBSB_06_10234.TabIndex = 0;
            this.RBSB_06_10234.Text = "Disparo";
            this.RBSB_06_10234.UseVisualStyleBackColor = false;

            this.RBSB_01_10229.AutoEllipsis = true;
            this.RBSB_01_10229.BackColor = System.Drawing.Color.WhiteSmoke;
            this.RBSB_01_10229.Location = new System.Drawing.Point(7, 26);
            this.RBSB_01_10229.Name = "RBSB_01_10229";
            this.RBSB_01_10229.Size = new System.Drawing.Size(294, 24);
            this.RBSB_01_10229.TabIndex = 0;
            this.RBSB_01_10229.Text = "ALL";
            this.RBSB_01_10229.UseVisualStyleBackColor = false;

            this.RBSB_02_10230.AutoEllipsis = true;
            this.RBSB_02_10230.BackColor = System.Drawing.Color.FromArgb(50, 255, 46, 46);
            this.RBSB_02_10230.Location = new System.Drawing.Point(7, 58);
            this.RBSB_02_10230.Name = "RBSB_02_10230";
            this.RBSB_02_10230.Size = new System.Drawing.Size(294, 24);
            this.RBSB_02_10230.TabIndex = 0;
            this.RBSB_02_10230.Text = "Alarms";
            this.RBSB_02_10230.UseVisualStyleBackColor = false;

            this.RBSB_04_10232.AutoEllipsis = true;
            this.RBSB_04_10232.BackColor = System.Drawing.Color.FromArgb(50, 178, 9, 255);
            this.RBSB_04_10232.Location = new System.Drawing.Point(7, 238);
            this.RBSB_04_10232.Name = "RBSB_04_10232";
            this.RBSB_04_10232.Size = new System.Drawing.Size(294, 24);
            this.RBSB_04_10232.TabIndex = 0;
            this.RBSB_04_10232.Text = "Canceled";
            this.RBSB_04_10232.UseVisualStyleBackColor = false;

            this.RBSB_03_10231.AutoEllipsis = true;
            this.RBSB_03_10231.BackColor = System.Drawing.Color.FromArgb(50, 250, 235, 0);
            this.RBSB_03_10231.Location = new System.Drawing.Point(7, 179);
            this.RBSB_03_10231.Name = "RBSB_03_10231";
            this.RBSB_03_10231.Size = new System.Drawing.Size(294, 24);
            this.RBSB_03_10231.TabIndex = 0;
            this.RBSB_03_10231.Text = "Failures";
            this.RBSB_03_10231.UseVisualStyleBackColor = false;

            this.search_by_date_10540.AutoEllipsis = true;
            this.search_by_date_10540.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.search_by_date_10540.ForeColor = System.Drawing.Color.Black;
            this.search_by_date_10540.Location = new System.Drawing.Point(7, 26);
            this.search_by_date_10540.Name = "search_by_date_10540";
            this.search_by_date_10540.Size = new System.Drawing.Size(294, 24);
            this.search_by_date_10540.TabIndex = 252;
            this.search_by_date_10540.Text = "by Date";
            this.search_by_date_10540.UseVisualStyleBackColor = false;
            this.search_by_date_10540.CheckedChanged += new System.EventHandler(this.search_by_date_10540_CheckedChanged);

            this.searchByDate.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.searchByDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchByDate.Enabled = false;
            this.searchByDate.ForeColor = System.Drawing.Color.Black;
            this.searchByDate.Location = new System.Drawing.Point(7, 56);
            this.searchByDate.Name = "searchByDate";
            this.searchByDate.Size = new System.Drawing.Size(294, 20);
            this.searchByDate.TabIndex = 251;
            this.searchByDate.Text = "31/01/2018";
            this.searchByDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.button_filter_by_10235.AutoSize = true;
            this.button_filter_by_10235.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.button_filter_by_10235.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_filter_by_10235.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.button_filter_by_10235.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_filter_by_10235.ForeColor = System.Drawing.Color.Black;
            this.button_filter_by_10235.Image = global::SeltaRa.Properties.Resources.filter_24;
            this.button_filter_by_10235.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_filter_by_10235.Location = new System.Drawing.Point(143, 422);
            this.button_filter_by_10235.Name = "button_filter_by_10235";
            this.button_filter_by_10235.Size = new System.Drawing.Size(168, 32);
            this.button_filter_by_10235.TabIndex = 240;
            this.button_filter_by_10235.Text = "Filter By";
            this.button_filter_by_10235.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_filter_by_10235.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_filter_by_10235.UseVisualStyleBackColor = false;
            this.button_filter_by_10235.Click += new System.EventHandler(this.button_filter_by_Click);

            this.groupBoxModern2_10539.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxModern2_10539.Controls.Add(this.searchByDate);
            this.groupBoxModern2_10539.Controls.Add(this.search_by_date_10540);
            this.groupBoxModern2_10539.LightColor = false;
            this.groupBoxModern2_10539.Location = new System.Drawing.Point(4, 309);
            this.groupBoxModern2_10539.Name = "groupBoxModern2_10539";
            this.groupBoxModern2_10539.Radious = 1;
            this.groupBoxModern2_10539.Size = new System.Drawing.Size(307, 100);
            this.groupBoxModern2_10539.TabIndex = 253;
            this.groupBoxModern2_10539.TabStop = false;
            this.groupBoxModern2_10539.Text = "Filter Events By Data";
            this.groupBoxModern2_10539.TitleBackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.groupBoxModern2_10539.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBoxModern2_10539.TitleForeColor = System.Drawing.Color.White;
            this.groupBoxModern2_10539.TitleHatchBrush = false;
            this.groupBoxModern2_10539.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;

            this.ButtonCancel_10079.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonCancel_10079.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCancel_10079.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonCancel_10079.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel_10079.ForeColor = System.Drawing.Color.Black;
            this.ButtonCancel_10079.Image = global::SeltaRa.Properties.Resources.delete_remove_24;
            this.ButtonCancel_10079.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCancel_10079.Location = new System.Drawing.Point(47, 422);
            this.ButtonCancel_10079.Name = "ButtonCancel_10079";
            this.ButtonCancel_10079.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.ButtonCancel_10079.Size = new System.Drawing.Size(90, 31);
            this.ButtonCancel_10079.TabIndex = 254;
            this.ButtonCancel_10079.Text = "Cancel";
            this.ButtonCancel_10079.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonCancel_10079.UseVisualStyleBackColor = false;
            this.ButtonCancel_10079.Click += new System.EventHandler(this.ButtonCancel_10079_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(316, 459);
            this.ControlMaximizeRestore = false;
            this.Controls.Add(this.ButtonCancel_10079);
            this.Controls.Add(this.groupBoxModern2_10539);
            this.Controls.Add(this.groupBoxModern1_10226);
            this.Controls.Add(this.button_filter_by_10235);
            this.Name = "HistoryFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History Filter";
            this.groupBoxModern1_10226.ResumeLayout(false);
            this.groupBoxModern2_10539.ResumeLayout(false);
            this.groupBoxModern2_10539.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
