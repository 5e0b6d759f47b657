using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.ComponentModel;
namespace SeltaRa.Themes
{
	public class FormThemes : Form
	{
		private static readonly Color ZallavanColor = Color.FromArgb(26, 65, 117);

		[ComVisible(true)]
		public class FormWindowStateAdvanced
		{
			public FormWindowStateAdvanced()
			{

			}
			public static int Normal = 0x00000000;
			public static int Minimized = 0x00000001;
			public static int Maximized = 0x00000002;
			public static int Restored = 0x00000004;
			public static int Hide = 0x00000005;
			public static int Show = 0x00000006;
		}

		private int WindowStateAdvanced = -1;

		private Size last_size = new Size();
		private Point last_location = new Point();

		private bool aero_enabled = false;

		private Color border_color = ZallavanColor;
		private int top_bar_height = 30;
		private Color title_bar_text_color = Color.WhiteSmoke;
		private Color title_bar_color = ZallavanColor;

		private bool control_maximize_restore = true;
		private bool control_minimize = true;
		private bool control_close = true;
		private bool form_resize = false;
		[Browsable(false),Category("Style")]
		private bool form_help = false;
		[Browsable(false),Category("Style")]
		private Action form_help_object = null;
		[Browsable(false),Category("Style")]
		private bool form_informaion = false;
		[Browsable(false),Category("Style")]
		private Action form_informaion_object = null;

		protected System.Drawing.Font form_caption = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular);
		protected System.Drawing.Font font_family_box = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );

		SolidBrush control_box_color_close = new SolidBrush(Color.Transparent);
		SolidBrush control_box_color_maximize_restore = new SolidBrush(Color.Transparent);
		SolidBrush control_box_color_minimize = new SolidBrush(Color.Transparent);
		SolidBrush control_box_color_close_hover = new SolidBrush(Color.OrangeRed);
		SolidBrush control_box_color_maximize_restore_hover = new SolidBrush(Color.FromArgb(58, 135, 237));
		SolidBrush control_box_color_minimize_hover = new SolidBrush(Color.FromArgb(58, 135, 237));
		SolidBrush control_box_color_information_hover = new SolidBrush(Color.FromArgb(26, 112, 117));
		SolidBrush control_box_color_help_hover = new SolidBrush(Color.FromArgb(69, 117, 26));

		string window_buttons_close = "r";
		string window_state_maximize = "2";
		string window_state_restore = "1";
		string window_buttons_minimize = "0";
		string window_buttons_information = "i";
		string window_buttons_question_mark = "s";

		Pen control_box_buttons_color = new Pen(Color.White, 1);

		const int mouse_hover = 1;
		const int mouse_down = 2;
		const int border_size = 8;
		const int button_size = 8;
		const int button_width = 34;

		private Rectangle rectangle_buttons = new Rectangle(0, 0, 30, 30);

		private int[] form_controls = new int[5];

		private System.ComponentModel.IContainer components = null;

		protected bool IsDesignMode
		{
			get
			{
				return (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime);
			}
		}

		private bool CheckAeroEnabled()
		{
			if (Environment.OSVersion.Version.Major >= 6)
			{
				int enabled = 0;
				WinAPI.DwmIsCompositionEnabled(ref enabled);
				return (enabled == 1) ? true : false;
			}
			return false;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams ret = base.CreateParams;
				try
				{
					if (DesignMode) return ret;
					ret.ExStyle |= 0x2000000;    //WS_EX_COMPOSITED - Supposed to reduce flickering.
					ret.ExStyle |= 0x80000;      //WS_EX_LAYERED
					aero_enabled = CheckAeroEnabled();
					if (aero_enabled)
					{
						ret.ClassStyle |= 0x00020000; // CS_DROPSHADOW
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("Exception FS 0x00000001: " + ex.Message);
				}
				return ret;
			}
		}

		protected void ReDrawWindow()
		{
			Invalidate();
		}

		public FormThemes()
		{
			InitializeComponent();
			this.FormBorderStyle = FormBorderStyle.None;
			if (IsDesignMode) return;
			DoubleBuffered = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.EnableNotifyMessage | ControlStyles.OptimizedDoubleBuffer, true);
			SetBounds();
			last_size = Size;
			last_location = Location;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (IsDesignMode) return;
			FormBorderStyle = FormBorderStyle.Sizable;
			last_size = Size;
			last_location = Location;

		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			SetBounds();
			ReDrawWindow();
		}

		public override Rectangle DisplayRectangle
		{
			get
			{
				return new Rectangle(1, top_bar_height, Width - 2, Height - top_bar_height - 1);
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
				return this.border_color;
			}
			set
			{
				this.border_color = value;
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
				top_bar_height = value;
			}
		}

		[Category("Style")]
		public Color TitleBarTextColor
		{
			get
			{
				return this.title_bar_text_color;
			}
			set
			{
				this.title_bar_text_color = value;
			}
		}


		[Category("Style")]
		public Color TitleBarColor
		{
			get
			{
				return this.title_bar_color;
			}
			set
			{
				this.title_bar_color = value;
			}
		}

		[Category("Style")]
		public bool ControlMaximizeRestore
		{
			get
			{
				return this.control_maximize_restore;
			}
			set
			{
				this.control_maximize_restore = value;
			}
		}

		[Category("Style")]
		public bool ControlMinimize
		{
			get
			{
				return this.control_minimize;
			}
			set
			{
				this.control_minimize = value;
			}
		}

		[Category("Style")]
		public bool ControlClose
		{
			get
			{
				return this.control_close;
			}
			set
			{
				this.control_close = value;
			}
		}


		[Category("Style")]
		public bool FormResize
		{
			get
			{
				return this.form_resize;
			}
			set
			{
				this.form_resize = value;
			}
		}

		public bool FormHelp
		{
			get
			{
				return this.form_help;
			}
			set
			{
				this.form_help = value;
			}
		}

		public Action FormHelpOject
		{
			get
			{
				return this.form_help_object;
			}
			set
			{
				this.form_help_object = value;
			}
		}



		public bool FormInformaion
		{
			get
			{
				return this.form_informaion;
			}
			set
			{
				this.form_informaion = value;
			}
		}

		public Action FormInformaionOject
		{
			get
			{
				return this.form_informaion_object;
			}
			set
			{
				this.form_informaion_object = value;
			}
		}



		private Rectangle form_button_close
		{
			get;
			set;
		}

		private Rectangle form_button_maximize
		{
			get;
			set;
		}

		private Rectangle form_button_minimize
		{
			get;
			set;
		}

		private Rectangle form_button_information
		{
			get;
			set;
		}

		private Rectangle form_button_help
		{
			get;
			set;
		}

		private Rectangle form_caption_bounds
		{
			get;
			set;
		}

		private Rectangle form_caption_drag_bounds
		{
			get;
			set;
		}

		private Rectangle form_window_bounds
		{
			get;
			set;
		}

		private Rectangle new_button(int nubmer)
		{
			return new Rectangle(form_caption_bounds.Width - (button_width * nubmer), 0, button_width, form_caption_bounds.Height);
		}

		private void SetBounds()
		{
			form_caption_bounds = new Rectangle(0, 0, Width, top_bar_height);
			form_caption_drag_bounds = new Rectangle(0, 0, form_caption_bounds.Width - (button_width * form_controls.Length), form_caption_bounds.Height);
			form_window_bounds = new Rectangle(0, 0, Width - 1, Height - 1);
			form_button_close = new_button(1);
			form_button_maximize = new_button(2);
			form_button_minimize = new_button(3);
			form_button_information = new_button(4);
			form_button_help = new_button(5);
		}

		private void DrawButtonText(PaintEventArgs e, Rectangle rectangle, string text)
		{
			TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
			TextRenderer.DrawText(e.Graphics, text, font_family_box, rectangle, this.title_bar_text_color, flags);
		}
		private void DrawClose(PaintEventArgs e)
		{
			if (form_controls[0] == mouse_hover)
			{
				e.Graphics.FillRectangle(control_box_color_close_hover, form_button_close);
			}
			else if (form_controls[0] == mouse_down)
			{
				e.Graphics.FillRectangle(control_box_color_close_hover, form_button_close);
			}
			DrawButtonText(e, form_button_close, window_buttons_close);
		}
		private void DrawMaximizeRestore(PaintEventArgs e)
		{
			if (form_controls[1] == mouse_hover)
			{
				e.Graphics.FillRectangle(control_box_color_maximize_restore_hover, form_button_maximize);
			}
			else if (form_controls[1] == mouse_down)
			{
				e.Graphics.FillRectangle(control_box_color_maximize_restore_hover, form_button_maximize);
			}

			if (WindowState == FormWindowState.Maximized || WindowStateAdvanced == FormWindowStateAdvanced.Maximized)
			{
				DrawButtonText(e, form_button_maximize, window_state_maximize);
			}
			else
			{
				DrawButtonText(e, form_button_maximize, window_state_restore);
			}
		}
		private void DrawMinimize(PaintEventArgs e)
		{
			if (form_controls[2] == mouse_hover)
			{
				e.Graphics.FillRectangle(control_box_color_minimize_hover, form_button_minimize);
			}
			else if (form_controls[2] == mouse_down)
			{
				e.Graphics.FillRectangle(control_box_color_minimize_hover, form_button_minimize);
			}
			DrawButtonText(e, form_button_minimize, window_buttons_minimize);
		}
		private void DrawInformation(PaintEventArgs e)
		{
			if (form_controls[3] == mouse_hover)
			{
				e.Graphics.FillRectangle(control_box_color_information_hover, form_button_information);
			}
			else if (form_controls[3] == mouse_down)
			{
				e.Graphics.FillRectangle(control_box_color_information_hover, form_button_information);
			}
			DrawButtonText(e, form_button_information, window_buttons_information);
		}
		private void DrawHelp(PaintEventArgs e)
		{
			if (form_controls[4] == mouse_hover)
			{
				e.Graphics.FillRectangle(control_box_color_help_hover, form_button_help);
			}
			else if (form_controls[4] == mouse_down)
			{
				e.Graphics.FillRectangle(control_box_color_help_hover, form_button_help);
			}
			DrawButtonText(e, form_button_help, window_buttons_question_mark);
		}
		private void DrawBorder(PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(new Pen(border_color), form_window_bounds);
		}

		private void DrawCaption(PaintEventArgs e)
		{
			SolidBrush caption_brush = new SolidBrush(title_bar_color);
			e.Graphics.FillRectangle(caption_brush, form_caption_bounds);
			TextRenderer.DrawText(e.Graphics, Text, form_caption, new Rectangle(9, 0, form_caption_drag_bounds.Width - 9, form_caption_bounds.Height), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			DrawCaption(e);
			DrawBorder(e);
			if (control_close) { DrawClose(e); }
			if (control_maximize_restore) { DrawMaximizeRestore(e); }
			if (control_minimize) { DrawMinimize(e); }
			if (form_informaion) { DrawInformation(e); }
			if (form_help) { DrawHelp(e); }
			base.OnPaint(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.Graphics.ClipBounds);
		}

		private void UpdateCaptionControl(int index, int state)
		{
			if (state <= form_controls[index] && state != 0)
			{
			}
			else
			{
				form_controls[index] = state;
				ReDrawWindow();
			}
		}


		private Rectangle ScreenRectangle()
		{
			return Screen.FromControl(this).WorkingArea;
		}

		private void CorrectBounds(Rectangle bounds)
		{
			if (Width > bounds.Width) Width = bounds.Width;
			if (Height > bounds.Height) Height = bounds.Height;

			int X = Location.X;
			int Y = Location.Y;

			if (X < bounds.X) X = bounds.X;
			if (Y < bounds.Y) Y = bounds.Y;

			Int32 maxX = bounds.X + bounds.Width, maxY = bounds.Y + bounds.Height;
			if (X + Width > maxX) X = maxX - Width;
			if (Y + Height > maxY) Y = maxY - Height;
			Location = new Point(X, Y);
		}

		private Point GetCenter()
		{
			var rcScr = this.ScreenRectangle();
			Point point = new Point(rcScr.X + (rcScr.Width - Width) / 2, rcScr.Y + (rcScr.Height - Height) / 2);
			return point;
		}

		private void CenterPrimaryScreen()
		{
			Location = this.GetCenter();
		}

		private void MaximizeWindow(bool IsMaximize = false)
		{
			if (!IsMaximize)
			{
				last_location = Location;
				last_size = Size;
			}
			else
			{
				WindowState = FormWindowState.Normal;
				last_location = GetCenter();
			}
			Rectangle rectangle = ScreenRectangle();
			Size = new Size(rectangle.Width, rectangle.Height);
			Location = new Point(rectangle.X, rectangle.Y);
			WindowStateAdvanced = FormWindowStateAdvanced.Maximized;
		}

		private void NormalWindow()
		{
			Size = last_size;
			Location = last_location;
			WindowState = FormWindowState.Normal;
			WindowStateAdvanced = FormWindowStateAdvanced.Normal;
		}

		private void OnWindowState()
		{
			Size = last_size;
			Location = last_location;
			if (FormWindowState.Normal == WindowState || WindowStateAdvanced == FormWindowStateAdvanced.Maximized)
			{
				BringToFront();
			}
		}

		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc(ref Message WindowsFormMessage)
		{
			if (DesignMode)
			{
				base.WndProc(ref WindowsFormMessage);
				return;
			}
			if (WindowsFormMessage.Msg == 0x85)
			{
				if (aero_enabled)
				{
					var v = 2;
					WinAPI.DwmSetWindowAttribute(Handle, 2, ref v, 4);
					WinAPI.MARGINS margins = new WinAPI.MARGINS()
					{
						bottomHeight = 1,
						leftWidth = 1,
						rightWidth = 1,
						topHeight = 1
					};
					WinAPI.DwmExtendFrameIntoClientArea(Handle, ref margins);
				}
			}
			else if (WindowsFormMessage.Msg == 0x84)
			{
				bool drag = false, left = false, right = false, top = false, bottom = false;
				Point point = this.PointToClient(Cursor.Position);

				UpdateCaptionControl(0, form_button_close.Contains(point) ? mouse_hover : 0);
				UpdateCaptionControl(1, form_button_maximize.Contains(point) ? mouse_hover : 0);
				UpdateCaptionControl(2, form_button_minimize.Contains(point) ? mouse_hover : 0);
				UpdateCaptionControl(3, form_button_information.Contains(point) ? mouse_hover : 0);
				UpdateCaptionControl(4, form_button_help.Contains(point) ? mouse_hover : 0);
				foreach (int s in this.form_controls)
				{
					if (s != 0)
					{
						WindowsFormMessage.Result = new IntPtr(18);
						return;
					}
				}
				if (this.form_resize && point.X <= border_size)
				{
					left = true;
				}
				else if (this.form_resize && point.X >= this.Width - border_size)
				{
					right = true;
				}
				if (this.form_resize && point.Y <= border_size)
				{
					top = true;
				}
				else if (this.form_resize && point.Y >= this.Height - border_size)
				{
					bottom = true;
				}
				if (form_resize && top && left)
				{
					WindowsFormMessage.Result = new IntPtr(13);
				}
				else if (form_resize && top && right)
				{
					WindowsFormMessage.Result = new IntPtr(14);
				}
				else if (form_resize && bottom && left)
				{
					WindowsFormMessage.Result = new IntPtr(16);
				}
				else if (form_resize && bottom && right)
				{
					WindowsFormMessage.Result = new IntPtr(17);
				}
				else if (form_resize && top)
				{
					WindowsFormMessage.Result = new IntPtr(12);
				}
				else if (form_resize && bottom)
				{
					WindowsFormMessage.Result = new IntPtr(15);
				}
				else if (form_resize && left)
				{
					WindowsFormMessage.Result = new IntPtr(10);
				}
				else if (form_resize && right)
				{
					WindowsFormMessage.Result = new IntPtr(11);
				}
				else if (form_caption_drag_bounds.Contains(point))
				{
					if (WindowState == FormWindowState.Maximized || WindowStateAdvanced == FormWindowStateAdvanced.Maximized)
					{

					}
					else
					{
						WindowsFormMessage.Result = new IntPtr(2);
					}
				}
				else if (form_caption_bounds.Contains(point))
				{
					WindowsFormMessage.Result = new IntPtr(18);
				}
				else
				{
					WindowsFormMessage.Result = new IntPtr(1);
				}
				return;
			}
			else if (WindowsFormMessage.Msg == 674)
			{
				for (int i = 0; i < this.form_controls.Length; i++) { this.form_controls[i] = 0; }
				ReDrawWindow();
			}
			else if (WindowsFormMessage.Msg == 0xA2)
			{
				Point point = this.PointToClient(Cursor.Position);
				if (control_close && form_button_close.Contains(point) && this.form_controls[0] == mouse_down) { Close(); return; }
				if (form_button_maximize.Contains(point) && this.form_controls[1] == mouse_down)
				{
					if (WindowState == FormWindowState.Maximized || WindowStateAdvanced == FormWindowStateAdvanced.Maximized)
					{
						WindowState = FormWindowState.Normal;
						WindowStateAdvanced = FormWindowStateAdvanced.Normal;
						OnWindowState();
					}
					else
					{
						MaximizeWindow();
					}
					return;
				}
				if (form_button_minimize.Contains(point) && this.form_controls[2] == mouse_down)
				{
					if (control_minimize)
					{
						last_location = Location;
						WindowState = FormWindowState.Minimized;
						WindowStateAdvanced = FormWindowStateAdvanced.Minimized;
					}
					return;
				}
				if (form_button_information.Contains(point) && this.form_controls[3] == mouse_down)
				{
					if (form_informaion)
					{
						if (form_informaion_object != null)
						{
							try
							{
								form_informaion_object.Invoke();
							}
							catch (Exception ex)
							{
								MessageBox.Show("Exception FS-FI 0x00000001: " + ex.Message);
							}
						}
					}
					return;
				}
				if (form_button_help.Contains(point) && this.form_controls[4] == mouse_down)
				{
					if (form_help)
					{
						if (form_help_object != null)
						{
							try
							{
								form_help_object.Invoke();
							}
							catch (Exception ex)
							{
								MessageBox.Show("Exception FS-FH 0x00000001: " + ex.Message);
							}
						}
					}
					return;
				}
				for (int i = 0; i < this.form_controls.Length; i++)
				{
					if (this.form_controls[i] == mouse_down) this.form_controls[i] = mouse_hover; ReDrawWindow();
				}
			}
			else if (WindowsFormMessage.Msg == 0xA1)
			{
				Point point = this.PointToClient(Cursor.Position);
				UpdateCaptionControl(0, form_button_close.Contains(point) ? mouse_down : 0);
				UpdateCaptionControl(1, form_button_maximize.Contains(point) ? mouse_down : 0);
				UpdateCaptionControl(2, form_button_minimize.Contains(point) ? mouse_down : 0);
				UpdateCaptionControl(3, form_button_information.Contains(point) ? mouse_down : 0);
				UpdateCaptionControl(4, form_button_help.Contains(point) ? mouse_down : 0);

			}
			else if (WindowsFormMessage.Msg == 0x0083 && WindowsFormMessage.WParam.ToInt32() == 1)
			{
				WindowsFormMessage.Result = new IntPtr(0);
				return;
			}
			else if (WindowsFormMessage.Msg == 0x0006 && WindowStateAdvanced != FormWindowStateAdvanced.Maximized) // WM_ACTIVATE
			{
				if (WindowsFormMessage.WParam.ToInt32() == 0)
				{
					last_size = Size;
					last_location = Location;
				}
				else
				{
					OnWindowState();
				}

			}
			else if (WindowsFormMessage.Msg == 0x0005) // WM_SIZE
			{
				if (WindowState == FormWindowState.Maximized)
				{
					MaximizeWindow(true);
				}
			}
			else if (WindowsFormMessage.Msg == 0x0014) // WM_ERASEBKGND
			{
				WindowsFormMessage.Result = new IntPtr(0);
				return;
			}
			base.WndProc(ref WindowsFormMessage);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormThemes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 261);
			FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormThemes";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FormThemes";
			this.ResumeLayout(false);

		}
	}
}
