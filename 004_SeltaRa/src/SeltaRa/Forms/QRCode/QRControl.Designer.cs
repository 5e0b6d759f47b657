namespace SeltaRa.Forms.QRCode
{
    partial class QRControl
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RefrashFrame = new System.Windows.Forms.Timer(this.components);
            this.ImageCam = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ImageCam)).BeginInit();
            this.SuspendLayout();
            // 
            // RefrashFrame
            // 
            this.RefrashFrame.Tick += new System.EventHandler(this.RefrashFrame_Tick);
            // 
            // ImageCam
            // 
            this.ImageCam.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ImageCam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImageCam.Location = new System.Drawing.Point(0, 0);
            this.ImageCam.Name = "ImageCam";
            this.ImageCam.Size = new System.Drawing.Size(150, 150);
            this.ImageCam.TabIndex = 0;
            this.ImageCam.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 134);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "0";
            // 
            // QRControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ImageCam);
            this.Name = "QRControl";
            ((System.ComponentModel.ISupportInitialize)(this.ImageCam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
