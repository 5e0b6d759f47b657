using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    /// <summary>
    /// The application options (settings.config application_options row 1), opened from Edition:
    /// connection type 1..4, number of panels 1..35, download option 1..3, single/multiple cameras
    /// and basic style. Save writes them and closes with DialogResult.OK; the main window then
    /// applies them. The online activation fields of the row are not touched.
    /// </summary>
    public class FormOptions : FormStyle
    {
        private System.Windows.Forms.Label label_connection_type;
        private System.Windows.Forms.ComboBox combo_connection_type;
        private System.Windows.Forms.Label label_panels;
        private System.Windows.Forms.NumericUpDown numeric_panels;
        private System.Windows.Forms.Label label_download_option;
        private System.Windows.Forms.ComboBox combo_download_option;
        private System.Windows.Forms.CheckBox check_multiple_cameras;
        private System.Windows.Forms.CheckBox check_basic_style;
        private System.Windows.Forms.Button ButtonSave_10080;
        private System.ComponentModel.IContainer components = null;

        public FormOptions()
        {
            InitializeComponent();
            Text = GlobalFunctions.GetByID(84, "");
            ButtonSave_10080.Text = GlobalFunctions.GetByID(10080, "");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DataRow row = SQLiteDBC.Tables.Application_Options == null ? null
                : SQLiteDBC.Tables.Application_Options.Select("id=1").FirstOrDefault();
            // Without row 1, the controls keep what InitializeComponent set.
            if (row == null) return;
            // The combo boxes list the codes 1.. in order.
            combo_connection_type.SelectedIndex = Math.Max(0, Math.Min(3, row["connection_type"].ToINT() - 1));
            // NumericUpDown throws when Value falls outside Minimum..Maximum (1..35), so the
            // stored count is clamped first: 0 shows as 1, 40 as 35.
            numeric_panels.Value = Math.Max(1, Math.Min(35, row["control_panels_total"].ToINT()));
            // Same mapping as the connection type: code 1..3 becomes index 0..2, and 0 or 5 show
            // the first or last entry.
            combo_download_option.SelectedIndex = Math.Max(0, Math.Min(2, row["download_option"].ToINT() - 1));
            // Any value of 1 or more means multiple cameras, while saving writes back only 0 or 1.
            check_multiple_cameras.Checked = row["single_multiple_cameras"].ToINT() >= 1;
            check_basic_style.Checked = row["basic_style"].ToINT() == 1;
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Adding 1 to SelectedIndex turns the list position back into the stored code, undoing
            // the load mapping.
            var fields = new List<SQLiteParameter>
            {
                new SQLiteParameter("@connection_type", combo_connection_type.SelectedIndex + 1),
                new SQLiteParameter("@control_panels_total", (int)numeric_panels.Value),
                new SQLiteParameter("@download_option", combo_download_option.SelectedIndex + 1),
                new SQLiteParameter("@single_multiple_cameras", check_multiple_cameras.Checked ? 1 : 0),
                new SQLiteParameter("@basic_style", check_basic_style.Checked ? 1 : 0)
            };
            // Only row 1 changes, and columns not listed keep their values.
            SQLiteDBC.ExecuteParameters("UPDATE " + SQLiteDBC.Tables.Name.Application_Options +
                " SET connection_type=@connection_type, control_panels_total=@control_panels_total, download_option=@download_option," +
                " single_multiple_cameras=@single_multiple_cameras, basic_style=@basic_style WHERE id=1",
                fields, SQLiteDBC.ConnectionStringSQLiteGetSettings);
            // Setting DialogResult closes a form that was shown modally.
            DialogResult = DialogResult.OK;
        }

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
            this.label_connection_type = new System.Windows.Forms.Label();
            this.combo_connection_type = new System.Windows.Forms.ComboBox();
            this.label_panels = new System.Windows.Forms.Label();
            this.numeric_panels = new System.Windows.Forms.NumericUpDown();
            this.label_download_option = new System.Windows.Forms.Label();
            this.combo_download_option = new System.Windows.Forms.ComboBox();
            this.check_multiple_cameras = new System.Windows.Forms.CheckBox();
            this.check_basic_style = new System.Windows.Forms.CheckBox();
            this.ButtonSave_10080 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_panels)).BeginInit();
            this.SuspendLayout();
            // 
            // label_connection_type
            // 
            this.label_connection_type.AutoSize = true;
            this.label_connection_type.Location = new System.Drawing.Point(12, 48);
            this.label_connection_type.Name = "label_connection_type";
            this.label_connection_type.Size = new System.Drawing.Size(87, 13);
            this.label_connection_type.TabIndex = 0;
            this.label_connection_type.Text = "Connection type";
            // 
            // combo_connection_type
            // 
            this.combo_connection_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_connection_type.Items.AddRange(new object[] {
            "Ethernet",
            "COM Ethernet",
            "USB",
            "Serial"});
            this.combo_connection_type.Location = new System.Drawing.Point(160, 45);
            this.combo_connection_type.Name = "combo_connection_type";
            this.combo_connection_type.Size = new System.Drawing.Size(200, 21);
            this.combo_connection_type.TabIndex = 1;
            // 
            // label_panels
            // 
            this.label_panels.AutoSize = true;
            this.label_panels.Location = new System.Drawing.Point(12, 78);
            this.label_panels.Name = "label_panels";
            this.label_panels.Size = new System.Drawing.Size(95, 13);
            this.label_panels.TabIndex = 2;
            this.label_panels.Text = "Number of panels";
            // 
            // numeric_panels
            // 
            this.numeric_panels.Location = new System.Drawing.Point(160, 75);
            this.numeric_panels.Maximum = new decimal(new int[] { 35, 0, 0, 0 });
            this.numeric_panels.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_panels.Name = "numeric_panels";
            this.numeric_panels.Size = new System.Drawing.Size(80, 20);
            this.numeric_panels.TabIndex = 3;
            this.numeric_panels.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_download_option
            // 
            this.label_download_option.AutoSize = true;
            this.label_download_option.Location = new System.Drawing.Point(12, 108);
            this.label_download_option.Name = "label_download_option";
            this.label_download_option.Size = new System.Drawing.Size(91, 13);
            this.label_download_option.TabIndex = 4;
            this.label_download_option.Text = "Download option";
            // 
            // combo_download_option
            // 
            this.combo_download_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_download_option.Items.AddRange(new object[] {
            "CID records missed",
            "Only download CIDs missed",
            "Always"});
            this.combo_download_option.Location = new System.Drawing.Point(160, 105);
            this.combo_download_option.Name = "combo_download_option";
            this.combo_download_option.Size = new System.Drawing.Size(200, 21);
            this.combo_download_option.TabIndex = 5;
            // 
            // check_multiple_cameras
            // 
            this.check_multiple_cameras.AutoSize = true;
            this.check_multiple_cameras.Location = new System.Drawing.Point(160, 135);
            this.check_multiple_cameras.Name = "check_multiple_cameras";
            this.check_multiple_cameras.Size = new System.Drawing.Size(106, 17);
            this.check_multiple_cameras.TabIndex = 6;
            this.check_multiple_cameras.Text = "Multiple cameras";
            this.check_multiple_cameras.UseVisualStyleBackColor = true;
            // 
            // check_basic_style
            // 
            this.check_basic_style.AutoSize = true;
            this.check_basic_style.Location = new System.Drawing.Point(160, 160);
            this.check_basic_style.Name = "check_basic_style";
            this.check_basic_style.Size = new System.Drawing.Size(78, 17);
            this.check_basic_style.TabIndex = 7;
            this.check_basic_style.Text = "Basic style";
            this.check_basic_style.UseVisualStyleBackColor = true;
            // 
            // ButtonSave_10080
            // 
            this.ButtonSave_10080.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonSave_10080.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSave_10080.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonSave_10080.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSave_10080.ForeColor = System.Drawing.Color.Black;
            this.ButtonSave_10080.Location = new System.Drawing.Point(199, 190);
            this.ButtonSave_10080.Name = "ButtonSave_10080";
            this.ButtonSave_10080.Size = new System.Drawing.Size(161, 35);
            this.ButtonSave_10080.TabIndex = 8;
            this.ButtonSave_10080.Text = "Save";
            this.ButtonSave_10080.UseVisualStyleBackColor = false;
            this.ButtonSave_10080.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 237);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ButtonSave_10080);
            this.Controls.Add(this.check_basic_style);
            this.Controls.Add(this.check_multiple_cameras);
            this.Controls.Add(this.combo_download_option);
            this.Controls.Add(this.label_download_option);
            this.Controls.Add(this.numeric_panels);
            this.Controls.Add(this.label_panels);
            this.Controls.Add(this.combo_connection_type);
            this.Controls.Add(this.label_connection_type);
            this.Name = "FormOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.numeric_panels)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
