using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using SeltaRa.Themes;
using SeltaRa.Classes;
using SeltaRa.Forms.Camera;
using SeltaRa.Properties;
using ModernFramework.Controls;
using SeltaRa.Forms.Online;
using SeltaRa.Forms.Map;

namespace SeltaRa.Forms
{
    public partial class FormOnline : FormStyle
    {
        private static string camera1_available;
        private static string camera2_available;
        private static string camera3_available;
        private static string cid_valid;

        public PictureBox PictureBoxBatteryState;
        private PictureBox PictureSirenAnimation;
        public PictureBox PictureBoxShowEvent;
        private BottomBar bottomBar1;
        private FlatPanel flatPanel1;
        public Label label_show_event_line_info_10112;
        public Label LabelLastEvent;
        public PictureBox copy_to_clipboard;
        private Panel_Rulers MapPanel;
        private Panel_Draw_Area OnlineMapPanel_Draw_Area;
        private FlatPanel MaPanelMaster;
        private Label label1_10157;
        public ListBox ListLogger;
        public Label LabelFirstEvent;
        public OnlineEvents OnlineEventsList;
        private FlatPanel flatPanel3;
        public Label label2_10165;
        private FlatPanel bar_hot_keys;
        private Label label6_10237;
        public Label label3_10112;
        public PictureBox MapFullScreen_Exit;
        public Label LabelGetTotalEvents;
        public CameraPanelViewer CameraPanelViewer;
        public Label label4;
        public Label label5;
        public Button ButtonGeneralRestart;
        public Button ButtonEvacuation;
        public Button ButtonNoDelay;
        public Button ButtonSilenceSounders;
        public Button ButtonStopBuzzer;
        public Button ButtonTestMode;
        public Button ButtonManualMode;
        private LedLight LedCID01;
        private LedLight LedCID02;
        private LedLight LedCID03;
        private LedLight LedCID04;
        private LedLight LedCID05;
        private LedLight LedCID06;
        private LedLight LedCID07;
        private LedLight LedCID08;
        private LedLight LedCID09;
        private LedLight LedCID10;
        private LedLight LedCID11;
        private LedLight LedCID12;
        private LedLight LedCID13;
        private LedLight LedCID14;
        private LedLight LedCID15;
        private LedLight LedCID16;
        private LedLight LedCID17;
        private LedLight LedCID18;
        private LedLight LedCID19;
        private LedLight LedCID20;
        private LedLight LedCID21;
        private LedLight LedCID22;
        private LedLight LedCID23;
        private LedLight LedCID24;
        private LedLight LedCID25;
        private LedLight LedCID26;
        private LedLight LedCID27;
        private LedLight LedCID28;
        private LedLight LedCID29;
        private LedLight LedCID30;
        private LedLight LedCID31;
        private LedLight LedCID32;
        private LedLight LedCID33;
        private LedLight LedCID34;
        private LedLight LedCID35;
        public Label label7;
        public Label LabelCTCID;
        private ToolTip OnlineToolTip;
        private FlatPanel PanelLeds;
        public Label label8;
        public ModernComboBox CenterNumber_Input;
        private FlowLayoutPanel LayoutPanelMaps;
        public Label label9_10238;
        private PictureBoxMapView map_view_control;
        public PictureBox CID_Speed_1000;
        public PictureBox CID_Speed_500;
        public PictureBox CID_Speed_250;
        public PictureBox CID_Speed_100;
        public PictureBox ShowFliterBy;
        public Button button_cleanup;
        public Button button1;
        public Button button2;
        public Button button_test_mode;
        public Button button_anular;
        public Button button_as_relay;
        public Button button_graph;

        #region Create Memu
        private ToolStripMenuItem item_manual_mode_on = null;
        private ToolStripMenuItem item_manual_mode_off = null;

        private ToolStripMenuItem item_evacuation_on = null;
        private ToolStripMenuItem item_evacuation_off = null;

        private ToolStripMenuItem item_silence_sounders_on = null;
        private ToolStripMenuItem item_silence_sounders_off = null;

        private ToolStripMenuItem item_no_delay_on = null;
        private ToolStripMenuItem item_no_delay_off = null;

        /// <summary>
        /// Builds the four ON/OFF pop-up menus. Each item first updates the buttons through
        /// ChangeALLOnOFF and then sends a 4-byte command, 'R', 161, a selector character, then '1'
        /// for on or '0' for off, to every panel through SendMax.
        /// </summary>
        private void CreateContextMenuStrip()
        {
            try
            {
                Image image_itens_1 = Resources.led_diode_on_40;
                Image image_itens_2 = Resources.led_diode_off_40;

                item_manual_mode_on = new ToolStripMenuItem();
                item_manual_mode_on.Text = message_key_on;
                item_manual_mode_on.Image = image_itens_1;
                item_manual_mode_on.ImageScaling = ToolStripItemImageScaling.None;
                // Manual mode uses selector '8'. The trailing comment lists the same bytes in
                // decimal.
                item_manual_mode_on.Click += new System.EventHandler((s, e) => {

                    ChangeALLOnOFF(ButtonsName.ManualMode, true);
                    byte[] cmd = new byte[] { Convert.ToByte('R'), 161, Convert.ToByte('8'), Convert.ToByte('1') };//82,161,56,49
                    SendMax(cmd);
                });

                item_manual_mode_off = new ToolStripMenuItem();
                item_manual_mode_off.Text = message_key_off;
                item_manual_mode_off.Image = image_itens_2;
                item_manual_mode_off.ImageScaling = ToolStripItemImageScaling.None;
                item_manual_mode_off.Click += new EventHandler((s, e) =>
                {
                    ChangeALLOnOFF(ButtonsName.ManualMode, false);
                    byte[] cmd = new byte[] { Convert.ToByte('R'), 161, Convert.ToByte('8'), Convert.ToByte('0') };//82,161,56,48
                    SendMax(cmd);
                });

                item_evacuation_on = new ToolStripMenuItem();
                item_evacuation_on.Text = message_key_on;
                item_evacuation_on.Image = image_itens_1;
                item_evacuation_on.ImageScaling = ToolStripItemImageScaling.None;
                // Evacuation uses selector ';'. Only the last byte differs between the on and off
                // items.
                item_evacuation_on.Click += new EventHandler((s, e) =>
                {
                    ChangeALLOnOFF(ButtonsName.Evacuate, true);
                    byte[] cmd = new byte[] { Convert.ToByte('R'), 161, Convert.ToByte(';'), Convert.ToByte('1') };//82,161,59,49
                    SendMax(cmd);
                });

                item_evacuation_off = new ToolStripMenuItem();
                item_evacuation_off.Text = message_key_off;
                item_evacuation_off.Image = image_itens_2;
                item_evacuation_off.ImageScaling = ToolStripItemImageScaling.None;
                item_evacuation_off.Click += new EventHandler((s, e) =>
                {
                    ChangeALLOnOFF(ButtonsName.Evacuate, false);
                    byte[] cmd = new byte[] { Convert.ToByte('R'), 161, Convert.ToByte(';'), Convert.ToByte('0') };//82,161,59,48
                    SendMax(cmd);
                });

                item_silence_sounders_on = new ToolStripMenuItem();
                item_silence_sounders_on.Text = message_key_on;
                item_silence_sounders_on.Image = image_itens_1;
                item_silence_sounders_on.ImageScaling = ToolStripItemImageScaling.None;
                // Silence sounders uses selector '7'.
                item_silence_sounders_on.Click += new EventHandler((s, e) =>
                {
                    ChangeALLOnOFF(ButtonsName.SilenceSounders, true);
                    byte[] cmd = new byte[] { Convert.ToByte('R'), 161, Convert.ToByte('7'), Convert.ToByte('1') };//82,161,55,49
                    SendMax(cmd);
                });

                item_silence_sounders_off = new ToolStripMenuItem();
                item_silence_sounders_off.Text = message_key_off;
                item_silence_sounders_off.Image = image_itens_2;
                item_silence_sounders_off.ImageScaling = ToolStripItemImageScaling.None;
                item_silence_sounders_off.Click += new EventHandler((s, e) =>
                {
                    ChangeALLOnOFF(ButtonsName.SilenceSounders, false);
                    byte[] cmd = new byte[] { Convert.ToByte('R'), 161, Convert.ToByte('7'), Convert.ToByte('0') };//82,161,55,48
                    SendMax(cmd);
                });

                item_no_delay_on = new ToolStripMenuItem();
                item_no_delay_on.Text = message_key_on;
                item_no_delay_on.Image = image_itens_1;
                item_no_delay_on.ImageScaling = ToolStripItemImageScaling.None;
                // No delay uses selector '3'.
                item_no_delay_on.Click += new EventHandler((s, e) =>
                {
                    ChangeALLOnOFF(ButtonsName.NoDelay, true);
                    byte[] cmd = new byte[] { Convert.ToByte('R'), 161, Convert.ToByte('3'), Convert.ToByte('1') };//82,161,51,49
                    SendMax(cmd);
                });

                item_no_delay_off = new ToolStripMenuItem();
                item_no_delay_off.Text = message_key_off;
                item_no_delay_off.Image = image_itens_2;
                item_no_delay_off.ImageScaling = ToolStripItemImageScaling.None;
                item_no_delay_off.Click += new EventHandler((s, e) =>
                {
                    ChangeALLOnOFF(ButtonsName.NoDelay, false);
                    byte[] cmd = new byte[] { Convert. ToByte('R'), 161, Convert.ToByte('3'), Convert.ToByte('0') };//82,161,51,48
                    SendMax(cmd);
                });

                // These strips are assigned here rather than in the constructor, so they stay null
                // until OnLoad has run CreateContextMenuStrip.
                max_manual_on_off = new ContextMenuStrip();
                max_manual_on_off.Items.Add(item_manual_mode_on);
                max_manual_on_off.Items.Add(item_manual_mode_off);
                // The size matches the 40-pixel LED images, which use ImageScaling.None and are
                // drawn unscaled.
                max_manual_on_off.ImageScalingSize = new Size(40, 40);

                max_evacuation_on_off = new ContextMenuStrip();
                max_evacuation_on_off.Items.Add(item_evacuation_on);
                max_evacuation_on_off.Items.Add(item_evacuation_off);
                max_evacuation_on_off.ImageScalingSize = new Size(40, 40);

                max_silence_on_off = new ContextMenuStrip();
                max_silence_on_off.Items.Add(item_silence_sounders_on);
                max_silence_on_off.Items.Add(item_silence_sounders_off);
                max_silence_on_off.ImageScalingSize = new Size(40, 40);


                max_delay_on_off = new ContextMenuStrip();
                max_delay_on_off.Items.Add(item_no_delay_on);
                max_delay_on_off.Items.Add(item_no_delay_off);
                max_delay_on_off.ImageScalingSize = new Size(40, 40);
            }
            catch (Exception Ex)
            {   MessageBox.Show("Exception CCMS 0x00000001: "+Ex.Message);  }
        }
        #endregion

        public bool CloseAnyWhere { get; set; }
        private bool StopOnlineLoop = false;
        public int GetCID { get; set; }
        private Thread thread = null;

        /// <summary>
        /// Resizing turns the cross lines off on both map surfaces.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // OnResize can be raised while InitializeComponent is still creating controls, before
            // these two fields are set, hence the null check.
            if ((OnlineMapPanel_Draw_Area != null) && (map_view_control != null))
            {
                OnlineMapPanel_Draw_Area.ShowCrossLines = false;
                map_view_control.ShowCrossLines = false;
            }
        }

        Size MaxSize = new Size(1920, 1080);
        
        Point map_view_control_cursor_position = Point.Empty;
        private Point mouse_position { get; set; }
        private Boolean mouse_down { get; set; }
        private int current_mouse_y { get; set; }
        private int current_mouse_x { get; set; }
        
        int zoom_maximum = 5;
        int zoom_minimum = 5;

        Size size_minimum = new Size(250,250);
        Size LastSize = new System.Drawing.Size(0, 0);

        private bool MouseWheel_Bool { get; set; }
        private Image original_image_map { get; set; }

        #region >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> Development-Draw Id Points
        String name = "Point_";
        int index = 0;
        IconPoints LastSelected { get; set; }
        String LastID { get; set; }  
        ContextMenuStrip context_menu_strip = new ContextMenuStrip();
        #endregion

        SoundPlayer SirenSound = new SoundPlayer(Resources.alarm);
        bool full_screen = false;
        Point map_panel = new Point(0, 0);
        PictureBoxOnlineMap LastSnapShotZoomToMap = null;
        ToolTip tooltip = new ToolTip();
        public int wait_sleep = 1000;
        private bool IsStartThread = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gives all map, mouse and zoom fields their working values and creates new collections.
        /// CleanUp sets these collections to null, so StartUp must run again before any of them is
        /// used.
        /// </summary>
        private void StartUp()
        {
            StopOnlineLoop = false;
            thread = null;
            GetCID = 0;
            MaxSize = new Size(1920, 1080);
            map_view_control_cursor_position = Point.Empty;
            zoom_maximum = 5;
            zoom_minimum = 5;
            size_minimum = new Size(250, 250);
            mouse_position = Point.Empty;
            mouse_down = false;
            current_mouse_y = 0;
            current_mouse_x = 0;
            LastSize = new Size(0, 0);
            MouseWheel_Bool = false;
            original_image_map = null;
            name = "Point_";
            index = 0;
            LastSelected = null;
            LastID = null;
            full_screen = false;
            map_panel = new Point(0, 0);
            LastSnapShotZoomToMap = null;
            context_menu_strip = new ContextMenuStrip();
            SirenSound = new SoundPlayer(Resources.alarm);
            MapsID = new List<String>();
            ListIconPoints = new List<IconPoints>();
            MapImage_MapID = new Dictionary<Image, String>();
            IconID_MapID = new Dictionary<IconPoints, String>();
        }

        /// <summary>
        /// Clears the shared list of online panels and empties the UI. It disposes the siren sound
        /// and the drawing context menu and sets both to null, along with the map collections.
        /// After this only StartUp makes the form usable again.
        /// </summary>
        private void CleanUp()
        {
            GlobalVariables.CIDListIsConnectedAsOnline.Clear();
            map_view_control.Controls.Clear();
            map_view_control.Location = new Point(0, 0);
            map_view_control.Size = new Size(250, 250);
            map_view_control.Image = null;
            LayoutPanelMaps.Controls.Clear();
            OnlineEventsList.Items.Clear();
            LabelFirstEvent.Text = "";
            LabelLastEvent.Text = "";
            ListLogger.Items.Clear();
            CameraPanelViewer.IP = "";
            CameraPanelViewer.Port = "";
            StopOnlineLoop = false;
            thread = null;
            GetCID = 0;
            // The sizes and zoom limits become zero or empty here. They are not the defaults that
            // StartUp sets.
            MaxSize = Size.Empty;
            map_view_control_cursor_position = Point.Empty;
            zoom_maximum = 0;
            zoom_minimum = 0;
            size_minimum = Size.Empty;
            mouse_position = Point.Empty;
            mouse_down = false;
            current_mouse_y = 0;
            current_mouse_x = 0;
            LastSize = Size.Empty;
            MouseWheel_Bool = false;
            original_image_map = null;
            name = String.Empty;
            index = 0;
            LastSelected = null;
            LastID = null;
            full_screen = false;
            map_panel = Point.Empty;
            LastSnapShotZoomToMap = null;
            context_menu_strip.Dispose();
            context_menu_strip = null;
            SirenSound.Dispose();
            SirenSound = null;
            MapsID.Clear();
            MapsID = null;
            ListIconPoints.Clear();
            ListIconPoints = null;
            MapImage_MapID.Clear();
            MapImage_MapID = null;
            IconID_MapID.Clear();
            IconID_MapID = null;
        }

        /// <summary>
        /// The window starts at 1280x800 and falls back to 1024x720 when the primary screen is
        /// smaller than 1024 wide or 720 high. 1024x720 is also the minimum size.
        /// </summary>
        public FormOnline()
        {
            InitializeComponent();

            // In the designer the constructor stops right after InitializeComponent, so no notify
            // icon, cameras or mouse handlers are set up there.
            if (this.DesignMode == true)
            {
                return;
            }

            this.set_notify_icon();

            this.AutoScroll = true;
            this.StartUp();

            Int32 screenx = Screen.PrimaryScreen.Bounds.Width;
            Int32 screeny = Screen.PrimaryScreen.Bounds.Height;

            label1_10157.Text = "Resolution: " + screenx + "x" + screeny;

            this.Size = new System.Drawing.Size(1280, 800);

            if ((screenx < 1024) || (screeny < 720))
            {
                this.Size = new System.Drawing.Size(1024, 720);
            }

            // LastSize keeps the starting size so later resizing can compare against it.
            this.LastSize = this.Size;
            this.MinimumSize = new Size(1024, 720);

            this.ADD_CAMS();
            this.ADDMouseEvents();

            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// When CloseAnyWhere is true the form closes without asking, and every panel is set
        /// offline. Otherwise the operator confirms. Yes sets the panels offline, and No cancels
        /// the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.CloseAnyWhere == true)
            {
                // StopOnlineLoop is set before OfflineForAllCIDS so the online loop stops reacting
                // while the panels are taken offline.
                this.StopOnlineLoop = true;
                OfflineForAllCIDS();
            }
            else
            {
                DialogResult t = MessageBox.Show(this, close_online, confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (t == DialogResult.Yes)
                {
                    this.StopOnlineLoop = true;
                    OfflineForAllCIDS();
                }
                else if (t == DialogResult.No)
                {
                    e.Cancel = true;
                }

                // base.OnClosing is reached only on the confirmation path. When CloseAnyWhere is
                // true it is not called.
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// Shutdown order: stop the camera stream, stop the worker thread, then clear the form
        /// state, and only then dispose and drop the global reference. Any exception is logged and
        /// base.OnClosed still runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                this.CameraPanelViewer.StopAnyWay();
                this.StopThread();
                this.CleanUp();
                kernel.ReclaimMemory();
                GlobalVariables.Form.OnlineMode.Dispose(true);
                GlobalVariables.Form.OnlineMode = null;
            }
            catch (Exception Ex)
            {
                GlobalFunctions.OnDebug("Exception FO-OC: "+Ex.Message, true);
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// OnLoad does the work that needs the form to exist: language texts, tooltips, the ON/OFF
        /// menus, the event-list menu, then panel LEDs and zoom settings.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.DesignMode == true)
            {
                return;
            }

            SetLanguage();
            SetToopTip();
            CreateContextMenuStrip();

            // The event-list menu holds only the reset item. The filter item is built but is not
            // added to this menu.
            ContextMenuStrip context_menu_events_list = new ContextMenuStrip();
            ToolStripMenuItem clear_event = new ToolStripMenuItem("Rearm-Reset");
            clear_event.Image = SeltaRa.Properties.Resources.event_reset_24;
            clear_event.Click += new EventHandler((sender_, event_) =>
            {
                // A click with nothing selected, or while the list is disabled, sends nothing.
                if ((OnlineEventsList.SelectedIndex < 0) || !OnlineEventsList.Enabled)
                {
                    return;
                }

                OnlineEvents.EventInfo current_object = OnlineEventsList.SelectedItem as OnlineEvents.EventInfo;
                BuildStopEventCmd(current_object);
            });

            ToolStripMenuItem select_event = new ToolStripMenuItem("Filter");
            select_event.Image = SeltaRa.Properties.Resources.event_filter_sort_by_24;

            ToolStripMenuItem class_ALL = new ToolStripMenuItem("ALL");
            class_ALL.BackColor = ColorList.GLB_CLASS_ALL;
            class_ALL.Click += new EventHandler((sender_, event_) =>
            {
                // 100 is passed to mean all classes. The other filters pass 0, 1, 2, 7 and 3,
                // which match the class numbers used by the class colours. The second argument is
                // always -1.
                this.OnlineEventsList.EventListSortBy(Classes.Communications.Online.GetClassName.GLB_CLASS_ALL, -1);
            });

            ToolStripMenuItem class_alarm = new ToolStripMenuItem("Alarms");
            class_alarm.BackColor = ColorList.GLB_CLASSE_ALARMES;
            class_alarm.Click += new EventHandler((sender_, event_) =>
            {
                this.OnlineEventsList.EventListSortBy(Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES, -1);
            });

            ToolStripMenuItem class_failure = new ToolStripMenuItem("Failures");
            class_failure.BackColor = ColorList.GLB_CLASSE_AVERIES;
            class_failure.Click += new EventHandler((sender_, event_) =>
            {
                this.OnlineEventsList.EventListSortBy(Classes.Communications.Online.GetClassName.GLB_CLASSE_AVERIES, -1);
            });

            ToolStripMenuItem class_canceled = new ToolStripMenuItem("Canceled");
            class_canceled.BackColor = ColorList.GLB_CLASSE_ANULADES;
            class_canceled.Click += new EventHandler((sender_, event_) =>
            {
                this.OnlineEventsList.EventListSortBy(Classes.Communications.Online.GetClassName.GLB_CLASSE_ANULADES, -1);
            });

            ToolStripMenuItem class_in_test = new ToolStripMenuItem("In Test");
            class_in_test.BackColor = ColorList.GLB_CLASSE_EN_PROVES;
            class_in_test.Click += new EventHandler((sender_, event_) =>
            {
                this.OnlineEventsList.EventListSortBy(Classes.Communications.Online.GetClassName.GLB_CLASSE_EN_PROVES, -1);
            });

            ToolStripMenuItem class_shots = new ToolStripMenuItem("Shots");
            class_shots.BackColor = ColorList.GLB_CLASSE_DISPAROS;
            class_shots.Click += new EventHandler((sender_, event_) =>
            {
                this.OnlineEventsList.EventListSortBy(Classes.Communications.Online.GetClassName.GLB_CLASSE_DISPAROS,-1);
            });

            select_event.DropDownItems.Add(class_ALL);
            select_event.DropDownItems.Add(class_alarm);
            select_event.DropDownItems.Add(class_failure);
            select_event.DropDownItems.Add(class_canceled);
            select_event.DropDownItems.Add(class_in_test);
            select_event.DropDownItems.Add(class_shots);

            context_menu_events_list.Items.Add(clear_event);

            OnlineEventsList.MouseDown += new MouseEventHandler((sender_, event_) =>
            {
                if (event_.Button == MouseButtons.Right)
                {
                    if ((OnlineEventsList.SelectedIndex < 0) || !OnlineEventsList.Enabled)
                    {
                        return;
                    }

                    OnlineEvents.EventInfo current_object = OnlineEventsList.SelectedItem as OnlineEvents.EventInfo;
                    // Events of class 3 get no reset menu.
                    if(current_object.ClassName == Classes.Communications.Online.GetClassName.GLB_CLASSE_DISPAROS)
                    {
                        return;
                    }
                    // The menu opens at the cursor, converted into this form's client coordinates.
                    context_menu_events_list.Show(this,this.PointToClient(Control.MousePosition));
                }
            });

            this.RefreshCID();
            this.SetZoomSettings();
            this.ParseLedIntoPanel();
        }

        private void SetToopTip()
        {
            try
            {
                tooltip.SetToolTip(ButtonNoDelay, no_delay);
                tooltip.SetToolTip(ButtonSilenceSounders, silence_sounders);
                tooltip.SetToolTip(ButtonEvacuation, evacuate);
                tooltip.SetToolTip(ButtonManualMode, manual_mode);
                tooltip.SetToolTip(ButtonStopBuzzer, buzzer);
                tooltip.SetToolTip(ButtonGeneralRestart, general_reset);
                tooltip.SetToolTip(ButtonTestMode, system_test);
                tooltip.SetToolTip(button_test_mode, test_mode);
                tooltip.SetToolTip(button_anular, enable_point);
                tooltip.SetToolTip(button_as_relay, general_relays);
                tooltip.SetToolTip(button_graph, monitor);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public void SetLanguage()
        {
            FormOnline.LanguageSet.SetLanguage();
        }

        /// <summary>
        /// Every control in PanelLeds is cast to LedLight, so any other control type in that panel
        /// throws here. A LED lights once for each matching ID in CIDList.
        /// </summary>
        public void RefreshCID()
        {
            foreach (int item in GlobalVariables.CIDList)
            {
                foreach(Control control in PanelLeds.Controls)
                {
                    if( ((LedLight)control).ID == item)
                    {
                        SetOnlineLedConnected(item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 when the label is empty, "MAX" or "00". Otherwise it parses the label as the
        /// panel ID, shows a message box if parsing fails, and returns 0.
        /// </summary>
        private int GetID()
        {
            if (!String.IsNullOrEmpty(LabelCTCID.Text) && (LabelCTCID.Text != "MAX") && (LabelCTCID.Text != "00"))
            {
                try
                {
                    return kernel.ToINT(LabelCTCID.Text);
                }
                catch (Exception Ex)
                {   MessageBox.Show("Exception FO-GID 0x00000001: " + Ex.Message);  }
            }
            return 0;
        }

        String message_key_on = "ON";
        String message_key_off = "OFF";
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        List<ButtonState> ListButtonState = new List<ButtonState>();

        /// <summary>
        /// Broadcast command. It runs on its own thread and sends only when the label reads "MAX".
        /// The command is wrapped for each ID in CIDList and sent to that panel in turn.
        /// </summary>
        private void SendMax(byte[] cmd)
        {
            Thread coms = new Thread(new ThreadStart(() =>
            {
                if (this.LabelCTCID.Text != "MAX")
                {
                    return;
                }

                foreach (int item in GlobalVariables.CIDListIsConnectedAsOnline)
                {
                    byte[] cmds = CommunicationManager.BuildCommandByCID(cmd, item, false);

                    if (SeltaRa.Classes.Communications.SendOver.Send(item, cmds) == true)
                    {
                        GlobalFunctions.OnDebug("Sent Max!", true);
                    }

                    // There is a 100 ms pause after each panel, so sending to 10 panels takes
                    // about a second.
                    Thread.Sleep(100);
                }
            }));
            coms.Start();
        }

        /// <summary>
        /// Sends queued frames one after another, 100 ms apart. If the port goes down, the rest of
        /// the list is dropped. Only the serial port type transmits; for any other type the loop
        /// only sleeps.
        /// </summary>
        private void SendOvert_SerialComPort_TCPIP(List<byte[]> send_list, int type)
        {
            Thread coms = new Thread(new ThreadStart(() =>
            {
                foreach (byte[] item in send_list)
                {
                    if (!GlobalVariables.PortStatus)
                    {
                        return;
                    }
                    
                    if (type == GlobalVariables.ConnectionsType.SerialPort)
                    {
                        GlobalVariables.SerialComPort.Transmit(item);
                    }
                    Thread.Sleep(100);
                }
            }));
            coms.Start();
        }

        #region Map

        private static Dictionary<Image,String> MapImage_MapID { get; set; }
        private static Dictionary<IconPoints, String> IconID_MapID { get; set; }

        #endregion

        #region Sync_Data_Location_With_Point_In_Map

        /// <summary>
        /// Returns null when the global central info is missing or is not a CentralInfo.
        /// </summary>
        private GlobalVariables.CentralInfo GetCIDInfo()
        {
            GlobalVariables.CentralInfo Info = null;
            object test = GlobalVariables.GetCentralInfo;
            if (test != null)
            {
                Info = test as GlobalVariables.CentralInfo;
            }
            return Info;
        }

        /// <summary>
        /// This assumes GetCIDInfo is not null. The combo box is cleared, the single ID is added,
        /// and that ID is selected as the last item.
        /// </summary>
        private void SetCIDToCB()
        {
            String id = this.GetCIDInfo().ID;
            this.CenterNumber_Input.CleanUP();
            this.CenterNumber_Input.Items.Add(id);
            this.CenterNumber_Input.SelectedIndex = this.CenterNumber_Input.Items.Count - 1;
        }

        /// <summary>
        /// Builds the reset command for one event. It always starts with 'R', 141, then the class
        /// digit, and the fields that follow depend on the class. Classes other than 0, 1 and 4
        /// build nothing and send nothing.
        /// </summary>
        private void BuildStopEventCmd(OnlineEvents.EventInfo event_info)
        {
            GlobalFunctions.ShowReceivedData(1);
            byte[] cmd = null;

            int event_class_name = event_info.ClassName;
            // Turns the panel's ASCII digit into its number, for example '3' (51) - 48 = 3. The
            // arithmetic is on bytes, so anything below '0' wraps around.
            byte cid = (byte)((byte)event_info.CID - (byte)48);

            int loop = kernel.ToINT(event_info.Loop);
            int point = kernel.ToINT(event_info.Point);

            byte event_type = event_info.EventTypeNumber;
            byte event_subtype = event_info.EventSubTypeNumber;
            byte address = event_info.Address;

            byte serial_number_high = event_info.SerialNumberHigh;
            byte serial_number_low = event_info.SerialNumberLow;

            byte point_type = event_info.PointTypeNumber;

            switch (event_class_name)
            {
                // Each field below is sent as '0' plus its value. For example, address 2 becomes
                // 50 ('2'). Values above 207 wrap past 255 when cast to a byte.
                case Classes.Communications.Online.GetClassName.GLB_CLASSE_AVERIES:
                GlobalFunctions.OnDebug("GLB_CLASSE_AVERIES",true);
                // Event type 104 sends address, panel and subtype, followed by six '0' fill bytes.
                if (event_type == Classes.Communications.Online.MessagesOnline.GLB_BUS_EVENT_AV_BAT)
                {
                    GlobalFunctions.OnDebug("GLB_BUS_EVENT_AV_BAT", true);
                    cmd = CommunicationManager.BuildCommandByCID(new byte[] { 
                                                                                Convert.ToByte('R'), //82 
                                                                                141,
                                                                                (byte)('0' + event_class_name),
                                                                                (byte)('0' + event_type),
                                                                                (byte)('0' + address),
                                                                                (byte)('0' + cid),
                                                                                (byte)('0' + event_subtype),
                                                                                Convert.ToByte('0'+ 0),
                                                                                Convert.ToByte('0'+ 0),
                                                                                Convert.ToByte('0'+ 0),
                                                                                Convert.ToByte('0'+ 0),
                                                                                Convert.ToByte('0'+ 0),
                                                                                Convert.ToByte('0'+ 0)
                                                                           }, cid,false);
                    
                }
                else
                {
                    // For event types 177 and 95, the event type and the loop as a character are
                    // stored in OpenLoopConsume before the reset is sent.
                    if ((event_type == Classes.Communications.Online.MessagesOnline.GLB_BUS_EVENT_ALT_IMPE) || (event_type == Classes.Communications.Online.MessagesOnline.GLB_BUS_EVENT_CONSUM))
                    {
                        SeltaRa.Classes.Communications.Online.OpenLoopConsume = new byte[] { event_type, (byte)(0x30 + loop) };
                    }
                    // Failures other than type 104 carry loop, point and the high serial byte. The
                    // low serial byte is not sent.
                    cmd = CommunicationManager.BuildCommandByCID(new byte[] { 
                                                                                Convert.ToByte('R'), //82 
                                                                                141,
                                                                                (byte)('0' + event_class_name),
                                                                                (byte)('0' + event_type), 
                                                                                (byte)('0' + address), 
                                                                                (byte)('0' + cid), 
                                                                                (byte)('0' + loop), 
                                                                                (byte)('0' + point),
                                                                                (byte)('0' + serial_number_high), 
                                                                                Convert.ToByte('0' + 0), 
                                                                                Convert.ToByte('0' + 0), 
                                                                                Convert.ToByte('0' + 0), 
                                                                                Convert.ToByte('0' + 0)
                                                                            }, cid, false);
                }
                break;
                case Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES:
                // Alarms send two '0' bytes where type and address would go, and put the point
                // type at two positions.
                cmd = CommunicationManager.BuildCommandByCID(new byte[] { 
                                                                            Convert.ToByte('R'), //82 
                                                                            141,
                                                                            (byte)('0' + event_class_name), //Event_Class 
                                                                            Convert.ToByte('0' + 0),
                                                                            Convert.ToByte('0' + 0),
                                                                            (byte)('0' + cid), //CID 
                                                                            (byte)('0' + loop), //Loop 
                                                                            (byte)('0' + point), //Point 
                                                                            (byte)('0' + point_type),//Point_Type 
                                                                            Convert.ToByte('0' + 0),
                                                                            (byte)('0' + point_type),//Point_Type
                                                                            Convert.ToByte('0' + 0),
                                                                            Convert.ToByte('0' + 0)
                                        }, cid, false);
                break;

                case Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES_NS:
                // Class 4 sends both serial bytes and the point type after the loop, and does not
                // send the point.
                cmd = CommunicationManager.BuildCommandByCID(new byte[] { 
                                                                            Convert.ToByte('R'), //82 
                                                                            141,
                                                                            (byte)('0' + event_class_name), //Event_Class 
                                                                            Convert.ToByte('0' + 0),
                                                                            Convert.ToByte('0' + 0),
                                                                            (byte)('0' + cid), //CID 
                                                                            (byte)('0' + loop), //Loop 
                                                                            (byte)('0' + serial_number_high),
                                                                            (byte)('0' + serial_number_low),
                                                                            (byte)('0' + point_type),
                                                                            Convert.ToByte('0' + 0),
                                                                            Convert.ToByte('0' + 0),
                                                                            Convert.ToByte('0' + 0),
                                        }, cid, false);
                break;
            }
            // The frame goes to the panel number taken from the event, not to the ID shown in the
            // label.
            if (cmd != null)
            {
                SeltaRa.Classes.Communications.SendOver.Send(cid,cmd);
            }
            cmd = null;
        }
        #endregion
    }
}
