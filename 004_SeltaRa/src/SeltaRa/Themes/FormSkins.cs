/*
 * A base Form that removes the system border and paints its own title bar, caption buttons,
 * optional bottom bar, resize grip and one-pixel border straight onto the window's device context
 * on every paint. The private OnPaint places the three caption buttons from the current Width, and
 * OnMouseMove and OnMouseClick hit-test against those stored positions, so the buttons only
 * respond correctly after a first paint. Mouse overrides move the window when the title strip is
 * dragged. The Event* handlers give an optional rubber-band resize from the bottom-right corner
 * that is applied on mouse up. CreateParams and WndProc add extended styles and either a class
 * drop shadow or a DWM-extended frame, depending on whether desktop composition is on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SeltaRa.Themes
{
    public class FormSkins : Form
    {
        /// <summary>
        /// Static, so one panel is shared by every FormSkins instance; each constructor resets it
        /// to zero size, hides it, gives it the bottom bar colour and adds it to that new form.
        /// </summary>
        public static Panel FakeBottomBar = new Panel();

        #region variables
        private enum WindowButtons
        {
            Minimize = 0 , Maximize = 1 , Close = 2
        }

        private readonly Cursor[] ResizeCursors = new Cursor[5]
        {
         Cursors.SizeNESW, Cursors.SizeWE, Cursors.SizeNWSE, Cursors.SizeWE, Cursors.SizeNS
        };

        /// <summary>
        /// Top-left corners of the caption buttons, recomputed from Width in the private OnPaint;
        /// the mouse handlers hit-test against them, so before the first paint they all sit at the
        /// origin.
        /// </summary>
        Point ClosePosition = new Point(0, 0);
        SizeF CloseSize = new SizeF(0, 0);
        Point Maximize_RestorePosition = new Point(0, 0);
        SizeF Maximize_RestoreeSize = new SizeF(0, 0);
        Point MinimizePosition = new Point(0, 0);
        /// <summary>
        /// Only DisplayRectangle reads these two heights; the painting and hit-test code uses its
        /// own fixed 30-pixel sizes.
        /// </summary>
        private int TOPBarHeight = 30;
        private int BottomBarHeight = 30;
        private bool bottom_bar = true;
        /// <summary>
        /// The constructor reads this while it still holds its default true, so the border is
        /// always removed there; setting ModernVirtualStyle later affects only CreateParams (on
        /// handle creation) and OnPaint.
        /// </summary>
        private bool modern_virtual_style = true;
        public Size set_minimize_size = new Size(0,0);
        private Color border_color = Color.DarkBlue;
        private Color title_bar_text_color = Color.WhiteSmoke;
        private Color title_bar_color = Color.FromArgb(26,65,117);
        private Color bottom_bar_color = Color.FromArgb(26, 65, 117);
        private Color grip_resize_color = Color.WhiteSmoke;
        /// <summary>
        /// Gates the three Event* mouse handlers and the grip dots; off by default, so corner
        /// resizing has to be switched on.
        /// </summary>
        private bool control_grip_resize = false;
        /// <summary>
        /// When false the maximize/restore button is neither drawn nor hit-tested, and the minimize
        /// button moves into its slot.
        /// </summary>
        private bool control_maximize_restore = true;
        /// <summary>
        /// Set only when a left press lands in the 15-pixel bottom-right corner; separate from
        /// dragging, which moves the window.
        /// </summary>
        private bool isDrag = false;
        /// <summary>
        /// Screen-coordinate rubber-band rectangle of a pending grip resize; an empty rectangle
        /// means nothing is pending.
        /// </summary>
        Rectangle OnRectangle = new Rectangle(new Point(0, 0), new Size(0, 0));

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Public flag for outside code: set false when a grip press starts and true when the grip
        /// drag ends or a caption button changes the window state.
        /// </summary>
        public bool DoOnResizeEnd { get; set; }
        /// <summary>
        /// Text of the last point EventOnMouseMove saw while grip resize is on, in Point.ToString
        /// form such as "{X=120,Y=80}".
        /// </summary>
        public string CurrentReSize { get; set; }

        #endregion

        #region aeroflickering and interop

        /// <summary>
        /// Four ints in left, right, top, bottom order, matching the layout
        /// DwmExtendFrameIntoClientArea expects; reordering the fields would change what the native
        /// call receives.
        /// </summary>
        public struct MARGINS // struct for box shadow
        {
            public int LeftWidth;
            public int RightWidth;
            public int TopHeight;
            public int BottomHeight;
        }

        internal static class NativeWinAPI // for EX_COM_POSITED
        {
            internal static readonly int GWL_EXSTYLE = -20;
            internal static readonly int WS_EX_COMPOSITED = 0x02000000;

            [DllImport("user32", CharSet = CharSet.Auto)]
            internal extern static int GetWindowLong(IntPtr hWnd, int nIndex);

            [DllImport("user32", CharSet = CharSet.Auto)]
            internal extern static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        }

        [DllImport("user32.dll", EntryPoint = "SetClassLong", SetLastError = true)]
        public static extern uint SetClassLongPtr32(IntPtr hWnd, int nIndex, uint dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetClassLongPtr", SetLastError = true)]
        public static extern IntPtr SetClassLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);
        
        // Windows constants
        const int GCL_HBRBACKGROUND = -10;
        const int COLOR_WINDOW = 5;

        // We will use this to store the clicking position and check if the user is dragging the screen
        private Point startPoint;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSysColorBrush(int nIndex);

        [DllImport("Gdi32.dll")]
        static extern IntPtr CreateRoundRectRgn
        (
            int LeftRect,     // x-coordinate of upper-left corner
            int TopRect,      // y-coordinate of upper-left corner
            int RightRect,    // x-coordinate of lower-right corner
            int BottomRect,   // y-coordinate of lower-right corner
            int WidthEllipse, // width of ellipse
            int HeightEllipse // height of ellipse
        );

        /// <summary>
        /// With PreserveSig false the marshaller turns a failing HRESULT into a thrown exception,
        /// so this call can throw from WndProc instead of returning an error code.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        public static extern void DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        /// <summary>
        /// Returns the HRESULT as a plain int, which the caller in WndProc ignores.
        /// </summary>
        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int attrValue, int attrSize);

        [DllImport("dwmapi.dll")]
        public static extern int DwmIsCompositionEnabled(ref int pfEnabled);

        // user32.dll
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern Int32 ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

        /// <summary>
        /// Bit values of the Win32 RDW_ flags; ReDrawWindow ORs Invalidate, UpdateNow and Frame to
        /// repaint the client and non-client areas at once.
        /// </summary>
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

        // Importing the required functions to handle the drag events
        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        #endregion


        #region show form center everytime
        
        // event load
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so any Location a Load handler sets is then
            // overwritten by the centring below; the designer surface is never moved.
            base.OnLoad(e);
            if (!DesignMode) // if application is running (not in design mode)
            {
                CenterPrimaryScreen(); // call this function
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Recreating the handle in the designer makes CreateParams run again, so style changes
            // show on the design surface while resizing.
            if (DesignMode)
            {
                this.RecreateHandle();
            }

            // Keeps the maximize/restore icon text in step with the window state, including
            // changes not made through the caption button; minimized also maps to "1".
            if (WindowState == FormWindowState.Maximized)
            {
                FormWindowState_Maximize_Restore = "2";
            }else { FormWindowState_Maximize_Restore = "1"; }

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

        #region events


        /*Size is the rectangle inside our form, we can set custom area and InvalidateOnResize to our custom area*/
        public override Rectangle DisplayRectangle // override the default (the rectangle inside the form)
        {
            // Docked and anchored children are laid out inside this rectangle, which keeps them
            // off the painted bars and the one-pixel side borders. Example with default heights
            // and a 300x200 form: bottom bar on gives (1, 30, 298, 140); off gives (1, 30, 298,
            // 170).
            get
            {

                /// the if statement means if the style for top and bottom is true (so if we have both TopBar and BottomBar is true)
                /// then the display rectangle will be superior and inferior height 30
                if (bottom_bar)
                {
                    return new Rectangle(1, TOPBarHeight, Width - 2, Height - (TOPBarHeight + BottomBarHeight)); /// this will return a rectangle that have 30 height on top and 30 inferior height
                }
                else { return new Rectangle(1 , TOPBarHeight, Width - 2, Height - TOPBarHeight); } /// else return one rectangle for the top bar's form with height 30
                
            }
        }
        
        protected override Padding DefaultPadding
        {
            // One pixel on every side, matching the one-pixel border that the private OnPaint
            // draws.
            get { return new Padding(1,1, 1 , 1); }
        }
        [Category("Style")]
        public bool BottomBar
        {
            // The setter triggers no repaint or layout; the change shows on the next paint and
            // layout pass.
            get { return bottom_bar; }
            set { bottom_bar = value; }
        }

        [Category("Style")]
        public bool ModernVirtualStyle
        {
            get { return modern_virtual_style; }
            set { modern_virtual_style = value; }
        }
        [Category("Style")]
        public Size SetMinimizeSize
        {
            get
            {
                return set_minimize_size;
            }
            set
            {
                set_minimize_size = value;
            }

        }
        /// <summary>
        /// Written only by OnMouseClick, so it does not follow maximize, restore or minimize done
        /// in other ways.
        /// </summary>
        public FormWindowState GetFormWindowState { get; set; }
        [Category("Style")]
        public Color BorderColor
        {
            get { return border_color; }
            set
            {
                // ReDrawWindow reads Handle, which creates the window handle if none exists yet,
                // so setting these colours before the form is shown creates it early.
                border_color = value;
                ReDrawWindow();
            }
        }
        [Category("Style")]
        public Color TitleBarTextColor
        {
            get { return title_bar_text_color; }
            set {
                title_bar_text_color = value;
                ReDrawWindow();
            }
        }

        [Category("Style")]
        public Color TitleBarColor
        {
            get { return title_bar_color; }
            set
            {
                title_bar_color = value;
                ReDrawWindow();
            }
        }

        [Category("Style")]
        public Color BottomBarColor
        {
            get { return bottom_bar_color; }
            set
            {
                bottom_bar_color = value;
                ReDrawWindow();
            }
        }

        [Category("Style")]
        public Color GripReSizeColor
        {
            get { return grip_resize_color; }
            set
            {
                grip_resize_color = value;
                ReDrawWindow();
            }
        }

        [Category("Style")]
        public bool ControlGripResize
        {
            get { return control_grip_resize; }
            set {
                control_grip_resize = value;
                ReDrawWindow();
            }
        }

        [Category("Style")]
        public bool ControlMaximizeRestore
        {
            get { return control_maximize_restore; }
            set {
                control_maximize_restore = value;
                ReDrawWindow();
            }
        }

        #endregion

        #region center position
        // center postion screen function
        private void CenterPrimaryScreen()
        {
            // Centres on the primary screen's working-area size, e.g. a 1920x1040 working area and
            // a 300x200 form give (810, 420).
            Location = new Point(
                (Screen.PrimaryScreen.WorkingArea.Width - Width) / 2,
                (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2);
        }
        /// <summary>
        /// IntPtr.Size above 4 means a 64-bit process, which calls SetClassLongPtr; otherwise the
        /// value is narrowed with an unchecked cast for the SetClassLong export and the 32-bit
        /// result is wrapped back into an IntPtr.
        /// </summary>
        public static IntPtr SetClassLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {
            // For x64 system call SetClassLongPtr64
            // For x86 system call SetClassLongPtr32

            if ((IntPtr.Size > 4))
                return SetClassLongPtr64(hWnd, nIndex, dwNewLong);

            else
                return new IntPtr(SetClassLongPtr32(hWnd, nIndex, unchecked((uint)dwNewLong.ToInt32())));

        }
        private void EventOnMouseDown(object sender, MouseEventArgs e)
        {

            /*normal resize*/
            if (control_grip_resize == false) { } else 
            {

                Point point = new Point(e.X, e.Y);      
                // Only a left press in the bottom-right 15x15 square starts a grip drag; for a
                // 300x200 form, (290, 190) qualifies and (284, 190) does not.
                if (e.Button == MouseButtons.Left && point.X >= this.Width - 15 && point.Y >= this.Height - 15)
                {
                    DoOnResizeEnd = false;
                    isDrag = true;
                    Cursor.Current = Cursors.SizeNWSE;

                    // The rubber band is anchored at the screen position of the client origin, so
                    // its width and height become the new form size.
                    this.startPoint = this.PointToScreen(new Point(0, 0));
                }
            }
        }
        private void EventOnMouseMove(object sender, MouseEventArgs e)
        {

            /*normal resize*/
            if (control_grip_resize == false) { } else 
            {
                Point point = new Point(e.X, e.Y);
                CurrentReSize = point.ToString();
                if (point.X >= this.Width - 15 && point.Y >= this.Height - 15)
                {
                    Cursor.Current = Cursors.SizeNWSE;
                }
                if (this.isDrag)
                {
                    // DrawReversibleFrame draws by XOR, so drawing the previous rectangle again
                    // erases it; it must run before OnRectangle is replaced or a stale outline
                    // stays on screen.
                    ControlPaint.DrawReversibleFrame(OnRectangle, BackColor, FrameStyle.Dashed);

                    // The handlers are attached to the form itself, so sender is this form and the
                    // point converts from its client coordinates.
                    System.Drawing.Point p = ((Control)sender).PointToScreen(new Point(e.X, e.Y));

                    // Example: startPoint (500, 300) and cursor at (850, 620) give a 350x320
                    // frame.
                    int width = p.X - this.startPoint.X;
                    int height = p.Y - this.startPoint.Y;

                    OnRectangle = new Rectangle(this.startPoint.X, this.startPoint.Y, width, height);

                    ControlPaint.DrawReversibleFrame(OnRectangle, BackColor, FrameStyle.Dashed);

                }
            }
        }

        /// <summary>
        /// Applies the pending rubber-band size as the new Width and Height, then clears it so a
        /// later mouse-up with no drag changes nothing; any exception is reported in a message box
        /// rather than propagated.
        /// </summary>
        private void EventResize()
        {
            if (control_grip_resize == false) { } else 
            {
                try
                {
                    // Stays empty when the press never moved the mouse during a grip drag, such as
                    // a plain click.
                    if (OnRectangle.IsEmpty)
                    {
                        return;
                    }
                    else
                    {
                        this.Width = OnRectangle.Width;
                        this.Height = OnRectangle.Height;
                        // Resetting to empty is what makes the next mouse-up a no-op unless a new
                        // drag builds a rectangle.
                        OnRectangle = new Rectangle(0, 0, 0, 0);

                        ReDrawWindow();

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception FS0x01: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Runs on every mouse-up while grip resize is on, not only after grip drags; EventResize
        /// then does nothing if no rectangle is pending.
        /// </summary>
        private void EventOnMouseUp(object sender, MouseEventArgs e)
        {


            /*normal resize*/
            if (control_grip_resize == false) { } else 
            {
                this.isDrag = false;

                Cursor.Current = Cursors.Default;
                // Erases the last XOR outline before EventResize changes the size and repaints, so
                // no dashed frame is left behind.
                ControlPaint.DrawReversibleFrame(OnRectangle, BackColor, FrameStyle.Dashed);
                EventResize();
                DoOnResizeEnd = true;
            }


        }

        #endregion

        #region other variables

        /// <summary>
        /// Hover state: change_color true means the cursor was last outside every button, so
        /// entering one applies a highlight once; stop_change_color true means a highlight is
        /// showing and needs one Invalidate to clear it, avoiding a repaint on every move.
        /// </summary>
        bool change_color = false;
        bool stop_change_color = false;
        /// <summary>
        /// Icon texts drawn in the Webdings font by DrawButtonControlBox; the maximize/restore text
        /// is switched between "1" and "2" by OnResize and OnMouseClick.
        /// </summary>
        string WindowButtons_Close = "r";
        string FormWindowState_Maximize_Restore = "1"; // can be 2 or 1
        string WindowButtons_Minimize = "0";
        /// <summary>
        /// Fill colours of the caption button squares; transparent except while hovered.
        /// </summary>
        Color ControlBoxColor_Close = Color.Transparent;
        Color ControlBoxColor_Maximize_Restore = Color.Transparent;
        Color ControlBoxColor_Minimize = Color.Transparent;

        /// <summary>
        /// -1 marks "not captured yet"; CreateParams stores the base extended style on its first
        /// read and restores it when anti-flicker is turned off.
        /// </summary>
        int intOriginalExStyle = -1;
        bool bEnableAntiFlicker = true;
        /// <summary>
        /// dragging and start_point drive moving the window: start_point is the client point where
        /// the title strip was pressed.
        /// </summary>
        bool dragging = false;
        Point start_point = new Point(0, 0);
        Point resize_start_point = new Point(0, 0);
        /// <summary>
        /// Refreshed each time CreateParams is read; WndProc uses it to decide whether to extend
        /// the DWM frame.
        /// </summary>
        bool AeroEnabled;            // variables for box shadow // is aero enabled variable
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int HTCLIENT = 0x1;
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        private const uint WM_NCPAINT = 0x0085U;
        private const uint WM_NCCALCSIZE = 0x83U;
        private const uint WM_NCHITTEST = 0x84U;
        private const uint WM_SIZE = 0x5U;
        /// <summary>
        /// GripSize and CaptionSize are the hit-test sizes used by GripResize for the bottom-right
        /// grip and the caption strip.
        /// </summary>
        private const int GripSize = 16;
        private const int CaptionSize = 32;
        private const uint RDW_INVALIDATE = 0x0001;
        private const uint RDW_IUPDATENOW = 0x0100;
        private const uint RDW_FRAME = 0x0400;
        /// <summary>
        /// Offset of the cursor from the window's top-left corner at the last left press, set in
        /// OnMouseDown.
        /// </summary>
        int posX;
        int posY;
        private const int WM_SETREDRAW = 0xB;
        private const int WM_PAINT = 0xF;
        private const int WM_CREATE = 0x1;
        private const int WS_BORDER = 0x00800000;
        private const int WS_CAPTION = 0x00C00000;
        private const int WS_DLGFRAME = 0x00400000;
        private const int WS_THICKFRAME = 262144;

        #endregion

        #region constructor and core function
        /// <summary>
        /// The Event* handlers are subscribed to the form's own mouse events, so they run inside
        /// the base calls of the OnMouse* overrides, before the override logic that follows those
        /// calls.
        /// </summary>
        public FormSkins()
        {
            InitializeComponent();
            FakeBottomBar.Size = new Size(0, 0);
            FakeBottomBar.Location = new Point(0, 0);
            FakeBottomBar.Visible = false;
            FakeBottomBar.BackColor = bottom_bar_color;
            this.Controls.Add(FakeBottomBar);
            this.MouseDown += EventOnMouseDown;
            this.MouseMove += EventOnMouseMove;
            this.MouseUp += EventOnMouseUp;

            if (modern_virtual_style)
            {
                this.FormBorderStyle = FormBorderStyle.None;
            }

            // Stays false until CreateParams first checks composition.
            AeroEnabled = false;           // aero is disable on starting
        }
        /// <summary>
        /// DWM composition exists only from Windows major version 6 on, so older systems return
        /// false without calling dwmapi; only a reported value of exactly 1 counts as enabled.
        /// </summary>
        private bool CheckAeroEnabled()
        {
            if (Environment.OSVersion.Version.Major >= 6)
            {
                int enabled = 0; DwmIsCompositionEnabled(ref enabled);
                return (enabled == 1) ? true : false;
            }
            return false;
        }
        // toggle flickering function
        private void ToggleAntiFlicker(bool Enable)
        {
            // Only stores the flag; it takes effect the next time CreateParams is read, which
            // happens when the handle is created or recreated.
            bEnableAntiFlicker = Enable;
            MaximizeBox = true;
        }
        // flickering and aero glass functions are able here
        protected override CreateParams CreateParams
        {
            get
            {
                // Captured only once, from a copy with no extended styles of this class added, so
                // later reads restore the true original.
                if (intOriginalExStyle == -1)
                {
                    intOriginalExStyle = base.CreateParams.ExStyle;
                }
                // base.CreateParams returns a fresh object, so the flags added below are rebuilt
                // from scratch on every read.
                CreateParams params1 = base.CreateParams;

                /// this if statement is the style for non-aero version
                if (modern_virtual_style == false)
                {
                    return params1;
                }

                // DwmIsCompositionEnabled returns its HRESULT as a return code, so a failure there
                // leaves composition reported as off rather than raising an exception.
                try
                {
                    // The designer gets the unmodified parameters, with no composited or layered
                    // styles and no shadow.
                    if (this.DesignMode)
                    {
                        return params1;
                    }
                    // flickering funtion
                    if (bEnableAntiFlicker)
                    {
                        // WS_EX_COMPOSITED
                        params1.ExStyle |= 0x02000000;
                        // Optional : WS_EX_LAYERED, WS_EX_TOOLWINDOW
                        params1.ExStyle |= 0x00080000;
                    }
                    else
                    {
                        // restore the original extended style
                        params1.ExStyle = intOriginalExStyle;
                    }
                    // The class drop shadow is added only without composition; with composition
                    // on, WndProc extends the DWM frame to give the shadow instead.
                    AeroEnabled = CheckAeroEnabled();
                    if (!AeroEnabled)
                    {
                        params1.ClassStyle |= CS_DROPSHADOW;
                    }

                    return params1;
                }
                catch (Exception ex)
                {
                    // After the message the parameters are still returned, carrying whatever flags
                    // were applied before the failure.
                    MessageBox.Show("exception S0x02: " + ex.Message);
                }
                return params1;
            }
        }

        /// <summary>
        /// Frame includes the non-client area and UpdateNow paints before returning, so property
        /// setters show their change immediately.
        /// </summary>
        protected void ReDrawWindow()
        {
            RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RedrawWindowFlags.Invalidate | RedrawWindowFlags.UpdateNow | RedrawWindowFlags.Frame);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Classic style returns before base.OnPaint, so Paint event handlers are not raised
            // either.
            if (modern_virtual_style == false)
            {
                return;
            }

            base.OnPaint(e);
            // The custom drawing runs after base.OnPaint and Paint handlers, so it paints over
            // anything they drew on the bars.
            OnPaint();
        }

        /// <summary>
        /// Handles hit testing for a WM_NCHITTEST-style LParam that packs screen x in the low 16
        /// bits and y in the high 16 bits, e.g. 0x00C80190 gives (400, 200). Points in the top 32
        /// client rows report HTCAPTION so the system drags the window; the bottom-right 16x16
        /// square reports 17; elsewhere the existing Result is kept.
        /// </summary>
        private void GripResize(ref Message WindowsFormMessage)
        {
            Point screenPoint = new Point((int)WindowsFormMessage.LParam &
          0xFFFF, (int)WindowsFormMessage.LParam >> 16);    // REFERENCE https://www.daniweb.com/programming/software-development/threads/214389/grip-resize-a-form
            Point clientPoint = this.PointToClient(screenPoint);
            if (clientPoint.Y < CaptionSize)
            {
                WindowsFormMessage.Result = (IntPtr)HTCAPTION;
            }
            else if (clientPoint.X >= ClientSize.Width - GripSize && clientPoint.Y >= ClientSize.Height - GripSize)
            {
                WindowsFormMessage.Result = (IntPtr)17;

            }
        }

        protected override void WndProc(ref Message WindowsFormMessage)
        {
            // Default processing runs first, so for WM_NCPAINT the system paints before the DWM
            // calls below.
            base.WndProc(ref WindowsFormMessage);

            uint messageID = (uint)WindowsFormMessage.Msg;
            switch (messageID)
            {
                case WM_NCPAINT: // Box-Shadow-effect for Windows 7
                    // Uses the composition state from the last CreateParams read, not a fresh
                    // check.
                    if (AeroEnabled)
                    {
                        var val = 2;
                        DwmSetWindowAttribute(Handle, 2, ref val, 4);
                        // A one-pixel margin on each side extends the DWM frame just enough to get
                        // the composited shadow around the borderless window.
                        MARGINS margins = new MARGINS()
                        {
                            BottomHeight = 1,
                            LeftWidth = 1,
                            RightWidth = 1,
                            TopHeight = 1
                        };
                        DwmExtendFrameIntoClientArea(this.Handle, ref margins);
                    }
                    break;

            }
        }
        #endregion

        #region mouse hover//mouse up//mouse down - custom controlbox

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.DesignMode) // if designer is running
                return; // exit! no more indication after here
            if (dragging)
            {
                // Keeps the grabbed point under the cursor: start_point (50, 10) and cursor at
                // screen (700, 400) give Location (650, 390).
                Point p2 = this.PointToScreen(e.Location);
                this.Location = new Point(p2.X - start_point.X, p2.Y - start_point.Y);
            }

            // calculate
            int systemControlCloseX = this.ClosePosition.X + 30 - 4;
            // Each button's hit range runs from its stored X to 26 pixels right of it, rows 1 to
            // 24. For Width 400: close 370..396, maximize 340..366, minimize 310..336; without
            // maximize, minimize takes 340..366. OnMouseClick repeats these bounds and must stay
            // in step.
            int systemButtonMRX = 0;
            int systemButtonMMX = 0;
            if (control_maximize_restore)
            {
                systemButtonMRX = systemControlCloseX - 30;
                systemButtonMMX = systemButtonMRX - 30;
            }
            else
            {
                systemButtonMMX = systemControlCloseX - 30;
            }

            int systemButtonH = 25;


            // Invalidate only queues a paint, so setting the colour right after it is still picked
            // up when the paint runs.
            if (e.X >= this.ClosePosition.X && e.X <= systemControlCloseX && e.Y < systemButtonH && e.Y > 0)
            {
                if (this.change_color)
                {
                    this.Invalidate();
                    this.ControlBoxColor_Close = Color.OrangeRed;
                    this.change_color = false;
                    this.stop_change_color = true;
                }
            }
            else if (control_maximize_restore == true && e.X >= this.Maximize_RestorePosition.X && e.X <= systemButtonMRX &&
                 e.Y < systemButtonH && e.Y > 0)
            {
                if (this.change_color)
                {
                    this.Invalidate();
                    this.ControlBoxColor_Maximize_Restore = Color.LightBlue;
                    this.change_color = false;
                    this.stop_change_color = true;
                }
            }
            else if (e.X >= this.MinimizePosition.X && e.X <= systemButtonMMX
                && e.Y < systemButtonH && e.Y > 0)
            {
                if (this.change_color)
                {
                    this.Invalidate();
                    this.ControlBoxColor_Minimize = Color.LightBlue;
                    this.change_color = false;
                    this.stop_change_color = true;
                }
            }

            else
            {
                // All three colours reset on every move outside the buttons, but only one repaint
                // is queued, when a highlight was showing.
                this.ControlBoxColor_Close = Color.Transparent;
                this.ControlBoxColor_Maximize_Restore = Color.Transparent;
                this.ControlBoxColor_Minimize = Color.Transparent;


                if (this.stop_change_color)
                {
                    this.Invalidate();
                    this.stop_change_color = false;
                }
                this.change_color = true;
            }
        }

        /// <summary>
        /// Uses the same hit ranges as OnMouseMove, so both must change together if the button
        /// geometry changes.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            int systemControlCloseX = this.ClosePosition.X + 30 - 4;
            int systemButtonMRX = 0;
            int systemButtonMMX = 0;
            if (control_maximize_restore)
            {

                systemButtonMRX = systemControlCloseX - 30;
                systemButtonMMX = systemButtonMRX - 30;
            }
            else
            {
                systemButtonMMX = systemControlCloseX - 30;
            }


            int systemButtonH = 25;




            if (e.X >= this.ClosePosition.X && e.X <= systemControlCloseX && e.Y < systemButtonH && e.Y > 0)
            {
                Close();
            }
            else if (control_maximize_restore == true && e.X >= this.Maximize_RestorePosition.X && e.X <= systemButtonMRX &&
                 e.Y < systemButtonH && e.Y > 0)
            { 
// Toggles between maximized and normal, clears every hover colour and sets the icon text to match;
// Refresh repaints at once so the new icon shows before the next mouse move.
if(WindowState == FormWindowState.Maximized)
                {
                    DoOnResizeEnd = true;
                    ControlBoxColor_Minimize = Color.Transparent;
                    ControlBoxColor_Maximize_Restore = Color.Transparent;
                    ControlBoxColor_Close = Color.Transparent;
                    FormWindowState_Maximize_Restore = "1";
                    WindowState = FormWindowState.Normal;
                    GetFormWindowState = FormWindowState.Normal;
                    this.Refresh();
                }
                else
                {
                    DoOnResizeEnd = true;
                    ControlBoxColor_Close = Color.Transparent;
                    ControlBoxColor_Maximize_Restore = Color.Transparent;
                    ControlBoxColor_Minimize = Color.Transparent;
                    FormWindowState_Maximize_Restore = "2";
                    WindowState = FormWindowState.Maximized;
                    GetFormWindowState = FormWindowState.Maximized;
                    this.Refresh();
                }
            }
            else if (e.X >= MinimizePosition.X && e.X <= systemButtonMMX && e.Y < systemButtonH && e.Y > 0)
            {
                // Only the minimize colour is cleared here; the other two are reset on the next
                // move outside the buttons.
                DoOnResizeEnd = true;
                this.WindowState = FormWindowState.Minimized;
                GetFormWindowState = FormWindowState.Minimized;
                ControlBoxColor_Minimize = Color.Transparent;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Any left press also records the cursor offset from the window corner, even outside
            // the drag zone.
            if (e.Button == MouseButtons.Left)
            {
                posX = Cursor.Position.X - this.Left;
                posY = Cursor.Position.Y - this.Top;
                int systemWindowW = this.Width;
                int systemWindowH = 30;
                int systemButton = 90;
                // The drag zone is the top 30 rows minus the rightmost 90 pixels where the caption
                // buttons sit; for Width 400, x up to 310 and y up to 30 start a drag.
                if (e.X <= systemWindowW - systemButton && e.Y <= systemWindowH)
                {
                    dragging = true;
                    start_point = new Point(e.X, e.Y);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Any button release ends a window drag.
            dragging = false;

        }

        /// <summary>
        /// Paints the caption buttons through the whole-window DC: each gets a 30x30 square in its
        /// hover colour from y 0, with its Webdings icon 7 pixels in from its stored position.
        /// </summary>
        private void DrawButtonControlBox()
        {
            IntPtr hdc = GetWindowDC(this.Handle);
            if ((int)hdc != 0)
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    using (Font fontIcon = new Font("Webdings", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                    {

                        using (SolidBrush bColor = new SolidBrush(this.ControlBoxColor_Close))
                        {
                            g.FillRectangle(bColor, new RectangleF(this.ClosePosition.X, 0, 30, 30));

                            g.DrawString(WindowButtons_Close, fontIcon, new SolidBrush(title_bar_text_color), new Point(this.ClosePosition.X + 7, this.ClosePosition.Y));
                        }

                        if (control_maximize_restore == true)
                        {
                            using (SolidBrush bColor = new SolidBrush(this.ControlBoxColor_Maximize_Restore))
                            {
                                g.FillRectangle(bColor, new RectangleF(this.Maximize_RestorePosition.X, 0, 30, 30));

                                g.DrawString(FormWindowState_Maximize_Restore, fontIcon, new SolidBrush(title_bar_text_color), new Point(this.Maximize_RestorePosition.X + 7, this.Maximize_RestorePosition.Y));
                            }
                        }

                        using (SolidBrush bColor = new SolidBrush(this.ControlBoxColor_Minimize))
                        {
                            g.FillRectangle(bColor, new RectangleF(this.MinimizePosition.X , 0, 30, 30));

                            g.DrawString(WindowButtons_Minimize, fontIcon, new SolidBrush(title_bar_text_color), new Point(this.MinimizePosition.X + 7, this.MinimizePosition.Y));
                        }

                    }
                    g.Flush();
                    ReleaseDC(this.Handle, hdc);
                }
            }
        }
        
        /// <summary>
        /// Paints six 2x2 dots at offsets (6,6), (10,6), (6,10), (10,10), (14,6) and (6,14) back
        /// from the client area's bottom-right corner, forming a small stepped triangle.
        /// </summary>
        private void GripReSize()
        {
            IntPtr hdc = GetWindowDC(this.Handle);
            if ((int)hdc != 0)
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    using (SolidBrush bColor = new SolidBrush(grip_resize_color))
                    {
                        Size gripRectSize = new Size(2, 2);
                        g.FillRectangles(bColor, new Rectangle[]  {
                        new Rectangle(new Point(this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 6),
                        gripRectSize) ,
                        new Rectangle(new Point(this.ClientRectangle.Width - 10, this.ClientRectangle.Height - 10),
                        gripRectSize),
                          new Rectangle(new Point(this.ClientRectangle.Width - 10, this.ClientRectangle.Height - 6),
                        gripRectSize) ,
                        new Rectangle(new Point(this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 10),
                        gripRectSize) ,
                          new Rectangle(new Point(this.ClientRectangle.Width - 14, this.ClientRectangle.Height - 6),
                        gripRectSize),
                        new Rectangle(new Point(this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 14),
                        gripRectSize)
                      });

                    }

                    g.Flush();
                }

                ReleaseDC(this.Handle, hdc);
            }
        }
        /// <summary>
        /// Fills the top 30 rows with the title bar colour, then draws the form's Text in 16-pixel
        /// Calibri inside a 300x100 box at (10, 5), so longer titles are confined to that box.
        /// </summary>
        private void DrawTitleBar()
        {

            IntPtr hdc = GetWindowDC(this.Handle);
            if ((int)hdc != 0)
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;

             
                    Rectangle titleBarRectangle = new Rectangle(0, 0, Width - 1, 30);
                    g.FillRectangle(new SolidBrush(title_bar_color), titleBarRectangle);



                    using (Font fontText = new Font("Calibri", 16, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                      

                        using (SolidBrush titleBarTextColor = new SolidBrush(title_bar_text_color))
                        {
                            StringFormat titleBarTextSF = new StringFormat();
                            titleBarTextSF.LineAlignment = StringAlignment.Far;
                            titleBarTextSF.Alignment = StringAlignment.Center;

                            g.DrawString(this.Text, fontText, titleBarTextColor, new RectangleF(10, 5, 300, 100), StringFormat.GenericDefault);
                        }




                    }

                    g.Flush();
                }

                ReleaseDC(this.Handle, hdc);
            }
        }

        /// <summary>
        /// Draws through the client-area Graphics, filling the bottom 30 rows measured from the
        /// outer Height.
        /// </summary>
        private void DrawBottomBar()
        {
            IntPtr hwnd = this.Handle;
            if ((int)hwnd != 0)
            {
                using (Graphics g = Graphics.FromHwnd(hwnd))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    using (SolidBrush bColor = new SolidBrush(bottom_bar_color))
                    {
                        Rectangle bottomRect = new Rectangle(0, this.Height - 30, Width - 1, 30);
                        g.FillRectangle(bColor, bottomRect);
                    }

                    g.Flush();
                }

                ReleaseDC(this.Handle, hwnd);
            }
        }

        /// <summary>
        /// The only place the button positions are set, each 30 pixels left of the previous one
        /// starting at Width - 30; e.g. Width 400 gives close 370, maximize 340, minimize 310. The
        /// order matters: buttons go over the title bar, and the border is drawn last so it stays
        /// visible over the bars.
        /// </summary>
        private void OnPaint()
        {
            ClosePosition = new Point(this.Width - 30, 5);

            if (control_maximize_restore)
            {
                Maximize_RestorePosition = new Point(this.ClosePosition.X - 30, 5);
                MinimizePosition = new Point(this.Maximize_RestorePosition.X - 30, 5);
            }
            else MinimizePosition = new Point(this.ClosePosition.X - 30, 5);

  

            DrawTitleBar();
            DrawButtonControlBox();
            if (bottom_bar)
            { DrawBottomBar(); }
            if (control_grip_resize)
            { GripReSize(); }
            IntPtr hdc = GetWindowDC(this.Handle);
            if ((int)hdc != 0)
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    // Width - 1 and Height - 1 because a one-pixel pen covers one pixel more than
                    // the rectangle's size, keeping the right and bottom edges inside the window.
                    g.DrawRectangle(new Pen(border_color), new Rectangle(0, 0, Width - 1, Height - 1));
                    



                    g.Flush();
                }

                ReleaseDC(this.Handle, hdc);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer code creates it, so the check avoids
            // disposing nothing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the base form: a 284x262 client size, font-based scaling and the
        /// icon loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSkins));
            this.SuspendLayout();
            // 
            // FormSkins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSkins";
            this.Text = "FormSkins";
            this.ResumeLayout(false);

        }
    }
}
