namespace SeltaRa.Forms.Receive
{
    partial class FormReceive
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label LabelCentral;
        private System.Windows.Forms.ComboBox CentralNumber_Input;
        private System.Windows.Forms.Button ButtonDownload;
        private System.Windows.Forms.Label LabelState;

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
            this.LabelCentral = new System.Windows.Forms.Label();
            this.CentralNumber_Input = new System.Windows.Forms.ComboBox();
            this.ButtonDownload = new System.Windows.Forms.Button();
            this.LabelState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LabelCentral
            // 
            this.LabelCentral.Location = new System.Drawing.Point(12, 44);
            this.LabelCentral.Name = "LabelCentral";
            this.LabelCentral.Size = new System.Drawing.Size(90, 21);
            this.LabelCentral.TabIndex = 0;
            this.LabelCentral.Text = "Central";
            this.LabelCentral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CentralNumber_Input
            // 
            this.CentralNumber_Input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CentralNumber_Input.Location = new System.Drawing.Point(108, 44);
            this.CentralNumber_Input.Name = "CentralNumber_Input";
            this.CentralNumber_Input.Size = new System.Drawing.Size(90, 21);
            this.CentralNumber_Input.TabIndex = 1;
            // 
            // ButtonDownload
            // 
            this.ButtonDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonDownload.Location = new System.Drawing.Point(204, 42);
            this.ButtonDownload.Name = "ButtonDownload";
            this.ButtonDownload.Size = new System.Drawing.Size(110, 25);
            this.ButtonDownload.TabIndex = 2;
            this.ButtonDownload.Text = "Download";
            this.ButtonDownload.Click += new System.EventHandler(this.ButtonDownload_Click);
            // 
            // LabelState
            // 
            this.LabelState.Location = new System.Drawing.Point(12, 74);
            this.LabelState.Name = "LabelState";
            this.LabelState.Size = new System.Drawing.Size(302, 20);
            this.LabelState.TabIndex = 3;
            // 
            // FormReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(324, 104);
            this.ControlMaximizeRestore = false;
            this.ControlMinimize = false;
            this.Controls.Add(this.LabelState);
            this.Controls.Add(this.ButtonDownload);
            this.Controls.Add(this.CentralNumber_Input);
            this.Controls.Add(this.LabelCentral);
            this.Name = "FormReceive";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
