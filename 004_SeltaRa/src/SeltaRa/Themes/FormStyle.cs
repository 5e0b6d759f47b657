using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;


namespace SeltaRa.Themes
{
    /// <summary>
    /// This is a borderless base form that paints its own title bar, 1-px border and close,
    /// maximize/restore and minimize buttons. It handles hover, clicks and dragging itself. Derived
    /// forms get their children laid out below the bar through DisplayRectangle.
    /// </summary>
    public class FormStyle : System.Windows.Forms.Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSource, int xSrc, int ySrc, CopyPixelOperation rop);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDc);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern IntPtr DeleteDC(IntPtr hDc);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern IntPtr DeleteObject(IntPtr hDc);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        static extern IntPtr CreateRoundRectRgn(int LeftRect, int TopRect, int RightRect, int BottomRect, int WidthEllipse, int HeightEllipse);

        #region External Methods
        // Call *after* setting FormBorderStyle = 0
        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(
            IntPtr hWnd,
            ref MARGINS pMarInset);
        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(
            IntPtr hwnd,
            int attr,
            ref int attrValue,
            int attrSize);
        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        #endregion

        #region Constants

        private const int CS_DROPSHADOW = 0x00020000;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int HTCLIENT = 0x0001;

        #endregion

        #region Enums

        [Flags]
        public enum RedrawWindowFlags : uint
        {
            Invalidate = 0x1,
            InternalPaint = 0x2,
            Erase = 0x4,
            Validate = 0x8,
            NoInternalPaint = 0x10,
            NoErase = 0x20,
            NoChildren = 0x40,
            AllChildren = 0x80,
            UpdateNow = 0x100,
            EraseNow = 0x200,
            Frame = 0x400,
            NoFrame = 0x800
        }

        #endregion

        #region structs

        /// <summary>
        /// Keep the field order left, right, top, bottom. The struct is marshalled with sequential
        /// layout to the native MARGINS.
        /// </summary>
        public struct MARGINS                           // struct for box shadow
        {
            public int LeftWidth;
            public int RightWidth;
            public int TopHeight;
            public int BottomHeight;
        }

        #endregion

        #region Variables

        private bool close_over = false;
        private bool close_leave = false;
        private bool maximize_restore_over = false;
        private bool maximize_restore_leave = false;
        private bool minimize_over = false;
        private bool minimize_leave = false;
        private bool AeroEnabled;               // variables for box shadow

        #endregion

        #region Colors

        Color ControlBoxColor_Close = Color.Transparent;
        Color ControlBoxColor_Maximize_Restore = Color.Transparent;
        Color ControlBoxColor_Minimize = Color.Transparent;

        #endregion

        #region Content

        string WindowButtons_Close = "r";
        string FormWindowState_Maximize = "2";
        string FormWindowState_Restore = "1";
        string WindowButtons_Minimize = "0";

        #endregion
        
        #region Points

        Point ClosePosition = new Point(0,0);
        SizeF CloseSize = new SizeF(0,0);
        Point Maximize_RestorePosition = new Point(0, 0);
        SizeF Maximize_RestoreeSize = new SizeF(0, 0);
        Point MinimizePosition = new Point(0, 0);


        #endregion
        #region Buttons DBA

        Bitmap ButtonClose = null;
        Bitmap ButtonMaximizeRestore = null;
        Bitmap ButtonMinimize = null;

        #endregion

        #region Style Colors

        Color border_color = Color.FromArgb(26, 65, 117);
        int top_bar_height = 30;
        Color title_bar_text_color = Color.WhiteSmoke;
        Color title_bar_color = Color.FromArgb(26,65,117);

        #endregion
        #region Style Control

        bool control_maximize_restore = true;
        bool control_minimize = true;
        bool control_close = true;

        #endregion

        private System.ComponentModel.IContainer components = null;

        public FormStyle()
        {
            InitializeComponent();

            // A full repaint on resize is needed because the border and buttons are placed
            // relative to the right and bottom edges.
            this.SetStyle(
              ControlStyles.OptimizedDoubleBuffer |
              ControlStyles.ResizeRedraw,
              true);
            DoubleBuffered = true;
            AeroEnabled = false;

            // The form is borderless, so the title bar, border and buttons are all painted in
            // OnPaint.
            FormBorderStyle = FormBorderStyle.None;

            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!DesignMode)
            {
                // Centring comes first; the block below overrides it for oversized forms.
                CenterPrimaryScreen();
            }

            // These locals shadow the form's Width and Height, hence this.Width below. The size
            // test uses the full screen bounds, but the new size is the working area. On a 1920 x
            // 1080 screen with a 40-px taskbar, a 1920-wide form moves to (0, 0) at 1920 x 1040. A
            // form exactly the screen's size counts too.
            int Width = Screen.PrimaryScreen.Bounds.Width;
            int Height = Screen.PrimaryScreen.Bounds.Height;
            int WorkingWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int WorkingHeight = Screen.PrimaryScreen.WorkingArea.Height;

            if (this.Width >= Width || this.Height >= Height)
            {
                this.Location = new Point(0, 0);
                this.Size = new Size(WorkingWidth, WorkingHeight);
            }

        }

        void CenterPrimaryScreen()
        {
            // The form is centred by the primary working area's size using integer division. A 284
            // x 262 form in a 1920 x 1040 area lands at (818, 389).
            Location = new Point(((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2),
            ((Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2));
        }

        private bool CheckAeroEnabled()
        {
            // dwmapi.dll exists only from OS major version 6 on. Checking the version first keeps
            // the P/Invoke from trying to load the DLL on older systems.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0;
                DwmIsCompositionEnabled(ref enabled);
                if (enabled == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                try
                {
                    // The designer gets the base styles unchanged, and AeroEnabled keeps the false
                    // set in the constructor.
                    if (DesignMode) // just for the designer.
                    {
                        return cp;
                    }

                    cp.ExStyle |= 0x02000000;           //WS_EX_COMPOSITED
                    cp.ExStyle |= 0x00080000;           //WS_EX_LAYERED

                    // CreateParams is read when the handle is created, so AeroEnabled is settled
                    // before the first OnPaint. CS_DROPSHADOW is the shadow only when DWM
                    // composition is off; with composition on, OnPaint extends the frame instead.
                    AeroEnabled = CheckAeroEnabled();

                    if (!AeroEnabled)
                    {
                        cp.ClassStyle |= CS_DROPSHADOW;
                    }

                    return cp;
                }
                catch (Exception e)
                {
                    MessageBox.Show("exception S0x02: " + e.Message);
                }
                return cp;
                
            }
        }
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message WindowsFormMessage)
        {
            base.WndProc(ref WindowsFormMessage);
        }

        #region Custom Overides

        private void UpdateButtons(MouseEventArgs e, bool up = false)  // updates buttons graphics based on cursor position.
        {

            try
            {
                if (DesignMode) return;
                if (IsDisposed) return;

                // This reads the live cursor position rather than e.Location, so callers with any
                // event args get the same result.
                int X = this.PointToClient(Cursor.Position).X;
                int Y = this.PointToClient(Cursor.Position).Y;

                if (control_close)
                {
                    // Button slots are 30 px wide, counted from the right edge. With Width = 284,
                    // close covers 255–283, maximize 225–253 and minimize 195–223. Both ends are
                    // exclusive, so the columns at Width - 30 and Width - 60 belong to no slot.
                    if (X > 0 && Y <= 30 && X > this.Width - 30)
                    {

                        close_over = true;
                        // The colour doubles as the hover state: Transparent means idle and
                        // OrangeRed means hovered. The window repaints only when it flips between
                        // the two, so moving inside one slot doesn't redraw on every mouse move. A
                        // new hover colour has to be changed in both the assignment and the
                        // comparison in the else branch.
                        if (ControlBoxColor_Close == Color.Transparent && close_over)
                        {
                            ControlBoxColor_Close = Color.OrangeRed;
                            close_over = false;
                            ReDrawWindow();
                        }

                    }
                    else
                    {
                        close_leave = true;
                        if (ControlBoxColor_Close == Color.OrangeRed && close_leave)
                        {
                            ControlBoxColor_Close = Color.Transparent;
                            close_leave = false;
                            ReDrawWindow();
                        }
                    }
                }

                if (control_maximize_restore)
                {
                    if (X > 0 && Y <= 30 && (X > this.Width - 60 && X < this.Width - 30))
                    {
                        maximize_restore_over = true;
                        if (ControlBoxColor_Maximize_Restore == Color.Transparent && maximize_restore_over)
                        {
                            ControlBoxColor_Maximize_Restore = Color.LightBlue;
                            maximize_restore_over = false;
                            ReDrawWindow();
                        }
                    }
                    else
                    {
                        maximize_restore_leave = true;
                        if (ControlBoxColor_Maximize_Restore == Color.LightBlue && maximize_restore_leave)
                        {
                            ControlBoxColor_Maximize_Restore = Color.Transparent;
                            maximize_restore_leave = false;
                            ReDrawWindow();
                        }
                    }
                }

                if (control_minimize)
                {
                    int from = 0;
                    int to = 0;
                    // With the maximize button hidden, minimize moves into its slot, 30 px further
                    // right. OnMouseClick and DrawMinimize choose the same slot, and all three
                    // must agree.
                    if (control_maximize_restore)
                    {
                        from = 90;
                        to = 60;
                    }
                    else
                    {
                        from = 60;
                        to = 30;
                    }
                    if (X > 0 && Y <= 30 && (X > this.Width - from && X < this.Width - to))
                    {
                        minimize_over = true;
                        if (ControlBoxColor_Minimize == Color.Transparent && minimize_over)
                        {
                            ControlBoxColor_Minimize = Color.LightBlue;
                            minimize_over = false;
                            ReDrawWindow();
                        }
                    }
                    else
                    {
                        minimize_leave = true;
                        if (ControlBoxColor_Minimize == Color.LightBlue && minimize_leave)
                        {
                            ControlBoxColor_Minimize = Color.Transparent;
                            minimize_leave = false;
                            ReDrawWindow();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (IsDisposed) return;


            int X = this.PointToClient(Cursor.Position).X;
            int Y = this.PointToClient(Cursor.Position).Y;
            if (control_close && X > 0 && Y <= 30 && X > this.Width - 30)
            {
                Close();
            }
            if (control_maximize_restore)
            {
                if (X > 0 && Y <= 30 && (X > this.Width - 60 && X < this.Width - 30))
                {
                    if (WindowState == FormWindowState.Normal)
                    {
                        int ws_width = Screen.PrimaryScreen.WorkingArea.Width;
                        int ws_Height = Screen.PrimaryScreen.WorkingArea.Height;
                        // A borderless form maximizes over the whole screen, taskbar included.
                        // Capping MaximumSize at the primary working area keeps the taskbar
                        // visible. The cap stays in place after restoring.
                        this.MaximumSize = new Size(ws_width, ws_Height);
                        WindowState = FormWindowState.Maximized;
                    }
                    else if (WindowState == FormWindowState.Maximized)
                    {
                        WindowState = FormWindowState.Normal;
                    }
                }
            }
            if (control_minimize)
            {
                int from = 0;
                int to = 0;
                if (control_maximize_restore)
                {
                    from = 90;
                    to = 60;
                }
                else
                {
                    from = 60;
                    to = 30;
                }
                if (X > 0 && Y <= 30 && (X > this.Width - from && X < this.Width - to))
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            UpdateButtons(e, false);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (DesignMode) return;
            if (IsDisposed) return;

            // MouseMove stops once the pointer leaves the form, including into a child control, so
            // every button is reset to idle here.
            ControlBoxColor_Close = Color.Transparent;
            ControlBoxColor_Maximize_Restore = Color.Transparent;
            ControlBoxColor_Minimize = Color.Transparent;
            ReDrawWindow();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {

            base.OnMouseDown(e);

            try
            {
                var Handle = this.Handle;
                if (IsDisposed || Handle == IntPtr.Zero) return;

                int X = this.PointToClient(Cursor.Position).X;
                int Y = this.PointToClient(Cursor.Position).Y;
                // The drag zone is the 30-px title bar minus the rightmost 90 px that hold the
                // three button slots. The 90 px are excluded even when some buttons are hidden, so
                // a press there never starts a drag.
                if (X < this.Width - 90 && Y > 0 && Y < 30)
                {
                    Cursor.Current = Cursors.SizeAll;
                    if (e.Button == MouseButtons.Left)
                    {
                        ReleaseCapture();
                        // ReleaseCapture first drops the mouse capture WinForms takes on a press.
                        // The faked caption press then hands the drag to Windows' own move loop.
                        // SendMessage returns only when that loop ends, so CorrectBounds below
                        // sees the position where the window was dropped.
                        SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                        // This clamps to the working area of the screen holding most of the
                        // window, which is not always the primary one.
                        CorrectBounds(Screen.FromControl(this).WorkingArea);
                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FS 0x00" + ex.Message, true);
            }

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {

            if (DesignMode) return;

            // This refreshes the hover state after a press or drag, since the cursor may now be
            // elsewhere.
            UpdateButtons(e, true);



            base.OnMouseUp(e);


        }
        private void CorrectBounds(Rectangle bounds)
        {

            // Shrink before clamping so the position clamps below can always fit the window inside
            // bounds.
            if (Width > bounds.Width)
            {
                Width = bounds.Width;
            }

            if (Height > bounds.Height)
            {
                Height = bounds.Height;
            }

            int x = Location.X;
            int y = Location.Y;

            if (x < bounds.X) { x = bounds.X; }
            if (y < bounds.Y) { y = bounds.Y; }

            // For example, with bounds (0, 0, 1920, 1040), an 800 x 600 window dropped at (1500,
            // -20) ends at (1120, 0).
            int maxX = bounds.X + bounds.Width;
            int maxY = bounds.Y + bounds.Height;
            if (x + Width > maxX)
            {
                x = maxX - Width;
            }
            if (y + Height > maxY)
            {
                y = maxY - Height;
            }
            Location = new Point(x, y);
        }

        #endregion

        #region Custom Methods


        protected void ReDrawWindow()
        {
            // Reading Handle creates the window if it doesn't exist yet, so style setters that
            // call this before the form is shown create it early. UpdateNow paints before
            // returning, so a hover colour shows at once. Frame also covers the non-client area.
            RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, RedrawWindowFlags.Frame | RedrawWindowFlags.Invalidate | RedrawWindowFlags.UpdateNow);
        }

        #endregion

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsDisposed) return;

            e.Graphics.Clear(BackColor);
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(BackColor), new RectangleF(0f, 0f, this.Width, this.Height));

            if (AeroEnabled)
            {
                var v = 2;
                // This runs on every paint, not once. attrSize 4 is the size of the int passed.
                // The 1-px margins on each side extend the DWM frame just into the client area for
                // the box shadow.
                DwmSetWindowAttribute(Handle, 2, ref v, 4);
                MARGINS margins = new MARGINS()
                {
                    BottomHeight = 1,
                    LeftWidth = 1,
                    RightWidth = 1,
                    TopHeight = 1
                };
                DwmExtendFrameIntoClientArea(Handle, ref margins);
            }

            // Order matters: the title bar goes first, then the border over its edges, then the
            // buttons on top in the top-right corner.
            DrawTitleBar(e);
            DrawBorder(e);

            if (control_close)
            {
                DrawClose(e);
            }
            if (control_maximize_restore)
            {
                DrawMaximizeRestore(e);
            }
            if (control_minimize)
            {
                DrawMinimize(e);
            }

        }
        #endregion

        #region DrawControlBoxCustom

        private void DrawClose(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, 30, 30);
            ButtonClose = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g1 = Graphics.FromImage(ButtonClose))  // create new bitmap so we can change the color on the fly
            {

                g1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                #region Fill Button Background

                using (SolidBrush b = new SolidBrush(ControlBoxColor_Close))
                {
                    g1.FillRectangle(b, r);
                }
                #endregion

                #region Fill Button Icon // Glyphs used are in the Webdings Font

                using (Font aFont = new Font("Webdings", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    using (SolidBrush b2 = new SolidBrush(ControlBoxColor_Close))
                    {
                        g1.FillRectangle(b2, new RectangleF(0, 0, 30, 30));
                        TextFormatFlags tff = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                        TextRenderer.DrawText(g1, WindowButtons_Close, aFont, r, title_bar_text_color, tff);
                    }
                }
                #endregion
            }
            e.Graphics.DrawImage(ButtonClose, new PointF(this.Width - 30, 0));

        }

        private void DrawMaximizeRestore(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, 30, 30);
            ButtonMaximizeRestore = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g1 = Graphics.FromImage(ButtonMaximizeRestore))
            {
                g1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                #region Fill Button Background

                using (SolidBrush b = new SolidBrush(ControlBoxColor_Maximize_Restore))
                {
                    g1.FillRectangle(b, r);
                }
                #endregion

                #region Fill Button Icon

                using (Font aFont = new Font("Webdings", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    using (SolidBrush b2 = new SolidBrush(ControlBoxColor_Maximize_Restore))
                    {
                        g1.FillRectangle(b2, new RectangleF(0, 0, 30, 30));
                        TextFormatFlags tff = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;

                        // When the form is minimized neither branch runs, so only the background
                        // is drawn.
                        if (WindowState == FormWindowState.Normal)
                        {
                            TextRenderer.DrawText(g1, FormWindowState_Restore, aFont, r, title_bar_text_color, tff);
                        }
                        else if (WindowState == FormWindowState.Maximized)
                        {
                            TextRenderer.DrawText(g1, FormWindowState_Maximize, aFont, r, title_bar_text_color, tff);
                        }
                    }
                }
                #endregion
            }

            e.Graphics.DrawImage(ButtonMaximizeRestore, new PointF(this.Width - 60, 0));
        }

        private void DrawMinimize(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, 30, 30);
            ButtonMinimize = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (Graphics g1 = Graphics.FromImage(ButtonMinimize))
            {
                g1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                #region Fill Button Background

                using (SolidBrush b = new SolidBrush(ControlBoxColor_Minimize))
                {
                    g1.FillRectangle(b, r);
                }

                #endregion
                #region Fill Button Icon

                if (control_minimize)
                {
                    using (Font aFont = new Font("Webdings", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        using (SolidBrush b2 = new SolidBrush(ControlBoxColor_Minimize))
                        {
                            g1.FillRectangle(b2, new RectangleF(0, 0, 30, 30));
                            TextFormatFlags tff = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                            TextRenderer.DrawText(g1, WindowButtons_Minimize, aFont, r, title_bar_text_color, tff);
                        }
                    }
                }
                #endregion
            }

            if (control_maximize_restore)
            {
                e.Graphics.DrawImage(ButtonMinimize, new PointF(this.Width - 90, 0));
            }
            else
            {
                e.Graphics.DrawImage(ButtonMinimize, new PointF(this.Width - 60, 0));
            }
        }
        #endregion

        #region Drawing

        private void DrawBorder(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // DrawRectangle outlines width + 1 by height + 1 pixels, so subtracting 1 keeps the
            // right and bottom lines inside the window.
            e.Graphics.DrawRectangle(new Pen(border_color, 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }
        private void DrawTitleBar(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle tbar = new Rectangle(0, 0, this.Width - 1, 30);
            e.Graphics.FillRectangle(new SolidBrush(title_bar_color), tbar);

            using (Font aFont = new Font("Calibri", 16, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                using (SolidBrush b = new SolidBrush(title_bar_text_color))
                {
                    StringFormat sFormat = new StringFormat();
                    sFormat.LineAlignment = StringAlignment.Far;
                    sFormat.Alignment = StringAlignment.Center;
                    // The text box starts 10 px in and is 100 px narrower than the window, so it
                    // ends exactly where the 90-px button area begins. With Width = 284, text
                    // spans 10 to 194.
                    e.Graphics.DrawString(this.Text, aFont, b, new RectangleF(10, 5, this.Width - 100, 100), StringFormat.GenericDefault);
                }
            }
            e.Graphics.Flush();
        }

        #endregion
        #region Getters & Setters

        public override Rectangle DisplayRectangle
        {
            get
            {
                // This is the layout area for child controls: a 1-px border on the left, right and
                // bottom, and the title bar on top. A 284 x 262 form gives (1, 30, 282, 231). The
                // painted bar and the hit zones use a fixed 30 whatever top_bar_height holds.
                return new Rectangle(1, top_bar_height, this.Width - 2, this.Height - top_bar_height - 1);
            }
        }

        protected override Padding DefaultPadding
        {
            get
            {
                return new Padding(1, 1, 1, 1);
            }
        }

        public new FormBorderStyle FormBorderStyle
        {
            get
            {
                return base.FormBorderStyle;
            }
            set
            {
                base.FormBorderStyle = value;
            }
        }

        [Category("Style")]
        public Color BorderColor
        {
            get
            {
                return border_color;
            }
            set
            {
                border_color = value;
                this.ReDrawWindow();
            }
        }

        public int TOPBarHeight
        {
            get
            {
                return top_bar_height;
            }
            set
            {
                // This only changes the layout area in DisplayRectangle; nothing is repainted or
                // laid out again here.
                top_bar_height = value;
            }
        }

        [Category("Style")]
        public Color TitleBarTextColor
        {
            get
            {
                return title_bar_text_color;
            }
            set
            {
                title_bar_text_color = value;
                this.ReDrawWindow();
            }
        }

        [Category("Style")]
        public Color TitleBarColor
        {
            get
            {
                return title_bar_color;
            }
            set
            {
                title_bar_color = value;
                this.ReDrawWindow();
            }
        }

        [Category("Style")]
        public bool ControlMaximizeRestore
        {
            get
            {
                return control_maximize_restore;
            }
            set
            {
                control_maximize_restore = value;
                this.ReDrawWindow();
            }
        }

        [Category("Style")]
        public bool ControlMinimize
        {
            get
            {
                return control_minimize;
            }
            set
            {
                control_minimize = value;
                this.ReDrawWindow();
            }
        }

        [Category("Style")]
        public bool ControlClose
        {
            get
            {
                return control_close;
            }
            set
            {
                control_close = value;
                this.ReDrawWindow();
            }
        }

        #endregion






        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStyle));
            this.SuspendLayout();
            // 
            // FormStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormStyle";
            this.Text = "FormStyle";
            this.ResumeLayout(false);

        }

        #endregion

   

    }
}
