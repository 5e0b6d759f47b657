using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Forms.QRCode
{
    /// <summary>
    /// Form QR read
    /// </summary>
    public partial class FormQRRead : SeltaRa.Themes.FormStyle
    {
        /// <summary>
        /// Create qr control method
        /// </summary>
        private void CreateQRContorl()
        {
            // Size is set before Start, because Start creates the capture window at the size of
            // the docked picture box.
            QRControl qr = new QRControl();
            qr.Location = new Point(4, 33);
            qr.Size = new Size(250, 200);
            this.Controls.Add(qr);
            qr.Start();
        }

        /// <summary>
        /// Form QR read
        /// </summary>
        public FormQRRead()
        {
            InitializeComponent();

            CreateQRContorl();

        }
    }
}
