/*
 * Implements a borderless window base class that paints its own title bar, one-pixel border and
 * close, maximize/restore and minimize buttons, and handles hovering, clicking and dragging on
 * that painted bar itself. The CreateParams getter checks whether desktop composition is on and
 * stores the answer in AeroEnabled. OnPaint later reads that flag to decide whether to call the
 * DWM functions; without composition a class drop shadow is requested instead. Mouse moves feed
 * UpdateButtons, which compares the cursor with fixed 30-pixel button cells at the right end of
 * the top bar and flips each button's hover color, forcing an immediate repaint through
 * ReDrawWindow. OnPaint then redraws the bar and buttons from those colors, so the color fields
 * are the only hover state kept between events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Setup
{
    /// <summary>
    /// Subclasses inherit the painted frame; their child controls are laid out inside
    /// DisplayRectangle, below the 30-pixel bar and inside the border.
    /// </summary>
    public class FormStyle : Form
    {
        /// <summary>
        /// Message and hit-test codes sent in OnMouseDown so Windows treats a press on the painted
        /// bar as a press on a real caption and runs its own move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Used with WM_NCLBUTTONDOWN in OnMouseDown, after ReleaseCapture has freed the mouse
        /// capture that WinForms takes when a button goes down.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        #region CTOR

        /// <summary>
        /// Removes the system frame so every visible edge comes from OnPaint. Double buffering plus
        /// ResizeRedraw make the whole surface repaint on each size change, not just the newly
        /// exposed strip, which the right-anchored buttons need.
        /// </summary>
        public FormStyle()
        {
            AeroEnabled = false;
            FormBorderStyle = FormBorderStyle.None;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Centering runs only at run time; in the designer the location is left as is.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                CenterPrimaryScreen();
            }
        }

        /// <summary>
        /// Uses only the working area's size, measured from (0,0): a 1920x1040 working area and an
        /// 800x600 form give Location (560, 220).
        /// </summary>
        private void CenterPrimaryScreen()
        {
            // Get the size of the primary screen
            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;

            // Calculate the Point at which the form should be placed, in order for it to be in the middle of the screen
            Location = new Point((workingRectangle.Width - Width) / 2, (workingRectangle.Height - Height) / 2);
        }

        /// <summary>
        /// In the designer a resize recreates the window handle, which builds it again from
        /// CreateParams; at run time ResizeRedraw already handles repainting.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.DesignMode)
            {
                RecreateHandle();
            }
        }

        protected override void OnResizeBegin(EventArgs e)
        {
            base.OnResizeBegin(e);
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
        }

        #endregion

        #region AERO SETTINGS

        /// <summary>
        /// Written by the CreateParams getter from CheckAeroEnabled and read by OnPaint to decide
        /// whether to call the DWM functions; the constructor starts it at false.
        /// </summary>
        bool AeroEnabled;                   //variable for checking Aero is enabled or not

        /// <summary>
        /// Class style asking the system for a drop shadow; CreateParams adds it only when
        /// composition is off.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WM_ACTIVATEAPP = 0x001C;

        private const int HTCLIENT = 1;

        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr
               hdcSource, int xSrc, int ySrc, CopyPixelOperation rop);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern bool ReleaseDC(IntPtr hWnd, IntPtr
               hDc);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern IntPtr DeleteDC(IntPtr hDc);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern IntPtr DeleteObject(IntPtr hDc);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        private static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth,
               int nHeight);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);

        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        public static extern IntPtr GetWindowDC(IntPtr ptr);

        /// <summary>
        /// Called only by ReDrawWindow, with the flag combination chosen there.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RedrawWindow")]
        private static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

        /// <summary>
        /// Bit flags for RedrawWindow; values are combined with |, as ReDrawWindow does.
        /// </summary>
        [Flags]
        public enum RedrawWindowFlags : uint
        {
            /// <summary>
            /// Invalidates the rectangle or region that you specify in lprcUpdate or hrgnUpdate.
            /// You can set only one of these parameters to a non-NULL value. If both are NULL, RDW_INVALIDATE invalidates the entire window.
            /// </summary>
            Invalidate = 0x1,

            /// <summary>Causes the OS to post a WM_PAINT message to the window regardless of whether a portion of the window is invalid.</summary>
            InternalPaint = 0x2,

            /// <summary>
            /// Causes the window to receive a WM_ERASEBKGND message when the window is repainted.
            /// Specify this value in combination with the RDW_INVALIDATE value; otherwise, RDW_ERASE has no effect.
            /// </summary>
            Erase = 0x4,

            /// <summary>
            /// Validates the rectangle or region that you specify in lprcUpdate or hrgnUpdate.
            /// You can set only one of these parameters to a non-NULL value. If both are NULL, RDW_VALIDATE validates the entire window.
            /// This value does not affect internal WM_PAINT messages.
            /// </summary>
            Validate = 0x8,

            NoInternalPaint = 0x10,

            /// <summary>
            /// Suppresses any pending WM_ERASEBKGND messages.
            /// </summary>
            NoErase = 0x20,

            /// <summary>Excludes child windows, if any, from the repainting operation.</summary>
            NoChildren = 0x40,

            /// <summary>Includes child windows, if any, in the repainting operation.</summary>
            AllChildren = 0x80,

            /// <summary>Causes the affected windows, which you specify by setting the RDW_ALLCHILDREN and RDW_NOCHILDREN values, to receive WM_NCPAINT, WM_ERASEBKGND, and WM_PAINT messages, if necessary, before the function returns.</summary>
            UpdateNow = 0x100,

            /// <summary>Causes the affected windows, which you specify by setting the RDW_ALLCHILDREN and RDW_NOCHILDREN values, to receive WM_NCPAINT and WM_ERASEBKGND messages, if necessary, before the function returns. WM_PAINT messages are received at the ordinary time.</summary>
            EraseNow = 0x200,

            /// <summary>
            /// ReDrawWindow includes Frame so the non-client area is refreshed together with the
            /// client area.
            /// </summary>
            Frame = 0x400,

            NoFrame = 0x800
        }

        /// <summary>
        /// Field order must follow the native left, right, top, bottom layout because the struct is
        /// passed by reference to DwmExtendFrameIntoClientArea; OnPaint sets all four to 1.
        /// </summary>
        public struct MARGINS
        {
            public int LeftWidth;
            public int RightWidth;
            public int TopHeight;
            public int BottomHeight;
        }

        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int LeftRect,     // x-coordinate of upper-left corner
            int TopRect,      // y-coordinate of upper-left corner
            int RightRect,    // x-coordinate of lower-right corner
            int BottomRect,   // y-coordinate of lower-right corner
            int WidthEllipse, // width of ellipse
            int HeightEllipse // height of ellipse
         );

        /// <summary>
        /// These DWM entry points are reached from OnPaint only when AeroEnabled is true, which in
        /// turn requires major OS version 6 or later.
        /// </summary>
        [DllImport("dwmapi.dll", EntryPoint = "DwmExtendFrameIntoClientArea")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        /// <summary>
        /// Each over/leave flag is set and cleared within the same UpdateButtons branch, so these
        /// flags carry nothing between calls.
        /// </summary>
        bool close_over = false;
        bool close_leave = false;
        bool maximize_restore_over = false;
        bool maximize_restore_leave = false;
        bool minimize_over = false;
        bool minimize_leave = false;
        /// <summary>
        /// Transparent means the cursor is not over that button; OrangeRed for close or LightBlue
        /// for the others means it is. The Draw methods fill each cell with this color, so changing
        /// it and repainting is all it takes to show hover.
        /// </summary>
        Color ControlBoxColor_Close = Color.Transparent;
        Color ControlBoxColor_Maximize_Restore = Color.Transparent;
        Color ControlBoxColor_Minimize = Color.Transparent;
        /// <summary>
        /// Single-character strings rendered in the Webdings font as button glyphs;
        /// DrawMaximizeRestore picks one of its two strings from WindowState.
        /// </summary>
        string WindowButtons_Close = "r";
        string FormWindowState_Maximize = "2";
        string FormWindowState_Restore = "1";
        string WindowButtons_Minimize = "0";
        Point ClosePosition = new Point(0, 0);
        SizeF CloseSize = new SizeF(0f, 0f);
        Point Maximize_RestorePosition = new Point(0, 0);
        SizeF Maximize_RestoreeSize = new SizeF(0f, 0f);
        Point MinimizePosition = new Point(0, 0);
        /// <summary>
        /// Recreated on every paint by the matching Draw method and then drawn onto the form at
        /// that button's cell.
        /// </summary>
        Bitmap ButtonClose = null;
        Bitmap ButtonMaximizeRestore = null;
        Bitmap ButtonMinimize = null;

        /// <summary>
        /// Major version 6 or higher is required before calling into dwmapi.dll, since DWM
        /// composition only exists from that release on; older systems report false. The HRESULT is
        /// ignored, so a failed call leaves enabled at 0 and also yields false.
        /// </summary>
        private bool CheckAeroEnabled()
        {
            if (Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0;
                DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1) ? true : false;
            }
            return false;
        }

        /// <summary>
        /// Runs whenever the window handle is created, so each creation re-checks composition and
        /// refreshes AeroEnabled. In the designer the base parameters pass through unchanged. Two
        /// extended-style bits are always ORed in, and the drop-shadow class style only when
        /// composition is off. On an exception the message is shown and the parameters built so far
        /// are returned, so window creation still goes ahead.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams code = base.CreateParams;
                try
                {
                    if (DesignMode) return code;
                    code.ExStyle |= 0x02000000;
                    code.ExStyle |= 0x00080000;

                    AeroEnabled = CheckAeroEnabled();
                    if (!AeroEnabled)
                    {
                        code.ClassStyle |= CS_DROPSHADOW;
                    }
                    return code;
                }
                catch (Exception ex) { MessageBox.Show("exception S0x02: " + ex.Message); }
                return code;
            }
        }

        /// <summary>
        /// Forwards every message unchanged to the base handler; the attribute demands full-trust
        /// permission.
        /// </summary>
        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message WindowsFormMessage)
        {
            base.WndProc(ref WindowsFormMessage);
        }

        #endregion

        #region handle controll box

        /// <summary>
        /// Both start true; switching one off through ControlMaximizeRestore or ControlMinimize
        /// stops its painting and its hit testing, and the minimize cell moves right into the freed
        /// slot.
        /// </summary>
        bool control_maximize_restore = true;
        bool control_minimize = true;

        /// <summary>
        /// Hit-tests the current cursor position rather than e and changes a color only on an
        /// actual enter or leave transition, so a repaint happens once per transition instead of on
        /// every move. Cells are the rows with y up to 30 and 30-pixel columns counted from the
        /// right edge; with Width 400 and all buttons shown, close covers x 371 and up,
        /// maximize/restore 341 to 369, minimize 311 to 339.
        /// </summary>
        void UpdateButtons(MouseEventArgs e, bool up = false)
        {
            try
            {
                if (DesignMode) return;
                if (this.IsDisposed) return;

                int MousePositionX = this.PointToClient(Cursor.Position).X;
                int MousePositionY = this.PointToClient(Cursor.Position).Y;

                // Entering the close cell while it is still transparent turns it OrangeRed and
                // repaints once; further moves inside change nothing.
                if (MousePositionX > 0 && MousePositionY <= 30 && MousePositionX > Width - 30)
                {
                    close_over = true;
                    if (ControlBoxColor_Close == Color.Transparent && close_over)
                    {
                        ControlBoxColor_Close = Color.OrangeRed;
                        close_over = false;
                        ReDrawWindow();
                    }
                }
                else
                {
                    // Leaving resets the color only if it was highlighted, which avoids repainting
                    // on every move across the rest of the form.
                    close_leave = true;
                    if (ControlBoxColor_Close == Color.OrangeRed && close_leave)
                    {
                        ControlBoxColor_Close = Color.Transparent;
                        close_leave = false;
                        ReDrawWindow();
                    }
                }

                if (control_maximize_restore)
                {
                    // The strict bounds leave columns Width - 60 and Width - 30 outside every
                    // button cell.
                    if (MousePositionX > 0 && MousePositionY <= 30 && (MousePositionX > Width - 60 && MousePositionX < Width - 30))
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
                    // top and bottom are the minimize cell's left and right offsets from the right
                    // edge: 90 and 60 when maximize/restore sits between it and close, otherwise
                    // 60 and 30.
                    int top = 0;        //first
                    int bottom = 0;     // last
                    if (control_maximize_restore)
                    {
                        top = 90;
                        bottom = 60;
                    }
                    else
                    {
                        top = 60;
                        bottom = 30;
                    }
                    if (MousePositionX > 0 && MousePositionY <= 30 && (MousePositionX > Width - top && MousePositionX < Width - bottom))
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
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Uses the same cell bounds as UpdateButtons, so a click acts on the button that is
        /// highlighted; the cells do not overlap, so at most one of the three actions runs per
        /// click.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (this.IsDisposed) return;

            int MousePositionX = this.PointToClient(Cursor.Position).X;
            int MousePositionY = this.PointToClient(Cursor.Position).Y;

            if (MousePositionX > 0 && MousePositionY <= 30 && MousePositionX > Width - 30)
            { Close(); }

            if (control_maximize_restore)
            {
                if (MousePositionX > 0 && MousePositionY <= 30 && (MousePositionX > Width - 60 && MousePositionX < Width - 30))
                {
                    // Toggles between Normal and Maximized; a click while the state is Minimized
                    // matches neither branch and changes nothing.
                    if (WindowState == FormWindowState.Normal)
                    {
                        this.WindowState = FormWindowState.Maximized;
                    }
                    else if (WindowState == FormWindowState.Maximized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                }
            }

            if (control_minimize)
            {
                int top = 0;        //first
                int bottom = 0;     // last
                if (control_maximize_restore)
                {
                    top = 90;
                    bottom = 60;
                }
                else
                {
                    top = 60;
                    bottom = 30;
                }
                if (MousePositionX > 0 && MousePositionY <= 30 && (MousePositionX > Width - top && MousePositionX < Width - bottom))
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Every move re-evaluates hover, so the highlight follows the cursor.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UpdateButtons(e);
        }

        /// <summary>
        /// The cursor has left the client area, so all three highlights are dropped together and a
        /// single repaint shows it.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (DesignMode) return;
            if (this.IsDisposed) return;
            ControlBoxColor_Close = Color.Transparent;
            ControlBoxColor_Maximize_Restore = Color.Transparent;
            ControlBoxColor_Minimize = Color.Transparent;
            ReDrawWindow();
        }

        /// <summary>
        /// The drag zone is the bar left of x = Width - 90 with 0 &lt; y &lt; 30, which keeps it
        /// clear of the button cells even when fewer buttons are shown. For a left press, capture
        /// is released and a caption hit is sent so Windows runs its native move loop; inside the
        /// zone the cursor shows the move arrows for any button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.IsDisposed) return;

            int MousePositionX = this.PointToClient(Cursor.Position).X;
            int MousePositionY = this.PointToClient(Cursor.Position).Y;

            if (MousePositionX < Width - 90 && (MousePositionY > 0 && MousePositionY < 30))
            {
                Cursor.Current = Cursors.SizeAll;
                if (e.Button == MouseButtons.Left)
                {
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Refreshes hover colors and then lets the base raise MouseUp; in the designer it returns
        /// before either happens.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (DesignMode) return;
            UpdateButtons(e, true);
            base.OnMouseUp(e);
        }

        /// <summary>
        /// With no rectangle or region the whole window is invalidated, and UpdateNow makes it
        /// paint before the call returns, so a hover change shows at once. Reading Handle creates
        /// the window handle if none exists yet, so a style setter that runs before the form is
        /// shown creates it early.
        /// </summary>
        protected void ReDrawWindow()
        {
            RedrawWindow(this.Handle, System.IntPtr.Zero, System.IntPtr.Zero, RedrawWindowFlags.Invalidate | RedrawWindowFlags.UpdateNow | RedrawWindowFlags.Frame);
        }

        #endregion

        #region PAINT WINDOW

        /// <summary>
        /// Order matters: the title bar is filled first, the border is drawn over its top row, and
        /// the buttons come last so their cells sit on top of both. With composition on, each paint
        /// sets DWM window attribute 2 to the value 2 and extends the frame one pixel into every
        /// edge of the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.IsDisposed) return;

            e.Graphics.Clear(this.BackColor);
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), new RectangleF(0, 0, Width, Height));

            if (AeroEnabled)
            {
                int attrValue = 2;           
                DwmSetWindowAttribute(Handle, 2, ref attrValue, sizeof(int));
                MARGINS marInset = new MARGINS() { BottomHeight = 1, LeftWidth = 1, RightWidth = 1, TopHeight = 1 };
                DwmExtendFrameIntoClientArea(Handle, ref marInset);
            }

            DrawTitleBar(e);
            DrawBorder(e);
            DrawClose(e);

            if (control_maximize_restore)
            { DrawMaximizeRestore(e); }
            if (control_minimize)
            { DrawMinimize(e); }
        }

        /// <summary>
        /// Renders the button into a new 30x30 ARGB bitmap and draws it at x = Width - 30, the
        /// column range the hit tests use. A Transparent hover color leaves the bitmap's alpha at
        /// zero, so the title bar shows through until the cursor enters; the glyph is centered in
        /// TitleBarTextColor.
        /// </summary>
        private void DrawClose(PaintEventArgs e)
        {
            Rectangle rec = new Rectangle(0, 0, 30, 30);
            ButtonClose = new Bitmap(rec.Width, rec.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(ButtonClose))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (SolidBrush brushBack = new SolidBrush(ControlBoxColor_Close))
                { g.FillRectangle(brushBack, rec); }
                using (Font myFont = new System.Drawing.Font("Webdings", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
                {
                    using (SolidBrush brush = new SolidBrush(ControlBoxColor_Close))
                    {
                        g.FillRectangle(brush, new RectangleF(0, 0, 30, 30));
                        TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                        TextRenderer.DrawText(g, WindowButtons_Close, myFont, rec, TitleBarTextColor, flags);
                    }
                }
            }
            e.Graphics.DrawImage(ButtonClose, new PointF(this.Width - 30, 0));
        }

        /// <summary>
        /// Same cell rendering at x = Width - 60; the glyph comes from WindowState, and when the
        /// form is Minimized neither string is drawn, leaving only the background.
        /// </summary>
        private void DrawMaximizeRestore(PaintEventArgs e)
        {
            Rectangle rec = new Rectangle(0, 0, 30, 30);
            ButtonMaximizeRestore = new Bitmap(rec.Width, rec.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(ButtonMaximizeRestore))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (SolidBrush brushBack = new SolidBrush(ControlBoxColor_Maximize_Restore))
                { g.FillRectangle(brushBack, rec); }
                using (Font myFont = new System.Drawing.Font("Webdings", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
                {
                    using (SolidBrush brush = new SolidBrush(ControlBoxColor_Maximize_Restore))
                    {
                        g.FillRectangle(brush, new RectangleF(0, 0, 30, 30));
                        TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;

                        if (WindowState == FormWindowState.Normal)
                        {
                            TextRenderer.DrawText(g, FormWindowState_Restore, myFont, rec, TitleBarTextColor, flags);
                        }
                        else if (WindowState == FormWindowState.Maximized)
                        {
                            TextRenderer.DrawText(g, FormWindowState_Maximize, myFont, rec, TitleBarTextColor, flags);
                        }
                    }
                }
            }
            e.Graphics.DrawImage(ButtonMaximizeRestore, new PointF(this.Width - 60, 0));
        }

        /// <summary>
        /// Placed at Width - 90 beside maximize/restore, or at Width - 60 when that button is
        /// hidden, matching the top and bottom offsets in UpdateButtons and OnMouseClick.
        /// </summary>
        private void DrawMinimize(PaintEventArgs e)
        {
            Rectangle rec = new Rectangle(0, 0, 30, 30);
            ButtonMinimize = new Bitmap(rec.Width, rec.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(ButtonMinimize))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (SolidBrush brushBack = new SolidBrush(ControlBoxColor_Minimize))
                { g.FillRectangle(brushBack, rec); }

                if (control_minimize)
                {
                    using (Font myFont = new System.Drawing.Font("Webdings", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
                    {
                        using (SolidBrush brush = new SolidBrush(ControlBoxColor_Minimize))
                        {
                            g.FillRectangle(brush, new RectangleF(0, 0, 30, 30));
                            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                            TextRenderer.DrawText(g, WindowButtons_Minimize, myFont, rec, TitleBarTextColor, flags);
                        }
                    }
                }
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

        /// <summary>
        /// DrawRectangle with a 1-pixel pen covers width + 1 columns, so passing Width - 1 and
        /// Height - 1 puts the lines on the outermost pixels: for a 400x300 form, columns 0 and 399
        /// and rows 0 and 299.
        /// </summary>
        private void DrawBorder(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.DrawRectangle(new Pen(border_color, 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }

        /// <summary>
        /// Fills a band 30 pixels high, the same literal 30 the button cells and drag zone use,
        /// regardless of TOPBarHeight. Text is drawn in 16-pixel Calibri inside a 300x100 box
        /// starting at (10, 5), so longer titles wrap or are cut at 300 pixels.
        /// </summary>
        private void DrawTitleBar(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, this.Width - 1, 30);
            e.Graphics.FillRectangle(new SolidBrush(TitleBarColor), r);
            using (Font myFont = new System.Drawing.Font("Calibri", 16, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
            {
                using (SolidBrush brush = new SolidBrush(TitleBarTextColor))
                {
                    StringFormat stft = new System.Drawing.StringFormat();
                    stft.LineAlignment = StringAlignment.Far;
                    stft.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.Text, myFont, brush, new RectangleF(10, 5, 300, 100), StringFormat.GenericDefault);

                }
            }
            e.Graphics.Flush();
        }
        #endregion

        #region STYLE SETUP

        /// <summary>
        /// Top offset for child layout through DisplayRectangle; painting and hit testing use their
        /// own literal 30.
        /// </summary>
        private int top_bar_height = 30;

        /// <summary>
        /// Keeps docked and anchored children out of the painted bar and the border: a 400x300 form
        /// yields (1, 30, 398, 269), since 300 - 30 - 1 = 269.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(1, top_bar_height, Width - 2, Height - top_bar_height - 1); }
        }

        /// <summary>
        /// One pixel on each side, the width of the painted border.
        /// </summary>
        protected override Padding DefaultPadding
        {
            get { return new Padding(1, 1, 1, 1); }
        }

        public new FormBorderStyle FormBorderStyle
        {
            get { return base.FormBorderStyle; }
            set { base.FormBorderStyle = value; }
        }

        /// <summary>
        /// Color of the 1-pixel outline drawn by DrawBorder; the setter repaints immediately.
        /// </summary>
        private Color border_color = Color.DarkBlue;
        [Category("Style")]
        public Color BorderColor
        {
            get { return border_color; }
            set { border_color = value; ReDrawWindow(); }
        }

        /// <summary>
        /// The setter does not repaint; the value only moves the top of DisplayRectangle.
        /// </summary>
        public int TOPBarHeight
        {
            get { return top_bar_height; }
            set { top_bar_height = value; }
        }

        /// <summary>
        /// Used for both the caption text and the button glyphs.
        /// </summary>
        private Color title_bar_text_color = Color.WhiteSmoke;
        [Category("Style")]
        public Color TitleBarTextColor
        {
            get { return title_bar_text_color; }
            set { title_bar_text_color = value; ReDrawWindow(); }
        }

        /// <summary>
        /// Fill color of the 30-pixel title band.
        /// </summary>
        private Color title_bar_color = Color.FromArgb(26, 65, 117);
        [Category("Style")]
        public Color TitleBarColor
        {
            get { return title_bar_color; }
            set { title_bar_color = value; ReDrawWindow(); }
        }

        /// <summary>
        /// Turning this off hides the button and its hit cell and moves the minimize cell from
        /// Width - 90 to Width - 60.
        /// </summary>
        [Category("Style")]
        public Boolean ControlMaximizeRestore
        {
            get { return control_maximize_restore; }
            set { control_maximize_restore = value; ReDrawWindow(); }
        }

        [Category("Style")]
        public Boolean ControlMinimize
        {
            get { return control_minimize; }
            set { control_minimize = value; ReDrawWindow(); }
        }

        #endregion

        #region C#_stuff

        private IContainer components = null;

        /// <summary>
        /// The container is disposed only on explicit disposal, not on the finalizer path.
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
        /// Gives the form a component container and the default caption FormStyle, which
        /// DrawTitleBar paints since there is no system caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FormStyle";
        }

        #endregion
    }
}
