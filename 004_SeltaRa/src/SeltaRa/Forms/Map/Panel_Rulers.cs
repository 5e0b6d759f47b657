using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SeltaRa.Forms.Map
{
    [DesignerCategory("Code")]
    public class Panel_Rulers : Panel
    {
        /// <summary>
        /// Imported window DC helpers are declared here but not called by any code in this class.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetWindowDC")]
        static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32.dll")]
        static extern IntPtr GetDCEx([In] IntPtr hwnd,[In] IntPtr hrgnclip, [In] uint fdwOptions);

        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hDC);

        #region Public properties
        /// <summary>
        /// One handler per panel; it is registered with the application for the whole process, so
        /// it must be removed when the panel goes away.
        /// </summary>
        private GlobalMouseHandler global_mouse_handler = new GlobalMouseHandler();

        /// <summary>
        /// this guy allows to use the image ruler instead of drawing the borders
        /// </summary>
        public bool ShowRuler
        {
            get { return this.show_ruler; }
            set { this.show_ruler = value; }
        }

        /// <summary>
        /// This guy is for showing to the user current the pointer position on the map
        /// like the google maps
        /// </summary>
        public bool ShowCrossLines
        {
            get { return this.show_cross_lines; }
            set { this.show_cross_lines = value; }
        }

        private bool show_ruler = true;
        private bool show_cross_lines = true;

        private Color border_color = Color.Black;  
        #endregion

        #region Private fields
        private Point cursor_position = Point.Empty;
        #endregion

        #region Constructor

        public Panel_Rulers()
        {
            // At design time no filter is added and the default paint styles stay, so the designer
            // never sees mouse tracking.
            bool designCondition = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
            if (designCondition)
                return;

            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);

            // Uses the application-wide mouse filter rather than MouseMove, so the crosshair
            // follows the cursor even over child controls.
            global_mouse_handler.TheMouseMoved +=new MouseMovedEvent(mouse_moved_position);
            Application.AddMessageFilter(global_mouse_handler);
        }

        ~Panel_Rulers()
        {
            Application.RemoveMessageFilter(global_mouse_handler);
        }

        //this is necessary to release the external global_mouse_handler instance
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Removes the filter on every Dispose, so the application stops calling this panel
            // after it is disposed.
            Application.RemoveMessageFilter(global_mouse_handler);
        }
        #endregion

        private void mouse_moved_position()
        {
            try
            {
                if (!this.show_cross_lines)
                {
                    return;
                }
                // Cursor.Position is in screen coordinates; it is converted so the lines are drawn
                // relative to this panel.
                Point new_position = this.PointToClient(Cursor.Position);

                this.cursor_position = new_position;
                this.Invalidate();
            }
            catch (Exception ex)
            {
                // On any failure the panel stops tracking the mouse for good rather than failing
                // on every later move.
                Application.RemoveMessageFilter(global_mouse_handler);
            }
        }

        #region Public properties

        public Color BorderColor
        {
            get { return this.border_color; }
            set 
            { 
                this.border_color = value;
                this.Invalidate(); // redraw itself
            }
        }

        #endregion

        #region Initialization methods
    
        private void cross_lines(PaintEventArgs e)
        {
            // Point.Empty marks that the mouse has not moved yet, so no crosshair is drawn before
            // the first move.
            if (this.cursor_position == Point.Empty)
            {
                return;
            }

            int offyPos = cursor_position.Y;
            int offxPos = cursor_position.X;
            Graphics drawer = e.Graphics;
            drawer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen linePen = new Pen(Color.Gray, 1f))
            {
                using (Font ruler_font = new Font("Calibri", 11, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    using (SolidBrush ruler_brush = new SolidBrush(Color.Red))
                    {
                        StringFormat sfron2 = new StringFormat();
                        sfron2.LineAlignment = StringAlignment.Far; // to set the position that the text must be printed at.

                        sfron2.Alignment = StringAlignment.Center;// ahora sirve para hacer que el texto esté ubicado “Near” > izquierda,
                        //“Far” > derecha, o “Center” > centro.

                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        linePen.StartCap = LineCap.Flat;
                        linePen.EndCap = LineCap.Flat;

                        // The horizontal line is labelled with the Y value at the left edge, and
                        // the vertical one with the X value near the top.
                        drawer.DrawLine(linePen, new Point(0, offyPos), new Point(this.Width, offyPos));
                        e.Graphics.DrawString(offyPos.ToString(), ruler_font, ruler_brush,
                            new RectangleF(0, offyPos, 300, 100), StringFormat.GenericDefault);

                        drawer.DrawLine(linePen, new Point(offxPos, 0), new Point(offxPos, this.Height));
                        e.Graphics.DrawString(offxPos.ToString(), ruler_font, ruler_brush,
                            new RectangleF(offxPos, 5, 300, 100), StringFormat.GenericDefault);

                        e.Graphics.Flush(); //this is to force the inmediate paint
                    }
                }
            }
        }


        //Just overriding de OnPaint() method, we got the rule of the day
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (show_ruler)
            {
                // Every paint clears the whole panel so the previous crosshair position is wiped.
                e.Graphics.Clear(this.BackColor);
                #region The rule for panels location measures

                using (SolidBrush disappplretro = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(disappplretro, this.ClientRectangle);
                }

                this.horizontal_ruler(e);

                if (show_cross_lines)
                {
                    cross_lines(e);
                }
                #endregion
            }
        }

        private void horizontal_ruler(PaintEventArgs e)
        {
            Pen myPen2 = new Pen(Color.Gray, 1);
            myPen2.DashStyle = DashStyle.Solid;
            myPen2.DashCap = DashCap.Flat;
            Pen myPen3 = new Pen(Color.Black, 2);
            myPen3.DashStyle = DashStyle.Solid;
            myPen3.DashCap = DashCap.Flat;
            // I dont know the meaning of x
            int x = 1, i = 0;
            // A tick every 5 pixels across the width; every sixth tick is longer and thicker.
            // Position 0 is skipped so no tick sits on the left edge.
            for (int n = this.Width, j = 0; j < n; j = j + 5)
            {
                if (j > 0 && j < n)
                {
                    if (i < 5)
                    {
                        e.Graphics.DrawLine(myPen2, new Point(x * j, 0), new Point(x * j, 3));
                    }
                    else
                    {
                        e.Graphics.DrawLine(myPen3, new Point(x * j, 0), new Point(x * j, 5));
                        // Resetting i to 0 and then adding 1 makes the next count start at 1,
                        // giving the longer tick every 30 pixels.
                        i = 0;
                    }
                }
                i++;
            }
        }

        #endregion
    }
}
