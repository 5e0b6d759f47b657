using System;
using System.IO;
using System.Windows.Forms;
using SeltaRa.Themes;

namespace SeltaRa.Forms.Others
{
    /// <summary>
    /// Shown by FormMain.TestTree once a data file that holds data has been opened: it names the
    /// file now open. OK closes it.
    /// </summary>
    public class OpenSaveOver : FormStyle
    {
        private string file_name = "";

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label LabelFileName;
        private System.Windows.Forms.Button ButtonOK;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The data file that was opened (its full path); the dialog shows its name.
        /// </summary>
        public string GetFileName
        {
            get { return file_name; }
            set
            {
                file_name = value;
                // The label shows only the name, while file_name keeps the full path. A null value
                // leaves the label empty.
                LabelFileName.Text = Path.GetFileName(value);
            }
        }

        public OpenSaveOver()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which sets the title to "Open".
            Text = FormMain.open_config;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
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
            this.LabelFileName = new System.Windows.Forms.Label();
            this.ButtonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SeltaRa.Properties.Resources.open_file_32;
            this.pictureBox1.Location = new System.Drawing.Point(12, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // LabelFileName
            // 
            this.LabelFileName.AutoEllipsis = true;
            this.LabelFileName.Location = new System.Drawing.Point(54, 48);
            this.LabelFileName.Name = "LabelFileName";
            this.LabelFileName.Size = new System.Drawing.Size(325, 32);
            this.LabelFileName.TabIndex = 1;
            this.LabelFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonOK
            // 
            this.ButtonOK.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonOK.ForeColor = System.Drawing.Color.Black;
            this.ButtonOK.Location = new System.Drawing.Point(279, 92);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 30);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = false;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // OpenSaveOver
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 135);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.LabelFileName);
            this.Controls.Add(this.pictureBox1);
            this.Name = "OpenSaveOver";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
