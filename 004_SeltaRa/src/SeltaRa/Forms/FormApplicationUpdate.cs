using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SeltaRa.Themes;

namespace SeltaRa.Forms
{
    /// <summary>
    /// Updates the program from an update.zip: the zip is placed in the program's folder (the
    /// working folder), beside update.exe, update.exe is started and the program closes, so that
    /// update.exe can unpack the zip over it; update.exe then starts the program again.
    /// </summary>
    public class FormApplicationUpdate : FormStyle
    {
        /// <summary>
        /// Used both as the label text and as the message shown when the path is empty or the file
        /// is missing.
        /// </summary>
        private static string choose_file = "Choose the update file (update.zip).";
        private static string no_updater = "update.exe is missing in the program's folder.";
        private const string UpdateEXE = "update.exe";
        private const string ZIPFile = "update.zip";

        private System.Windows.Forms.Label label_file;
        private System.Windows.Forms.TextBox text_file;
        private System.Windows.Forms.Button ButtonBrowse;
        private System.Windows.Forms.Button ButtonUpdate;

        /// <summary>
        /// True when the user asked for the update.
        /// </summary>
        public bool IsManual { get; set; }

        public FormApplicationUpdate()
        {
            InitializeComponent();
        }

        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Update|*.zip" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    text_file.Text = dialog.FileName;
                }
            }
        }

        private void ButtonUpdate_Click(object sender, EventArgs e)
        {
            if (!File.Exists(text_file.Text))
            {
                MessageBox.Show(choose_file);
                return;
            }
            // Relative paths resolve against the current directory, not the program's own folder,
            // so these checks and the copy all depend on Environment.CurrentDirectory.
            if (!File.Exists(UpdateEXE))
            {
                MessageBox.Show(no_updater);
                return;
            }
            try
            {
                // update.exe reads update.zip from its working folder and unpacks it beside itself.
                if (Path.GetFullPath(text_file.Text) != Path.GetFullPath(ZIPFile))
                {
                    // Skipped when the chosen file already is update.zip in the working folder,
                    // because copying a file onto itself throws. Otherwise an older update.zip is
                    // overwritten.
                    File.Copy(text_file.Text, ZIPFile, true);
                }
                Process.Start(new ProcessStartInfo(Path.GetFullPath(UpdateEXE)) { WorkingDirectory = Environment.CurrentDirectory });
                // OK tells the main window to close, so that update.exe can replace the program's files.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure DialogResult stays unset, so the form stays open and the program
                // keeps running.
                MessageBox.Show("Exception FAU 0x00000001: " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.label_file = new System.Windows.Forms.Label();
            this.text_file = new System.Windows.Forms.TextBox();
            this.ButtonBrowse = new System.Windows.Forms.Button();
            this.ButtonUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_file
            // 
            this.label_file.AutoSize = true;
            this.label_file.Location = new System.Drawing.Point(12, 44);
            this.label_file.Name = "label_file";
            this.label_file.Text = choose_file;
            // 
            // text_file
            // 
            this.text_file.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_file.Location = new System.Drawing.Point(12, 64);
            this.text_file.Name = "text_file";
            this.text_file.Size = new System.Drawing.Size(330, 20);
            // 
            // ButtonBrowse
            // 
            this.ButtonBrowse.Location = new System.Drawing.Point(348, 62);
            this.ButtonBrowse.Name = "ButtonBrowse";
            this.ButtonBrowse.Size = new System.Drawing.Size(30, 23);
            this.ButtonBrowse.Text = "...";
            this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // ButtonUpdate
            // 
            this.ButtonUpdate.Location = new System.Drawing.Point(278, 100);
            this.ButtonUpdate.Name = "ButtonUpdate";
            this.ButtonUpdate.Size = new System.Drawing.Size(100, 25);
            this.ButtonUpdate.Text = "Update";
            this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            // 
            // FormApplicationUpdate
            // 
            this.ClientSize = new System.Drawing.Size(390, 137);
            this.Controls.Add(this.label_file);
            this.Controls.Add(this.text_file);
            this.Controls.Add(this.ButtonBrowse);
            this.Controls.Add(this.ButtonUpdate);
            this.ControlMaximizeRestore = false;
            this.Name = "FormApplicationUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
