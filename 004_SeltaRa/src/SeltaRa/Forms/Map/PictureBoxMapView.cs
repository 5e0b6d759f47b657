using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Forms.Map
{
    /// <summary>
    /// The floor plan shown in the online window; the point icons are its child controls. When
    /// ShowCrossLines is on, two lines in LineColor cross at X, Y (map coordinates) to mark the
    /// point of the last event.
    /// </summary>
    public class PictureBoxMapView : PictureBox
    {
        public bool ShowCrossLines { get; set; }
        public string MapID { get; set; }
        public Size MapSize { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public int X { get; set; }
        public int Y { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowCrossLines)
            {
                using (Pen pen = new Pen(LineColor, 1))
                {
                    e.Graphics.DrawLine(pen, X, 0, X, this.Height);
                    e.Graphics.DrawLine(pen, 0, Y, this.Width, Y);
                }
            }
        }
    }
}
