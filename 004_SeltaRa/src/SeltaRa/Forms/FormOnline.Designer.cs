namespace SeltaRa.Forms
{
    partial class FormOnline
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MaPanelMaster = new SeltaRa.Themes.FlatPanel();
            this.MapPanel = new SeltaRa.Forms.Map.Panel_Rulers();
            this.OnlineMapPanel_Draw_Area = new SeltaRa.Forms.Map.Panel_Draw_Area();
            this.map_view_control = new SeltaRa.Forms.Map.PictureBoxMapView();
            this.MapFullScreen_Exit = new System.Windows.Forms.PictureBox();
            this.label1_10157 = new System.Windows.Forms.Label();
            this.PanelLeds = new SeltaRa.Themes.FlatPanel();
            this.LedCID01 = new SeltaRa.Themes.LedLight();
            this.LedCID02 = new SeltaRa.Themes.LedLight();
            this.LedCID03 = new SeltaRa.Themes.LedLight();
            this.LedCID04 = new SeltaRa.Themes.LedLight();
            this.LedCID05 = new SeltaRa.Themes.LedLight();
            this.LedCID06 = new SeltaRa.Themes.LedLight();
            this.LedCID07 = new SeltaRa.Themes.LedLight();
            this.LedCID08 = new SeltaRa.Themes.LedLight();
            this.LedCID09 = new SeltaRa.Themes.LedLight();
            this.LedCID10 = new SeltaRa.Themes.LedLight();
            this.LedCID11 = new SeltaRa.Themes.LedLight();
            this.LedCID12 = new SeltaRa.Themes.LedLight();
            this.LedCID13 = new SeltaRa.Themes.LedLight();
            this.LedCID14 = new SeltaRa.Themes.LedLight();
            this.LedCID15 = new SeltaRa.Themes.LedLight();
            this.LedCID16 = new SeltaRa.Themes.LedLight();
            this.LedCID17 = new SeltaRa.Themes.LedLight();
            this.LedCID18 = new SeltaRa.Themes.LedLight();
            this.LedCID19 = new SeltaRa.Themes.LedLight();
            this.LedCID20 = new SeltaRa.Themes.LedLight();
            this.LedCID21 = new SeltaRa.Themes.LedLight();
            this.LedCID22 = new SeltaRa.Themes.LedLight();
            this.LedCID23 = new SeltaRa.Themes.LedLight();
            this.LedCID24 = new SeltaRa.Themes.LedLight();
            this.LedCID25 = new SeltaRa.Themes.LedLight();
            this.LedCID26 = new SeltaRa.Themes.LedLight();
            this.LedCID27 = new SeltaRa.Themes.LedLight();
            this.LedCID28 = new SeltaRa.Themes.LedLight();
            this.LedCID29 = new SeltaRa.Themes.LedLight();
            this.LedCID30 = new SeltaRa.Themes.LedLight();
            this.LedCID31 = new SeltaRa.Themes.LedLight();
            this.LedCID32 = new SeltaRa.Themes.LedLight();
            this.LedCID33 = new SeltaRa.Themes.LedLight();
            this.LedCID34 = new SeltaRa.Themes.LedLight();
            this.LedCID35 = new SeltaRa.Themes.LedLight();
            this.CID_Speed_1000 = new System.Windows.Forms.PictureBox();
            this.CID_Speed_500 = new System.Windows.Forms.PictureBox();
            this.CID_Speed_250 = new System.Windows.Forms.PictureBox();
            this.CID_Speed_100 = new System.Windows.Forms.PictureBox();
            this.flatPanel1 = new SeltaRa.Themes.FlatPanel();
            this.label2_10165 = new System.Windows.Forms.Label();
            this.CameraPanelViewer = new SeltaRa.Forms.Camera.CameraPanelViewer();
            this.label8 = new System.Windows.Forms.Label();
            this.LayoutPanelMaps = new System.Windows.Forms.FlowLayoutPanel();
            this.flatPanel3 = new SeltaRa.Themes.FlatPanel();
            this.label6_10237 = new System.Windows.Forms.Label();
            this.ShowFliterBy = new System.Windows.Forms.PictureBox();
            this.button_cleanup = new System.Windows.Forms.Button();
            this.OnlineEventsList = new SeltaRa.Forms.Online.OnlineEvents();
            this.label_show_event_line_info_10112 = new System.Windows.Forms.Label();
            this.label3_10112 = new System.Windows.Forms.Label();
            this.LabelFirstEvent = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LabelLastEvent = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LabelGetTotalEvents = new System.Windows.Forms.Label();
            this.copy_to_clipboard = new System.Windows.Forms.PictureBox();
            this.PictureBoxShowEvent = new System.Windows.Forms.PictureBox();
            this.PictureBoxBatteryState = new System.Windows.Forms.PictureBox();
            this.label9_10238 = new System.Windows.Forms.Label();
            this.ListLogger = new System.Windows.Forms.ListBox();
            this.bar_hot_keys = new SeltaRa.Themes.FlatPanel();
            this.ButtonManualMode = new System.Windows.Forms.Button();
            this.ButtonStopBuzzer = new System.Windows.Forms.Button();
            this.ButtonTestMode = new System.Windows.Forms.Button();
            this.ButtonSilenceSounders = new System.Windows.Forms.Button();
            this.ButtonNoDelay = new System.Windows.Forms.Button();
            this.ButtonEvacuation = new System.Windows.Forms.Button();
            this.ButtonGeneralRestart = new System.Windows.Forms.Button();
            this.PictureSirenAnimation = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.LabelCTCID = new System.Windows.Forms.Label();
            this.CenterNumber_Input = new ModernFramework.Controls.ModernComboBox();
            this.button_test_mode = new System.Windows.Forms.Button();
            this.button_anular = new System.Windows.Forms.Button();
            this.button_as_relay = new System.Windows.Forms.Button();
            this.button_graph = new System.Windows.Forms.Button();
            this.bottomBar1 = new SeltaRa.Themes.BottomBar();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.OnlineToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.MaPanelMaster.SuspendLayout();
            this.MapPanel.SuspendLayout();
            this.OnlineMapPanel_Draw_Area.SuspendLayout();
            this.PanelLeds.SuspendLayout();
            this.flatPanel1.SuspendLayout();
            this.flatPanel3.SuspendLayout();
            this.bar_hot_keys.SuspendLayout();
            this.bottomBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapFullScreen_Exit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_1000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_500)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowFliterBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copy_to_clipboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxShowEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBatteryState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureSirenAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // MaPanelMaster
            // 
            this.MaPanelMaster.BackColor = System.Drawing.Color.White;
            this.MaPanelMaster.BackgroundColor = System.Drawing.Color.Transparent;
            this.MaPanelMaster.BorderColor = System.Drawing.Color.LightBlue;
            this.MaPanelMaster.BorderTop = 1;
            this.MaPanelMaster.BorderBottom = 1;
            this.MaPanelMaster.BorderLeft = 1;
            this.MaPanelMaster.BorderRight = 1;
            this.MaPanelMaster.Controls.Add(this.MapPanel);
            this.MaPanelMaster.Controls.Add(this.MapFullScreen_Exit);
            this.MaPanelMaster.Controls.Add(this.label1_10157);
            this.MaPanelMaster.Location = new System.Drawing.Point(60, 33);
            this.MaPanelMaster.Name = "MaPanelMaster";
            this.MaPanelMaster.Size = new System.Drawing.Size(790, 440);
            this.MaPanelMaster.TabIndex = 1;
            // 
            // MapPanel
            // 
            this.MapPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MapPanel.BorderColor = System.Drawing.Color.Black;
            this.MapPanel.Controls.Add(this.OnlineMapPanel_Draw_Area);
            this.MapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapPanel.Padding = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this.MapPanel.ShowCrossLines = false;
            this.MapPanel.Location = new System.Drawing.Point(1, 25);
            this.MapPanel.Name = "MapPanel";
            this.MapPanel.Size = new System.Drawing.Size(788, 414);
            this.MapPanel.TabIndex = 2;
            // 
            // OnlineMapPanel_Draw_Area
            // 
            this.OnlineMapPanel_Draw_Area.BackColor = System.Drawing.Color.White;
            this.OnlineMapPanel_Draw_Area.Controls.Add(this.map_view_control);
            this.OnlineMapPanel_Draw_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnlineMapPanel_Draw_Area.Location = new System.Drawing.Point(15, 15);
            this.OnlineMapPanel_Draw_Area.Name = "OnlineMapPanel_Draw_Area";
            this.OnlineMapPanel_Draw_Area.Size = new System.Drawing.Size(773, 399);
            this.OnlineMapPanel_Draw_Area.TabIndex = 3;
            // 
            // map_view_control
            // 
            this.map_view_control.BackColor = System.Drawing.Color.Transparent;
            this.map_view_control.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.map_view_control.Location = new System.Drawing.Point(0, 0);
            this.map_view_control.Name = "map_view_control";
            this.map_view_control.Size = new System.Drawing.Size(250, 250);
            this.map_view_control.TabIndex = 4;
            this.map_view_control.TabStop = false;
            // 
            // MapFullScreen_Exit
            // 
            this.MapFullScreen_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MapFullScreen_Exit.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.MapFullScreen_Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MapFullScreen_Exit.Image = global::SeltaRa.Properties.Resources.fullscreen_black_24;
            this.MapFullScreen_Exit.Location = new System.Drawing.Point(764, 1);
            this.MapFullScreen_Exit.Name = "MapFullScreen_Exit";
            this.MapFullScreen_Exit.Size = new System.Drawing.Size(24, 24);
            this.MapFullScreen_Exit.TabIndex = 5;
            this.MapFullScreen_Exit.TabStop = false;
            this.MapFullScreen_Exit.Click += new System.EventHandler(this.MapFullScreen_Exit_Click);
            // 
            // label1_10157
            // 
            this.label1_10157.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1_10157.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.label1_10157.ForeColor = System.Drawing.Color.White;
            this.label1_10157.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1_10157.Location = new System.Drawing.Point(1, 1);
            this.label1_10157.Name = "label1_10157";
            this.label1_10157.Size = new System.Drawing.Size(788, 24);
            this.label1_10157.TabIndex = 6;
            this.label1_10157.Text = "Map";
            // 
            // PanelLeds
            // 
            this.PanelLeds.BackColor = System.Drawing.Color.White;
            this.PanelLeds.BackgroundColor = System.Drawing.Color.Transparent;
            this.PanelLeds.BorderColor = System.Drawing.Color.LightBlue;
            this.PanelLeds.BorderTop = 1;
            this.PanelLeds.BorderBottom = 1;
            this.PanelLeds.BorderLeft = 1;
            this.PanelLeds.BorderRight = 1;
            this.PanelLeds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanelLeds.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PanelLeds.Controls.Add(this.LedCID01);
            this.PanelLeds.Controls.Add(this.LedCID02);
            this.PanelLeds.Controls.Add(this.LedCID03);
            this.PanelLeds.Controls.Add(this.LedCID04);
            this.PanelLeds.Controls.Add(this.LedCID05);
            this.PanelLeds.Controls.Add(this.LedCID06);
            this.PanelLeds.Controls.Add(this.LedCID07);
            this.PanelLeds.Controls.Add(this.LedCID08);
            this.PanelLeds.Controls.Add(this.LedCID09);
            this.PanelLeds.Controls.Add(this.LedCID10);
            this.PanelLeds.Controls.Add(this.LedCID11);
            this.PanelLeds.Controls.Add(this.LedCID12);
            this.PanelLeds.Controls.Add(this.LedCID13);
            this.PanelLeds.Controls.Add(this.LedCID14);
            this.PanelLeds.Controls.Add(this.LedCID15);
            this.PanelLeds.Controls.Add(this.LedCID16);
            this.PanelLeds.Controls.Add(this.LedCID17);
            this.PanelLeds.Controls.Add(this.LedCID18);
            this.PanelLeds.Controls.Add(this.LedCID19);
            this.PanelLeds.Controls.Add(this.LedCID20);
            this.PanelLeds.Controls.Add(this.LedCID21);
            this.PanelLeds.Controls.Add(this.LedCID22);
            this.PanelLeds.Controls.Add(this.LedCID23);
            this.PanelLeds.Controls.Add(this.LedCID24);
            this.PanelLeds.Controls.Add(this.LedCID25);
            this.PanelLeds.Controls.Add(this.LedCID26);
            this.PanelLeds.Controls.Add(this.LedCID27);
            this.PanelLeds.Controls.Add(this.LedCID28);
            this.PanelLeds.Controls.Add(this.LedCID29);
            this.PanelLeds.Controls.Add(this.LedCID30);
            this.PanelLeds.Controls.Add(this.LedCID31);
            this.PanelLeds.Controls.Add(this.LedCID32);
            this.PanelLeds.Controls.Add(this.LedCID33);
            this.PanelLeds.Controls.Add(this.LedCID34);
            this.PanelLeds.Controls.Add(this.LedCID35);
            this.PanelLeds.Location = new System.Drawing.Point(4, 33);
            this.PanelLeds.Name = "PanelLeds";
            this.PanelLeds.Size = new System.Drawing.Size(52, 472);
            this.PanelLeds.TabIndex = 7;
            // 
            // LedCID01
            // 
            this.LedCID01.ID = 1;
            this.LedCID01.Location = new System.Drawing.Point(3, 3);
            this.LedCID01.Name = "LedCID01";
            this.LedCID01.Size = new System.Drawing.Size(22, 22);
            this.LedCID01.TabIndex = 8;
            this.LedCID01.Text = "01";
            // 
            // LedCID02
            // 
            this.LedCID02.ID = 2;
            this.LedCID02.Location = new System.Drawing.Point(27, 3);
            this.LedCID02.Name = "LedCID02";
            this.LedCID02.Size = new System.Drawing.Size(22, 22);
            this.LedCID02.TabIndex = 9;
            this.LedCID02.Text = "02";
            // 
            // LedCID03
            // 
            this.LedCID03.ID = 3;
            this.LedCID03.Location = new System.Drawing.Point(3, 29);
            this.LedCID03.Name = "LedCID03";
            this.LedCID03.Size = new System.Drawing.Size(22, 22);
            this.LedCID03.TabIndex = 10;
            this.LedCID03.Text = "03";
            // 
            // LedCID04
            // 
            this.LedCID04.ID = 4;
            this.LedCID04.Location = new System.Drawing.Point(27, 29);
            this.LedCID04.Name = "LedCID04";
            this.LedCID04.Size = new System.Drawing.Size(22, 22);
            this.LedCID04.TabIndex = 11;
            this.LedCID04.Text = "04";
            // 
            // LedCID05
            // 
            this.LedCID05.ID = 5;
            this.LedCID05.Location = new System.Drawing.Point(3, 55);
            this.LedCID05.Name = "LedCID05";
            this.LedCID05.Size = new System.Drawing.Size(22, 22);
            this.LedCID05.TabIndex = 12;
            this.LedCID05.Text = "05";
            // 
            // LedCID06
            // 
            this.LedCID06.ID = 6;
            this.LedCID06.Location = new System.Drawing.Point(27, 55);
            this.LedCID06.Name = "LedCID06";
            this.LedCID06.Size = new System.Drawing.Size(22, 22);
            this.LedCID06.TabIndex = 13;
            this.LedCID06.Text = "06";
            // 
            // LedCID07
            // 
            this.LedCID07.ID = 7;
            this.LedCID07.Location = new System.Drawing.Point(3, 81);
            this.LedCID07.Name = "LedCID07";
            this.LedCID07.Size = new System.Drawing.Size(22, 22);
            this.LedCID07.TabIndex = 14;
            this.LedCID07.Text = "07";
            // 
            // LedCID08
            // 
            this.LedCID08.ID = 8;
            this.LedCID08.Location = new System.Drawing.Point(27, 81);
            this.LedCID08.Name = "LedCID08";
            this.LedCID08.Size = new System.Drawing.Size(22, 22);
            this.LedCID08.TabIndex = 15;
            this.LedCID08.Text = "08";
            // 
            // LedCID09
            // 
            this.LedCID09.ID = 9;
            this.LedCID09.Location = new System.Drawing.Point(3, 107);
            this.LedCID09.Name = "LedCID09";
            this.LedCID09.Size = new System.Drawing.Size(22, 22);
            this.LedCID09.TabIndex = 16;
            this.LedCID09.Text = "09";
            // 
            // LedCID10
            // 
            this.LedCID10.ID = 10;
            this.LedCID10.Location = new System.Drawing.Point(27, 107);
            this.LedCID10.Name = "LedCID10";
            this.LedCID10.Size = new System.Drawing.Size(22, 22);
            this.LedCID10.TabIndex = 17;
            this.LedCID10.Text = "10";
            // 
            // LedCID11
            // 
            this.LedCID11.ID = 11;
            this.LedCID11.Location = new System.Drawing.Point(3, 133);
            this.LedCID11.Name = "LedCID11";
            this.LedCID11.Size = new System.Drawing.Size(22, 22);
            this.LedCID11.TabIndex = 18;
            this.LedCID11.Text = "11";
            // 
            // LedCID12
            // 
            this.LedCID12.ID = 12;
            this.LedCID12.Location = new System.Drawing.Point(27, 133);
            this.LedCID12.Name = "LedCID12";
            this.LedCID12.Size = new System.Drawing.Size(22, 22);
            this.LedCID12.TabIndex = 19;
            this.LedCID12.Text = "12";
            // 
            // LedCID13
            // 
            this.LedCID13.ID = 13;
            this.LedCID13.Location = new System.Drawing.Point(3, 159);
            this.LedCID13.Name = "LedCID13";
            this.LedCID13.Size = new System.Drawing.Size(22, 22);
            this.LedCID13.TabIndex = 20;
            this.LedCID13.Text = "13";
            // 
            // LedCID14
            // 
            this.LedCID14.ID = 14;
            this.LedCID14.Location = new System.Drawing.Point(27, 159);
            this.LedCID14.Name = "LedCID14";
            this.LedCID14.Size = new System.Drawing.Size(22, 22);
            this.LedCID14.TabIndex = 21;
            this.LedCID14.Text = "14";
            // 
            // LedCID15
            // 
            this.LedCID15.ID = 15;
            this.LedCID15.Location = new System.Drawing.Point(3, 185);
            this.LedCID15.Name = "LedCID15";
            this.LedCID15.Size = new System.Drawing.Size(22, 22);
            this.LedCID15.TabIndex = 22;
            this.LedCID15.Text = "15";
            // 
            // LedCID16
            // 
            this.LedCID16.ID = 16;
            this.LedCID16.Location = new System.Drawing.Point(27, 185);
            this.LedCID16.Name = "LedCID16";
            this.LedCID16.Size = new System.Drawing.Size(22, 22);
            this.LedCID16.TabIndex = 23;
            this.LedCID16.Text = "16";
            // 
            // LedCID17
            // 
            this.LedCID17.ID = 17;
            this.LedCID17.Location = new System.Drawing.Point(3, 211);
            this.LedCID17.Name = "LedCID17";
            this.LedCID17.Size = new System.Drawing.Size(22, 22);
            this.LedCID17.TabIndex = 24;
            this.LedCID17.Text = "17";
            // 
            // LedCID18
            // 
            this.LedCID18.ID = 18;
            this.LedCID18.Location = new System.Drawing.Point(27, 211);
            this.LedCID18.Name = "LedCID18";
            this.LedCID18.Size = new System.Drawing.Size(22, 22);
            this.LedCID18.TabIndex = 25;
            this.LedCID18.Text = "18";
            // 
            // LedCID19
            // 
            this.LedCID19.ID = 19;
            this.LedCID19.Location = new System.Drawing.Point(3, 237);
            this.LedCID19.Name = "LedCID19";
            this.LedCID19.Size = new System.Drawing.Size(22, 22);
            this.LedCID19.TabIndex = 26;
            this.LedCID19.Text = "19";
            // 
            // LedCID20
            // 
            this.LedCID20.ID = 20;
            this.LedCID20.Location = new System.Drawing.Point(27, 237);
            this.LedCID20.Name = "LedCID20";
            this.LedCID20.Size = new System.Drawing.Size(22, 22);
            this.LedCID20.TabIndex = 27;
            this.LedCID20.Text = "20";
            // 
            // LedCID21
            // 
            this.LedCID21.ID = 21;
            this.LedCID21.Location = new System.Drawing.Point(3, 263);
            this.LedCID21.Name = "LedCID21";
            this.LedCID21.Size = new System.Drawing.Size(22, 22);
            this.LedCID21.TabIndex = 28;
            this.LedCID21.Text = "21";
            // 
            // LedCID22
            // 
            this.LedCID22.ID = 22;
            this.LedCID22.Location = new System.Drawing.Point(27, 263);
            this.LedCID22.Name = "LedCID22";
            this.LedCID22.Size = new System.Drawing.Size(22, 22);
            this.LedCID22.TabIndex = 29;
            this.LedCID22.Text = "22";
            // 
            // LedCID23
            // 
            this.LedCID23.ID = 23;
            this.LedCID23.Location = new System.Drawing.Point(3, 289);
            this.LedCID23.Name = "LedCID23";
            this.LedCID23.Size = new System.Drawing.Size(22, 22);
            this.LedCID23.TabIndex = 30;
            this.LedCID23.Text = "23";
            // 
            // LedCID24
            // 
            this.LedCID24.ID = 24;
            this.LedCID24.Location = new System.Drawing.Point(27, 289);
            this.LedCID24.Name = "LedCID24";
            this.LedCID24.Size = new System.Drawing.Size(22, 22);
            this.LedCID24.TabIndex = 31;
            this.LedCID24.Text = "24";
            // 
            // LedCID25
            // 
            this.LedCID25.ID = 25;
            this.LedCID25.Location = new System.Drawing.Point(3, 315);
            this.LedCID25.Name = "LedCID25";
            this.LedCID25.Size = new System.Drawing.Size(22, 22);
            this.LedCID25.TabIndex = 32;
            this.LedCID25.Text = "25";
            // 
            // LedCID26
            // 
            this.LedCID26.ID = 26;
            this.LedCID26.Location = new System.Drawing.Point(27, 315);
            this.LedCID26.Name = "LedCID26";
            this.LedCID26.Size = new System.Drawing.Size(22, 22);
            this.LedCID26.TabIndex = 33;
            this.LedCID26.Text = "26";
            // 
            // LedCID27
            // 
            this.LedCID27.ID = 27;
            this.LedCID27.Location = new System.Drawing.Point(3, 341);
            this.LedCID27.Name = "LedCID27";
            this.LedCID27.Size = new System.Drawing.Size(22, 22);
            this.LedCID27.TabIndex = 34;
            this.LedCID27.Text = "27";
            // 
            // LedCID28
            // 
            this.LedCID28.ID = 28;
            this.LedCID28.Location = new System.Drawing.Point(27, 341);
            this.LedCID28.Name = "LedCID28";
            this.LedCID28.Size = new System.Drawing.Size(22, 22);
            this.LedCID28.TabIndex = 35;
            this.LedCID28.Text = "28";
            // 
            // LedCID29
            // 
            this.LedCID29.ID = 29;
            this.LedCID29.Location = new System.Drawing.Point(3, 367);
            this.LedCID29.Name = "LedCID29";
            this.LedCID29.Size = new System.Drawing.Size(22, 22);
            this.LedCID29.TabIndex = 36;
            this.LedCID29.Text = "29";
            // 
            // LedCID30
            // 
            this.LedCID30.ID = 30;
            this.LedCID30.Location = new System.Drawing.Point(27, 367);
            this.LedCID30.Name = "LedCID30";
            this.LedCID30.Size = new System.Drawing.Size(22, 22);
            this.LedCID30.TabIndex = 37;
            this.LedCID30.Text = "30";
            // 
            // LedCID31
            // 
            this.LedCID31.ID = 31;
            this.LedCID31.Location = new System.Drawing.Point(3, 393);
            this.LedCID31.Name = "LedCID31";
            this.LedCID31.Size = new System.Drawing.Size(22, 22);
            this.LedCID31.TabIndex = 38;
            this.LedCID31.Text = "31";
            // 
            // LedCID32
            // 
            this.LedCID32.ID = 32;
            this.LedCID32.Location = new System.Drawing.Point(27, 393);
            this.LedCID32.Name = "LedCID32";
            this.LedCID32.Size = new System.Drawing.Size(22, 22);
            this.LedCID32.TabIndex = 39;
            this.LedCID32.Text = "32";
            // 
            // LedCID33
            // 
            this.LedCID33.ID = 33;
            this.LedCID33.Location = new System.Drawing.Point(3, 419);
            this.LedCID33.Name = "LedCID33";
            this.LedCID33.Size = new System.Drawing.Size(22, 22);
            this.LedCID33.TabIndex = 40;
            this.LedCID33.Text = "33";
            // 
            // LedCID34
            // 
            this.LedCID34.ID = 34;
            this.LedCID34.Location = new System.Drawing.Point(27, 419);
            this.LedCID34.Name = "LedCID34";
            this.LedCID34.Size = new System.Drawing.Size(22, 22);
            this.LedCID34.TabIndex = 41;
            this.LedCID34.Text = "34";
            // 
            // LedCID35
            // 
            this.LedCID35.ID = 35;
            this.LedCID35.Location = new System.Drawing.Point(3, 445);
            this.LedCID35.Name = "LedCID35";
            this.LedCID35.Size = new System.Drawing.Size(22, 22);
            this.LedCID35.TabIndex = 42;
            this.LedCID35.Text = "35";
            // 
            // CID_Speed_1000
            // 
            this.CID_Speed_1000.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.CID_Speed_1000.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CID_Speed_1000.Location = new System.Drawing.Point(4, 512);
            this.CID_Speed_1000.Name = "CID_Speed_1000";
            this.CID_Speed_1000.Size = new System.Drawing.Size(52, 24);
            this.CID_Speed_1000.TabIndex = 43;
            this.CID_Speed_1000.TabStop = false;
            this.CID_Speed_1000.Tag = "1000";
            this.OnlineToolTip.SetToolTip(this.CID_Speed_1000, "1000 ms");
            this.CID_Speed_1000.Click += new System.EventHandler(this.CID_Speed_1000_Click);
            this.CID_Speed_1000.Paint += new System.Windows.Forms.PaintEventHandler(this.CID_Speed_Paint);
            // 
            // CID_Speed_500
            // 
            this.CID_Speed_500.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.CID_Speed_500.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CID_Speed_500.Location = new System.Drawing.Point(4, 538);
            this.CID_Speed_500.Name = "CID_Speed_500";
            this.CID_Speed_500.Size = new System.Drawing.Size(52, 24);
            this.CID_Speed_500.TabIndex = 44;
            this.CID_Speed_500.TabStop = false;
            this.CID_Speed_500.Tag = "500";
            this.OnlineToolTip.SetToolTip(this.CID_Speed_500, "500 ms");
            this.CID_Speed_500.Click += new System.EventHandler(this.CID_Speed_500_Click);
            this.CID_Speed_500.Paint += new System.Windows.Forms.PaintEventHandler(this.CID_Speed_Paint);
            // 
            // CID_Speed_250
            // 
            this.CID_Speed_250.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.CID_Speed_250.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CID_Speed_250.Location = new System.Drawing.Point(4, 564);
            this.CID_Speed_250.Name = "CID_Speed_250";
            this.CID_Speed_250.Size = new System.Drawing.Size(52, 24);
            this.CID_Speed_250.TabIndex = 45;
            this.CID_Speed_250.TabStop = false;
            this.CID_Speed_250.Tag = "250";
            this.OnlineToolTip.SetToolTip(this.CID_Speed_250, "250 ms");
            this.CID_Speed_250.Click += new System.EventHandler(this.CID_Speed_250_Click);
            this.CID_Speed_250.Paint += new System.Windows.Forms.PaintEventHandler(this.CID_Speed_Paint);
            // 
            // CID_Speed_100
            // 
            this.CID_Speed_100.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.CID_Speed_100.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CID_Speed_100.Location = new System.Drawing.Point(4, 590);
            this.CID_Speed_100.Name = "CID_Speed_100";
            this.CID_Speed_100.Size = new System.Drawing.Size(52, 24);
            this.CID_Speed_100.TabIndex = 46;
            this.CID_Speed_100.TabStop = false;
            this.CID_Speed_100.Tag = "100";
            this.OnlineToolTip.SetToolTip(this.CID_Speed_100, "100 ms");
            this.CID_Speed_100.Click += new System.EventHandler(this.CID_Speed_100_Click);
            this.CID_Speed_100.Paint += new System.Windows.Forms.PaintEventHandler(this.CID_Speed_Paint);
            // 
            // flatPanel1
            // 
            this.flatPanel1.BackColor = System.Drawing.Color.White;
            this.flatPanel1.BackgroundColor = System.Drawing.Color.Transparent;
            this.flatPanel1.BorderColor = System.Drawing.Color.LightBlue;
            this.flatPanel1.BorderTop = 1;
            this.flatPanel1.BorderBottom = 1;
            this.flatPanel1.BorderLeft = 1;
            this.flatPanel1.BorderRight = 1;
            this.flatPanel1.Controls.Add(this.CameraPanelViewer);
            this.flatPanel1.Controls.Add(this.label2_10165);
            this.flatPanel1.Location = new System.Drawing.Point(856, 33);
            this.flatPanel1.Name = "flatPanel1";
            this.flatPanel1.Size = new System.Drawing.Size(416, 300);
            this.flatPanel1.TabIndex = 47;
            // 
            // label2_10165
            // 
            this.label2_10165.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2_10165.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.label2_10165.ForeColor = System.Drawing.Color.White;
            this.label2_10165.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2_10165.Location = new System.Drawing.Point(1, 1);
            this.label2_10165.Name = "label2_10165";
            this.label2_10165.Size = new System.Drawing.Size(414, 24);
            this.label2_10165.TabIndex = 48;
            this.label2_10165.Text = "Camera";
            // 
            // CameraPanelViewer
            // 
            this.CameraPanelViewer.BackColor = System.Drawing.Color.Black;
            this.CameraPanelViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CameraPanelViewer.Location = new System.Drawing.Point(1, 25);
            this.CameraPanelViewer.Name = "CameraPanelViewer";
            this.CameraPanelViewer.Size = new System.Drawing.Size(414, 274);
            this.CameraPanelViewer.TabIndex = 49;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(856, 338);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(416, 24);
            this.label8.TabIndex = 50;
            this.label8.Text = "Maps";
            // 
            // LayoutPanelMaps
            // 
            this.LayoutPanelMaps.AutoScroll = true;
            this.LayoutPanelMaps.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LayoutPanelMaps.Location = new System.Drawing.Point(856, 362);
            this.LayoutPanelMaps.Name = "LayoutPanelMaps";
            this.LayoutPanelMaps.Size = new System.Drawing.Size(416, 111);
            this.LayoutPanelMaps.TabIndex = 51;
            // 
            // flatPanel3
            // 
            this.flatPanel3.BackColor = System.Drawing.Color.White;
            this.flatPanel3.BackgroundColor = System.Drawing.Color.Transparent;
            this.flatPanel3.BorderColor = System.Drawing.Color.LightBlue;
            this.flatPanel3.BorderTop = 1;
            this.flatPanel3.BorderBottom = 1;
            this.flatPanel3.BorderLeft = 1;
            this.flatPanel3.BorderRight = 1;
            this.flatPanel3.Controls.Add(this.OnlineEventsList);
            this.flatPanel3.Controls.Add(this.ShowFliterBy);
            this.flatPanel3.Controls.Add(this.button_cleanup);
            this.flatPanel3.Controls.Add(this.label6_10237);
            this.flatPanel3.Location = new System.Drawing.Point(60, 478);
            this.flatPanel3.Name = "flatPanel3";
            this.flatPanel3.Size = new System.Drawing.Size(540, 232);
            this.flatPanel3.TabIndex = 52;
            // 
            // label6_10237
            // 
            this.label6_10237.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6_10237.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.label6_10237.ForeColor = System.Drawing.Color.White;
            this.label6_10237.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6_10237.Location = new System.Drawing.Point(1, 1);
            this.label6_10237.Name = "label6_10237";
            this.label6_10237.Size = new System.Drawing.Size(538, 24);
            this.label6_10237.TabIndex = 53;
            this.label6_10237.Text = "Events";
            // 
            // ShowFliterBy
            // 
            this.ShowFliterBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ShowFliterBy.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.ShowFliterBy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowFliterBy.Image = global::SeltaRa.Properties.Resources.event_filter_sort_by_24;
            this.ShowFliterBy.Location = new System.Drawing.Point(514, 1);
            this.ShowFliterBy.Name = "ShowFliterBy";
            this.ShowFliterBy.Size = new System.Drawing.Size(24, 24);
            this.ShowFliterBy.TabIndex = 54;
            this.ShowFliterBy.TabStop = false;
            this.OnlineToolTip.SetToolTip(this.ShowFliterBy, "Filter");
            this.ShowFliterBy.Click += new System.EventHandler(this.ShowFliterBy_Click);
            // 
            // button_cleanup
            // 
            this.button_cleanup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cleanup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_cleanup.ForeColor = System.Drawing.Color.White;
            this.button_cleanup.Location = new System.Drawing.Point(434, 1);
            this.button_cleanup.Name = "button_cleanup";
            this.button_cleanup.Size = new System.Drawing.Size(76, 24);
            this.button_cleanup.TabIndex = 55;
            this.button_cleanup.Text = "Cleanup";
            this.button_cleanup.UseVisualStyleBackColor = false;
            this.button_cleanup.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.button_cleanup.Click += new System.EventHandler(this.button_cleanup_Click);
            // 
            // OnlineEventsList
            // 
            this.OnlineEventsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OnlineEventsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OnlineEventsList.IntegralHeight = false;
            this.OnlineEventsList.Location = new System.Drawing.Point(1, 25);
            this.OnlineEventsList.Name = "OnlineEventsList";
            this.OnlineEventsList.Size = new System.Drawing.Size(538, 206);
            this.OnlineEventsList.TabIndex = 56;
            this.OnlineEventsList.SelectedIndexChanged += new System.EventHandler(this.OnlineEventsList_SelectedIndexChanged);
            // 
            // label_show_event_line_info_10112
            // 
            this.label_show_event_line_info_10112.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.label_show_event_line_info_10112.ForeColor = System.Drawing.Color.White;
            this.label_show_event_line_info_10112.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_show_event_line_info_10112.Location = new System.Drawing.Point(604, 478);
            this.label_show_event_line_info_10112.Name = "label_show_event_line_info_10112";
            this.label_show_event_line_info_10112.Size = new System.Drawing.Size(246, 24);
            this.label_show_event_line_info_10112.TabIndex = 57;
            this.label_show_event_line_info_10112.Text = "Event information";
            // 
            // label3_10112
            // 
            this.label3_10112.AutoSize = true;
            this.label3_10112.Location = new System.Drawing.Point(604, 506);
            this.label3_10112.Name = "label3_10112";
            this.label3_10112.Size = new System.Drawing.Size(40, 13);
            this.label3_10112.TabIndex = 58;
            this.label3_10112.Text = "First";
            // 
            // LabelFirstEvent
            // 
            this.LabelFirstEvent.AutoEllipsis = true;
            this.LabelFirstEvent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LabelFirstEvent.Location = new System.Drawing.Point(644, 503);
            this.LabelFirstEvent.Name = "LabelFirstEvent";
            this.LabelFirstEvent.Size = new System.Drawing.Size(206, 20);
            this.LabelFirstEvent.TabIndex = 59;
            this.LabelFirstEvent.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(604, 530);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 60;
            this.label4.Text = "Last";
            // 
            // LabelLastEvent
            // 
            this.LabelLastEvent.AutoEllipsis = true;
            this.LabelLastEvent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LabelLastEvent.Location = new System.Drawing.Point(644, 527);
            this.LabelLastEvent.Name = "LabelLastEvent";
            this.LabelLastEvent.Size = new System.Drawing.Size(206, 20);
            this.LabelLastEvent.TabIndex = 61;
            this.LabelLastEvent.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(604, 554);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 62;
            this.label5.Text = "Total";
            // 
            // LabelGetTotalEvents
            // 
            this.LabelGetTotalEvents.AutoEllipsis = true;
            this.LabelGetTotalEvents.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LabelGetTotalEvents.Location = new System.Drawing.Point(644, 551);
            this.LabelGetTotalEvents.Name = "LabelGetTotalEvents";
            this.LabelGetTotalEvents.Size = new System.Drawing.Size(206, 20);
            this.LabelGetTotalEvents.TabIndex = 63;
            this.LabelGetTotalEvents.Text = "";
            // 
            // copy_to_clipboard
            // 
            this.copy_to_clipboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.copy_to_clipboard.Location = new System.Drawing.Point(826, 578);
            this.copy_to_clipboard.Name = "copy_to_clipboard";
            this.copy_to_clipboard.Size = new System.Drawing.Size(24, 24);
            this.copy_to_clipboard.TabIndex = 64;
            this.copy_to_clipboard.TabStop = false;
            this.copy_to_clipboard.Click += new System.EventHandler(this.copy_to_clipboard_Click);
            // 
            // PictureBoxShowEvent
            // 
            this.PictureBoxShowEvent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxShowEvent.Location = new System.Drawing.Point(604, 606);
            this.PictureBoxShowEvent.Name = "PictureBoxShowEvent";
            this.PictureBoxShowEvent.Size = new System.Drawing.Size(100, 100);
            this.PictureBoxShowEvent.TabIndex = 65;
            this.PictureBoxShowEvent.TabStop = false;
            // 
            // PictureBoxBatteryState
            // 
            this.PictureBoxBatteryState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBoxBatteryState.Location = new System.Drawing.Point(714, 606);
            this.PictureBoxBatteryState.Name = "PictureBoxBatteryState";
            this.PictureBoxBatteryState.Size = new System.Drawing.Size(64, 64);
            this.PictureBoxBatteryState.TabIndex = 66;
            this.PictureBoxBatteryState.TabStop = false;
            this.OnlineToolTip.SetToolTip(this.PictureBoxBatteryState, "Battery");
            // 
            // label9_10238
            // 
            this.label9_10238.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.label9_10238.ForeColor = System.Drawing.Color.White;
            this.label9_10238.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9_10238.Location = new System.Drawing.Point(856, 478);
            this.label9_10238.Name = "label9_10238";
            this.label9_10238.Size = new System.Drawing.Size(416, 24);
            this.label9_10238.TabIndex = 67;
            this.label9_10238.Text = "Log";
            // 
            // ListLogger
            // 
            this.ListLogger.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.ListLogger.HorizontalScrollbar = true;
            this.ListLogger.IntegralHeight = false;
            this.ListLogger.Location = new System.Drawing.Point(856, 502);
            this.ListLogger.Name = "ListLogger";
            this.ListLogger.Size = new System.Drawing.Size(416, 208);
            this.ListLogger.TabIndex = 68;
            // 
            // bar_hot_keys
            // 
            this.bar_hot_keys.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.bar_hot_keys.BackgroundColor = System.Drawing.Color.Transparent;
            this.bar_hot_keys.BorderColor = System.Drawing.Color.LightBlue;
            this.bar_hot_keys.BorderTop = 1;
            this.bar_hot_keys.BorderBottom = 1;
            this.bar_hot_keys.BorderLeft = 1;
            this.bar_hot_keys.BorderRight = 1;
            this.bar_hot_keys.Controls.Add(this.ButtonManualMode);
            this.bar_hot_keys.Controls.Add(this.ButtonStopBuzzer);
            this.bar_hot_keys.Controls.Add(this.ButtonTestMode);
            this.bar_hot_keys.Controls.Add(this.ButtonSilenceSounders);
            this.bar_hot_keys.Controls.Add(this.ButtonNoDelay);
            this.bar_hot_keys.Controls.Add(this.ButtonEvacuation);
            this.bar_hot_keys.Controls.Add(this.ButtonGeneralRestart);
            this.bar_hot_keys.Controls.Add(this.PictureSirenAnimation);
            this.bar_hot_keys.Controls.Add(this.label7);
            this.bar_hot_keys.Controls.Add(this.LabelCTCID);
            this.bar_hot_keys.Controls.Add(this.CenterNumber_Input);
            this.bar_hot_keys.Controls.Add(this.button_test_mode);
            this.bar_hot_keys.Controls.Add(this.button_anular);
            this.bar_hot_keys.Controls.Add(this.button_as_relay);
            this.bar_hot_keys.Controls.Add(this.button_graph);
            this.bar_hot_keys.Enabled = false;
            this.bar_hot_keys.Location = new System.Drawing.Point(4, 714);
            this.bar_hot_keys.Name = "bar_hot_keys";
            this.bar_hot_keys.Size = new System.Drawing.Size(1268, 58);
            this.bar_hot_keys.TabIndex = 69;
            // 
            // ButtonManualMode
            // 
            this.ButtonManualMode.BackColor = System.Drawing.Color.Transparent;
            this.ButtonManualMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonManualMode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonManualMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonManualMode.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ButtonManualMode.Image = global::SeltaRa.Properties.Resources.manual_mode36x36;
            this.ButtonManualMode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonManualMode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonManualMode.Location = new System.Drawing.Point(2, 2);
            this.ButtonManualMode.Name = "ButtonManualMode";
            this.ButtonManualMode.Size = new System.Drawing.Size(54, 54);
            this.ButtonManualMode.TabIndex = 70;
            this.ButtonManualMode.Text = "Manual";
            this.ButtonManualMode.UseVisualStyleBackColor = false;
            this.ButtonManualMode.Click += new System.EventHandler(this.ButtonManualMode_Click);
            // 
            // ButtonStopBuzzer
            // 
            this.ButtonStopBuzzer.BackColor = System.Drawing.Color.Transparent;
            this.ButtonStopBuzzer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonStopBuzzer.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonStopBuzzer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonStopBuzzer.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ButtonStopBuzzer.Image = global::SeltaRa.Properties.Resources.buzzer_37x36;
            this.ButtonStopBuzzer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonStopBuzzer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonStopBuzzer.Location = new System.Drawing.Point(58, 2);
            this.ButtonStopBuzzer.Name = "ButtonStopBuzzer";
            this.ButtonStopBuzzer.Size = new System.Drawing.Size(54, 54);
            this.ButtonStopBuzzer.TabIndex = 71;
            this.ButtonStopBuzzer.Text = "Buzzer";
            this.ButtonStopBuzzer.UseVisualStyleBackColor = false;
            this.ButtonStopBuzzer.Click += new System.EventHandler(this.ButtonStopBuzzer_Click);
            // 
            // ButtonTestMode
            // 
            this.ButtonTestMode.BackColor = System.Drawing.Color.Transparent;
            this.ButtonTestMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonTestMode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonTestMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonTestMode.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ButtonTestMode.Image = global::SeltaRa.Properties.Resources.led36x36;
            this.ButtonTestMode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonTestMode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonTestMode.Location = new System.Drawing.Point(114, 2);
            this.ButtonTestMode.Name = "ButtonTestMode";
            this.ButtonTestMode.Size = new System.Drawing.Size(54, 54);
            this.ButtonTestMode.TabIndex = 72;
            this.ButtonTestMode.Text = "Test";
            this.ButtonTestMode.UseVisualStyleBackColor = false;
            this.ButtonTestMode.Click += new System.EventHandler(this.ButtonTestMode_Click);
            // 
            // ButtonSilenceSounders
            // 
            this.ButtonSilenceSounders.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSilenceSounders.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonSilenceSounders.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonSilenceSounders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonSilenceSounders.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ButtonSilenceSounders.Image = global::SeltaRa.Properties.Resources.stop_sirens36x36;
            this.ButtonSilenceSounders.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonSilenceSounders.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonSilenceSounders.Location = new System.Drawing.Point(170, 2);
            this.ButtonSilenceSounders.Name = "ButtonSilenceSounders";
            this.ButtonSilenceSounders.Size = new System.Drawing.Size(54, 54);
            this.ButtonSilenceSounders.TabIndex = 73;
            this.ButtonSilenceSounders.Text = "Silence";
            this.ButtonSilenceSounders.UseVisualStyleBackColor = false;
            this.ButtonSilenceSounders.Click += new System.EventHandler(this.ButtonSilenceSounders_Click);
            // 
            // ButtonNoDelay
            // 
            this.ButtonNoDelay.BackColor = System.Drawing.Color.Transparent;
            this.ButtonNoDelay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonNoDelay.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonNoDelay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonNoDelay.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ButtonNoDelay.Image = global::SeltaRa.Properties.Resources.no_delay_36x36;
            this.ButtonNoDelay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonNoDelay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonNoDelay.Location = new System.Drawing.Point(226, 2);
            this.ButtonNoDelay.Name = "ButtonNoDelay";
            this.ButtonNoDelay.Size = new System.Drawing.Size(54, 54);
            this.ButtonNoDelay.TabIndex = 74;
            this.ButtonNoDelay.Text = "No delay";
            this.ButtonNoDelay.UseVisualStyleBackColor = false;
            this.ButtonNoDelay.Click += new System.EventHandler(this.ButtonNoDelay_Click);
            // 
            // ButtonEvacuation
            // 
            this.ButtonEvacuation.BackColor = System.Drawing.Color.Transparent;
            this.ButtonEvacuation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonEvacuation.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonEvacuation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonEvacuation.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ButtonEvacuation.Image = global::SeltaRa.Properties.Resources.evacuation_36x36;
            this.ButtonEvacuation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonEvacuation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonEvacuation.Location = new System.Drawing.Point(282, 2);
            this.ButtonEvacuation.Name = "ButtonEvacuation";
            this.ButtonEvacuation.Size = new System.Drawing.Size(54, 54);
            this.ButtonEvacuation.TabIndex = 75;
            this.ButtonEvacuation.Text = "Evacuate";
            this.ButtonEvacuation.UseVisualStyleBackColor = false;
            this.ButtonEvacuation.Click += new System.EventHandler(this.ButtonEvacuation_Click);
            // 
            // ButtonGeneralRestart
            // 
            this.ButtonGeneralRestart.BackColor = System.Drawing.Color.Transparent;
            this.ButtonGeneralRestart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonGeneralRestart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonGeneralRestart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonGeneralRestart.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ButtonGeneralRestart.Image = global::SeltaRa.Properties.Resources.general_reset38x38;
            this.ButtonGeneralRestart.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonGeneralRestart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonGeneralRestart.Location = new System.Drawing.Point(338, 2);
            this.ButtonGeneralRestart.Name = "ButtonGeneralRestart";
            this.ButtonGeneralRestart.Size = new System.Drawing.Size(54, 54);
            this.ButtonGeneralRestart.TabIndex = 76;
            this.ButtonGeneralRestart.Text = "Reset";
            this.ButtonGeneralRestart.UseVisualStyleBackColor = false;
            this.ButtonGeneralRestart.Click += new System.EventHandler(this.ButtonGeneralRestart_Click);
            // 
            // PictureSirenAnimation
            // 
            this.PictureSirenAnimation.Enabled = false;
            this.PictureSirenAnimation.Image = global::SeltaRa.Properties.Resources.evacuation_36x36;
            this.PictureSirenAnimation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureSirenAnimation.Location = new System.Drawing.Point(398, 2);
            this.PictureSirenAnimation.Name = "PictureSirenAnimation";
            this.PictureSirenAnimation.Size = new System.Drawing.Size(54, 54);
            this.PictureSirenAnimation.TabIndex = 77;
            this.PictureSirenAnimation.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(458, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 78;
            this.label7.Text = "CID";
            // 
            // LabelCTCID
            // 
            this.LabelCTCID.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LabelCTCID.ForeColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.LabelCTCID.Location = new System.Drawing.Point(488, 2);
            this.LabelCTCID.Name = "LabelCTCID";
            this.LabelCTCID.Size = new System.Drawing.Size(50, 24);
            this.LabelCTCID.TabIndex = 79;
            this.LabelCTCID.Text = "00";
            // 
            // CenterNumber_Input
            // 
            this.CenterNumber_Input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CenterNumber_Input.Location = new System.Drawing.Point(458, 30);
            this.CenterNumber_Input.Name = "CenterNumber_Input";
            this.CenterNumber_Input.Size = new System.Drawing.Size(80, 21);
            this.CenterNumber_Input.TabIndex = 80;
            this.CenterNumber_Input.SelectedIndexChanged += new System.EventHandler(this.CenterNumber_Input_SelectedIndexChanged);
            // 
            // button_test_mode
            // 
            this.button_test_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_test_mode.Location = new System.Drawing.Point(548, 2);
            this.button_test_mode.Name = "button_test_mode";
            this.button_test_mode.Size = new System.Drawing.Size(80, 54);
            this.button_test_mode.TabIndex = 81;
            this.button_test_mode.Text = "Test mode";
            this.button_test_mode.Click += new System.EventHandler(this.button_test_mode_Click);
            // 
            // button_anular
            // 
            this.button_anular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_anular.Location = new System.Drawing.Point(630, 2);
            this.button_anular.Name = "button_anular";
            this.button_anular.Size = new System.Drawing.Size(80, 54);
            this.button_anular.TabIndex = 82;
            this.button_anular.Text = "Points";
            this.button_anular.Click += new System.EventHandler(this.button_anular_Click);
            // 
            // button_as_relay
            // 
            this.button_as_relay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_as_relay.Location = new System.Drawing.Point(712, 2);
            this.button_as_relay.Name = "button_as_relay";
            this.button_as_relay.Size = new System.Drawing.Size(80, 54);
            this.button_as_relay.TabIndex = 83;
            this.button_as_relay.Text = "Relays";
            this.button_as_relay.Click += new System.EventHandler(this.button_as_relay_Click);
            // 
            // button_graph
            // 
            this.button_graph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_graph.Location = new System.Drawing.Point(794, 2);
            this.button_graph.Name = "button_graph";
            this.button_graph.Size = new System.Drawing.Size(80, 54);
            this.button_graph.TabIndex = 84;
            this.button_graph.Text = "Monitor";
            this.button_graph.Click += new System.EventHandler(this.button_graph_Click);
            // 
            // bottomBar1
            // 
            this.bottomBar1.BackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.bottomBar1.BackgroundColor = System.Drawing.Color.Transparent;
            this.bottomBar1.BorderColor = System.Drawing.Color.Transparent;
            this.bottomBar1.ControlGripResize = true;
            this.bottomBar1.Controls.Add(this.button2);
            this.bottomBar1.Controls.Add(this.button1);
            this.bottomBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomBar1.Location = new System.Drawing.Point(0, 776);
            this.bottomBar1.Name = "bottomBar1";
            this.bottomBar1.Size = new System.Drawing.Size(1280, 24);
            this.bottomBar1.TabIndex = 85;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(2, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 22);
            this.button1.TabIndex = 86;
            this.button1.Text = "R f 2 1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(80, 1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 22);
            this.button2.TabIndex = 87;
            this.button2.Text = "Debug";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FormOnline
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.MaPanelMaster);
            this.Controls.Add(this.PanelLeds);
            this.Controls.Add(this.CID_Speed_1000);
            this.Controls.Add(this.CID_Speed_500);
            this.Controls.Add(this.CID_Speed_250);
            this.Controls.Add(this.CID_Speed_100);
            this.Controls.Add(this.flatPanel1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.LayoutPanelMaps);
            this.Controls.Add(this.flatPanel3);
            this.Controls.Add(this.label_show_event_line_info_10112);
            this.Controls.Add(this.label3_10112);
            this.Controls.Add(this.LabelFirstEvent);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LabelLastEvent);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LabelGetTotalEvents);
            this.Controls.Add(this.copy_to_clipboard);
            this.Controls.Add(this.PictureBoxShowEvent);
            this.Controls.Add(this.PictureBoxBatteryState);
            this.Controls.Add(this.label9_10238);
            this.Controls.Add(this.ListLogger);
            this.Controls.Add(this.bar_hot_keys);
            this.Controls.Add(this.bottomBar1);
            this.KeyPreview = true;
            this.Name = "FormOnline";
            this.Text = "Online";
            ((System.ComponentModel.ISupportInitialize)(this.MapFullScreen_Exit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_1000)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_250)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CID_Speed_100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowFliterBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copy_to_clipboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxShowEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBatteryState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureSirenAnimation)).EndInit();
            this.MaPanelMaster.ResumeLayout(false);
            this.MapPanel.ResumeLayout(false);
            this.OnlineMapPanel_Draw_Area.ResumeLayout(false);
            this.PanelLeds.ResumeLayout(false);
            this.flatPanel1.ResumeLayout(false);
            this.flatPanel3.ResumeLayout(false);
            this.bar_hot_keys.ResumeLayout(false);
            this.bottomBar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
