namespace SeltaRa.Forms.Online
{
    partial class FormOnlineDebug
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox TextBoxLog;
        private System.Windows.Forms.Button ButtonClear;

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
            this.TextBoxLog = new System.Windows.Forms.TextBox();
            this.ButtonClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TextBoxLog
            // 
            this.TextBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxLog.BackColor = System.Drawing.Color.White;
            this.TextBoxLog.Font = new System.Drawing.Font("Consolas", 9F);
            this.TextBoxLog.Location = new System.Drawing.Point(4, 33);
            this.TextBoxLog.Multiline = true;
            this.TextBoxLog.Name = "TextBoxLog";
            this.TextBoxLog.ReadOnly = true;
            this.TextBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextBoxLog.Size = new System.Drawing.Size(632, 330);
            this.TextBoxLog.TabIndex = 0;
            this.TextBoxLog.WordWrap = false;
            // 
            // ButtonClear
            // 
            this.ButtonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClear.Image = global::SeltaRa.Properties.Resources.edit_clear_22x22;
            this.ButtonClear.Location = new System.Drawing.Point(596, 368);
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.Size = new System.Drawing.Size(40, 28);
            this.ButtonClear.TabIndex = 1;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // FormOnlineDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.ButtonClear);
            this.Controls.Add(this.TextBoxLog);
            this.Name = "FormOnlineDebug";
            this.Text = "Online debug";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
