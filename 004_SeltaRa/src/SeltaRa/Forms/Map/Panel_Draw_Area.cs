/*
 * Provides a double-buffered panel that paints a dotted 20-pixel grid over its background and,
 * when enabled, a pair of full-length cross lines through the stored X and Y coordinates. Callers
 * set X, Y and LineColor, then set ShowCrossLines to true; its setter invalidates the panel so
 * that OnPaint redraws the cross. A click on the panel turns the cross off again. While SetCursor
 * is true, each paint sets the cursor to a cross, and the runtime constructor turns SetCursor on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SeltaRa.Forms.Map
{

    [DesignerCategory("Code")]
    public class Panel_Draw_Area : Panel
    {
        bool show_cross_lines = false;
        Color line_color = Color.Red;
        int x = 0;
        int y = 0;

        public Panel_Draw_Area()
            : base()
        {
            // In the designer the constructor returns here, so the custom paint styles are not
            // applied and SetCursor keeps its default of false.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // Routing all painting through OnPaint with double buffering lets the whole grid be
            // cleared and redrawn without flicker, and ResizeRedraw repaints it after each resize.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);

            SetCursor = true;
        }


        public bool SetCursor { get; set; }

        public bool ShowCrossLines
        {
            get { return this.show_cross_lines; }
            // Invalidating here makes a toggle visible at once, while changes to LineColor, X and
            // Y only show on the next repaint.
            set { this.show_cross_lines = value; this.Invalidate(); }
        }

        public Color LineColor
        {
            get { return this.line_color; }
            set { this.line_color = value; }
        }

        /// <summary>
        /// Draws a fixed red cross through the panel centre directly onto the window device context
        /// rather than inside OnPaint.
        /// </summary>
        private void DrawLinesPostions()
        {
            try
            {
                IntPtr winHandle = this.Handle;
                Int32 centerW = this.Width / 2;
                Int32 centerH = this.Height / 2;
                IntPtr hDC = Win32.NativeMethods.GetWindowDC(winHandle);

                // GetWindowDC returns a zero handle on failure, and in that case nothing is drawn.
                if (hDC == IntPtr.Zero)
                {
                    return;
                }

                using (Graphics gUsed = Graphics.FromHdc(hDC))
                {
                    gUsed.DrawLine(new Pen(Color.Red, 1), new Point(centerW, 0), new Point(centerW, this.Height));
                    gUsed.DrawLine(new Pen(Color.Red, 1), new Point(0, centerH), new Point(this.Width, centerH));
                    gUsed.Dispose();
                    Win32.NativeMethods.ReleaseDC(winHandle, hDC);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FO-DLP 0x00000001: " + ex.Message, true);
            }
        }


        public int X
        {
            get { return x; }
            set { x = value; }
        }
        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowCrossLines = false;
        }

        /// <summary>
        /// Clears to BackColor, draws a dotted grid every 20 pixels, then the optional centre cross
        /// in ColorList.Zallavan.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(this.BackColor);

            if (SetCursor)
                this.Cursor = Cursors.Cross;

            Pen pGray = new Pen(Color.LightGray, 1);
            pGray.DashStyle = DashStyle.Dot;
            pGray.DashCap = DashCap.Flat;

            int w = 20;
            int width = this.ClientRectangle.Width;
            // For a 100-pixel-high panel, hline = 100 / 20 = 5, so horizontal lines fall at y =
            // 20, 40, 60 and 80. Skipping i = 0 keeps lines off the top and left edges.
            int wline = this.Width / w;
            int height = this.ClientRectangle.Height;
            int hline = this.Height / w;

            for (int i = 0; i < hline; i++)
            {
                if (i > 0 && i < hline)
                    e.Graphics.DrawLine(pGray, new Point(0, w * i), new Point(width, w * i));
            }

            for (int i = 0; i < wline; i++)
            {
                if (i > 0 && i < wline)
                    e.Graphics.DrawLine(pGray, new Point(w * i, 0), new Point(w * i, height));
            }

            int centerW = this.Width / 2;
            int centerH = this.Height / 2;

            // The cross marks X, Y in LineColor (the online window sets them to the shown point).
            if (show_cross_lines)
            {
                e.Graphics.DrawLine(new Pen(line_color, 1), new Point(x, 0), new Point(x, this.Height));
                e.Graphics.DrawLine(new Pen(line_color, 1), new Point(0, y), new Point(this.Width, y));
            }
        }
    }
}
