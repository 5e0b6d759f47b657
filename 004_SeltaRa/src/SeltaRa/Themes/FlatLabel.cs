using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Label that fills its area with BackgroundColor, draws a 1-pixel border in BorderColor and
    /// shows its text in OverForeColor while the mouse is over it.
    /// </summary>
    public class FlatLabel : Label
    {
        #region -- Variables --

        private Color background_color = Color.Transparent;
        private Color border_color = Color.Transparent;
        private Color over_fore_color = Color.Black;
        private Color normal_fore_color;

        #endregion -- Variables --

        #region -- Properties --

        [Category("Style")]
        public Color BackgroundColor
        {
            get { return background_color; }
            set
            {
                background_color = value;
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

        [Category("Style")]
        public Color OverForeColor
        {
            get { return over_fore_color; }
            set { over_fore_color = value; }
        }

        #endregion -- Properties --

        #region -- Events --

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush sb = new SolidBrush(background_color))
            {
                e.Graphics.FillRectangle(sb, this.ClientRectangle);
            }
            // The base paints the text over the fill.
            base.OnPaint(e);
            using (Pen pen = new Pen(border_color))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        /// <summary>
        /// ForeColor is swapped for OverForeColor while the mouse is over the label and put back
        /// when it leaves.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            normal_fore_color = this.ForeColor;
            this.ForeColor = over_fore_color;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ForeColor = normal_fore_color;
        }

        #endregion -- Events --
    }
}
