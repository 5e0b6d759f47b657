using ZXing;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SeltaRa.Forms.QRCode
{
    /// <summary>
    /// Control QR
    /// </summary>
    public partial class QRControl : UserControl, IDisposable
    {
        /// <summary>
        /// Picture box
        /// </summary>
        public PictureBox ImageCam;

        /// <summary>
        /// SendMessage external dll
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hWnd, // handle to destination window 
        uint Msg, // message
        int wParam, // first message parameter
        int lParam // second message parameter
        );

        /// <summary>
        /// capCreateCaptureWindowA
        /// </summary>
        /// <param name="lpszWindowName"></param>
        /// <param name="dwStyle"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="nWidth"></param>
        /// <param name="nHeight"></param>
        /// <param name="hwndParent"></param>
        /// <param name="nID"></param>
        /// <returns></returns>
        [DllImport("avicap32.dll", EntryPoint = "capCreateCaptureWindowA")]
        public static extern int capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, int hwndParent, int nID);

        /// <summary>
        /// OpenClipboard
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "OpenClipboard")]
        public static extern int OpenClipboard(int hWnd);

        /// <summary>
        /// EmptyClipboard
        /// </summary>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "EmptyClipboard")]
        public static extern int EmptyClipboard();

        /// <summary>
        /// CloseClipboard
        /// </summary>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "CloseClipboard")]
        public static extern int CloseClipboard();


        /// <summary>
        /// GetClipboardData
        /// </summary>
        /// <param name="uFormat"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetClipboardData")]
        private static extern System.IntPtr GetClipboardData(uint uFormat);

        /// <summary>
        /// Public Const WM_USER
        /// </summary>
        public const int WM_USER = 0x400;

        /// <summary>
        /// Public Const WM_CAP_CONNECT
        /// </summary>
        public const int WM_CAP_CONNECT = WM_USER + 10;

        /// <summary>
        /// Public Const WM_CAP_DISCONNECT
        /// </summary>
        public const int WM_CAP_DISCONNECT = WM_USER + 11;

        /// <summary>
        /// Public Const WM_CAP_GT_FRAME
        /// </summary>
        public const int WM_CAP_GT_FRAME = WM_USER + 60;

        /// <summary>
        /// Public Const WM_CAP_COPY
        /// </summary>
        public const int WM_CAP_COPY = WM_USER + 30;

        /// <summary>
        /// Public Const WM_CAP_START
        /// </summary>
        public const int WM_CAP_START = WM_USER;

        /// <summary>
        /// Public Const WM_CAP_DLG_VIDEOFORMAT
        /// </summary>
        public const int WM_CAP_DLG_VIDEOFORMAT = WM_CAP_START + 41;

        /// <summary>
        /// Public Const WM_CAP_DLG_VIDEOSOURCE
        /// </summary>
        public const int WM_CAP_DLG_VIDEOSOURCE = WM_CAP_START + 42;

        /// <summary>
        /// Public Const WM_CAP_DLG_VIDEODISPLAY
        /// </summary>
        public const int WM_CAP_DLG_VIDEODISPLAY = WM_CAP_START + 43;

        /// <summary>
        /// Public Const WM_CAP_GET_VIDEOFORMAT
        /// </summary>
        public const int WM_CAP_GET_VIDEOFORMAT = WM_CAP_START + 44;

        /// <summary>
        /// Public Const WM_CAP_SET_VIDEOFORMAT
        /// </summary>
        public const int WM_CAP_SET_VIDEOFORMAT = WM_CAP_START + 45;

        /// <summary>
        /// Public Const WM_CAP_DLG_VIDEOCOMPRESSION
        /// </summary>
        public const int WM_CAP_DLG_VIDEOCOMPRESSION = WM_CAP_START + 46;

        /// <summary>
        /// Public Const WM_CAP_SET_PREVIEW
        /// </summary>
        public const int WM_CAP_SET_PREVIEW = WM_USER + 50;

        /// <summary>
        /// Capture window handle
        /// </summary>
        private int Image_CapHwnd;

        /// <summary>
        /// Capture width
        /// </summary>
        private int Image_Width = 500;

        /// <summary>
        /// Capture height
        /// </summary>
        private int Image_Height = 500;


        /// <summary>
        /// Frame refresh timer
        /// </summary>
        private System.Windows.Forms.Timer RefrashFrame;

        /// <summary>
        /// Detected text label
        /// </summary>
        private Label label1;

        /// <summary>
        /// Stopped flag
        /// </summary>
        private bool Stopped = true;

        /// <summary>
        /// Stand-in picture source for a machine with no camera: a picture file, from the setting
        /// QRPictureSource. With no capture window every frame is read from it.
        /// </summary>
        public static string PictureSource = System.Configuration.ConfigurationManager.AppSettings["QRPictureSource"];


        /// <summary>
        /// QRControl public 
        /// </summary>
        public QRControl()
        {
            InitializeComponent(); // Esto esta por defecto
            // This clears the designer's placeholder text so no caption shows until a code is
            // decoded.
            label1.Text = "";
        }


        /// <summary>
        /// Actualiza los tamaños
        /// </summary>
        private void ImageSize()
        {
            // The picture box fills the control, so these track the control's current size.
            Image_Width = ImageCam.Size.Width;
            Image_Height = ImageCam.Size.Height;
        }

        /// <summary>
        /// Stop capture
        /// </summary>
        public void Stop()
        {
            try
            {
                // Stopped is set before the timer stops, so a tick paused inside DoEvents sees it
                // and does not restart the timer.
                Stopped = true;
                RefrashFrame.Stop();

                Application.DoEvents();
                SendMessage(Image_CapHwnd, WM_CAP_DISCONNECT, 0, 0);
                CloseClipboard();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Start capture
        /// </summary>
        public void Start()
        {
            try
            {
                ImageSize();
                // Stop runs first, so a repeated Start disconnects the current capture window
                // before its handle is replaced.
                Stop();

                // The capture window is a child of this control. It is sized from ImageSize above,
                // which follows the picture box docked to fill.
                Image_CapHwnd = capCreateCaptureWindowA("USBCamera", 0, 0, 0, Image_Width, Image_Height, this.Handle.ToInt32(), 0);
                Application.DoEvents();
                SendMessage(Image_CapHwnd, WM_CAP_CONNECT, 0, 0);

                // With a 1 ms interval the frame rate is set by how long each tick takes, since
                // the tick stops the timer while it works.
                RefrashFrame.Interval = 1;
                Stopped = false;
                RefrashFrame.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Stop();
            }
        }

        /// <summary>
        /// RefrashFrame tick event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event</param>
        private void RefrashFrame_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped for the whole tick, so ticks never overlap while DoEvents
                // runs. It is restarted at the end only if Stopped is still false.
                RefrashFrame.Stop();
                ImageSize();
                // A frame must be grabbed before it is copied. Each frame replaces whatever the
                // clipboard held, so the operator's clipboard is overwritten while capture runs.
                SendMessage(Image_CapHwnd, WM_CAP_GT_FRAME, 0, 0);
                SendMessage(Image_CapHwnd, WM_CAP_COPY, 0, 0);
                OpenClipboard(Image_CapHwnd);

                IntPtr pNative;
                pNative = GetClipboardData(2);

                // The clipboard is released before the managed read below, because OpenClipboard
                // holds it exclusively.
                CloseClipboard();
                IDataObject iData;
                iData = Clipboard.GetDataObject();
                // GetData yields null when the clipboard holds no bitmap. That case clears the
                // label further down.
                Image img = (System.Drawing.Bitmap)(iData?.GetData(DataFormats.Bitmap));
                // An empty clipboard gives no data object under Mono. With no camera (no capture
                // window) the frame comes from the stand-in picture source, when one is set.
                if (img == null && Image_CapHwnd == 0 && System.IO.File.Exists(PictureSource))
                {
                    img = new Bitmap(PictureSource);
                }

                Image previous = ImageCam.Image;
                ImageCam.Image = img;
                if (previous != null && !ReferenceEquals(previous, img))
                {
                    previous.Dispose();
                }
                ImageCam.Refresh();
                using (Bitmap bit = img != null ? new Bitmap(img) : null)
                {
                    if (img != null)
                    {
                        string detected = GlobalFunctions.QRImageToText(img);
                        // A frame without a readable code keeps the last decoded text. The label
                        // is cleared only when no frame arrived.
                        if (!string.IsNullOrEmpty(detected))
                        {
                            label1.Text = detected;
                        }
                    }
                    else
                    {
                        label1.Text = "";
                    }
                }


                // DoEvents lets Stop run between frames. Stopped is read after it, so a stop
                // requested meanwhile prevents the restart.
                Application.DoEvents();

                if (!Stopped)
                {
                    RefrashFrame.Start();
                }
            }
            catch (Exception ex)
            {
                // The timer was stopped on entry and is not restarted here, so one failed frame
                // halts capture until Start is called again.
                MessageBox.Show("Exception QR-0x01: " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// IDisposable
        /// </summary>
        void IDisposable.Dispose()
        {
            // base.Dispose() goes through Dispose(bool) below.
            base.Dispose();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // RefrashFrame was created with components as its container, so the timer is disposed
            // here too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
