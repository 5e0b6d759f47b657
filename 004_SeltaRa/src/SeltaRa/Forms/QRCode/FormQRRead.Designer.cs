namespace SeltaRa.Forms.QRCode
{
    partial class FormQRRead
    {
        private System.ComponentModel.IContainer components = null;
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
            this.SuspendLayout();
            // 
            // FormQRRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 239);
            this.ControlMaximizeRestore = false;
            this.Name = "FormQRRead";
            this.Text = "FormQRRead";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
