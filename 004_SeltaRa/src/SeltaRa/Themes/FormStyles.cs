/*
 * Turns a standard WinForms form into a borderless window that draws its own title bar, its own
 * border and its own minimize, maximize-restore and close buttons. On load the native border is
 * removed and three 29 x 28 button slots are laid out at the right end of the top strip; each
 * resize lays them out again and repaints. Both paint and resize go through a parameterless
 * OnPaint that draws onto a fresh Graphics from CreateGraphics. Mouse moves redraw a button only
 * when the pointer enters or leaves it. Mouse down either starts a native caption drag or acts on
 * the button under the pointer, and WndProc turns the bottom-right corner into a resize grip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SeltaRa.Themes
{
    public class FormStyles : Form
    {
        public FormStyles()
        {
            this.InitializeComponent();
            // OnOwner is static, so every instance shares it and it holds the form constructed
            // most recently.
            OnOwner = this;
        }

        /// <summary>
        /// Sending these two values through SendMessage makes Windows treat a click in client space
        /// as a press on the title bar, which starts its built-in window-move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        private const int WmPaint = 0x000F;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
                         int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Only DisplayRectangle reads this value, so it sets where docked children begin. The
        /// painted header uses header_height instead, and the two do not follow each other.
        /// </summary>
        private int top_bar_height = 30;
        private Color title_bar_text_color = Color.WhiteSmoke;
        private Color title_bar_color = Color.FromArgb(25, 121, 202);

        private Rectangle minimize { get; set; }
        private Rectangle maximize { get; set; }
        private Rectangle close { get; set; }

        private PointF button_minimize { get; set; }
        private PointF button_maximize { get; set; }
        private PointF button_close { get; set; }

        /// <summary>
        /// Each over/leave pair is set true together on entry and false together on exit, so a
        /// button repaints once per transition rather than on every mouse move.
        /// </summary>
        private bool minimize_over = false;
        private bool minimize_leave = false;

        private bool maximize_restore_over = false;
        private bool maximize_restore_leave = false;

        private bool close_over = false;
        private bool close_leave = false;

        private bool control_maximize_restore = true;
        private bool control_minimize = true;

        private int header_height = 30;
        private Color border_color = Color.FromArgb(24, 131, 215);

        /// <summary>
        /// The Leave colors match the default title_bar_color, so buttons that are not hovered
        /// blend into the default bar. Setting TitleBarColor does not change them.
        /// </summary>
        private class Colors
        {
            public class Hover
            {
                public static Color Minimize = Color.LightBlue;
                public static Color MaximizeRestore = Color.LightBlue;
                public static Color Close = Color.OrangeRed;
            }
            public class Leave
            {
                public static Color Minimize = Color.FromArgb(25, 121, 202);
                public static Color MaximizeRestore = Color.FromArgb(25, 121, 202);
                public static Color Close = Color.FromArgb(25, 121, 202);
            }
        }
        /// <summary>
        /// Webdings renders the single-character strings used for the button glyphs as symbols.
        /// </summary>
        protected Font FontSymbol = new Font("Webdings", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        protected StringFormat SFCenter = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        protected StringFormat SFLeft = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };

        private static string WindowButtons_Close = "r";
        private Color this_over = Color.GreenYellow;

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Removing the native border also removes the native caption and its buttons, so the
            // custom header, the mouse handling and WndProc have to provide dragging, sizing and
            // the window commands.
            this.FormBorderStyle = FormBorderStyle.None;
            // Button slots depend on Width, so they have to be placed after load has settled the
            // size. Until then all three rectangles are empty at (0,0).
            PlaceWindowButtons();
        }

        /// <summary>
        /// Button rectangles are computed at load and again on every resize, from the current Width. They are
        /// right-aligned 30-pixel slots, each 29 x 28 at y = 1. For a form 300 wide, minimize
        /// starts at x = 210, maximize at 240 and close at 270.
        /// </summary>
        private void PlaceWindowButtons()
        {
            this.minimize = new Rectangle(this.Width - 30 - (30 + 30), 1, 29, 28);
            this.maximize = new Rectangle(this.Width - 30 - 30, 1, 29, 28);
            this.close = new Rectangle(this.Width - 30, 1, 29, 28);
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
        }

        public int TOPBarHeight
        {
            get { return top_bar_height; }
            set
            {
                top_bar_height = value;
            }
        }


        public override Rectangle DisplayRectangle
        {
            get
            {
                // Child layout uses this rectangle: 1 pixel inset on the left, right and bottom,
                // and top_bar_height at the top. For a 300 x 262 form with a 30-pixel bar it is
                // (1, 30, 298, 231).
                return new Rectangle(1, top_bar_height, this.Width - 2, this.Height - top_bar_height - 1);
            }
        }

        [Category("Style")]
        public Color TitleBarTextColor
        {
            get { return title_bar_text_color; }
            set
            {
                title_bar_text_color = value;
            }
        }

        [Category("Style")]
        public Color TitleBarColor
        {
            get { return title_bar_color; }
            set
            {
                title_bar_color = value;
            }
        }

        /// <summary>
        /// Shrinks the form to fit the given area first, then shifts its location so that the whole
        /// form lies inside. For example, with bounds (0,0,1920,1040) and an 800 x 600 form at
        /// (1500,-20), y becomes 0, and since 1500+800 exceeds 1920, x becomes 1120.
        /// </summary>
        private void OnBounds(Rectangle bounds)
        {
            if (this.Width > bounds.Width)
            {
                this.Width = bounds.Width;
            }

            if (this.Height > bounds.Height)
            {
                this.Height = bounds.Height;
            }

            Int32 x = this.Location.X;
            Int32 y = this.Location.Y;

            if (x < bounds.X)
            {
                x = bounds.X;
            }

            if (y < bounds.Y)
            {
                y = bounds.Y;
            }

            // These hold the right and bottom edges of the bounds, despite their names.
            Int32 width = bounds.X + bounds.Width;
            Int32 height = bounds.Y + bounds.Height;

            if (x + this.Width > width)
            {
                x = width - this.Width;
            }

            if (y + this.Height > height)
            {
                y = height - this.Height;
            }

            this.Location = new Point(x, y);
        }

        /// <summary>
        /// The hit tests read Cursor.Position instead of e. A slot counts as hit when x lies
        /// between X and X+Width inclusive and y lies in (0, Height]. The minimize and maximize
        /// slots are tested only while enabled; close is always tested. Any exception is shown in a
        /// message box.
        /// </summary>
        private void UpdateButtons(MouseEventArgs e, bool up = false)
        {
            try
            {
                if (this.DesignMode || this.IsDisposed)
                {
                    return;
                }

                Int32 mouse_x = this.PointToClient(Cursor.Position).X;
                Int32 mouse_y = this.PointToClient(Cursor.Position).Y;

                if (this.control_minimize)
                {
                    if ((mouse_x >= this.minimize.Left) && (mouse_x <= this.minimize.X + this.minimize.Width) && (mouse_y > 0) && (mouse_y <= minimize.Height))
                    {
                        if (!minimize_over)
                        {
                            minimize_over = true;
                            minimize_leave = true;

                            // Passing no Graphics makes DrawButtonBox paint straight onto the
                            // screen, outside any paint cycle.
                            this.DrawButtonBox(ButtonMinimize,
                                               new PointF(this.minimize.X, this.minimize.Y),
                                               Colors.Hover.Minimize
                                              );
                        }
                    }
                    else
                    {
                        if (minimize_leave)
                        {
                            minimize_over = false;
                            minimize_leave = false;

                            this.DrawButtonBox(ButtonMinimize,
                                               new PointF(this.minimize.X, this.minimize.Y),
                                               Colors.Leave.Minimize
                                              );
                        }
                    }
                }

                if (this.control_maximize_restore)
                {
                    if ((mouse_x >= this.maximize.Left) && (mouse_x <= this.maximize.X + this.maximize.Width) && (mouse_y > 0) && (mouse_y <= maximize.Height))
                    {
                        if (!maximize_restore_over)
                        {
                            maximize_restore_over = true;
                            maximize_restore_leave = true;

                            this.DrawButtonBox(ButtonMaximizeRestore,
                                               new PointF(this.maximize.X, this.maximize.Y),
                                               Colors.Hover.MaximizeRestore
                                              );
                        }
                    }
                    else
                    {
                        if (maximize_restore_leave)
                        {
                            maximize_restore_over = false;
                            maximize_restore_leave = false;

                            this.DrawButtonBox(ButtonMaximizeRestore,
                                               new PointF(this.maximize.X, this.maximize.Y),
                                               Colors.Leave.MaximizeRestore
                                              );
                        }
                    }
                }

                if ((mouse_x >= this.close.X) && (mouse_x <= this.close.X + this.close.Width) && (mouse_y > 0) && (mouse_y <= close.Height))
                {
                    if (!close_over)
                    {
                        close_over = true;
                        close_leave = true;

                        this.DrawButtonBox(ButtonClose,
                                           new PointF(this.close.X, this.close.Y),
                                           Colors.Hover.Close
                                          );
                    }
                }
                else
                {
                    if (close_leave)
                    {
                        close_over = false;
                        close_leave = false;

                        this.DrawButtonBox(ButtonClose,
                                           new PointF(this.close.X, this.close.Y),
                                           Colors.Leave.Close
                                          );
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.IsDisposed) return;
            int x = this.PointToClient(Cursor.Position).X;
            int y = this.PointToClient(Cursor.Position).Y;

            // The area left of Width - 90, which is where the three 30-pixel slots begin, and
            // between y 0 and 30 acts as the caption. It uses a fixed 30 rather than
            // header_height.
            if (x < this.Width - 90 && y > 0 && y < 30)
            {
                Cursor.Current = Cursors.SizeAll;
                if (e.Button == MouseButtons.Left )
                {
                    // Mouse capture has to be released before the caption press is sent, or the
                    // window would keep the capture and the native move loop would not take over.
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                    // SendMessage returns only when the drag ends, so this clamps the final
                    // position into the working area of the screen that holds the form.
                    this.OnBounds(Screen.FromControl(this).WorkingArea);
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
                if (e.Button == MouseButtons.Left && y > 0 && y <= close.Height)
                {
                    // Close is tested first, then maximize, then minimize. For a 300-wide form, a
                    // left click at x = 250 with y = 10 toggles between Maximized and Normal.
                    if (x >= close.X && x <= close.X + close.Width) this.Close();
                    else if (control_maximize_restore && x >= maximize.X && x <= maximize.X + maximize.Width) this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                    else if (control_minimize && x >= minimize.X && x <= minimize.X + minimize.Width) this.WindowState = FormWindowState.Minimized;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UpdateButtons(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this.DesignMode || this.IsDisposed) { return; }

        }

        [Category("Style")]
        public bool ControlMaximizeRestore
        {
            get { return control_maximize_restore; }
            set
            {
                control_maximize_restore = value;
            }
        }

        [Category("Style")]
        public bool ControlMinimize
        {
            get { return control_minimize; }
            set
            {
                control_minimize = value;
            }
        }

        /// <summary>
        /// Changing this or the other style properties does not invalidate the form, so the new
        /// value shows at the next paint or resize.
        /// </summary>
        public int HeaderHeight
        {
            get { return header_height; }
            set
            {
                if (header_height == value)
                {
                    return;
                }

                header_height = value;
            }
        }

        [Category("Style")]
        public Color BorderColor
        {
            get { return border_color; }
            set
            {
                border_color = value;
            }
        }

        private void DrawBorder(Graphics Graphic)
        {
            // The rectangle ends at Width - 1 and Height - 1 so that its 1-pixel right and bottom
            // lines stay inside the form.
            Graphic.DrawRectangle(new Pen(border_color, 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }

        private Bitmap ButtonMinimize { get; set; }
        private Bitmap ButtonMaximizeRestore { get; set; }
        private Bitmap ButtonClose { get; set; }

        private class DrawButtonsBox {
            private Bitmap ButtonMinimize { get; set; }
            private Bitmap ButtonMaximizeRestore { get; set; }
            private Bitmap ButtonClose { get; set; }
        }

        private static Control OnOwner { get; set; }

        /// <summary>
        /// Renders a new 29 x 28 bitmap in the given fill color and draws it at location. When
        /// Graphic is null it creates and disposes its own screen Graphics; otherwise the caller
        /// owns Graphic.
        /// </summary>
        private void DrawButtonBox(Bitmap button, PointF location, Color color, Graphics Graphic = null)
        {
            try
            {
                Rectangle Rectangle = new Rectangle(0, 0, 29, 28);

                button = new Bitmap(Rectangle.Width, Rectangle.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                // modify the pixels
                using (Graphics _Graphic2 = Graphics.FromImage(button))
                {
                    using (Font MyFont = new Font("Webdings", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        using (SolidBrush myBrush = new SolidBrush(color))
                        {
                            _Graphic2.FillRectangle(myBrush, Rectangle);
                            // The glyph is chosen by comparing location.X with the slot positions.
                            // For a 300-wide form, X = 210 gives "0"; X = 240 gives "2" when
                            // maximized and "1" otherwise; any other X gives the close glyph.
                            string glyph = location.X == this.minimize.X ? "0" : location.X == this.maximize.X ? (this.WindowState == FormWindowState.Maximized ? "2" : "1") : WindowButtons_Close;
                            _Graphic2.DrawString(glyph, MyFont, new SolidBrush(title_bar_text_color), Rectangle, SFCenter);
                        }
                    }
                }

                if (Graphic == null)
                {
                    using (Graphic = this.CreateGraphics())
                    {
                        Graphic.DrawImage(button, location);
                    }
                }
                else
                {
                    Graphic.DrawImage(button, location);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception: " + ex.Message, true);
            }
        }

        private void DrawBox(Graphics Graphic)
        {
            Graphic.DrawString(WindowButtons_Close, FontSymbol, new SolidBrush(title_bar_text_color), new Rectangle(50, 7, this.Width - 1, header_height), SFCenter);
        }
        private void DBOX(Graphics Graphic)
        {
            Graphic.FillRectangle(new SolidBrush(this_over), close);
            Graphic.DrawString("r", FontSymbol, new SolidBrush(Color.FromArgb(255, 254, 255)), close, SFCenter);
        }

        /// <summary>
        /// This parameterless overload is shared by OnResize and OnPaint(PaintEventArgs). It draws
        /// through CreateGraphics rather than e.Graphics, so it also runs on resize without a paint
        /// event.
        /// </summary>
        private void OnPaint()
        {
            using (Graphics Graphic = this.CreateGraphics())
            {
                // Clearing first wipes the previous header and buttons, which matters after a
                // resize because the slots have moved.
                Graphic.Clear(this.BackColor);

                // The header band is header_height tall and the full width, and the title text
                // starts at (10,7) inside it.
                Graphic.FillRectangle(new SolidBrush(title_bar_color), new Rectangle(0, 0, this.Width, header_height));
                Graphic.DrawString(this.Text, new Font("Microsoft Sans Serif", 9, FontStyle.Regular), new SolidBrush(Color.FromArgb(255, 254, 255)), new Rectangle(10, 7, this.Width - 1, header_height), SFLeft);

                DrawBorder(Graphic);

                // Buttons are drawn last, in their Leave colors, so they sit on top of the header
                // band and the border.
                DrawButtonBox(ButtonMinimize,
                              new PointF(this.minimize.X, this.minimize.Y),
                              Colors.Leave.Minimize, Graphic
                             );

                DrawButtonBox(ButtonMaximizeRestore,
                              new PointF(this.maximize.X, this.maximize.Y),
                              Colors.Leave.MaximizeRestore, Graphic
                             );

                DrawButtonBox(ButtonClose,
                              new PointF(this.close.X, this.close.Y),
                              Colors.Leave.Close, Graphic
                             );
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // The slots have to be placed before painting, since OnPaint draws at the rectangles'
            // current positions.
            PlaceWindowButtons();
            OnPaint();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            OnPaint();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WmPaint)
            {
            }

           
            // 132 is WM_NCHITTEST. Returning 17, HTBOTTOMRIGHT, for a cGrip-sized square at the
            // bottom-right of the client area lets Windows resize the borderless form from that
            // corner.
            if (m.Msg == 132)
            {
                // LParam packs the screen coordinates of the cursor, and the Point(int)
                // constructor splits them into X and Y.
                System.Drawing.Point pos = new Point(m.LParam.ToInt32());
                pos = this.PointToClient(pos);
                if (pos.X >= this.ClientSize.Width - cGrip && pos.Y >= this.ClientSize.Height - cGrip)
                {
                    m.Result = new IntPtr(17);
                    return;
                }
            }
            // Every other message, and any hit test outside the grip, gets the default handling.
            base.WndProc(ref m);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStyles));
            this.SuspendLayout();
            // 
            // FormStyles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormStyles";
            this.Text = "FormStyles";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This is the side in pixels of the square at the bottom-right corner that acts as the
        /// resize grip.
        /// </summary>
        private const int cGrip = 16;      // Grip size
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so normally only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
