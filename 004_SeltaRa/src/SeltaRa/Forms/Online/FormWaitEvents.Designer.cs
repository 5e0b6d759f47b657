namespace SeltaRa.Forms.Online
{
    partial class FormWaitEvents
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox PictureBoxWait;
        private System.Windows.Forms.Label LabelEvents;
        private System.Windows.Forms.ProgressBar ProgressBarEvents;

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
            this.LabelEvents = new System.Windows.Forms.Label();
            this.ProgressBarEvents = new System.Windows.Forms.ProgressBar();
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
            // LabelEvents
            // 
            this.LabelEvents.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEvents.Location = new System.Drawing.Point(64, 40);
            this.LabelEvents.Name = "LabelEvents";
            this.LabelEvents.Size = new System.Drawing.Size(250, 20);
            this.LabelEvents.TabIndex = 1;
            this.LabelEvents.Text = "0 / 0";
            // 
            // ProgressBarEvents
            // 
            this.ProgressBarEvents.Location = new System.Drawing.Point(64, 66);
            this.ProgressBarEvents.Name = "ProgressBarEvents";
            this.ProgressBarEvents.Size = new System.Drawing.Size(250, 20);
            this.ProgressBarEvents.TabIndex = 2;
            // 
            // FormWaitEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(324, 100);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.ProgressBarEvents);
            this.Controls.Add(this.LabelEvents);
            this.Controls.Add(this.PictureBoxWait);
            this.Name = "FormWaitEvents";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Online";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxWait)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
