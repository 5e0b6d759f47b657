using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    /// <summary>
    /// New data file: asks for a name, makes &lt;name&gt;.config in the workspace with the tables of
    /// Database/datafile.sql, and leaves it open as ButtonOpenDataBase does.
    /// </summary>
    public class FormNewFileDatabase : FormStyle
    {
        protected System.Windows.Forms.PictureBox pictureBox1;
        protected System.Windows.Forms.Label LabelWorkSpace;
        protected System.Windows.Forms.TextBox FileName_Input;
        protected System.Windows.Forms.Button ButtonSave_10080;
        protected System.Windows.Forms.Button ButtonCancel_10079;
        private System.ComponentModel.IContainer components = null;

        public FormNewFileDatabase()
        {
            InitializeComponent();
            Text = FormMain.new_config;
            LabelWorkSpace.Text = FormMain.workspace + ": " + GlobalVariables.GetWorkSpace;
            ButtonSave_10080.Text = GlobalFunctions.GetByID(10080);
            ButtonCancel_10079.Text = GlobalFunctions.GetByID(10079);
        }

        /// <summary>
        /// An empty name, one no file can have, or the name of the settings or languages file is
        /// refused with a message and the dialog stays open; otherwise Save does the work.
        /// </summary>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Trimming first means a name made only of spaces counts as empty, and the file name
            // gets no leading or trailing blanks.
            string name = FileName_Input.Text.Trim();
            // A name of "site" gives site.config inside the workspace folder.
            string file = Path.Combine(GlobalVariables.GetWorkSpace, name + ".config");

            // ButtonOpenDataBase refuses any path holding these two names, so such a file could
            // not be opened again.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                || file.Contains("settings.config") || file.Contains("languages.config"))
            {
                MessageBox.Show(GlobalFunctions.GetByID(10381));
                return;
            }
            Save(name, file);
        }

        /// <summary>
        /// A name whose file exists already is refused. Otherwise the file is made, the dialog
        /// closes and the main window opens the file.
        /// </summary>
        protected virtual void Save(string name, string file)
        {
            // An existing file is never overwritten. The dialog stays open so another name can be
            // typed.
            if (File.Exists(file))
            {
                MessageBox.Show(name + ".config " + GlobalFunctions.GetByID(10426));
                return;
            }

            // The workspace folder is made first because the new file goes inside it.
            GlobalFunctions.CreateNewDirectory(GlobalVariables.GetWorkSpace);
            var database = new SQLiteDBC();
            database.CreateDB(file);
            // The whole of datafile.sql goes in as a single list item. Its path is relative, so it
            // is read from the current directory.
            database.CreateTableList(new List<string> { File.ReadAllText(Path.Combine("Database", "datafile.sql")) }, file);

            // The dialog is closed before the main window opens the new file.
            this.Close();
            GlobalVariables.Form.Main.OpenDataFile(file);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LabelWorkSpace = new System.Windows.Forms.Label();
            this.FileName_Input = new System.Windows.Forms.TextBox();
            this.ButtonSave_10080 = new System.Windows.Forms.Button();
            this.ButtonCancel_10079 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SeltaRa.Properties.Resources.new_file_32;
            this.pictureBox1.Location = new System.Drawing.Point(12, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // LabelWorkSpace
            // 
            this.LabelWorkSpace.AutoEllipsis = true;
            this.LabelWorkSpace.Location = new System.Drawing.Point(54, 44);
            this.LabelWorkSpace.Name = "LabelWorkSpace";
            this.LabelWorkSpace.Size = new System.Drawing.Size(325, 18);
            this.LabelWorkSpace.TabIndex = 1;
            this.LabelWorkSpace.Text = "Workspace";
            // 
            // FileName_Input
            // 
            this.FileName_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileName_Input.Location = new System.Drawing.Point(57, 66);
            this.FileName_Input.MaxLength = 50;
            this.FileName_Input.Name = "FileName_Input";
            this.FileName_Input.Size = new System.Drawing.Size(322, 20);
            this.FileName_Input.TabIndex = 2;
            // 
            // ButtonSave_10080
            // 
            this.ButtonSave_10080.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonSave_10080.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSave_10080.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonSave_10080.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSave_10080.ForeColor = System.Drawing.Color.Black;
            this.ButtonSave_10080.Image = SeltaRa.Properties.Resources.save_as_32;
            this.ButtonSave_10080.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSave_10080.Location = new System.Drawing.Point(218, 100);
            this.ButtonSave_10080.Name = "ButtonSave_10080";
            this.ButtonSave_10080.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonSave_10080.Size = new System.Drawing.Size(161, 43);
            this.ButtonSave_10080.TabIndex = 3;
            this.ButtonSave_10080.Text = "Save";
            this.ButtonSave_10080.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonSave_10080.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonSave_10080.UseVisualStyleBackColor = false;
            this.ButtonSave_10080.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // ButtonCancel_10079
            // 
            this.ButtonCancel_10079.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonCancel_10079.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonCancel_10079.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonCancel_10079.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCancel_10079.ForeColor = System.Drawing.Color.Black;
            this.ButtonCancel_10079.Image = SeltaRa.Properties.Resources.cancel;
            this.ButtonCancel_10079.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCancel_10079.Location = new System.Drawing.Point(57, 100);
            this.ButtonCancel_10079.Name = "ButtonCancel_10079";
            this.ButtonCancel_10079.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonCancel_10079.Size = new System.Drawing.Size(155, 43);
            this.ButtonCancel_10079.TabIndex = 4;
            this.ButtonCancel_10079.Text = "Cancel";
            this.ButtonCancel_10079.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonCancel_10079.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonCancel_10079.UseVisualStyleBackColor = false;
            this.ButtonCancel_10079.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormNewFileDatabase
            // 
            this.AcceptButton = this.ButtonSave_10080;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 155);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ButtonCancel_10079);
            this.Controls.Add(this.ButtonSave_10080);
            this.Controls.Add(this.FileName_Input);
            this.Controls.Add(this.LabelWorkSpace);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormNewFileDatabase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
