namespace SeltaRa.Forms.Map
{
    partial class FormChangeImageMap
    {
        private System.ComponentModel.IContainer components = null;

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
            this.picture_before = new System.Windows.Forms.PictureBox();
            this.picture_after = new System.Windows.Forms.PictureBox();
            this.label1_10159 = new System.Windows.Forms.Label();
            this.label2_10160 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3_10156 = new System.Windows.Forms.Label();
            this.ButtonYes_10158 = new System.Windows.Forms.Button();
            this.ButtonNo_066 = new System.Windows.Forms.Button();
            this.ButtonOpen_10157 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picture_before)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_after)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // picture_before
            // 
            this.picture_before.BackColor = System.Drawing.Color.White;
            this.picture_before.Location = new System.Drawing.Point(5, 107);
            this.picture_before.Name = "picture_before";
            this.picture_before.Size = new System.Drawing.Size(350, 300);
            this.picture_before.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_before.TabIndex = 0;
            this.picture_before.TabStop = false;
            // 
            // picture_after
            // 
            this.picture_after.BackColor = System.Drawing.Color.White;
            this.picture_after.Location = new System.Drawing.Point(361, 107);
            this.picture_after.Name = "picture_after";
            this.picture_after.Size = new System.Drawing.Size(350, 300);
            this.picture_after.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picture_after.TabIndex = 0;
            this.picture_after.TabStop = false;
            // 
            // label1_10159
            // 
            this.label1_10159.AutoSize = true;
            this.label1_10159.Location = new System.Drawing.Point(4, 91);
            this.label1_10159.Name = "label1_10159";
            this.label1_10159.Size = new System.Drawing.Size(38, 13);
            this.label1_10159.TabIndex = 1;
            this.label1_10159.Text = "Before";
            // 
            // label2_10160
            // 
            this.label2_10160.AutoSize = true;
            this.label2_10160.Location = new System.Drawing.Point(358, 91);
            this.label2_10160.Name = "label2_10160";
            this.label2_10160.Size = new System.Drawing.Size(29, 13);
            this.label2_10160.TabIndex = 1;
            this.label2_10160.Text = "After";
            this.label2_10160.Click += new System.EventHandler(this.label2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::SeltaRa.Properties.Resources.caution_24;
            this.pictureBox3.Location = new System.Drawing.Point(7, 45);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // label3_10156
            // 
            this.label3_10156.AutoEllipsis = true;
            this.label3_10156.Location = new System.Drawing.Point(37, 45);
            this.label3_10156.Name = "label3_10156";
            this.label3_10156.Size = new System.Drawing.Size(450, 40);
            this.label3_10156.TabIndex = 1;
            this.label3_10156.Text = "Are you sure you want to change the map image ? \r\nthat's mean you should to relocation the point for new position manually.";
            this.label3_10156.Click += new System.EventHandler(this.label3_Click);
            // 
            // ButtonYes_10158
            // 
            this.ButtonYes_10158.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonYes_10158.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonYes_10158.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonYes_10158.Enabled = false;
            this.ButtonYes_10158.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonYes_10158.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonYes_10158.ForeColor = System.Drawing.Color.Black;
            this.ButtonYes_10158.Image = global::SeltaRa.Properties.Resources.found_24x24;
            this.ButtonYes_10158.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonYes_10158.Location = new System.Drawing.Point(570, 49);
            this.ButtonYes_10158.Name = "ButtonYes_10158";
            this.ButtonYes_10158.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonYes_10158.Size = new System.Drawing.Size(64, 36);
            this.ButtonYes_10158.TabIndex = 107;
            this.ButtonYes_10158.Text = "Yes";
            this.ButtonYes_10158.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonYes_10158.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonYes_10158.UseVisualStyleBackColor = false;
            this.ButtonYes_10158.Click += new System.EventHandler(this.ButtonYes_Click);
            // 
            // ButtonNo_066
            // 
            this.ButtonNo_066.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonNo_066.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonNo_066.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNo_066.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonNo_066.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonNo_066.ForeColor = System.Drawing.Color.Black;
            this.ButtonNo_066.Image = global::SeltaRa.Properties.Resources.delete_24x24;
            this.ButtonNo_066.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonNo_066.Location = new System.Drawing.Point(637, 49);
            this.ButtonNo_066.Name = "ButtonNo_066";
            this.ButtonNo_066.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonNo_066.Size = new System.Drawing.Size(64, 36);
            this.ButtonNo_066.TabIndex = 108;
            this.ButtonNo_066.Text = "No";
            this.ButtonNo_066.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonNo_066.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonNo_066.UseVisualStyleBackColor = false;
            this.ButtonNo_066.Click += new System.EventHandler(this.ButtonNo_Click);
            // 
            // ButtonOpen_10157
            // 
            this.ButtonOpen_10157.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOpen_10157.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonOpen_10157.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonOpen_10157.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonOpen_10157.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonOpen_10157.ForeColor = System.Drawing.Color.Black;
            this.ButtonOpen_10157.Image = global::SeltaRa.Properties.Resources.camera_add_24x24;
            this.ButtonOpen_10157.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOpen_10157.Location = new System.Drawing.Point(493, 49);
            this.ButtonOpen_10157.Name = "ButtonOpen_10157";
            this.ButtonOpen_10157.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.ButtonOpen_10157.Size = new System.Drawing.Size(74, 36);
            this.ButtonOpen_10157.TabIndex = 109;
            this.ButtonOpen_10157.Text = "Map";
            this.ButtonOpen_10157.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOpen_10157.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOpen_10157.UseVisualStyleBackColor = false;
            this.ButtonOpen_10157.Click += new System.EventHandler(this.ButtonOpen_Click);
            // 
            // FormChangeImageMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 411);
            this.ControlMaximizeRestore = false;
            this.Controls.Add(this.ButtonOpen_10157);
            this.Controls.Add(this.ButtonNo_066);
            this.Controls.Add(this.ButtonYes_10158);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label2_10160);
            this.Controls.Add(this.label3_10156);
            this.Controls.Add(this.label1_10159);
            this.Controls.Add(this.picture_after);
            this.Controls.Add(this.picture_before);
            this.Name = "FormChangeImageMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormChangeImageMap";
            this.Load += new System.EventHandler(this.FormChangeImageMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picture_before)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_after)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox picture_before;
        private System.Windows.Forms.PictureBox picture_after;
        private System.Windows.Forms.Label label1_10159;
        private System.Windows.Forms.Label label2_10160;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3_10156;
        private System.Windows.Forms.Button ButtonYes_10158;
        private System.Windows.Forms.Button ButtonNo_066;
        private System.Windows.Forms.Button ButtonOpen_10157;
    }
}
