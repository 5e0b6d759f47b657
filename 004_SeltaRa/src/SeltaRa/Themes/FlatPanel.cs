using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Panel that fills its client area with BackgroundColor over BackColor and draws a border
    /// whose four sides each have their own width in BorderColor.
    /// </summary>
    public class FlatPanel : Panel
    {
        #region -- Variables --

        /// <summary>
        /// Both colors start transparent, so until they are set only BackColor shows.
        /// </summary>
        private Color background_color = Color.Transparent;
        private Color border_color = Color.Transparent;
        /// <summary>
        /// With all widths 0 no border is drawn.
        /// </summary>
        private int border_top = 0;
        private int border_bottom = 0;
        private int border_left = 0;
        private int border_right = 0;

        #endregion -- Variables --

        #region -- Constructor --

        public FlatPanel()
        {
            // ResizeRedraw repaints the whole panel on resize; without it the right and bottom
            // borders would stay at their old places.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #endregion -- Constructor --

        #region -- Properties --

        [Category("Style")]
        public Color BackgroundColor
        {
            get { return background_color; }
            set
            {
                background_color = value;
                // Each setter repaints, so a change shows at once.
                this.Invalidate();
            }
        }

        [Category("Style")]
        public Color BorderColor
        {
            get { return border_color; }
            set
            {
                border_color = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Border widths in pixels; 0 leaves that side without a border.
        /// </summary>
        [Category("Style")]
        public int BorderTop
        {
            get { return border_top; }
            set
            {
                border_top = value;
                this.Invalidate();
            }
        }

        [Category("Style")]
        public int BorderBottom
        {
            get { return border_bottom; }
            set
            {
                border_bottom = value;
                this.Invalidate();
            }
        }

        [Category("Style")]
        public int BorderLeft
        {
            get { return border_left; }
            set
            {
                border_left = value;
                this.Invalidate();
            }
        }

        [Category("Style")]
        public int BorderRight
        {
            get { return border_right; }
            set
            {
                border_right = value;
                this.Invalidate();
            }
        }

        #endregion -- Properties --

        #region -- Events --

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rect = this.ClientRectangle;
            using (SolidBrush sb = new SolidBrush(background_color))
            {
                e.Graphics.FillRectangle(sb, rect);
            }
            using (SolidBrush sb = new SolidBrush(border_color))
            {
                // The four strips overlap at the corners; in one color the overlap does not show.
                e.Graphics.FillRectangle(sb, 0, 0, rect.Width, border_top);
                // E.g. height 100 and bottom 3 fill rows 97 to 99.
                e.Graphics.FillRectangle(sb, 0, rect.Height - border_bottom, rect.Width, border_bottom);
                e.Graphics.FillRectangle(sb, 0, 0, border_left, rect.Height);
                e.Graphics.FillRectangle(sb, rect.Width - border_right, 0, border_right, rect.Height);
            }
        }

        /// <summary>
        /// Scrolling moves the painted pixels with the content, so the border is drawn again.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            this.Invalidate();
        }

        #endregion -- Events --
    }
}
