/*
 * A borderless, taskbar-hidden window that shows a 32bpp ARGB bitmap with per-pixel transparency
 * through Win32 UpdateLayeredWindow, then wanders around the primary screen's working area. OnLoad
 * moves it to the bottom-left and starts a 5 ms timer. Each tick then steps the window about 10 px
 * along the angle LocationPosition. When the window is found outside the allowed bounds, it is
 * pushed back inside and the angle is increased. SetBitmap places the image at the form's Left/Top
 * at the time of the call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

//##############################################################################

namespace SeltaRa.Forms.Security
{
    public class PerPixelAlphaForm : Form
    {
        /// <summary>
        /// Subscribed to timer_tick in OnLoad; stopped, unsubscribed and disposed in Dispose.
        /// </summary>
        public System.Windows.Forms.Timer timer = new  System.Windows.Forms.Timer();
        public int StartLeft;
        public int StartTop;

        /// <summary>
        /// Movement angle in radians. It is set by the creating code before Show and changed by
        /// timer_tick at the screen edges.
        /// </summary>
        public double LocationPosition;

        public PerPixelAlphaForm()
        {
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            timer.Enabled = true;
            timer.Interval = 5;
            timer.Tick += new EventHandler(timer_tick);

            // Places the window 200 px above the working area's bottom at the left edge. For
            // example, a working-area height of 1040 gives Top = 840.
            Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 200;
            Left = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Stop();
                timer.Tick -= timer_tick;
                timer.Dispose();
            }
            
            
            base.Dispose(disposing);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Extends the base creation parameters with two extra extended-style bits. These
                // are read when the window handle is created.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80000;
                cp.ExStyle |= 0x80;
                return cp;
            }
        }

        public void SetBitmap(Bitmap bitmap)
        {
            // A constant alpha of 255 leaves each pixel's own alpha unscaled.
            SetBitmap(bitmap, 255);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void SetBitmap(Bitmap bitmap, byte opacity)
        {

            try
            {
                // The exception thrown here is caught by the outer catch below, so an unsupported
                // bitmap leaves the window's image unchanged.
                if (bitmap.PixelFormat != PixelFormat.Format32bppArgb)
                    throw new ApplicationException("The bitmap must be 32ppp with alpha-channel.");


                // The ideia of this is very simple, 
                // 1. Create a compatible DC with screen;
                // 2. Select the bitmap with 32bpp with alpha-channel in the compatible DC;
                // 3. Call the UpdateLayeredWindow.

                IntPtr screenDc = Win32.GetDC(IntPtr.Zero);
                IntPtr memDc = Win32.CreateCompatibleDC(screenDc);
                IntPtr hBitmap = IntPtr.Zero;
                IntPtr oldBitmap = IntPtr.Zero;

                try
                {
                    // Converts the GDI+ bitmap into a GDI bitmap handle, using fully transparent
                    // black as the background. The handle is released with DeleteObject in the
                    // finally block.
                    hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));  // grab a GDI handle from this GDI+ bitmap
                    // SelectObject returns the previously selected object, which is put back
                    // before hBitmap is deleted.
                    oldBitmap = Win32.SelectObject(memDc, hBitmap);

                    Win32.Size size = new Win32.Size(bitmap.Width, bitmap.Height);
                    Win32.Point pointSource = new Win32.Point(0, 0);
                    Win32.Point topPos = new Win32.Point(Left, Top);
                    Win32.BLENDFUNCTION blend = new Win32.BLENDFUNCTION();
                    blend.BlendOp = Win32.AC_SRC_OVER;
                    blend.BlendFlags = 0;
                    // SourceConstantAlpha scales every pixel by opacity/255, while AC_SRC_ALPHA
                    // makes the blend use each pixel's own alpha channel as well.
                    blend.SourceConstantAlpha = opacity;
                    blend.AlphaFormat = Win32.AC_SRC_ALPHA;

                    // Reading Handle creates the window handle if it does not exist yet. The
                    // destination position comes from the current Left and Top.
                    Win32.UpdateLayeredWindow(Handle, screenDc, ref topPos, ref size, memDc, ref pointSource, 0, ref blend, Win32.ULW_ALPHA);
                }
                finally
                {
                    Win32.ReleaseDC(IntPtr.Zero, screenDc);
                    if (hBitmap != IntPtr.Zero)
                    {
                        Win32.SelectObject(memDc, oldBitmap);
                        Win32.DeleteObject(hBitmap);
                    }
                    Win32.DeleteDC(memDc);
                    Win32.DeleteDC(screenDc);
                    Win32.DeleteObject(oldBitmap);
                    Win32.DeleteObject(screenDc);
                    Win32.DeleteObject(memDc);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception)
            {

            }

        }

        public void timer_tick(object sender, EventArgs e)
        {
            // Uses a non-short-circuit |, so every comparison is evaluated. The limits keep the
            // window's left and top at least 185 px inside the right and bottom of the working
            // area.
            if (this.Left < 0 | this.Top < 0 | this.Left > Screen.PrimaryScreen.WorkingArea.Width - 185 | this.Top > Screen.PrimaryScreen.WorkingArea.Height - 185)
            {
                // Turns the direction by up to about 1.57 rad, based on the current millisecond.
                // For example, 500 ms adds 0.785 rad.
                LocationPosition += (1.57) * System.DateTime.Now.Millisecond / 1000d;

                if (this.Left < 0)
                    this.Left = 0;
                if (this.Top < 0)
                    this.Top = 0;
                // For example, with a working-area width of 1920, a window whose Right exceeds it
                // is moved to Left = 1735.
                if (this.Right > Screen.PrimaryScreen.WorkingArea.Width)
                    this.Left = Screen.PrimaryScreen.WorkingArea.Width - 185;
                if (this.Bottom > Screen.PrimaryScreen.WorkingArea.Height)
                    this.Top = Screen.PrimaryScreen.WorkingArea.Height - 185;
            }
            else
            {
                // One step of about 10 px. An angle of 0 moves the window +10 in Left and 0 in
                // Top. An angle of 1.57 gives cos ≈ 0.0008, so Left rounds to +0, and sin ≈ 1, so
                // Top decreases by 10 and the window moves up.
                this.Left += Convert.ToInt32(Math.Cos(LocationPosition) * 10d);
                this.Top -= Convert.ToInt32(Math.Sin(LocationPosition) * 10d);
            }
        }

    }

    //##############################################################################
}
