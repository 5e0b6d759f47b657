using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Round LED. It is painted in Color, which the callers switch between the ColorList.Led_*
    /// colours; IsOn only records whether the panel with this ID is online, and the Text, if any,
    /// is written in the middle of the LED.
    /// </summary>
    public class LedLight : Control
    {
        #region -- Variables --

        private Color color = ColorList.Led_Default;

        #endregion -- Variables --

        #region -- Constructor --

        public LedLight()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        #endregion -- Constructor --

        #region -- Properties --

        /// <summary>
        /// Panel ID (CID) this LED stands for.
        /// </summary>
        [Category("Style")]
        public int ID { get; set; }

        [Category("Style")]
        public bool IsOn { get; set; }

        [Category("Style")]
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                this.Invalidate();
            }
        }

        #endregion -- Properties --

        #region -- Events --

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int size = System.Math.Min(this.Width, this.Height) - 1;
            if (size < 1)
            {
                return;
            }
            Rectangle rect = new Rectangle((this.Width - size) / 2, (this.Height - size) / 2, size, size);

            // The body goes from a light centre to the LED colour at the edge, with a darker rim.
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(rect);
                using (PathGradientBrush pgb = new PathGradientBrush(path))
                {
                    pgb.CenterPoint = new PointF(rect.Left + size / 3f, rect.Top + size / 3f);
                    pgb.CenterColor = ControlPaint.LightLight(color);
                    pgb.SurroundColors = new Color[] { color };
                    g.FillPath(pgb, path);
                }
            }
            using (Pen pen = new Pen(ControlPaint.Dark(color)))
            {
                g.DrawEllipse(pen, rect);
            }

            TextRenderer.DrawText(g, this.Text, this.Font, rect, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        #endregion -- Events --
    }
}
