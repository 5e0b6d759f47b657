namespace SeltaRa.Forms.Receive_Settings
{
    partial class FormReceiveHistory
    {
        private System.ComponentModel.IContainer components = null;

        private SeltaRa.Forms.Online.OnlineEvents HistoryList;
        private System.Windows.Forms.Button ButtonFilter;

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
            this.HistoryList = new SeltaRa.Forms.Online.OnlineEvents();
            this.ButtonFilter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // HistoryList
            // 
            this.HistoryList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HistoryList.Location = new System.Drawing.Point(8, 40);
            this.HistoryList.Name = "HistoryList";
            this.HistoryList.Size = new System.Drawing.Size(584, 400);
            this.HistoryList.TabIndex = 0;
            // 
            // ButtonFilter
            // 
            this.ButtonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonFilter.Location = new System.Drawing.Point(424, 448);
            this.ButtonFilter.Name = "ButtonFilter";
            this.ButtonFilter.Size = new System.Drawing.Size(168, 32);
            this.ButtonFilter.TabIndex = 1;
            this.ButtonFilter.Text = "Filter by";
            this.ButtonFilter.Click += new System.EventHandler(this.ButtonFilter_Click);
            // 
            // FormReceiveHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 488);
            this.Controls.Add(this.ButtonFilter);
            this.Controls.Add(this.HistoryList);
            this.Name = "FormReceiveHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
