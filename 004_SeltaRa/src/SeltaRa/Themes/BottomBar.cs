using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Bottom bar of a window: a FlatPanel that can show a grip in its bottom-right corner. While
    /// ControlGripResize is on, dragging the grip resizes the form the bar sits on.
    /// </summary>
    public class BottomBar : FlatPanel
    {
        #region -- Variables --

        private Color grip_resize_color = Color.WhiteSmoke;
        private bool control_grip_resize = false;
        private bool is_drag = false;
        private Point drag_start_point;
        private Size drag_start_size;

        #endregion -- Variables --

        #region -- Properties --

        [Category("Style")]
        public Color GripReSizeColor
        {
            get { return grip_resize_color; }
            set
            {
                grip_resize_color = value;
                this.Invalidate();
            }
        }

        [Category("Style")]
        public bool ControlGripResize
        {
            get { return control_grip_resize; }
            set
            {
                control_grip_resize = value;
                this.Invalidate();
            }
        }

        #endregion -- Properties --

        #region -- Events --

        /// <summary>
        /// The grip zone is the bottom-right 15x15 pixels, as in FormSkins.
        /// </summary>
        private bool InGrip(Point point)
        {
            return point.X >= this.Width - 15 && point.Y >= this.Height - 15;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (control_grip_resize)
            {
                using (SolidBrush bColor = new SolidBrush(grip_resize_color))
                {
                    // Six 2x2 dots form a triangle in the bottom-right corner, the same pattern
                    // FormSkins draws.
                    int w = this.ClientRectangle.Width;
                    int h = this.ClientRectangle.Height;
                    Size gripRectSize = new Size(2, 2);
                    e.Graphics.FillRectangles(bColor, new Rectangle[] {
                        new Rectangle(new Point(w - 6, h - 6), gripRectSize),
                        new Rectangle(new Point(w - 10, h - 10), gripRectSize),
                        new Rectangle(new Point(w - 10, h - 6), gripRectSize),
                        new Rectangle(new Point(w - 6, h - 10), gripRectSize),
                        new Rectangle(new Point(w - 14, h - 6), gripRectSize),
                        new Rectangle(new Point(w - 6, h - 14), gripRectSize)
                    });
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Form form = this.FindForm();
            is_drag = control_grip_resize && form != null && e.Button == MouseButtons.Left && InGrip(e.Location);
            if (is_drag)
            {
                drag_start_point = this.PointToScreen(e.Location);
                drag_start_size = form.Size;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!control_grip_resize)
            {
                return;
            }
            this.Cursor = (is_drag || InGrip(e.Location)) ? Cursors.SizeNWSE : Cursors.Default;

            if (is_drag)
            {
                Form form = this.FindForm();
                // The form grows or shrinks by as much as the cursor has moved since the press;
                // the form keeps its own minimum size.
                Point p = this.PointToScreen(e.Location);
                form.Size = new Size(drag_start_size.Width + p.X - drag_start_point.X, drag_start_size.Height + p.Y - drag_start_point.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            is_drag = false;
        }

        #endregion -- Events --
    }
}
