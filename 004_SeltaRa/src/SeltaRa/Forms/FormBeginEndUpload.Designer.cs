namespace SeltaRa.Forms
{
    partial class FormBeginEndUpload
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox PictureBoxWait;
        private System.Windows.Forms.Label LabelUpload;
        private System.Windows.Forms.ProgressBar ProgressBarUpload;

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
            this.PictureBoxWait = new System.Windows.Forms.PictureBox();
            this.LabelUpload = new System.Windows.Forms.Label();
            this.ProgressBarUpload = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxWait)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxWait
            // 
            this.PictureBoxWait.Image = global::SeltaRa.Properties.Resources.loading_replace_128px;
            this.PictureBoxWait.Location = new System.Drawing.Point(8, 40);
            this.PictureBoxWait.Name = "PictureBoxWait";
            this.PictureBoxWait.Size = new System.Drawing.Size(48, 48);
            this.PictureBoxWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxWait.TabIndex = 0;
            this.PictureBoxWait.TabStop = false;
            // 
            // LabelUpload
            // 
            this.LabelUpload.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelUpload.Location = new System.Drawing.Point(64, 40);
            this.LabelUpload.Name = "LabelUpload";
            this.LabelUpload.Size = new System.Drawing.Size(250, 20);
            this.LabelUpload.TabIndex = 1;
            this.LabelUpload.Text = "0 / 0";
            // 
            // ProgressBarUpload
            // 
            this.ProgressBarUpload.Location = new System.Drawing.Point(64, 66);
            this.ProgressBarUpload.Name = "ProgressBarUpload";
            this.ProgressBarUpload.Size = new System.Drawing.Size(250, 20);
            this.ProgressBarUpload.TabIndex = 2;
            // 
            // FormBeginEndUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(324, 100);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ProgressBarUpload);
            this.Controls.Add(this.LabelUpload);
            this.Controls.Add(this.PictureBoxWait);
            this.Name = "FormBeginEndUpload";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxWait)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
