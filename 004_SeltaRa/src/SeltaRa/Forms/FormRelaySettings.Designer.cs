namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using ModernFramework.Controls;
    using SeltaRa.Themes;

    partial class FormRelaySettings
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The relay configuration (central, loop, point, relay number, label, type, delay, day/night
        /// conditions, type of action and activation), the mode and action buttons, the upload and
        /// download buttons, and the filter and list of stored relays below.
        /// </summary>
        private void InitializeComponent()
        {
            MainPanel = new Panel();
            GroupRelayConfiguration_10099 = new GroupBoxModern();
            label_038 = new Label();
            CentralNumber_Input = new ModernComboBox();
            PictureCenterNumberInput = new PictureBox();
            label_004 = new Label();
            NumberOfLoops_Input = new ModernComboBox();
            label_039 = new Label();
            PointNumber_Input = new ModernComboBox();
            label_10100 = new Label();
            NumberOfRelays_Input = new ModernComboBox();
            label_072 = new Label();
            Label_Input = new TextBox();
            AutoLabel_049 = new CheckBox();
            PicturePointType = new PictureBox();
            label_048 = new Label();
            Label_Relay_Type = new Label();
            RelayNumber_Input = new Label();
            PanelRelayAB = new Panel();
            relay_01 = new RadioButton();
            relay_02 = new RadioButton();
            label_058 = new Label();
            DelayOperationMM_Input = new ComboBox();
            label_colon = new Label();
            DelayOperationSS_Input = new ComboBox();
            GroupConditions_014 = new GroupBox();
            label_day_detector = new Label();
            PanelDayDetector = new Panel();
            Day_Detector_Input_1_056 = new RadioButton();
            Day_Detector_Input_2_057 = new RadioButton();
            Day_Detector_Input_3_058 = new RadioButton();
            label_night_detector = new Label();
            PanelNightDetector = new Panel();
            Night_Detector_Input_1_056 = new RadioButton();
            Night_Detector_Input_2_057 = new RadioButton();
            Night_Detector_Input_3_058 = new RadioButton();
            label_switch_day = new Label();
            PanelSwitchDay = new Panel();
            Switch_Day_Input_1_056 = new RadioButton();
            Switch_Day_Input_2_057 = new RadioButton();
            Switch_Day_Input_3_058 = new RadioButton();
            label_switch_night = new Label();
            PanelSwitchNight = new Panel();
            Switch_Night_Input_1_056 = new RadioButton();
            Switch_Night_Input_2_057 = new RadioButton();
            Switch_Night_Input_3_058 = new RadioButton();
            GroupTypeOfAction_060 = new GroupBox();
            PanelTypeAction = new Panel();
            Sounder_Input_061 = new RadioButton();
            Operati_Input_062 = new RadioButton();
            Crossed_L_Input_063 = new RadioButton();
            Crossed_S_Input_064 = new RadioButton();
            Relay_Input_065 = new RadioButton();
            Relay_Input_None_066 = new RadioButton();
            GroupRelayActivation_067 = new GroupBox();
            PanelRelayActivation = new Panel();
            RB1_068 = new RadioButton();
            RB2 = new RadioButton();
            RB3_069 = new RadioButton();
            ByZone_Input = new ModernComboBox();
            ButtonByZone_070 = new Button();
            gb_label_032 = new GroupBox();
            RadioButton_ADD_033 = new RadioButton();
            RadioButton_Modify_034 = new RadioButton();
            RadioButton_Delete_035 = new RadioButton();
            RadioButton_View_036 = new RadioButton();
            ButtonAction_036 = new Button();
            gb_label_028 = new GroupBox();
            ButtonUploadToCentral_029 = new Button();
            ButtonUploadALLToCentral_030 = new Button();
            gb_label_031 = new GroupBox();
            ButtonDownload_031 = new Button();
            Panel_Info = new Panel();
            ShowHideInfo = new PictureBox();
            GroupBoxDataView_036 = new GroupBox();
            s_label_038 = new Label();
            SearchByCentralNumber = new ComboBox();
            s_label_004 = new Label();
            SearchByLoopNumber = new ComboBox();
            s_label_10100 = new Label();
            SearchByRelayNumber = new ComboBox();
            s_label_072 = new Label();
            SearchByLabel = new TextBox();
            GetAllRowsFromDB_037 = new Button();
            Export_To_Excel_10284 = new Button();
            ButtonGetListOut = new Button();
            ShowInDataGridView = new DataGridView();
            MainPanel.SuspendLayout();
            GroupRelayConfiguration_10099.SuspendLayout();
            PanelRelayAB.SuspendLayout();
            GroupConditions_014.SuspendLayout();
            PanelDayDetector.SuspendLayout();
            PanelNightDetector.SuspendLayout();
            PanelSwitchDay.SuspendLayout();
            PanelSwitchNight.SuspendLayout();
            GroupTypeOfAction_060.SuspendLayout();
            PanelTypeAction.SuspendLayout();
            GroupRelayActivation_067.SuspendLayout();
            PanelRelayActivation.SuspendLayout();
            gb_label_032.SuspendLayout();
            gb_label_028.SuspendLayout();
            gb_label_031.SuspendLayout();
            Panel_Info.SuspendLayout();
            GroupBoxDataView_036.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureCenterNumberInput).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PicturePointType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ShowHideInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).BeginInit();
            SuspendLayout();
            // 
            // MainPanel
            // 
            MainPanel.Controls.Add(GroupRelayConfiguration_10099);
            MainPanel.Controls.Add(gb_label_032);
            MainPanel.Controls.Add(gb_label_028);
            MainPanel.Controls.Add(gb_label_031);
            MainPanel.Controls.Add(Panel_Info);
            MainPanel.Controls.Add(GroupBoxDataView_036);
            MainPanel.Location = new Point(0, 0);
            MainPanel.Size = new Size(1000, 680);
            MainPanel.AutoScroll = true;
            MainPanel.BackColor = Color.White;
            MainPanel.Dock = DockStyle.Fill;
            MainPanel.Name = "MainPanel";
            // 
            // GroupRelayConfiguration_10099
            // 
            GroupRelayConfiguration_10099.BackColor = Color.WhiteSmoke;
            GroupRelayConfiguration_10099.TitleBackColor = Color.FromArgb(26, 65, 117);
            GroupRelayConfiguration_10099.TitleForeColor = Color.White;
            GroupRelayConfiguration_10099.Controls.Add(label_038);
            GroupRelayConfiguration_10099.Controls.Add(CentralNumber_Input);
            GroupRelayConfiguration_10099.Controls.Add(PictureCenterNumberInput);
            GroupRelayConfiguration_10099.Controls.Add(label_004);
            GroupRelayConfiguration_10099.Controls.Add(NumberOfLoops_Input);
            GroupRelayConfiguration_10099.Controls.Add(label_039);
            GroupRelayConfiguration_10099.Controls.Add(PointNumber_Input);
            GroupRelayConfiguration_10099.Controls.Add(label_10100);
            GroupRelayConfiguration_10099.Controls.Add(NumberOfRelays_Input);
            GroupRelayConfiguration_10099.Controls.Add(label_072);
            GroupRelayConfiguration_10099.Controls.Add(Label_Input);
            GroupRelayConfiguration_10099.Controls.Add(AutoLabel_049);
            GroupRelayConfiguration_10099.Controls.Add(PicturePointType);
            GroupRelayConfiguration_10099.Controls.Add(label_048);
            GroupRelayConfiguration_10099.Controls.Add(Label_Relay_Type);
            GroupRelayConfiguration_10099.Controls.Add(RelayNumber_Input);
            GroupRelayConfiguration_10099.Controls.Add(PanelRelayAB);
            GroupRelayConfiguration_10099.Controls.Add(label_058);
            GroupRelayConfiguration_10099.Controls.Add(DelayOperationMM_Input);
            GroupRelayConfiguration_10099.Controls.Add(label_colon);
            GroupRelayConfiguration_10099.Controls.Add(DelayOperationSS_Input);
            GroupRelayConfiguration_10099.Controls.Add(GroupConditions_014);
            GroupRelayConfiguration_10099.Controls.Add(GroupTypeOfAction_060);
            GroupRelayConfiguration_10099.Controls.Add(GroupRelayActivation_067);
            GroupRelayConfiguration_10099.Location = new Point(10, 10);
            GroupRelayConfiguration_10099.Size = new Size(700, 470);
            GroupRelayConfiguration_10099.TabIndex = 0;
            GroupRelayConfiguration_10099.TabStop = false;
            GroupRelayConfiguration_10099.Text = "Relays configuration";
            GroupRelayConfiguration_10099.Name = "GroupRelayConfiguration_10099";
            // 
            // label_038
            // 
            label_038.AutoSize = true;
            label_038.Location = new Point(15, 35);
            label_038.Size = new Size(90, 13);
            label_038.Text = "Central";
            label_038.Name = "label_038";
            // 
            // CentralNumber_Input
            // 
            CentralNumber_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            CentralNumber_Input.FormattingEnabled = true;
            CentralNumber_Input.Location = new Point(15, 55);
            CentralNumber_Input.Size = new Size(110, 21);
            CentralNumber_Input.TabIndex = 1;
            CentralNumber_Input.Name = "CentralNumber_Input";
            CentralNumber_Input.SelectedIndexChanged += CenterNumber_Input_SelectedIndexChanged;
            // 
            // PictureCenterNumberInput
            // 
            PictureCenterNumberInput.Image = SeltaRa.Properties.Resources.edit_24x24;
            PictureCenterNumberInput.Location = new Point(130, 53);
            PictureCenterNumberInput.Size = new Size(24, 24);
            PictureCenterNumberInput.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureCenterNumberInput.TabStop = false;
            PictureCenterNumberInput.Name = "PictureCenterNumberInput";
            // 
            // label_004
            // 
            label_004.AutoSize = true;
            label_004.Location = new Point(165, 35);
            label_004.Size = new Size(90, 13);
            label_004.Text = "Loop";
            label_004.Name = "label_004";
            // 
            // NumberOfLoops_Input
            // 
            NumberOfLoops_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            NumberOfLoops_Input.FormattingEnabled = true;
            NumberOfLoops_Input.Location = new Point(165, 55);
            NumberOfLoops_Input.Size = new Size(80, 21);
            NumberOfLoops_Input.TabIndex = 2;
            NumberOfLoops_Input.Name = "NumberOfLoops_Input";
            NumberOfLoops_Input.SelectedIndexChanged += NumberOfLoops_Input_SelectedIndexChanged;
            // 
            // label_039
            // 
            label_039.AutoSize = true;
            label_039.Location = new Point(255, 35);
            label_039.Size = new Size(90, 13);
            label_039.Text = "Point";
            label_039.Name = "label_039";
            // 
            // PointNumber_Input
            // 
            PointNumber_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            PointNumber_Input.FormattingEnabled = true;
            PointNumber_Input.Location = new Point(255, 55);
            PointNumber_Input.Size = new Size(90, 21);
            PointNumber_Input.TabIndex = 3;
            PointNumber_Input.Name = "PointNumber_Input";
            PointNumber_Input.SelectedIndexChanged += PointNumber_Input_SelectedIndexChanged;
            PointNumber_Input.Click += PointNumber_Input_Click;
            // 
            // label_10100
            // 
            label_10100.AutoSize = true;
            label_10100.Location = new Point(355, 35);
            label_10100.Size = new Size(90, 13);
            label_10100.Text = "Relay number";
            label_10100.Name = "label_10100";
            // 
            // NumberOfRelays_Input
            // 
            NumberOfRelays_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            NumberOfRelays_Input.FormattingEnabled = true;
            NumberOfRelays_Input.Location = new Point(355, 55);
            NumberOfRelays_Input.Size = new Size(90, 21);
            NumberOfRelays_Input.TabIndex = 4;
            NumberOfRelays_Input.Name = "NumberOfRelays_Input";
            NumberOfRelays_Input.SelectedIndexChanged += NumberOfRelays_Input_SelectedIndexChanged;
            // 
            // label_072
            // 
            label_072.AutoSize = true;
            label_072.Location = new Point(15, 90);
            label_072.Size = new Size(90, 13);
            label_072.Text = "Label";
            label_072.Name = "label_072";
            // 
            // Label_Input
            // 
            Label_Input.Location = new Point(15, 110);
            Label_Input.MaxLength = 20;
            Label_Input.Size = new Size(300, 20);
            Label_Input.TabIndex = 5;
            Label_Input.Name = "Label_Input";
            // 
            // AutoLabel_049
            // 
            AutoLabel_049.AutoSize = true;
            AutoLabel_049.Location = new Point(325, 112);
            AutoLabel_049.Size = new Size(100, 17);
            AutoLabel_049.TabIndex = 6;
            AutoLabel_049.Text = "Auto label";
            AutoLabel_049.UseVisualStyleBackColor = true;
            AutoLabel_049.Name = "AutoLabel_049";
            AutoLabel_049.CheckedChanged += AutoLabel_CheckedChanged;
            // 
            // PicturePointType
            // 
            PicturePointType.BorderStyle = BorderStyle.FixedSingle;
            PicturePointType.Location = new Point(470, 35);
            PicturePointType.Size = new Size(80, 80);
            PicturePointType.SizeMode = PictureBoxSizeMode.Zoom;
            PicturePointType.TabStop = false;
            PicturePointType.Name = "PicturePointType";
            PicturePointType.Paint += PicturePointType_Paint;
            // 
            // label_048
            // 
            label_048.AutoSize = true;
            label_048.Location = new Point(560, 35);
            label_048.Size = new Size(90, 13);
            label_048.Text = "Type";
            label_048.Name = "label_048";
            // 
            // Label_Relay_Type
            // 
            Label_Relay_Type.AutoSize = true;
            Label_Relay_Type.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            Label_Relay_Type.Location = new Point(560, 55);
            Label_Relay_Type.Size = new Size(90, 13);
            Label_Relay_Type.Name = "Label_Relay_Type";
            // 
            // RelayNumber_Input
            // 
            RelayNumber_Input.AutoSize = true;
            RelayNumber_Input.Location = new Point(560, 80);
            RelayNumber_Input.Size = new Size(20, 13);
            RelayNumber_Input.Name = "RelayNumber_Input";
            RelayNumber_Input.TextChanged += RelayNumber_Input_TextChanged;
            // 
            // PanelRelayAB
            // 
            PanelRelayAB.Controls.Add(relay_01);
            PanelRelayAB.Controls.Add(relay_02);
            PanelRelayAB.Location = new Point(470, 120);
            PanelRelayAB.Size = new Size(210, 25);
            PanelRelayAB.Name = "PanelRelayAB";
            // 
            // relay_01
            // 
            relay_01.AutoSize = true;
            relay_01.Location = new Point(0, 3);
            relay_01.Size = new Size(90, 17);
            relay_01.TabIndex = 7;
            relay_01.Text = "A";
            relay_01.UseVisualStyleBackColor = true;
            relay_01.Checked = true;
            relay_01.Name = "relay_01";
            // 
            // relay_02
            // 
            relay_02.AutoSize = true;
            relay_02.Location = new Point(100, 3);
            relay_02.Size = new Size(90, 17);
            relay_02.TabIndex = 8;
            relay_02.Text = "B";
            relay_02.UseVisualStyleBackColor = true;
            relay_02.Enabled = false;
            relay_02.Name = "relay_02";
            // 
            // label_058
            // 
            label_058.AutoSize = true;
            label_058.Location = new Point(15, 150);
            label_058.Size = new Size(110, 13);
            label_058.Text = "Delay operation";
            label_058.Name = "label_058";
            // 
            // DelayOperationMM_Input
            // 
            DelayOperationMM_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            DelayOperationMM_Input.FormattingEnabled = true;
            DelayOperationMM_Input.Location = new Point(130, 147);
            DelayOperationMM_Input.Size = new Size(50, 21);
            DelayOperationMM_Input.TabIndex = 9;
            DelayOperationMM_Input.Name = "DelayOperationMM_Input";
            // 
            // label_colon
            // 
            label_colon.AutoSize = true;
            label_colon.Location = new Point(184, 150);
            label_colon.Size = new Size(8, 13);
            label_colon.Text = ":";
            label_colon.Name = "label_colon";
            // 
            // DelayOperationSS_Input
            // 
            DelayOperationSS_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            DelayOperationSS_Input.FormattingEnabled = true;
            DelayOperationSS_Input.Location = new Point(195, 147);
            DelayOperationSS_Input.Size = new Size(50, 21);
            DelayOperationSS_Input.TabIndex = 10;
            DelayOperationSS_Input.Name = "DelayOperationSS_Input";
            // 
            // GroupConditions_014
            // 
            GroupConditions_014.Controls.Add(label_day_detector);
            GroupConditions_014.Controls.Add(PanelDayDetector);
            GroupConditions_014.Controls.Add(label_night_detector);
            GroupConditions_014.Controls.Add(PanelNightDetector);
            GroupConditions_014.Controls.Add(label_switch_day);
            GroupConditions_014.Controls.Add(PanelSwitchDay);
            GroupConditions_014.Controls.Add(label_switch_night);
            GroupConditions_014.Controls.Add(PanelSwitchNight);
            GroupConditions_014.Location = new Point(15, 180);
            GroupConditions_014.Size = new Size(670, 125);
            GroupConditions_014.TabIndex = 11;
            GroupConditions_014.TabStop = false;
            GroupConditions_014.Text = "Day/night activation";
            GroupConditions_014.Name = "GroupConditions_014";
            // 
            // label_day_detector
            // 
            label_day_detector.AutoSize = true;
            label_day_detector.Location = new Point(10, 24);
            label_day_detector.Size = new Size(120, 13);
            label_day_detector.Text = "Day detector";
            label_day_detector.Name = "label_day_detector";
            // 
            // PanelDayDetector
            // 
            PanelDayDetector.Controls.Add(Day_Detector_Input_1_056);
            PanelDayDetector.Controls.Add(Day_Detector_Input_2_057);
            PanelDayDetector.Controls.Add(Day_Detector_Input_3_058);
            PanelDayDetector.Location = new Point(140, 20);
            PanelDayDetector.Size = new Size(500, 24);
            PanelDayDetector.Name = "PanelDayDetector";
            // 
            // Day_Detector_Input_1_056
            // 
            Day_Detector_Input_1_056.AutoSize = true;
            Day_Detector_Input_1_056.Location = new Point(0, 3);
            Day_Detector_Input_1_056.Size = new Size(140, 17);
            Day_Detector_Input_1_056.TabIndex = 0;
            Day_Detector_Input_1_056.Text = "No";
            Day_Detector_Input_1_056.UseVisualStyleBackColor = true;
            Day_Detector_Input_1_056.Name = "Day_Detector_Input_1_056";
            // 
            // Day_Detector_Input_2_057
            // 
            Day_Detector_Input_2_057.AutoSize = true;
            Day_Detector_Input_2_057.Location = new Point(150, 3);
            Day_Detector_Input_2_057.Size = new Size(140, 17);
            Day_Detector_Input_2_057.TabIndex = 1;
            Day_Detector_Input_2_057.Text = "Yes";
            Day_Detector_Input_2_057.UseVisualStyleBackColor = true;
            Day_Detector_Input_2_057.Name = "Day_Detector_Input_2_057";
            // 
            // Day_Detector_Input_3_058
            // 
            Day_Detector_Input_3_058.AutoSize = true;
            Day_Detector_Input_3_058.Location = new Point(300, 3);
            Day_Detector_Input_3_058.Size = new Size(140, 17);
            Day_Detector_Input_3_058.TabIndex = 2;
            Day_Detector_Input_3_058.Text = "Delay";
            Day_Detector_Input_3_058.UseVisualStyleBackColor = true;
            Day_Detector_Input_3_058.Name = "Day_Detector_Input_3_058";
            // 
            // label_night_detector
            // 
            label_night_detector.AutoSize = true;
            label_night_detector.Location = new Point(10, 49);
            label_night_detector.Size = new Size(120, 13);
            label_night_detector.Text = "Night detector";
            label_night_detector.Name = "label_night_detector";
            // 
            // PanelNightDetector
            // 
            PanelNightDetector.Controls.Add(Night_Detector_Input_1_056);
            PanelNightDetector.Controls.Add(Night_Detector_Input_2_057);
            PanelNightDetector.Controls.Add(Night_Detector_Input_3_058);
            PanelNightDetector.Location = new Point(140, 45);
            PanelNightDetector.Size = new Size(500, 24);
            PanelNightDetector.Name = "PanelNightDetector";
            // 
            // Night_Detector_Input_1_056
            // 
            Night_Detector_Input_1_056.AutoSize = true;
            Night_Detector_Input_1_056.Location = new Point(0, 3);
            Night_Detector_Input_1_056.Size = new Size(140, 17);
            Night_Detector_Input_1_056.TabIndex = 0;
            Night_Detector_Input_1_056.Text = "No";
            Night_Detector_Input_1_056.UseVisualStyleBackColor = true;
            Night_Detector_Input_1_056.Name = "Night_Detector_Input_1_056";
            // 
            // Night_Detector_Input_2_057
            // 
            Night_Detector_Input_2_057.AutoSize = true;
            Night_Detector_Input_2_057.Location = new Point(150, 3);
            Night_Detector_Input_2_057.Size = new Size(140, 17);
            Night_Detector_Input_2_057.TabIndex = 1;
            Night_Detector_Input_2_057.Text = "Yes";
            Night_Detector_Input_2_057.UseVisualStyleBackColor = true;
            Night_Detector_Input_2_057.Name = "Night_Detector_Input_2_057";
            // 
            // Night_Detector_Input_3_058
            // 
            Night_Detector_Input_3_058.AutoSize = true;
            Night_Detector_Input_3_058.Location = new Point(300, 3);
            Night_Detector_Input_3_058.Size = new Size(140, 17);
            Night_Detector_Input_3_058.TabIndex = 2;
            Night_Detector_Input_3_058.Text = "Delay";
            Night_Detector_Input_3_058.UseVisualStyleBackColor = true;
            Night_Detector_Input_3_058.Name = "Night_Detector_Input_3_058";
            // 
            // label_switch_day
            // 
            label_switch_day.AutoSize = true;
            label_switch_day.Location = new Point(10, 74);
            label_switch_day.Size = new Size(120, 13);
            label_switch_day.Text = "Switch day";
            label_switch_day.Name = "label_switch_day";
            // 
            // PanelSwitchDay
            // 
            PanelSwitchDay.Controls.Add(Switch_Day_Input_1_056);
            PanelSwitchDay.Controls.Add(Switch_Day_Input_2_057);
            PanelSwitchDay.Controls.Add(Switch_Day_Input_3_058);
            PanelSwitchDay.Location = new Point(140, 70);
            PanelSwitchDay.Size = new Size(500, 24);
            PanelSwitchDay.Name = "PanelSwitchDay";
            // 
            // Switch_Day_Input_1_056
            // 
            Switch_Day_Input_1_056.AutoSize = true;
            Switch_Day_Input_1_056.Location = new Point(0, 3);
            Switch_Day_Input_1_056.Size = new Size(140, 17);
            Switch_Day_Input_1_056.TabIndex = 0;
            Switch_Day_Input_1_056.Text = "No";
            Switch_Day_Input_1_056.UseVisualStyleBackColor = true;
            Switch_Day_Input_1_056.Name = "Switch_Day_Input_1_056";
            // 
            // Switch_Day_Input_2_057
            // 
            Switch_Day_Input_2_057.AutoSize = true;
            Switch_Day_Input_2_057.Location = new Point(150, 3);
            Switch_Day_Input_2_057.Size = new Size(140, 17);
            Switch_Day_Input_2_057.TabIndex = 1;
            Switch_Day_Input_2_057.Text = "Yes";
            Switch_Day_Input_2_057.UseVisualStyleBackColor = true;
            Switch_Day_Input_2_057.Name = "Switch_Day_Input_2_057";
            // 
            // Switch_Day_Input_3_058
            // 
            Switch_Day_Input_3_058.AutoSize = true;
            Switch_Day_Input_3_058.Location = new Point(300, 3);
            Switch_Day_Input_3_058.Size = new Size(140, 17);
            Switch_Day_Input_3_058.TabIndex = 2;
            Switch_Day_Input_3_058.Text = "Delay";
            Switch_Day_Input_3_058.UseVisualStyleBackColor = true;
            Switch_Day_Input_3_058.Name = "Switch_Day_Input_3_058";
            // 
            // label_switch_night
            // 
            label_switch_night.AutoSize = true;
            label_switch_night.Location = new Point(10, 99);
            label_switch_night.Size = new Size(120, 13);
            label_switch_night.Text = "Switch night";
            label_switch_night.Name = "label_switch_night";
            // 
            // PanelSwitchNight
            // 
            PanelSwitchNight.Controls.Add(Switch_Night_Input_1_056);
            PanelSwitchNight.Controls.Add(Switch_Night_Input_2_057);
            PanelSwitchNight.Controls.Add(Switch_Night_Input_3_058);
            PanelSwitchNight.Location = new Point(140, 95);
            PanelSwitchNight.Size = new Size(500, 24);
            PanelSwitchNight.Name = "PanelSwitchNight";
            // 
            // Switch_Night_Input_1_056
            // 
            Switch_Night_Input_1_056.AutoSize = true;
            Switch_Night_Input_1_056.Location = new Point(0, 3);
            Switch_Night_Input_1_056.Size = new Size(140, 17);
            Switch_Night_Input_1_056.TabIndex = 0;
            Switch_Night_Input_1_056.Text = "No";
            Switch_Night_Input_1_056.UseVisualStyleBackColor = true;
            Switch_Night_Input_1_056.Name = "Switch_Night_Input_1_056";
            // 
            // Switch_Night_Input_2_057
            // 
            Switch_Night_Input_2_057.AutoSize = true;
            Switch_Night_Input_2_057.Location = new Point(150, 3);
            Switch_Night_Input_2_057.Size = new Size(140, 17);
            Switch_Night_Input_2_057.TabIndex = 1;
            Switch_Night_Input_2_057.Text = "Yes";
            Switch_Night_Input_2_057.UseVisualStyleBackColor = true;
            Switch_Night_Input_2_057.Name = "Switch_Night_Input_2_057";
            // 
            // Switch_Night_Input_3_058
            // 
            Switch_Night_Input_3_058.AutoSize = true;
            Switch_Night_Input_3_058.Location = new Point(300, 3);
            Switch_Night_Input_3_058.Size = new Size(140, 17);
            Switch_Night_Input_3_058.TabIndex = 2;
            Switch_Night_Input_3_058.Text = "Delay";
            Switch_Night_Input_3_058.UseVisualStyleBackColor = true;
            Switch_Night_Input_3_058.Name = "Switch_Night_Input_3_058";
            // 
            // GroupTypeOfAction_060
            // 
            GroupTypeOfAction_060.Controls.Add(PanelTypeAction);
            GroupTypeOfAction_060.Location = new Point(15, 310);
            GroupTypeOfAction_060.Size = new Size(670, 50);
            GroupTypeOfAction_060.TabIndex = 12;
            GroupTypeOfAction_060.TabStop = false;
            GroupTypeOfAction_060.Text = "Type of action";
            GroupTypeOfAction_060.Name = "GroupTypeOfAction_060";
            // 
            // PanelTypeAction
            // 
            PanelTypeAction.Controls.Add(Sounder_Input_061);
            PanelTypeAction.Controls.Add(Operati_Input_062);
            PanelTypeAction.Controls.Add(Crossed_L_Input_063);
            PanelTypeAction.Controls.Add(Crossed_S_Input_064);
            PanelTypeAction.Controls.Add(Relay_Input_065);
            PanelTypeAction.Controls.Add(Relay_Input_None_066);
            PanelTypeAction.Location = new Point(5, 18);
            PanelTypeAction.Size = new Size(660, 26);
            PanelTypeAction.Name = "PanelTypeAction";
            // 
            // Sounder_Input_061
            // 
            Sounder_Input_061.AutoSize = true;
            Sounder_Input_061.Location = new Point(5, 4);
            Sounder_Input_061.Size = new Size(100, 17);
            Sounder_Input_061.TabIndex = 0;
            Sounder_Input_061.Text = "Sounder";
            Sounder_Input_061.UseVisualStyleBackColor = true;
            Sounder_Input_061.Name = "Sounder_Input_061";
            // 
            // Operati_Input_062
            // 
            Operati_Input_062.AutoSize = true;
            Operati_Input_062.Location = new Point(113, 4);
            Operati_Input_062.Size = new Size(100, 17);
            Operati_Input_062.TabIndex = 1;
            Operati_Input_062.Text = "Maneuver";
            Operati_Input_062.UseVisualStyleBackColor = true;
            Operati_Input_062.Name = "Operati_Input_062";
            // 
            // Crossed_L_Input_063
            // 
            Crossed_L_Input_063.AutoSize = true;
            Crossed_L_Input_063.Location = new Point(221, 4);
            Crossed_L_Input_063.Size = new Size(100, 17);
            Crossed_L_Input_063.TabIndex = 2;
            Crossed_L_Input_063.Text = "Crossed L";
            Crossed_L_Input_063.UseVisualStyleBackColor = true;
            Crossed_L_Input_063.Name = "Crossed_L_Input_063";
            // 
            // Crossed_S_Input_064
            // 
            Crossed_S_Input_064.AutoSize = true;
            Crossed_S_Input_064.Location = new Point(329, 4);
            Crossed_S_Input_064.Size = new Size(100, 17);
            Crossed_S_Input_064.TabIndex = 3;
            Crossed_S_Input_064.Text = "Crossed S";
            Crossed_S_Input_064.UseVisualStyleBackColor = true;
            Crossed_S_Input_064.Name = "Crossed_S_Input_064";
            // 
            // Relay_Input_065
            // 
            Relay_Input_065.AutoSize = true;
            Relay_Input_065.Location = new Point(437, 4);
            Relay_Input_065.Size = new Size(100, 17);
            Relay_Input_065.TabIndex = 4;
            Relay_Input_065.Text = "Relay";
            Relay_Input_065.UseVisualStyleBackColor = true;
            Relay_Input_065.Name = "Relay_Input_065";
            // 
            // Relay_Input_None_066
            // 
            Relay_Input_None_066.AutoSize = true;
            Relay_Input_None_066.Location = new Point(545, 4);
            Relay_Input_None_066.Size = new Size(100, 17);
            Relay_Input_None_066.TabIndex = 5;
            Relay_Input_None_066.Text = "No";
            Relay_Input_None_066.UseVisualStyleBackColor = true;
            Relay_Input_None_066.Name = "Relay_Input_None_066";
            // 
            // GroupRelayActivation_067
            // 
            GroupRelayActivation_067.Controls.Add(PanelRelayActivation);
            GroupRelayActivation_067.Controls.Add(ByZone_Input);
            GroupRelayActivation_067.Controls.Add(ButtonByZone_070);
            GroupRelayActivation_067.Location = new Point(15, 365);
            GroupRelayActivation_067.Size = new Size(670, 60);
            GroupRelayActivation_067.TabIndex = 13;
            GroupRelayActivation_067.TabStop = false;
            GroupRelayActivation_067.Text = "Relay activation";
            GroupRelayActivation_067.Name = "GroupRelayActivation_067";
            // 
            // PanelRelayActivation
            // 
            PanelRelayActivation.Controls.Add(RB1_068);
            PanelRelayActivation.Controls.Add(RB2);
            PanelRelayActivation.Controls.Add(RB3_069);
            PanelRelayActivation.Location = new Point(5, 18);
            PanelRelayActivation.Size = new Size(400, 30);
            PanelRelayActivation.Name = "PanelRelayActivation";
            // 
            // RB1_068
            // 
            RB1_068.AutoSize = true;
            RB1_068.Location = new Point(5, 6);
            RB1_068.Size = new Size(150, 17);
            RB1_068.TabIndex = 0;
            RB1_068.Text = "General activation";
            RB1_068.UseVisualStyleBackColor = true;
            RB1_068.Name = "RB1_068";
            RB1_068.CheckedChanged += RB1_CheckedChanged;
            // 
            // RB2
            // 
            RB2.AutoSize = true;
            RB2.Location = new Point(160, 6);
            RB2.Size = new Size(60, 17);
            RB2.TabIndex = 1;
            RB2.Text = "RB2";
            RB2.UseVisualStyleBackColor = true;
            RB2.Visible = false;
            RB2.Name = "RB2";
            RB2.CheckedChanged += RB2_CheckedChanged;
            // 
            // RB3_069
            // 
            RB3_069.AutoSize = true;
            RB3_069.Location = new Point(230, 6);
            RB3_069.Size = new Size(150, 17);
            RB3_069.TabIndex = 2;
            RB3_069.Text = "By zone";
            RB3_069.UseVisualStyleBackColor = true;
            RB3_069.Name = "RB3_069";
            RB3_069.CheckedChanged += RB3_CheckedChanged;
            // 
            // ByZone_Input
            // 
            ByZone_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            ByZone_Input.FormattingEnabled = true;
            ByZone_Input.Location = new Point(415, 24);
            ByZone_Input.Size = new Size(90, 21);
            ByZone_Input.TabIndex = 1;
            ByZone_Input.Name = "ByZone_Input";
            ByZone_Input.SelectedIndexChanged += ByZone_Input_SelectedIndexChanged;
            // 
            // ButtonByZone_070
            // 
            ButtonByZone_070.BackColor = Color.FromArgb(239, 239, 242);
            ButtonByZone_070.Cursor = Cursors.Hand;
            ButtonByZone_070.FlatStyle = FlatStyle.Flat;
            ButtonByZone_070.Image = SeltaRa.Properties.Resources.config_zones;
            ButtonByZone_070.ImageAlign = ContentAlignment.MiddleLeft;
            ButtonByZone_070.TextImageRelation = TextImageRelation.ImageBeforeText;
            ButtonByZone_070.Location = new Point(515, 20);
            ButtonByZone_070.Size = new Size(145, 28);
            ButtonByZone_070.TabIndex = 2;
            ButtonByZone_070.Text = "Zones";
            ButtonByZone_070.UseVisualStyleBackColor = false;
            ButtonByZone_070.Name = "ButtonByZone_070";
            ButtonByZone_070.Click += ButtonByZone_Click;
            // 
            // gb_label_032
            // 
            gb_label_032.Controls.Add(RadioButton_ADD_033);
            gb_label_032.Controls.Add(RadioButton_Modify_034);
            gb_label_032.Controls.Add(RadioButton_Delete_035);
            gb_label_032.Controls.Add(RadioButton_View_036);
            gb_label_032.Controls.Add(ButtonAction_036);
            gb_label_032.Location = new Point(720, 10);
            gb_label_032.Size = new Size(270, 180);
            gb_label_032.TabIndex = 1;
            gb_label_032.TabStop = false;
            gb_label_032.Text = "Actions";
            gb_label_032.Name = "gb_label_032";
            // 
            // RadioButton_ADD_033
            // 
            RadioButton_ADD_033.AutoSize = true;
            RadioButton_ADD_033.Location = new Point(15, 25);
            RadioButton_ADD_033.Size = new Size(120, 17);
            RadioButton_ADD_033.TabIndex = 0;
            RadioButton_ADD_033.Text = "Add";
            RadioButton_ADD_033.UseVisualStyleBackColor = true;
            RadioButton_ADD_033.Name = "RadioButton_ADD_033";
            RadioButton_ADD_033.CheckedChanged += RadioButton_ADD_033_CheckedChanged;
            // 
            // RadioButton_Modify_034
            // 
            RadioButton_Modify_034.AutoSize = true;
            RadioButton_Modify_034.Location = new Point(15, 50);
            RadioButton_Modify_034.Size = new Size(120, 17);
            RadioButton_Modify_034.TabIndex = 1;
            RadioButton_Modify_034.Text = "Modify";
            RadioButton_Modify_034.UseVisualStyleBackColor = true;
            RadioButton_Modify_034.Name = "RadioButton_Modify_034";
            RadioButton_Modify_034.CheckedChanged += RadioButton_Modify_034_CheckedChanged;
            // 
            // RadioButton_Delete_035
            // 
            RadioButton_Delete_035.AutoSize = true;
            RadioButton_Delete_035.Location = new Point(15, 75);
            RadioButton_Delete_035.Size = new Size(120, 17);
            RadioButton_Delete_035.TabIndex = 2;
            RadioButton_Delete_035.Text = "Delete";
            RadioButton_Delete_035.UseVisualStyleBackColor = true;
            RadioButton_Delete_035.Name = "RadioButton_Delete_035";
            RadioButton_Delete_035.CheckedChanged += RadioButton_Delete_035_CheckedChanged;
            // 
            // RadioButton_View_036
            // 
            RadioButton_View_036.AutoSize = true;
            RadioButton_View_036.Location = new Point(15, 100);
            RadioButton_View_036.Size = new Size(120, 17);
            RadioButton_View_036.TabIndex = 3;
            RadioButton_View_036.Text = "View";
            RadioButton_View_036.UseVisualStyleBackColor = true;
            RadioButton_View_036.Name = "RadioButton_View_036";
            RadioButton_View_036.CheckedChanged += RadioButton_View_036_CheckedChanged;
            // 
            // ButtonAction_036
            // 
            ButtonAction_036.BackColor = Color.FromArgb(239, 239, 242);
            ButtonAction_036.Cursor = Cursors.Hand;
            ButtonAction_036.FlatStyle = FlatStyle.Flat;
            ButtonAction_036.Image = SeltaRa.Properties.Resources.list_32x32;
            ButtonAction_036.ImageAlign = ContentAlignment.MiddleLeft;
            ButtonAction_036.TextImageRelation = TextImageRelation.ImageBeforeText;
            ButtonAction_036.Location = new Point(15, 128);
            ButtonAction_036.Size = new Size(240, 42);
            ButtonAction_036.TabIndex = 4;
            ButtonAction_036.Text = "View";
            ButtonAction_036.UseVisualStyleBackColor = false;
            ButtonAction_036.Name = "ButtonAction_036";
            ButtonAction_036.Click += ButtonAction_Click;
            // 
            // gb_label_028
            // 
            gb_label_028.Controls.Add(ButtonUploadToCentral_029);
            gb_label_028.Controls.Add(ButtonUploadALLToCentral_030);
            gb_label_028.Location = new Point(720, 200);
            gb_label_028.Size = new Size(270, 95);
            gb_label_028.TabIndex = 2;
            gb_label_028.TabStop = false;
            gb_label_028.Text = "Upload";
            gb_label_028.Name = "gb_label_028";
            // 
            // ButtonUploadToCentral_029
            // 
            ButtonUploadToCentral_029.BackColor = Color.FromArgb(239, 239, 242);
            ButtonUploadToCentral_029.Cursor = Cursors.Hand;
            ButtonUploadToCentral_029.FlatStyle = FlatStyle.Flat;
            ButtonUploadToCentral_029.Image = SeltaRa.Properties.Resources.export_32;
            ButtonUploadToCentral_029.TextImageRelation = TextImageRelation.ImageAboveText;
            ButtonUploadToCentral_029.Location = new Point(10, 20);
            ButtonUploadToCentral_029.Size = new Size(120, 65);
            ButtonUploadToCentral_029.TabIndex = 0;
            ButtonUploadToCentral_029.Text = "Upload";
            ButtonUploadToCentral_029.UseVisualStyleBackColor = false;
            ButtonUploadToCentral_029.Name = "ButtonUploadToCentral_029";
            ButtonUploadToCentral_029.Click += ButtonUploadToCentral_Click;
            // 
            // ButtonUploadALLToCentral_030
            // 
            ButtonUploadALLToCentral_030.BackColor = Color.FromArgb(239, 239, 242);
            ButtonUploadALLToCentral_030.Cursor = Cursors.Hand;
            ButtonUploadALLToCentral_030.FlatStyle = FlatStyle.Flat;
            ButtonUploadALLToCentral_030.Image = SeltaRa.Properties.Resources.export_32;
            ButtonUploadALLToCentral_030.TextImageRelation = TextImageRelation.ImageAboveText;
            ButtonUploadALLToCentral_030.Location = new Point(140, 20);
            ButtonUploadALLToCentral_030.Size = new Size(120, 65);
            ButtonUploadALLToCentral_030.TabIndex = 1;
            ButtonUploadALLToCentral_030.Text = "Upload all";
            ButtonUploadALLToCentral_030.UseVisualStyleBackColor = false;
            ButtonUploadALLToCentral_030.Name = "ButtonUploadALLToCentral_030";
            ButtonUploadALLToCentral_030.Click += ButtonUploadALLToCentral_Click;
            // 
            // gb_label_031
            // 
            gb_label_031.Controls.Add(ButtonDownload_031);
            gb_label_031.Location = new Point(720, 305);
            gb_label_031.Size = new Size(270, 85);
            gb_label_031.TabIndex = 3;
            gb_label_031.TabStop = false;
            gb_label_031.Text = "Download";
            gb_label_031.Name = "gb_label_031";
            // 
            // ButtonDownload_031
            // 
            ButtonDownload_031.BackColor = Color.FromArgb(239, 239, 242);
            ButtonDownload_031.Cursor = Cursors.Hand;
            ButtonDownload_031.FlatStyle = FlatStyle.Flat;
            ButtonDownload_031.Image = SeltaRa.Properties.Resources.import_32;
            ButtonDownload_031.TextImageRelation = TextImageRelation.ImageAboveText;
            ButtonDownload_031.Location = new Point(10, 18);
            ButtonDownload_031.Size = new Size(250, 58);
            ButtonDownload_031.TabIndex = 0;
            ButtonDownload_031.Text = "Download";
            ButtonDownload_031.UseVisualStyleBackColor = false;
            ButtonDownload_031.Name = "ButtonDownload_031";
            ButtonDownload_031.Click += ButtonDownload_Click;
            // 
            // Panel_Info
            // 
            Panel_Info.Controls.Add(ShowHideInfo);
            Panel_Info.Location = new Point(720, 400);
            Panel_Info.Size = new Size(28, 28);
            Panel_Info.BackColor = Color.WhiteSmoke;
            Panel_Info.Name = "Panel_Info";
            // 
            // ShowHideInfo
            // 
            ShowHideInfo.Cursor = Cursors.Hand;
            ShowHideInfo.Image = SeltaRa.Properties.Resources.Info_16;
            ShowHideInfo.Location = new Point(2, 2);
            ShowHideInfo.Size = new Size(24, 24);
            ShowHideInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            ShowHideInfo.TabStop = false;
            ShowHideInfo.Name = "ShowHideInfo";
            ShowHideInfo.Click += ShowHideInfo_Click;
            // 
            // GroupBoxDataView_036
            // 
            GroupBoxDataView_036.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBoxDataView_036.Controls.Add(s_label_038);
            GroupBoxDataView_036.Controls.Add(SearchByCentralNumber);
            GroupBoxDataView_036.Controls.Add(s_label_004);
            GroupBoxDataView_036.Controls.Add(SearchByLoopNumber);
            GroupBoxDataView_036.Controls.Add(s_label_10100);
            GroupBoxDataView_036.Controls.Add(SearchByRelayNumber);
            GroupBoxDataView_036.Controls.Add(s_label_072);
            GroupBoxDataView_036.Controls.Add(SearchByLabel);
            GroupBoxDataView_036.Controls.Add(GetAllRowsFromDB_037);
            GroupBoxDataView_036.Controls.Add(Export_To_Excel_10284);
            GroupBoxDataView_036.Controls.Add(ButtonGetListOut);
            GroupBoxDataView_036.Controls.Add(ShowInDataGridView);
            GroupBoxDataView_036.Location = new Point(10, 490);
            GroupBoxDataView_036.Size = new Size(980, 300);
            GroupBoxDataView_036.TabIndex = 4;
            GroupBoxDataView_036.TabStop = false;
            GroupBoxDataView_036.Text = "View";
            GroupBoxDataView_036.Name = "GroupBoxDataView_036";
            // 
            // s_label_038
            // 
            s_label_038.AutoSize = true;
            s_label_038.Location = new Point(10, 20);
            s_label_038.Size = new Size(80, 13);
            s_label_038.Text = "Central";
            s_label_038.Name = "s_label_038";
            // 
            // SearchByCentralNumber
            // 
            SearchByCentralNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            SearchByCentralNumber.FormattingEnabled = true;
            SearchByCentralNumber.Location = new Point(10, 38);
            SearchByCentralNumber.Size = new Size(80, 21);
            SearchByCentralNumber.TabIndex = 0;
            SearchByCentralNumber.Name = "SearchByCentralNumber";
            // 
            // s_label_004
            // 
            s_label_004.AutoSize = true;
            s_label_004.Location = new Point(100, 20);
            s_label_004.Size = new Size(70, 13);
            s_label_004.Text = "Loop";
            s_label_004.Name = "s_label_004";
            // 
            // SearchByLoopNumber
            // 
            SearchByLoopNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            SearchByLoopNumber.FormattingEnabled = true;
            SearchByLoopNumber.Location = new Point(100, 38);
            SearchByLoopNumber.Size = new Size(70, 21);
            SearchByLoopNumber.TabIndex = 1;
            SearchByLoopNumber.Name = "SearchByLoopNumber";
            SearchByLoopNumber.SelectedIndexChanged += SearchByLoopNumber_SelectedIndexChanged;
            // 
            // s_label_10100
            // 
            s_label_10100.AutoSize = true;
            s_label_10100.Location = new Point(180, 20);
            s_label_10100.Size = new Size(80, 13);
            s_label_10100.Text = "Relay number";
            s_label_10100.Name = "s_label_10100";
            // 
            // SearchByRelayNumber
            // 
            SearchByRelayNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            SearchByRelayNumber.FormattingEnabled = true;
            SearchByRelayNumber.Location = new Point(180, 38);
            SearchByRelayNumber.Size = new Size(80, 21);
            SearchByRelayNumber.TabIndex = 2;
            SearchByRelayNumber.Name = "SearchByRelayNumber";
            // 
            // s_label_072
            // 
            s_label_072.AutoSize = true;
            s_label_072.Location = new Point(270, 20);
            s_label_072.Size = new Size(80, 13);
            s_label_072.Text = "Label";
            s_label_072.Name = "s_label_072";
            // 
            // SearchByLabel
            // 
            SearchByLabel.Location = new Point(270, 38);
            SearchByLabel.MaxLength = 20;
            SearchByLabel.Size = new Size(150, 20);
            SearchByLabel.TabIndex = 3;
            SearchByLabel.Name = "SearchByLabel";
            // 
            // GetAllRowsFromDB_037
            // 
            GetAllRowsFromDB_037.BackColor = Color.FromArgb(239, 239, 242);
            GetAllRowsFromDB_037.Cursor = Cursors.Hand;
            GetAllRowsFromDB_037.FlatStyle = FlatStyle.Flat;
            GetAllRowsFromDB_037.Image = SeltaRa.Properties.Resources.filter_24;
            GetAllRowsFromDB_037.ImageAlign = ContentAlignment.MiddleLeft;
            GetAllRowsFromDB_037.TextImageRelation = TextImageRelation.ImageBeforeText;
            GetAllRowsFromDB_037.Location = new Point(430, 34);
            GetAllRowsFromDB_037.Size = new Size(120, 28);
            GetAllRowsFromDB_037.TabIndex = 4;
            GetAllRowsFromDB_037.Text = "Show all";
            GetAllRowsFromDB_037.UseVisualStyleBackColor = false;
            GetAllRowsFromDB_037.Name = "GetAllRowsFromDB_037";
            GetAllRowsFromDB_037.Click += GetAllRowsFromDB_Click;
            // 
            // Export_To_Excel_10284
            // 
            Export_To_Excel_10284.BackColor = Color.FromArgb(239, 239, 242);
            Export_To_Excel_10284.Cursor = Cursors.Hand;
            Export_To_Excel_10284.FlatStyle = FlatStyle.Flat;
            Export_To_Excel_10284.Image = SeltaRa.Properties.Resources.database_16;
            Export_To_Excel_10284.ImageAlign = ContentAlignment.MiddleLeft;
            Export_To_Excel_10284.TextImageRelation = TextImageRelation.ImageBeforeText;
            Export_To_Excel_10284.Location = new Point(560, 34);
            Export_To_Excel_10284.Size = new Size(120, 28);
            Export_To_Excel_10284.TabIndex = 5;
            Export_To_Excel_10284.Text = "Export";
            Export_To_Excel_10284.UseVisualStyleBackColor = false;
            Export_To_Excel_10284.Name = "Export_To_Excel_10284";
            Export_To_Excel_10284.Click += Export_To_Excel_Click;
            // 
            // ButtonGetListOut
            // 
            ButtonGetListOut.BackColor = Color.FromArgb(239, 239, 242);
            ButtonGetListOut.Cursor = Cursors.Hand;
            ButtonGetListOut.FlatStyle = FlatStyle.Flat;
            ButtonGetListOut.Image = SeltaRa.Properties.Resources.magnifier;
            ButtonGetListOut.ImageAlign = ContentAlignment.MiddleLeft;
            ButtonGetListOut.TextImageRelation = TextImageRelation.ImageBeforeText;
            ButtonGetListOut.Location = new Point(690, 34);
            ButtonGetListOut.Size = new Size(120, 28);
            ButtonGetListOut.TabIndex = 6;
            ButtonGetListOut.Text = "Search all";
            ButtonGetListOut.UseVisualStyleBackColor = false;
            ButtonGetListOut.Name = "ButtonGetListOut";
            ButtonGetListOut.Click += ButtonGetListOut_Click;
            // 
            // ShowInDataGridView
            // 
            ShowInDataGridView.AllowUserToAddRows = false;
            ShowInDataGridView.AllowUserToDeleteRows = false;
            ShowInDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ShowInDataGridView.BackgroundColor = Color.White;
            ShowInDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ShowInDataGridView.Location = new Point(6, 70);
            ShowInDataGridView.MultiSelect = false;
            ShowInDataGridView.ReadOnly = true;
            ShowInDataGridView.RowHeadersVisible = false;
            ShowInDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ShowInDataGridView.Size = new Size(968, 224);
            ShowInDataGridView.TabIndex = 7;
            ShowInDataGridView.Name = "ShowInDataGridView";
            ShowInDataGridView.Click += ShowInDataGridView_Click;
            // 
            // FormRelaySettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1000, 680);
            Controls.Add(MainPanel);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormRelaySettings";
            Text = "Relay Settings";
            Load += FormRelaySettings_Load;
            MainPanel.ResumeLayout(false);
            MainPanel.PerformLayout();
            GroupRelayConfiguration_10099.ResumeLayout(false);
            GroupRelayConfiguration_10099.PerformLayout();
            PanelRelayAB.ResumeLayout(false);
            PanelRelayAB.PerformLayout();
            GroupConditions_014.ResumeLayout(false);
            GroupConditions_014.PerformLayout();
            PanelDayDetector.ResumeLayout(false);
            PanelDayDetector.PerformLayout();
            PanelNightDetector.ResumeLayout(false);
            PanelNightDetector.PerformLayout();
            PanelSwitchDay.ResumeLayout(false);
            PanelSwitchDay.PerformLayout();
            PanelSwitchNight.ResumeLayout(false);
            PanelSwitchNight.PerformLayout();
            GroupTypeOfAction_060.ResumeLayout(false);
            GroupTypeOfAction_060.PerformLayout();
            PanelTypeAction.ResumeLayout(false);
            PanelTypeAction.PerformLayout();
            GroupRelayActivation_067.ResumeLayout(false);
            GroupRelayActivation_067.PerformLayout();
            PanelRelayActivation.ResumeLayout(false);
            PanelRelayActivation.PerformLayout();
            gb_label_032.ResumeLayout(false);
            gb_label_032.PerformLayout();
            gb_label_028.ResumeLayout(false);
            gb_label_028.PerformLayout();
            gb_label_031.ResumeLayout(false);
            gb_label_031.PerformLayout();
            Panel_Info.ResumeLayout(false);
            Panel_Info.PerformLayout();
            GroupBoxDataView_036.ResumeLayout(false);
            GroupBoxDataView_036.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureCenterNumberInput).EndInit();
            ((System.ComponentModel.ISupportInitialize)PicturePointType).EndInit();
            ((System.ComponentModel.ISupportInitialize)ShowHideInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).EndInit();
            ResumeLayout(false);
        }

        private Panel MainPanel;
        private GroupBoxModern GroupRelayConfiguration_10099;
        private Label label_038;
        private ModernComboBox CentralNumber_Input;
        private PictureBox PictureCenterNumberInput;
        private Label label_004;
        private ModernComboBox NumberOfLoops_Input;
        private Label label_039;
        private ModernComboBox PointNumber_Input;
        private Label label_10100;
        private ModernComboBox NumberOfRelays_Input;
        private Label label_072;
        private TextBox Label_Input;
        private CheckBox AutoLabel_049;
        private PictureBox PicturePointType;
        private Label label_048;
        private Label Label_Relay_Type;
        private Label RelayNumber_Input;
        private Panel PanelRelayAB;
        private RadioButton relay_01;
        private RadioButton relay_02;
        private Label label_058;
        private ComboBox DelayOperationMM_Input;
        private Label label_colon;
        private ComboBox DelayOperationSS_Input;
        private GroupBox GroupConditions_014;
        private Label label_day_detector;
        private Panel PanelDayDetector;
        private RadioButton Day_Detector_Input_1_056;
        private RadioButton Day_Detector_Input_2_057;
        private RadioButton Day_Detector_Input_3_058;
        private Label label_night_detector;
        private Panel PanelNightDetector;
        private RadioButton Night_Detector_Input_1_056;
        private RadioButton Night_Detector_Input_2_057;
        private RadioButton Night_Detector_Input_3_058;
        private Label label_switch_day;
        private Panel PanelSwitchDay;
        private RadioButton Switch_Day_Input_1_056;
        private RadioButton Switch_Day_Input_2_057;
        private RadioButton Switch_Day_Input_3_058;
        private Label label_switch_night;
        private Panel PanelSwitchNight;
        private RadioButton Switch_Night_Input_1_056;
        private RadioButton Switch_Night_Input_2_057;
        private RadioButton Switch_Night_Input_3_058;
        private GroupBox GroupTypeOfAction_060;
        private Panel PanelTypeAction;
        private RadioButton Sounder_Input_061;
        private RadioButton Operati_Input_062;
        private RadioButton Crossed_L_Input_063;
        private RadioButton Crossed_S_Input_064;
        private RadioButton Relay_Input_065;
        private RadioButton Relay_Input_None_066;
        private GroupBox GroupRelayActivation_067;
        private Panel PanelRelayActivation;
        private RadioButton RB1_068;
        private RadioButton RB2;
        private RadioButton RB3_069;
        private ModernComboBox ByZone_Input;
        private Button ButtonByZone_070;
        private GroupBox gb_label_032;
        private RadioButton RadioButton_ADD_033;
        private RadioButton RadioButton_Modify_034;
        private RadioButton RadioButton_Delete_035;
        private RadioButton RadioButton_View_036;
        private Button ButtonAction_036;
        private GroupBox gb_label_028;
        private Button ButtonUploadToCentral_029;
        private Button ButtonUploadALLToCentral_030;
        private GroupBox gb_label_031;
        private Button ButtonDownload_031;
        private Panel Panel_Info;
        private PictureBox ShowHideInfo;
        private GroupBox GroupBoxDataView_036;
        private Label s_label_038;
        private ComboBox SearchByCentralNumber;
        private Label s_label_004;
        private ComboBox SearchByLoopNumber;
        private Label s_label_10100;
        private ComboBox SearchByRelayNumber;
        private Label s_label_072;
        private TextBox SearchByLabel;
        private Button GetAllRowsFromDB_037;
        private Button Export_To_Excel_10284;
        private Button ButtonGetListOut;
        private DataGridView ShowInDataGridView;
    }
}
