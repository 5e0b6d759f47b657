using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Flat progress bar: fills ProgressValue percent of its width in SetColor over BackColor and,
    /// with ShowValue, writes TextBeforeValue and the percentage centred on it, the same way
    /// FormMain draws its CPU bar.
    /// </summary>
    public class AdvProgressBar : PictureBox
    {
        #region -- Variables --

        private int progress_value = 0;
        private int font_size = 7;
        private bool show_value = true;
        private string text_before_value = "";
        private Color set_color = Color.CornflowerBlue;

        #endregion -- Variables --

        #region -- Constructor --

        public AdvProgressBar()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        #endregion -- Constructor --

        #region -- Properties --

        /// <summary>
        /// Percentage from 0 to 100.
        /// </summary>
        [Category("Style")]
        public int ProgressValue
        {
            get { return progress_value; }
            set
            {
                progress_value = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Puts a value on the bar; the same as setting ProgressValue.
        /// </summary>
        [Category("Style")]
        public int PutValue
        {
            get { return ProgressValue; }
            set { ProgressValue = value; }
        }

        /// <summary>
        /// Size in points of the Arial font the value is written with.
        /// </summary>
        [Category("Style")]
        public int FontSize
        {
            get { return font_size; }
            set
            {
                font_size = value;
                this.Invalidate();
            }
        }

        [Category("Style")]
        public bool ShowValue
        {
            get { return show_value; }
            set
            {
                show_value = value;
                this.Invalidate();
            }
        }

        [Category("Style")]
        public string TextBeforeValue
        {
            get { return text_before_value; }
            set
            {
                text_before_value = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Colour of the filled part.
        /// </summary>
        [Category("Style")]
        public Color SetColor
        {
            get { return set_color; }
            set
            {
                set_color = value;
                this.Invalidate();
            }
        }

        #endregion -- Properties --

        #region -- Events --

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // For example, a 176 px wide bar at 45% fills 79 px.
            int width = this.Width * progress_value / 100;
            using (SolidBrush sb = new SolidBrush(set_color))
            {
                g.FillRectangle(sb, 0, 0, width, this.Height);
            }

            if (show_value)
            {
                string str = (text_before_value + " " + progress_value + "%").Trim();
                using (Font font = new Font("Arial", font_size))
                {
                    SizeF textSize = g.MeasureString(str, font);
                    PointF locationToDraw = new PointF((this.Width - textSize.Width) / 2, (this.Height - textSize.Height) / 2);
                    g.DrawString(str, font, Brushes.WhiteSmoke, locationToDraw);
                }
            }
        }

        #endregion -- Events --
    }
}
