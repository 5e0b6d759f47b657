using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Forms
{
    public partial class FormMain : SeltaRa.Themes.FormThemes
    {
        /// <summary>
        /// TimerGetSet is enabled here, so ticks start once the message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            TimerGetSet = new System.Windows.Forms.Timer(components);
            SplitterBetween = new System.Windows.Forms.Splitter();
            MainPanel = new SeltaRa.Themes.FlatPanel();
            LogoPictureBox = new PictureBox();
            PanelFastView = new SeltaRa.Themes.FlatPanel();
            FastViewInTreeView = new TreeView();
            flatPanel2 = new SeltaRa.Themes.FlatPanel();
            label2_083 = new Label();
            Button2_ShowHideTreeList = new Button();
            PanelTreeViewSearch = new SeltaRa.Themes.FlatPanel();
            SearchByZTV_10129 = new RadioButton();
            SearchByRTV_10128 = new RadioButton();
            SearchByPTV_10126 = new RadioButton();
            FastSeachInTView = new Button();
            SearchInput_ByPRZ = new TextBox();
            SearchInput_Loop = new TextBox();
            SearchInput_CID = new TextBox();
            label9_10125 = new Label();
            LabelSearchByType_10126 = new Label();
            label7_10127 = new Label();
            MainTopSubFormTitle = new SeltaRa.Themes.FlatPanel();
            ButtonCloseForm = new Button();
            LabelFormTitle = new Label();
            HotBarOnlinePanel = new SeltaRa.Themes.FlatPanel();
            Button_OpenOnlineForm = new Button();
            ButtonGeneralReset = new Button();
            ButtonEvacuation = new Button();
            ButtonNoDelay = new Button();
            ButtonSilenceSounders = new Button();
            ButtonStopBuzzer = new Button();
            ButtonTestMode = new Button();
            ButtonManualMode = new Button();
            MainTopHotBarSettings = new SeltaRa.Themes.FlatPanel();
            buttonCalculator = new Button();
            button_print = new Button();
            button_graph = new Button();
            ButtonExportDBFile = new Button();
            ButtonImportDBFile = new Button();
            ButtonCameraSettings = new Button();
            ButtonCreateMap = new Button();
            ButtonSearch = new Button();
            ButtonShowHideTreeList = new Button();
            ButtonCloseDataFile = new Button();
            ButtonOpenDataBase = new Button();
            ButtonAddNewFile = new Button();
            RadioActiveList = new RadioButton();
            RadioZonesSetting = new RadioButton();
            RadioPointSettings = new RadioButton();
            RadioRelaySetting = new RadioButton();
            RadioCentralSettings = new RadioButton();
            MainPanelTop = new SeltaRa.Themes.FlatPanel();
            toolStrip1 = new ToolStrip();
            MenuButtonConfiguration_083 = new ToolStripButton();
            MenuRadioButtonEdition_084 = new ToolStripButton();
            MenuRadioButtonCommunication_085 = new ToolStripButton();
            ButtonUploadGeneral_028 = new ToolStripMenuItem();
            ButtonCamMultiplay_087 = new ToolStripButton();
            ButtonOnlineOffline_086 = new ToolStripButton();
            ButtonUpdateFirmware_088 = new ToolStripButton();
            button_software_update_089 = new ToolStripButton();
            panel1 = new Panel();
            ButtonUserSettings = new Button();
            ButtonSwitchUser = new Button();
            LabelWelcomeUser = new Label();
            PictureUserLogo = new PictureBox();
            PictureBoxLogo = new PictureBox();
            MainBottomBar = new SeltaRa.Themes.BottomBar();
            advProgressBar1 = new SeltaRa.Themes.AdvProgressBar();
            button_language = new Button();
            AdvProgressBarCPU = new PictureBox();
            PictureBoxConnectDisconnect = new PictureBox();
            LabelDateTime = new SeltaRa.Themes.FlatLabel();
            PanelBottom = new Panel();
            pictureBox2 = new PictureBox();
            ShowHideInfo = new PictureBox();
            LFileName = new Label();
            LabelTotalCentral_ = new Label();
            LabelTotalList_ = new Label();
            LabelTotalRelay_ = new Label();
            label16_10130 = new Label();
            label27_10128 = new Label();
            label19 = new Label();
            label29_10129 = new Label();
            LabelCentralLoaded = new Label();
            label29_10126 = new Label();
            label31_10127 = new Label();
            LabelTotalPoint_ = new Label();
            LabelTotalZone_ = new Label();
            PictureBoxShowDataTime = new PictureBox();
            label1 = new Label();
            ButtonWebServer = new Button();
            MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LogoPictureBox).BeginInit();
            PanelFastView.SuspendLayout();
            flatPanel2.SuspendLayout();
            PanelTreeViewSearch.SuspendLayout();
            MainTopSubFormTitle.SuspendLayout();
            HotBarOnlinePanel.SuspendLayout();
            MainTopHotBarSettings.SuspendLayout();
            MainPanelTop.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureUserLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxLogo).BeginInit();
            MainBottomBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)advProgressBar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)AdvProgressBarCPU).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxConnectDisconnect).BeginInit();
            PanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ShowHideInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxShowDataTime).BeginInit();
            SuspendLayout();
            // 
            // TimerGetSet
            // 
            TimerGetSet.Enabled = true;
            TimerGetSet.Tick += TimerGetSet_Tick;
            // 
            // SplitterBetween
            // 
            SplitterBetween.BackColor = Color.LightGray;
            SplitterBetween.Location = new Point(1, 30);
            SplitterBetween.Name = "SplitterBetween";
            SplitterBetween.Size = new Size(3, 727);
            SplitterBetween.TabIndex = 30;
            SplitterBetween.TabStop = false;
            SplitterBetween.Visible = false;
            // 
            // MainPanel
            // 
            MainPanel.BackColor = Color.White;
            MainPanel.BackgroundColor = Color.Transparent;
            MainPanel.BorderBottom = 0;
            MainPanel.BorderColor = Color.Transparent;
            MainPanel.BorderLeft = 0;
            MainPanel.BorderRight = 0;
            MainPanel.BorderTop = 0;
            MainPanel.Controls.Add(LogoPictureBox);
            MainPanel.Location = new Point(302, 329);
            MainPanel.Name = "MainPanel";
            MainPanel.Size = new Size(263, 233);
            MainPanel.TabIndex = 22;
            // 
            // LogoPictureBox
            // 
            LogoPictureBox.BackColor = Color.Transparent;
            LogoPictureBox.Image = SeltaRa.Properties.Resources.Logo_200x200_Blue_Shadow;
            LogoPictureBox.Location = new Point(20, 15);
            LogoPictureBox.Name = "LogoPictureBox";
            LogoPictureBox.Size = new Size(200, 200);
            LogoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            LogoPictureBox.TabIndex = 0;
            LogoPictureBox.TabStop = false;
            // 
            // PanelFastView
            // 
            PanelFastView.BackColor = Color.Transparent;
            PanelFastView.BackgroundColor = Color.White;
            PanelFastView.BorderBottom = 0;
            PanelFastView.BorderColor = Color.Transparent;
            PanelFastView.BorderLeft = 0;
            PanelFastView.BorderRight = 0;
            PanelFastView.BorderTop = 0;
            PanelFastView.Controls.Add(FastViewInTreeView);
            PanelFastView.Controls.Add(flatPanel2);
            PanelFastView.Controls.Add(PanelTreeViewSearch);
            PanelFastView.Location = new Point(28, 329);
            PanelFastView.MinimumSize = new Size(240, 140);
            PanelFastView.Name = "PanelFastView";
            PanelFastView.Padding = new Padding(5);
            PanelFastView.Size = new Size(240, 140);
            PanelFastView.TabIndex = 29;
            PanelFastView.Visible = false;
            // 
            // FastViewInTreeView
            // 
            FastViewInTreeView.BorderStyle = BorderStyle.None;
            FastViewInTreeView.Dock = DockStyle.Fill;
            FastViewInTreeView.FullRowSelect = true;
            FastViewInTreeView.Location = new Point(5, 31);
            FastViewInTreeView.Name = "FastViewInTreeView";
            FastViewInTreeView.Size = new Size(230, 57);
            FastViewInTreeView.TabIndex = 29;
            FastViewInTreeView.DoubleClick += FastViewInTreeView_DoubleClick;
            // 
            // flatPanel2
            // 
            flatPanel2.BackColor = Color.FromArgb(239, 239, 242);
            flatPanel2.BackgroundColor = Color.FromArgb(239, 239, 242);
            flatPanel2.BorderBottom = 0;
            flatPanel2.BorderColor = Color.Transparent;
            flatPanel2.BorderLeft = 0;
            flatPanel2.BorderRight = 0;
            flatPanel2.BorderTop = 0;
            flatPanel2.Controls.Add(label2_083);
            flatPanel2.Controls.Add(Button2_ShowHideTreeList);
            flatPanel2.Dock = DockStyle.Top;
            flatPanel2.Location = new Point(5, 5);
            flatPanel2.Name = "flatPanel2";
            flatPanel2.Padding = new Padding(1);
            flatPanel2.Size = new Size(230, 26);
            flatPanel2.TabIndex = 31;
            // 
            // label2_083
            // 
            label2_083.BackColor = Color.Transparent;
            label2_083.FlatStyle = FlatStyle.Flat;
            label2_083.Location = new Point(2, 1);
            label2_083.Name = "label2_083";
            label2_083.Padding = new Padding(10, 0, 0, 0);
            label2_083.Size = new Size(195, 24);
            label2_083.TabIndex = 53;
            label2_083.Text = "Fast View and Control";
            label2_083.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Button2_ShowHideTreeList
            // 
            Button2_ShowHideTreeList.BackColor = Color.FromArgb(239, 239, 242);
            Button2_ShowHideTreeList.Cursor = Cursors.Hand;
            Button2_ShowHideTreeList.Dock = DockStyle.Right;
            Button2_ShowHideTreeList.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            Button2_ShowHideTreeList.FlatAppearance.BorderSize = 0;
            Button2_ShowHideTreeList.FlatStyle = FlatStyle.Flat;
            Button2_ShowHideTreeList.ForeColor = Color.Black;
            Button2_ShowHideTreeList.Image = SeltaRa.Properties.Resources.cancel;
            Button2_ShowHideTreeList.Location = new Point(203, 1);
            Button2_ShowHideTreeList.Name = "Button2_ShowHideTreeList";
            Button2_ShowHideTreeList.Padding = new Padding(0, 0, 1, 0);
            Button2_ShowHideTreeList.Size = new Size(26, 24);
            Button2_ShowHideTreeList.TabIndex = 52;
            Button2_ShowHideTreeList.TextAlign = ContentAlignment.MiddleRight;
            Button2_ShowHideTreeList.UseVisualStyleBackColor = false;
            Button2_ShowHideTreeList.Click += Button2_ShowHideTreeList_Click;
            // 
            // PanelTreeViewSearch
            // 
            PanelTreeViewSearch.BackColor = Color.Transparent;
            PanelTreeViewSearch.BackgroundColor = Color.Transparent;
            PanelTreeViewSearch.BorderBottom = 0;
            PanelTreeViewSearch.BorderColor = Color.Transparent;
            PanelTreeViewSearch.BorderLeft = 0;
            PanelTreeViewSearch.BorderRight = 0;
            PanelTreeViewSearch.BorderTop = 0;
            PanelTreeViewSearch.Controls.Add(SearchByZTV_10129);
            PanelTreeViewSearch.Controls.Add(SearchByRTV_10128);
            PanelTreeViewSearch.Controls.Add(SearchByPTV_10126);
            PanelTreeViewSearch.Controls.Add(FastSeachInTView);
            PanelTreeViewSearch.Controls.Add(SearchInput_ByPRZ);
            PanelTreeViewSearch.Controls.Add(SearchInput_Loop);
            PanelTreeViewSearch.Controls.Add(SearchInput_CID);
            PanelTreeViewSearch.Controls.Add(label9_10125);
            PanelTreeViewSearch.Controls.Add(LabelSearchByType_10126);
            PanelTreeViewSearch.Controls.Add(label7_10127);
            PanelTreeViewSearch.Dock = DockStyle.Bottom;
            PanelTreeViewSearch.Location = new Point(5, 88);
            PanelTreeViewSearch.Name = "PanelTreeViewSearch";
            PanelTreeViewSearch.Size = new Size(230, 47);
            PanelTreeViewSearch.TabIndex = 30;
            PanelTreeViewSearch.Visible = false;
            // 
            // SearchByZTV_10129
            // 
            SearchByZTV_10129.AutoSize = true;
            SearchByZTV_10129.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SearchByZTV_10129.Location = new Point(81, 25);
            SearchByZTV_10129.Name = "SearchByZTV_10129";
            SearchByZTV_10129.Size = new Size(32, 17);
            SearchByZTV_10129.TabIndex = 87;
            SearchByZTV_10129.Text = "Z";
            SearchByZTV_10129.UseVisualStyleBackColor = true;
            SearchByZTV_10129.CheckedChanged += SearchByZTV_CheckedChanged;
            // 
            // SearchByRTV_10128
            // 
            SearchByRTV_10128.AutoSize = true;
            SearchByRTV_10128.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SearchByRTV_10128.Location = new Point(45, 25);
            SearchByRTV_10128.Name = "SearchByRTV_10128";
            SearchByRTV_10128.Size = new Size(33, 17);
            SearchByRTV_10128.TabIndex = 86;
            SearchByRTV_10128.Text = "R";
            SearchByRTV_10128.UseVisualStyleBackColor = true;
            SearchByRTV_10128.CheckedChanged += SearchByRTV_CheckedChanged;
            // 
            // SearchByPTV_10126
            // 
            SearchByPTV_10126.AutoSize = true;
            SearchByPTV_10126.Checked = true;
            SearchByPTV_10126.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SearchByPTV_10126.Location = new Point(9, 26);
            SearchByPTV_10126.Name = "SearchByPTV_10126";
            SearchByPTV_10126.Size = new Size(32, 17);
            SearchByPTV_10126.TabIndex = 85;
            SearchByPTV_10126.TabStop = true;
            SearchByPTV_10126.Text = "P";
            SearchByPTV_10126.UseVisualStyleBackColor = true;
            SearchByPTV_10126.CheckedChanged += SearchByPTV_CheckedChanged;
            // 
            // FastSeachInTView
            // 
            FastSeachInTView.BackColor = Color.Transparent;
            FastSeachInTView.Cursor = Cursors.Hand;
            FastSeachInTView.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            FastSeachInTView.FlatAppearance.BorderSize = 0;
            FastSeachInTView.FlatStyle = FlatStyle.Flat;
            FastSeachInTView.ForeColor = Color.Black;
            FastSeachInTView.Image = SeltaRa.Properties.Resources.magnifier;
            FastSeachInTView.Location = new Point(120, 3);
            FastSeachInTView.Name = "FastSeachInTView";
            FastSeachInTView.Padding = new Padding(0, 0, 1, 0);
            FastSeachInTView.Size = new Size(19, 24);
            FastSeachInTView.TabIndex = 84;
            FastSeachInTView.TextAlign = ContentAlignment.MiddleRight;
            FastSeachInTView.UseVisualStyleBackColor = false;
            FastSeachInTView.Click += FastSeachInTView_Click;
            // 
            // SearchInput_ByPRZ
            // 
            SearchInput_ByPRZ.BorderStyle = BorderStyle.FixedSingle;
            SearchInput_ByPRZ.Location = new Point(94, 5);
            SearchInput_ByPRZ.MaxLength = 3;
            SearchInput_ByPRZ.Name = "SearchInput_ByPRZ";
            SearchInput_ByPRZ.Size = new Size(24, 20);
            SearchInput_ByPRZ.TabIndex = 83;
            SearchInput_ByPRZ.Text = "000";
            SearchInput_ByPRZ.TextAlign = HorizontalAlignment.Center;
            // 
            // SearchInput_Loop
            // 
            SearchInput_Loop.BorderStyle = BorderStyle.FixedSingle;
            SearchInput_Loop.Location = new Point(59, 5);
            SearchInput_Loop.MaxLength = 2;
            SearchInput_Loop.Name = "SearchInput_Loop";
            SearchInput_Loop.Size = new Size(18, 20);
            SearchInput_Loop.TabIndex = 82;
            SearchInput_Loop.Text = "00";
            SearchInput_Loop.TextAlign = HorizontalAlignment.Center;
            // 
            // SearchInput_CID
            // 
            SearchInput_CID.BorderStyle = BorderStyle.FixedSingle;
            SearchInput_CID.Location = new Point(22, 5);
            SearchInput_CID.MaxLength = 2;
            SearchInput_CID.Name = "SearchInput_CID";
            SearchInput_CID.Size = new Size(18, 20);
            SearchInput_CID.TabIndex = 81;
            SearchInput_CID.Text = "00";
            SearchInput_CID.TextAlign = HorizontalAlignment.Center;
            // 
            // label9_10125
            // 
            label9_10125.AutoSize = true;
            label9_10125.BackColor = Color.FromArgb(78, 46, 134);
            label9_10125.ForeColor = Color.WhiteSmoke;
            label9_10125.Location = new Point(43, 9);
            label9_10125.Name = "label9_10125";
            label9_10125.Size = new Size(13, 13);
            label9_10125.TabIndex = 80;
            label9_10125.Text = "L";
            // 
            // LabelSearchByType_10126
            // 
            LabelSearchByType_10126.AutoSize = true;
            LabelSearchByType_10126.BackColor = Color.FromArgb(254, 181, 25);
            LabelSearchByType_10126.Location = new Point(79, 9);
            LabelSearchByType_10126.Name = "LabelSearchByType_10126";
            LabelSearchByType_10126.Size = new Size(14, 13);
            LabelSearchByType_10126.TabIndex = 79;
            LabelSearchByType_10126.Text = "P";
            // 
            // label7_10127
            // 
            label7_10127.AutoSize = true;
            label7_10127.BackColor = Color.FromArgb(238, 66, 14);
            label7_10127.Location = new Point(6, 9);
            label7_10127.Name = "label7_10127";
            label7_10127.Size = new Size(14, 13);
            label7_10127.TabIndex = 77;
            label7_10127.Text = "C";
            // 
            // MainTopSubFormTitle
            // 
            MainTopSubFormTitle.BackColor = Color.FromArgb(247, 247, 247);
            MainTopSubFormTitle.BackgroundColor = Color.White;
            MainTopSubFormTitle.BorderBottom = 1;
            MainTopSubFormTitle.BorderColor = Color.LightBlue;
            MainTopSubFormTitle.BorderLeft = 0;
            MainTopSubFormTitle.BorderRight = 0;
            MainTopSubFormTitle.BorderTop = 1;
            MainTopSubFormTitle.Controls.Add(ButtonCloseForm);
            MainTopSubFormTitle.Controls.Add(LabelFormTitle);
            MainTopSubFormTitle.Location = new Point(28, 290);
            MainTopSubFormTitle.Margin = new Padding(0);
            MainTopSubFormTitle.Name = "MainTopSubFormTitle";
            MainTopSubFormTitle.Size = new Size(972, 36);
            MainTopSubFormTitle.TabIndex = 24;
            // 
            // ButtonCloseForm
            // 
            ButtonCloseForm.BackColor = Color.FromArgb(239, 239, 242);
            ButtonCloseForm.Cursor = Cursors.Hand;
            ButtonCloseForm.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonCloseForm.FlatAppearance.BorderSize = 0;
            ButtonCloseForm.FlatStyle = FlatStyle.Flat;
            ButtonCloseForm.ForeColor = Color.Black;
            ButtonCloseForm.Image = SeltaRa.Properties.Resources.cancel;
            ButtonCloseForm.Location = new Point(940, 6);
            ButtonCloseForm.Name = "ButtonCloseForm";
            ButtonCloseForm.Padding = new Padding(0, 0, 1, 0);
            ButtonCloseForm.Size = new Size(24, 24);
            ButtonCloseForm.TabIndex = 51;
            ButtonCloseForm.TextAlign = ContentAlignment.MiddleRight;
            ButtonCloseForm.UseVisualStyleBackColor = false;
            ButtonCloseForm.Click += ButtonCloseForm_Click;
            // 
            // LabelFormTitle
            // 
            LabelFormTitle.BackColor = Color.WhiteSmoke;
            LabelFormTitle.FlatStyle = FlatStyle.Flat;
            LabelFormTitle.Location = new Point(7, 6);
            LabelFormTitle.Name = "LabelFormTitle";
            LabelFormTitle.Padding = new Padding(10, 0, 0, 0);
            LabelFormTitle.Size = new Size(195, 24);
            LabelFormTitle.TabIndex = 50;
            LabelFormTitle.Text = "Main Top Sub Form Title";
            LabelFormTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // HotBarOnlinePanel
            // 
            HotBarOnlinePanel.BackColor = Color.FromArgb(247, 247, 247);
            HotBarOnlinePanel.BackgroundColor = Color.White;
            HotBarOnlinePanel.BorderBottom = 1;
            HotBarOnlinePanel.BorderColor = Color.LightBlue;
            HotBarOnlinePanel.BorderLeft = 0;
            HotBarOnlinePanel.BorderRight = 0;
            HotBarOnlinePanel.BorderTop = 1;
            HotBarOnlinePanel.Controls.Add(Button_OpenOnlineForm);
            HotBarOnlinePanel.Controls.Add(ButtonGeneralReset);
            HotBarOnlinePanel.Controls.Add(ButtonEvacuation);
            HotBarOnlinePanel.Controls.Add(ButtonNoDelay);
            HotBarOnlinePanel.Controls.Add(ButtonSilenceSounders);
            HotBarOnlinePanel.Controls.Add(ButtonStopBuzzer);
            HotBarOnlinePanel.Controls.Add(ButtonTestMode);
            HotBarOnlinePanel.Controls.Add(ButtonManualMode);
            HotBarOnlinePanel.Location = new Point(26, 228);
            HotBarOnlinePanel.Margin = new Padding(0);
            HotBarOnlinePanel.Name = "HotBarOnlinePanel";
            HotBarOnlinePanel.Size = new Size(972, 56);
            HotBarOnlinePanel.TabIndex = 28;
            HotBarOnlinePanel.Visible = false;
            // 
            // Button_OpenOnlineForm
            // 
            Button_OpenOnlineForm.BackColor = Color.FromArgb(239, 239, 242);
            Button_OpenOnlineForm.Cursor = Cursors.Hand;
            Button_OpenOnlineForm.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            Button_OpenOnlineForm.FlatAppearance.CheckedBackColor = Color.LightBlue;
            Button_OpenOnlineForm.FlatStyle = FlatStyle.Flat;
            Button_OpenOnlineForm.ForeColor = Color.Black;
            Button_OpenOnlineForm.Image = SeltaRa.Properties.Resources.power_on16x16;
            Button_OpenOnlineForm.Location = new Point(386, 1);
            Button_OpenOnlineForm.Name = "Button_OpenOnlineForm";
            Button_OpenOnlineForm.Padding = new Padding(0, 0, 5, 2);
            Button_OpenOnlineForm.Size = new Size(54, 54);
            Button_OpenOnlineForm.TabIndex = 34;
            Button_OpenOnlineForm.TextAlign = ContentAlignment.BottomCenter;
            Button_OpenOnlineForm.UseVisualStyleBackColor = false;
            Button_OpenOnlineForm.Click += Button_OpenOnlineForm_Click;
            // 
            // ButtonGeneralReset
            // 
            ButtonGeneralReset.BackColor = Color.FromArgb(239, 239, 242);
            ButtonGeneralReset.Cursor = Cursors.Hand;
            ButtonGeneralReset.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonGeneralReset.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonGeneralReset.FlatStyle = FlatStyle.Flat;
            ButtonGeneralReset.ForeColor = Color.Black;
            ButtonGeneralReset.Image = SeltaRa.Properties.Resources.general_reset38x38;
            ButtonGeneralReset.Location = new Point(331, 1);
            ButtonGeneralReset.Name = "ButtonGeneralReset";
            ButtonGeneralReset.Padding = new Padding(0, 0, 5, 2);
            ButtonGeneralReset.Size = new Size(54, 54);
            ButtonGeneralReset.TabIndex = 33;
            ButtonGeneralReset.TextAlign = ContentAlignment.BottomCenter;
            ButtonGeneralReset.UseVisualStyleBackColor = false;
            ButtonGeneralReset.Click += ButtonGeneralReset_Click;
            // 
            // ButtonEvacuation
            // 
            ButtonEvacuation.BackColor = Color.FromArgb(239, 239, 242);
            ButtonEvacuation.Cursor = Cursors.Hand;
            ButtonEvacuation.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonEvacuation.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonEvacuation.FlatStyle = FlatStyle.Flat;
            ButtonEvacuation.ForeColor = Color.Black;
            ButtonEvacuation.Image = SeltaRa.Properties.Resources.evacuation_36x36;
            ButtonEvacuation.Location = new Point(276, 1);
            ButtonEvacuation.Name = "ButtonEvacuation";
            ButtonEvacuation.Padding = new Padding(0, 0, 5, 2);
            ButtonEvacuation.Size = new Size(54, 54);
            ButtonEvacuation.TabIndex = 32;
            ButtonEvacuation.TextAlign = ContentAlignment.BottomCenter;
            ButtonEvacuation.UseVisualStyleBackColor = false;
            ButtonEvacuation.Click += ButtonEvacuation_Click;
            // 
            // ButtonNoDelay
            // 
            ButtonNoDelay.BackColor = Color.FromArgb(239, 239, 242);
            ButtonNoDelay.Cursor = Cursors.Hand;
            ButtonNoDelay.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonNoDelay.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonNoDelay.FlatStyle = FlatStyle.Flat;
            ButtonNoDelay.ForeColor = Color.Black;
            ButtonNoDelay.Image = SeltaRa.Properties.Resources.no_delay_36x36;
            ButtonNoDelay.Location = new Point(221, 1);
            ButtonNoDelay.Name = "ButtonNoDelay";
            ButtonNoDelay.Padding = new Padding(0, 0, 5, 2);
            ButtonNoDelay.Size = new Size(54, 54);
            ButtonNoDelay.TabIndex = 31;
            ButtonNoDelay.TextAlign = ContentAlignment.BottomCenter;
            ButtonNoDelay.UseVisualStyleBackColor = false;
            ButtonNoDelay.Click += ButtonNoDelay_Click;
            // 
            // ButtonSilenceSounders
            // 
            ButtonSilenceSounders.BackColor = Color.FromArgb(239, 239, 242);
            ButtonSilenceSounders.Cursor = Cursors.Hand;
            ButtonSilenceSounders.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonSilenceSounders.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonSilenceSounders.FlatStyle = FlatStyle.Flat;
            ButtonSilenceSounders.ForeColor = Color.Black;
            ButtonSilenceSounders.Image = SeltaRa.Properties.Resources.stop_sirens36x36;
            ButtonSilenceSounders.Location = new Point(166, 1);
            ButtonSilenceSounders.Name = "ButtonSilenceSounders";
            ButtonSilenceSounders.Padding = new Padding(0, 10, 0, 5);
            ButtonSilenceSounders.Size = new Size(54, 54);
            ButtonSilenceSounders.TabIndex = 30;
            ButtonSilenceSounders.TextAlign = ContentAlignment.BottomCenter;
            ButtonSilenceSounders.UseVisualStyleBackColor = false;
            ButtonSilenceSounders.Click += ButtonSilenceSounders_Click;
            // 
            // ButtonStopBuzzer
            // 
            ButtonStopBuzzer.BackColor = Color.FromArgb(239, 239, 242);
            ButtonStopBuzzer.Cursor = Cursors.Hand;
            ButtonStopBuzzer.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonStopBuzzer.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonStopBuzzer.FlatStyle = FlatStyle.Flat;
            ButtonStopBuzzer.ForeColor = Color.Black;
            ButtonStopBuzzer.Image = SeltaRa.Properties.Resources.buzzer_37x36;
            ButtonStopBuzzer.Location = new Point(56, 1);
            ButtonStopBuzzer.Name = "ButtonStopBuzzer";
            ButtonStopBuzzer.Padding = new Padding(0, 2, 0, 5);
            ButtonStopBuzzer.Size = new Size(54, 54);
            ButtonStopBuzzer.TabIndex = 29;
            ButtonStopBuzzer.TextAlign = ContentAlignment.BottomCenter;
            ButtonStopBuzzer.UseVisualStyleBackColor = false;
            ButtonStopBuzzer.Click += ButtonStopBuzzer_Click;
            // 
            // ButtonTestMode
            // 
            ButtonTestMode.BackColor = Color.FromArgb(239, 239, 242);
            ButtonTestMode.Cursor = Cursors.Hand;
            ButtonTestMode.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonTestMode.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonTestMode.FlatStyle = FlatStyle.Flat;
            ButtonTestMode.ForeColor = Color.Black;
            ButtonTestMode.Image = SeltaRa.Properties.Resources.led36x36;
            ButtonTestMode.Location = new Point(111, 1);
            ButtonTestMode.Name = "ButtonTestMode";
            ButtonTestMode.Padding = new Padding(0, 0, 6, 3);
            ButtonTestMode.Size = new Size(54, 54);
            ButtonTestMode.TabIndex = 28;
            ButtonTestMode.TextAlign = ContentAlignment.MiddleRight;
            ButtonTestMode.UseVisualStyleBackColor = false;
            ButtonTestMode.Click += ButtonTestMode_Click;
            // 
            // ButtonManualMode
            // 
            ButtonManualMode.BackColor = Color.FromArgb(239, 239, 242);
            ButtonManualMode.Cursor = Cursors.Hand;
            ButtonManualMode.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonManualMode.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonManualMode.FlatStyle = FlatStyle.Flat;
            ButtonManualMode.ForeColor = Color.Black;
            ButtonManualMode.Image = SeltaRa.Properties.Resources.manual_mode36x36;
            ButtonManualMode.Location = new Point(1, 1);
            ButtonManualMode.Name = "ButtonManualMode";
            ButtonManualMode.Padding = new Padding(0, 0, 0, 5);
            ButtonManualMode.Size = new Size(54, 54);
            ButtonManualMode.TabIndex = 27;
            ButtonManualMode.TextAlign = ContentAlignment.BottomCenter;
            ButtonManualMode.UseVisualStyleBackColor = false;
            ButtonManualMode.Click += ButtonManualMode_Click;
            // 
            // MainTopHotBarSettings
            // 
            MainTopHotBarSettings.BackColor = Color.FromArgb(247, 247, 247);
            MainTopHotBarSettings.BackgroundColor = Color.White;
            MainTopHotBarSettings.BorderBottom = 1;
            MainTopHotBarSettings.BorderColor = Color.LightBlue;
            MainTopHotBarSettings.BorderLeft = 0;
            MainTopHotBarSettings.BorderRight = 0;
            MainTopHotBarSettings.BorderTop = 1;
            MainTopHotBarSettings.Controls.Add(buttonCalculator);
            MainTopHotBarSettings.Controls.Add(button_print);
            MainTopHotBarSettings.Controls.Add(button_graph);
            MainTopHotBarSettings.Controls.Add(ButtonExportDBFile);
            MainTopHotBarSettings.Controls.Add(ButtonImportDBFile);
            MainTopHotBarSettings.Controls.Add(ButtonCameraSettings);
            MainTopHotBarSettings.Controls.Add(ButtonCreateMap);
            MainTopHotBarSettings.Controls.Add(ButtonSearch);
            MainTopHotBarSettings.Controls.Add(ButtonShowHideTreeList);
            MainTopHotBarSettings.Controls.Add(ButtonCloseDataFile);
            MainTopHotBarSettings.Controls.Add(ButtonOpenDataBase);
            MainTopHotBarSettings.Controls.Add(ButtonAddNewFile);
            MainTopHotBarSettings.Controls.Add(RadioActiveList);
            MainTopHotBarSettings.Controls.Add(RadioZonesSetting);
            MainTopHotBarSettings.Controls.Add(RadioPointSettings);
            MainTopHotBarSettings.Controls.Add(RadioRelaySetting);
            MainTopHotBarSettings.Controls.Add(RadioCentralSettings);
            MainTopHotBarSettings.Location = new Point(27, 166);
            MainTopHotBarSettings.Margin = new Padding(0);
            MainTopHotBarSettings.Name = "MainTopHotBarSettings";
            MainTopHotBarSettings.Size = new Size(972, 56);
            MainTopHotBarSettings.TabIndex = 23;
            MainTopHotBarSettings.Visible = false;
            // 
            // buttonCalculator
            // 
            buttonCalculator.BackColor = Color.FromArgb(239, 239, 242);
            buttonCalculator.Cursor = Cursors.Hand;
            buttonCalculator.Enabled = false;
            buttonCalculator.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            buttonCalculator.FlatAppearance.CheckedBackColor = Color.LightBlue;
            buttonCalculator.FlatStyle = FlatStyle.Flat;
            buttonCalculator.ForeColor = Color.Black;
            buttonCalculator.Image = SeltaRa.Properties.Resources.CALCULO_1;
            buttonCalculator.Location = new Point(725, 1);
            buttonCalculator.Name = "buttonCalculator";
            buttonCalculator.Padding = new Padding(0, 0, 5, 2);
            buttonCalculator.Size = new Size(54, 54);
            buttonCalculator.TabIndex = 45;
            buttonCalculator.TextAlign = ContentAlignment.MiddleLeft;
            buttonCalculator.UseVisualStyleBackColor = false;
            buttonCalculator.Click += buttonCalculator_Click;
            // 
            // button_print
            // 
            button_print.BackColor = Color.FromArgb(239, 239, 242);
            button_print.Cursor = Cursors.Hand;
            button_print.Enabled = false;
            button_print.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            button_print.FlatAppearance.CheckedBackColor = Color.LightBlue;
            button_print.FlatStyle = FlatStyle.Flat;
            button_print.ForeColor = Color.Black;
            button_print.Image = SeltaRa.Properties.Resources.printer_32;
            button_print.Location = new Point(222, 1);
            button_print.Name = "button_print";
            button_print.Padding = new Padding(0, 0, 0, 5);
            button_print.Size = new Size(54, 54);
            button_print.TabIndex = 44;
            button_print.TextAlign = ContentAlignment.BottomCenter;
            button_print.UseVisualStyleBackColor = false;
            button_print.Click += button_print_Click;
            // 
            // button_graph
            // 
            button_graph.BackColor = Color.FromArgb(239, 239, 242);
            button_graph.Cursor = Cursors.Hand;
            button_graph.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            button_graph.FlatAppearance.CheckedBackColor = Color.LightBlue;
            button_graph.FlatStyle = FlatStyle.Flat;
            button_graph.ForeColor = Color.Black;
            button_graph.Image = SeltaRa.Properties.Resources.graph_24;
            button_graph.Location = new Point(792, 1);
            button_graph.Name = "button_graph";
            button_graph.Padding = new Padding(0, 0, 5, 2);
            button_graph.Size = new Size(54, 54);
            button_graph.TabIndex = 43;
            button_graph.TextAlign = ContentAlignment.MiddleLeft;
            button_graph.UseVisualStyleBackColor = false;
            button_graph.Visible = false;
            button_graph.Click += button_graph_Click;
            // 
            // ButtonExportDBFile
            // 
            ButtonExportDBFile.BackColor = Color.FromArgb(239, 239, 242);
            ButtonExportDBFile.Cursor = Cursors.Hand;
            ButtonExportDBFile.Enabled = false;
            ButtonExportDBFile.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonExportDBFile.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonExportDBFile.FlatStyle = FlatStyle.Flat;
            ButtonExportDBFile.ForeColor = Color.Black;
            ButtonExportDBFile.Image = SeltaRa.Properties.Resources.EXPORTAR_1;
            ButtonExportDBFile.Location = new Point(167, 1);
            ButtonExportDBFile.Name = "ButtonExportDBFile";
            ButtonExportDBFile.Padding = new Padding(0, 0, 0, 5);
            ButtonExportDBFile.Size = new Size(54, 54);
            ButtonExportDBFile.TabIndex = 42;
            ButtonExportDBFile.TextAlign = ContentAlignment.BottomCenter;
            ButtonExportDBFile.UseVisualStyleBackColor = false;
            ButtonExportDBFile.Click += ButtonExportDBFile_Click;
            // 
            // ButtonImportDBFile
            // 
            ButtonImportDBFile.BackColor = Color.FromArgb(239, 239, 242);
            ButtonImportDBFile.Cursor = Cursors.Hand;
            ButtonImportDBFile.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonImportDBFile.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonImportDBFile.FlatStyle = FlatStyle.Flat;
            ButtonImportDBFile.ForeColor = Color.Black;
            ButtonImportDBFile.Image = SeltaRa.Properties.Resources.IMPORTAR_1;
            ButtonImportDBFile.Location = new Point(112, 1);
            ButtonImportDBFile.Name = "ButtonImportDBFile";
            ButtonImportDBFile.Padding = new Padding(0, 0, 0, 5);
            ButtonImportDBFile.Size = new Size(54, 54);
            ButtonImportDBFile.TabIndex = 41;
            ButtonImportDBFile.TextAlign = ContentAlignment.BottomCenter;
            ButtonImportDBFile.UseVisualStyleBackColor = false;
            ButtonImportDBFile.Click += ButtonImportDBFile_Click;
            // 
            // ButtonCameraSettings
            // 
            ButtonCameraSettings.BackColor = Color.FromArgb(239, 239, 242);
            ButtonCameraSettings.Cursor = Cursors.Hand;
            ButtonCameraSettings.Enabled = false;
            ButtonCameraSettings.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonCameraSettings.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonCameraSettings.FlatStyle = FlatStyle.Flat;
            ButtonCameraSettings.ForeColor = Color.Black;
            ButtonCameraSettings.Image = SeltaRa.Properties.Resources.CAMARA_VIGILANCIA24X24;
            ButtonCameraSettings.Location = new Point(612, 1);
            ButtonCameraSettings.Name = "ButtonCameraSettings";
            ButtonCameraSettings.Padding = new Padding(0, 0, 5, 2);
            ButtonCameraSettings.Size = new Size(54, 54);
            ButtonCameraSettings.TabIndex = 40;
            ButtonCameraSettings.TextAlign = ContentAlignment.MiddleLeft;
            ButtonCameraSettings.UseVisualStyleBackColor = false;
            ButtonCameraSettings.Click += ButtonCameraSettings_Click;
            // 
            // ButtonCreateMap
            // 
            ButtonCreateMap.BackColor = Color.FromArgb(239, 239, 242);
            ButtonCreateMap.Cursor = Cursors.Hand;
            ButtonCreateMap.Enabled = false;
            ButtonCreateMap.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonCreateMap.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonCreateMap.FlatStyle = FlatStyle.Flat;
            ButtonCreateMap.ForeColor = Color.Black;
            ButtonCreateMap.Image = SeltaRa.Properties.Resources.camera_modify_24x24;
            ButtonCreateMap.Location = new Point(557, 1);
            ButtonCreateMap.Name = "ButtonCreateMap";
            ButtonCreateMap.Padding = new Padding(0, 0, 5, 2);
            ButtonCreateMap.Size = new Size(54, 54);
            ButtonCreateMap.TabIndex = 39;
            ButtonCreateMap.TextAlign = ContentAlignment.BottomCenter;
            ButtonCreateMap.UseVisualStyleBackColor = false;
            ButtonCreateMap.Click += ButtonCreateMap_Click;
            // 
            // ButtonSearch
            // 
            ButtonSearch.BackColor = Color.FromArgb(239, 239, 242);
            ButtonSearch.Cursor = Cursors.Hand;
            ButtonSearch.Enabled = false;
            ButtonSearch.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonSearch.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonSearch.FlatStyle = FlatStyle.Flat;
            ButtonSearch.ForeColor = Color.Black;
            ButtonSearch.Image = SeltaRa.Properties.Resources.search_plus_32;
            ButtonSearch.Location = new Point(912, 1);
            ButtonSearch.Name = "ButtonSearch";
            ButtonSearch.Padding = new Padding(0, 0, 5, 2);
            ButtonSearch.Size = new Size(54, 54);
            ButtonSearch.TabIndex = 38;
            ButtonSearch.TextAlign = ContentAlignment.BottomCenter;
            ButtonSearch.UseVisualStyleBackColor = false;
            ButtonSearch.Visible = false;
            ButtonSearch.Click += ButtonSearch_Click;
            // 
            // ButtonShowHideTreeList
            // 
            ButtonShowHideTreeList.BackColor = Color.FromArgb(239, 239, 242);
            ButtonShowHideTreeList.Cursor = Cursors.Hand;
            ButtonShowHideTreeList.Enabled = false;
            ButtonShowHideTreeList.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonShowHideTreeList.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonShowHideTreeList.FlatStyle = FlatStyle.Flat;
            ButtonShowHideTreeList.ForeColor = Color.Black;
            ButtonShowHideTreeList.Image = SeltaRa.Properties.Resources.list_32x32;
            ButtonShowHideTreeList.Location = new Point(669, 1);
            ButtonShowHideTreeList.Name = "ButtonShowHideTreeList";
            ButtonShowHideTreeList.Padding = new Padding(0, 0, 5, 2);
            ButtonShowHideTreeList.Size = new Size(54, 54);
            ButtonShowHideTreeList.TabIndex = 37;
            ButtonShowHideTreeList.TextAlign = ContentAlignment.BottomCenter;
            ButtonShowHideTreeList.UseVisualStyleBackColor = false;
            ButtonShowHideTreeList.Click += ButtonShowHideTreeList_Click;
            // 
            // ButtonCloseDataFile
            // 
            ButtonCloseDataFile.BackColor = Color.FromArgb(239, 239, 242);
            ButtonCloseDataFile.Cursor = Cursors.Hand;
            ButtonCloseDataFile.Enabled = false;
            ButtonCloseDataFile.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonCloseDataFile.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonCloseDataFile.FlatStyle = FlatStyle.Flat;
            ButtonCloseDataFile.ForeColor = Color.Black;
            ButtonCloseDataFile.Image = SeltaRa.Properties.Resources.close_32;
            ButtonCloseDataFile.Location = new Point(278, 1);
            ButtonCloseDataFile.Name = "ButtonCloseDataFile";
            ButtonCloseDataFile.Padding = new Padding(0, 0, 0, 5);
            ButtonCloseDataFile.Size = new Size(54, 54);
            ButtonCloseDataFile.TabIndex = 36;
            ButtonCloseDataFile.TextAlign = ContentAlignment.BottomCenter;
            ButtonCloseDataFile.UseVisualStyleBackColor = false;
            ButtonCloseDataFile.Click += ButtonCloseDataFile_Click;
            // 
            // ButtonOpenDataBase
            // 
            ButtonOpenDataBase.BackColor = Color.FromArgb(239, 239, 242);
            ButtonOpenDataBase.Cursor = Cursors.Hand;
            ButtonOpenDataBase.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonOpenDataBase.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonOpenDataBase.FlatStyle = FlatStyle.Flat;
            ButtonOpenDataBase.ForeColor = Color.Black;
            ButtonOpenDataBase.Image = SeltaRa.Properties.Resources.open_file_32;
            ButtonOpenDataBase.Location = new Point(56, 1);
            ButtonOpenDataBase.Name = "ButtonOpenDataBase";
            ButtonOpenDataBase.Padding = new Padding(0, 0, 0, 5);
            ButtonOpenDataBase.Size = new Size(54, 54);
            ButtonOpenDataBase.TabIndex = 33;
            ButtonOpenDataBase.TextAlign = ContentAlignment.BottomCenter;
            ButtonOpenDataBase.UseVisualStyleBackColor = false;
            ButtonOpenDataBase.Click += ButtonOpenDataBase_Click;
            // 
            // ButtonAddNewFile
            // 
            ButtonAddNewFile.BackColor = Color.FromArgb(239, 239, 242);
            ButtonAddNewFile.Cursor = Cursors.Hand;
            ButtonAddNewFile.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonAddNewFile.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonAddNewFile.FlatStyle = FlatStyle.Flat;
            ButtonAddNewFile.ForeColor = Color.Black;
            ButtonAddNewFile.Image = SeltaRa.Properties.Resources.new_file_32;
            ButtonAddNewFile.Location = new Point(1, 1);
            ButtonAddNewFile.Name = "ButtonAddNewFile";
            ButtonAddNewFile.Padding = new Padding(0, 0, 0, 5);
            ButtonAddNewFile.Size = new Size(54, 54);
            ButtonAddNewFile.TabIndex = 32;
            ButtonAddNewFile.TextAlign = ContentAlignment.BottomCenter;
            ButtonAddNewFile.UseVisualStyleBackColor = false;
            ButtonAddNewFile.Click += ButtonAddNewFile_Click;
            // 
            // RadioActiveList
            // 
            RadioActiveList.Appearance = Appearance.Button;
            RadioActiveList.BackColor = Color.FromArgb(239, 239, 242);
            RadioActiveList.Cursor = Cursors.Hand;
            RadioActiveList.Enabled = false;
            RadioActiveList.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            RadioActiveList.FlatAppearance.CheckedBackColor = Color.LightBlue;
            RadioActiveList.FlatStyle = FlatStyle.Flat;
            RadioActiveList.ForeColor = Color.Black;
            RadioActiveList.Image = SeltaRa.Properties.Resources.config_list;
            RadioActiveList.Location = new Point(852, 1);
            RadioActiveList.Name = "RadioActiveList";
            RadioActiveList.Padding = new Padding(0, 0, 5, 2);
            RadioActiveList.Size = new Size(54, 54);
            RadioActiveList.TabIndex = 31;
            RadioActiveList.TextAlign = ContentAlignment.BottomCenter;
            RadioActiveList.UseVisualStyleBackColor = false;
            RadioActiveList.Visible = false;
            RadioActiveList.CheckedChanged += RadioActiveList_CheckedChanged;
            // 
            // RadioZonesSetting
            // 
            RadioZonesSetting.Appearance = Appearance.Button;
            RadioZonesSetting.BackColor = Color.FromArgb(239, 239, 242);
            RadioZonesSetting.Cursor = Cursors.Hand;
            RadioZonesSetting.Enabled = false;
            RadioZonesSetting.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            RadioZonesSetting.FlatAppearance.CheckedBackColor = Color.LightBlue;
            RadioZonesSetting.FlatStyle = FlatStyle.Flat;
            RadioZonesSetting.ForeColor = Color.Black;
            RadioZonesSetting.Image = SeltaRa.Properties.Resources.config_zones;
            RadioZonesSetting.Location = new Point(500, 1);
            RadioZonesSetting.Name = "RadioZonesSetting";
            RadioZonesSetting.Padding = new Padding(0, 10, 0, 5);
            RadioZonesSetting.Size = new Size(54, 54);
            RadioZonesSetting.TabIndex = 30;
            RadioZonesSetting.TextAlign = ContentAlignment.BottomCenter;
            RadioZonesSetting.UseVisualStyleBackColor = false;
            RadioZonesSetting.CheckedChanged += RadioZonesSetting_CheckedChanged;
            // 
            // RadioPointSettings
            // 
            RadioPointSettings.Appearance = Appearance.Button;
            RadioPointSettings.BackColor = Color.FromArgb(239, 239, 242);
            RadioPointSettings.Cursor = Cursors.Hand;
            RadioPointSettings.Enabled = false;
            RadioPointSettings.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            RadioPointSettings.FlatAppearance.CheckedBackColor = Color.LightBlue;
            RadioPointSettings.FlatStyle = FlatStyle.Flat;
            RadioPointSettings.ForeColor = Color.Black;
            RadioPointSettings.Image = SeltaRa.Properties.Resources.config_detector;
            RadioPointSettings.Location = new Point(390, 1);
            RadioPointSettings.Name = "RadioPointSettings";
            RadioPointSettings.Padding = new Padding(0, 2, 0, 5);
            RadioPointSettings.Size = new Size(54, 54);
            RadioPointSettings.TabIndex = 29;
            RadioPointSettings.TextAlign = ContentAlignment.BottomCenter;
            RadioPointSettings.UseVisualStyleBackColor = false;
            RadioPointSettings.CheckedChanged += RadioPointSettings_CheckedChanged;
            // 
            // RadioRelaySetting
            // 
            RadioRelaySetting.Appearance = Appearance.Button;
            RadioRelaySetting.BackColor = Color.FromArgb(239, 239, 242);
            RadioRelaySetting.Cursor = Cursors.Hand;
            RadioRelaySetting.Enabled = false;
            RadioRelaySetting.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            RadioRelaySetting.FlatAppearance.CheckedBackColor = Color.LightBlue;
            RadioRelaySetting.FlatStyle = FlatStyle.Flat;
            RadioRelaySetting.ForeColor = Color.Black;
            RadioRelaySetting.Image = SeltaRa.Properties.Resources.config_relay;
            RadioRelaySetting.Location = new Point(445, 1);
            RadioRelaySetting.Name = "RadioRelaySetting";
            RadioRelaySetting.Padding = new Padding(0, 0, 6, 3);
            RadioRelaySetting.Size = new Size(54, 54);
            RadioRelaySetting.TabIndex = 28;
            RadioRelaySetting.TextAlign = ContentAlignment.MiddleRight;
            RadioRelaySetting.UseVisualStyleBackColor = false;
            RadioRelaySetting.CheckedChanged += RadioRelaySetting_CheckedChanged;
            // 
            // RadioCentralSettings
            // 
            RadioCentralSettings.Appearance = Appearance.Button;
            RadioCentralSettings.BackColor = Color.FromArgb(239, 239, 242);
            RadioCentralSettings.Cursor = Cursors.Hand;
            RadioCentralSettings.Enabled = false;
            RadioCentralSettings.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            RadioCentralSettings.FlatAppearance.CheckedBackColor = Color.LightBlue;
            RadioCentralSettings.FlatStyle = FlatStyle.Flat;
            RadioCentralSettings.ForeColor = Color.Black;
            RadioCentralSettings.Image = SeltaRa.Properties.Resources.config_central;
            RadioCentralSettings.Location = new Point(335, 1);
            RadioCentralSettings.Name = "RadioCentralSettings";
            RadioCentralSettings.Padding = new Padding(0, 0, 0, 5);
            RadioCentralSettings.Size = new Size(54, 54);
            RadioCentralSettings.TabIndex = 27;
            RadioCentralSettings.TextAlign = ContentAlignment.BottomCenter;
            RadioCentralSettings.UseVisualStyleBackColor = false;
            RadioCentralSettings.CheckedChanged += RadioCentralSettings_CheckedChanged;
            // 
            // MainPanelTop
            // 
            MainPanelTop.BackColor = Color.FromArgb(247, 247, 247);
            MainPanelTop.BackgroundColor = Color.Transparent;
            MainPanelTop.BorderBottom = 0;
            MainPanelTop.BorderColor = Color.FromArgb(26, 65, 117);
            MainPanelTop.BorderLeft = 0;
            MainPanelTop.BorderRight = 0;
            MainPanelTop.BorderTop = 0;
            MainPanelTop.Controls.Add(toolStrip1);
            MainPanelTop.Controls.Add(panel1);
            MainPanelTop.Controls.Add(PictureBoxLogo);
            MainPanelTop.Location = new Point(27, 41);
            MainPanelTop.Margin = new Padding(0);
            MainPanelTop.Name = "MainPanelTop";
            MainPanelTop.Size = new Size(1237, 92);
            MainPanelTop.TabIndex = 12;
            // 
            // toolStrip1
            // 
            toolStrip1.AllowMerge = false;
            toolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            toolStrip1.AutoSize = false;
            toolStrip1.BackColor = Color.White;
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { MenuButtonConfiguration_083, MenuRadioButtonEdition_084, MenuRadioButtonCommunication_085, ButtonUploadGeneral_028, ButtonCamMultiplay_087, ButtonOnlineOffline_086, ButtonUpdateFirmware_088, button_software_update_089 });
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip1.Location = new Point(300, -1);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(0);
            toolStrip1.Size = new Size(781, 95);
            toolStrip1.TabIndex = 91;
            toolStrip1.Text = "toolStrip1";
            // 
            // MenuButtonConfiguration_083
            // 
            MenuButtonConfiguration_083.BackColor = Color.FromArgb(239, 239, 242);
            MenuButtonConfiguration_083.Image = SeltaRa.Properties.Resources.SETTINGS;
            MenuButtonConfiguration_083.ImageScaling = ToolStripItemImageScaling.None;
            MenuButtonConfiguration_083.ImageTransparentColor = Color.Magenta;
            MenuButtonConfiguration_083.Name = "MenuButtonConfiguration_083";
            MenuButtonConfiguration_083.Size = new Size(90, 92);
            MenuButtonConfiguration_083.Text = "&Configurations";
            MenuButtonConfiguration_083.TextAlign = ContentAlignment.BottomCenter;
            MenuButtonConfiguration_083.TextImageRelation = TextImageRelation.Overlay;
            MenuButtonConfiguration_083.Click += MenuButtonConfiguration_083_Click;
            // 
            // MenuRadioButtonEdition_084
            // 
            MenuRadioButtonEdition_084.BackColor = Color.FromArgb(239, 239, 242);
            MenuRadioButtonEdition_084.Image = SeltaRa.Properties.Resources.OPTIONS;
            MenuRadioButtonEdition_084.ImageScaling = ToolStripItemImageScaling.None;
            MenuRadioButtonEdition_084.ImageTransparentColor = Color.Magenta;
            MenuRadioButtonEdition_084.Name = "MenuRadioButtonEdition_084";
            MenuRadioButtonEdition_084.Size = new Size(55, 92);
            MenuRadioButtonEdition_084.Text = "&Edition";
            MenuRadioButtonEdition_084.TextAlign = ContentAlignment.BottomCenter;
            MenuRadioButtonEdition_084.TextImageRelation = TextImageRelation.Overlay;
            MenuRadioButtonEdition_084.Click += MenuRadioButtonEdition_Click;
            // 
            // MenuRadioButtonCommunication_085
            // 
            MenuRadioButtonCommunication_085.BackColor = Color.FromArgb(239, 239, 242);
            MenuRadioButtonCommunication_085.Image = SeltaRa.Properties.Resources.PC_C_PANEL;
            MenuRadioButtonCommunication_085.ImageScaling = ToolStripItemImageScaling.None;
            MenuRadioButtonCommunication_085.ImageTransparentColor = Color.Magenta;
            MenuRadioButtonCommunication_085.Name = "MenuRadioButtonCommunication_085";
            MenuRadioButtonCommunication_085.Size = new Size(103, 92);
            MenuRadioButtonCommunication_085.Text = "Communica&tions";
            MenuRadioButtonCommunication_085.TextAlign = ContentAlignment.BottomCenter;
            MenuRadioButtonCommunication_085.TextImageRelation = TextImageRelation.Overlay;
            MenuRadioButtonCommunication_085.Click += MenuRadioButtonCommunication_Click;
            // 
            // ButtonUploadGeneral_028
            // 
            ButtonUploadGeneral_028.BackColor = Color.FromArgb(239, 239, 242);
            ButtonUploadGeneral_028.Image = SeltaRa.Properties.Resources.general_down_up;
            ButtonUploadGeneral_028.ImageScaling = ToolStripItemImageScaling.None;
            ButtonUploadGeneral_028.ImageTransparentColor = Color.Magenta;
            ButtonUploadGeneral_028.Name = "ButtonUploadGeneral_028";
            ButtonUploadGeneral_028.Size = new Size(64, 95);
            ButtonUploadGeneral_028.Text = "Upload";
            ButtonUploadGeneral_028.TextAlign = ContentAlignment.BottomCenter;
            ButtonUploadGeneral_028.TextImageRelation = TextImageRelation.Overlay;
            // 
            // ButtonCamMultiplay_087
            // 
            ButtonCamMultiplay_087.BackColor = Color.FromArgb(239, 239, 242);
            ButtonCamMultiplay_087.Image = SeltaRa.Properties.Resources.multiplay_camera;
            ButtonCamMultiplay_087.ImageScaling = ToolStripItemImageScaling.None;
            ButtonCamMultiplay_087.ImageTransparentColor = Color.Magenta;
            ButtonCamMultiplay_087.Name = "ButtonCamMultiplay_087";
            ButtonCamMultiplay_087.Size = new Size(89, 92);
            ButtonCamMultiplay_087.Text = "Cam Multiplay";
            ButtonCamMultiplay_087.TextAlign = ContentAlignment.BottomCenter;
            ButtonCamMultiplay_087.TextImageRelation = TextImageRelation.Overlay;
            ButtonCamMultiplay_087.Click += ButtonCamMultiplay_Click;
            // 
            // ButtonOnlineOffline_086
            // 
            ButtonOnlineOffline_086.BackColor = Color.FromArgb(239, 239, 242);
            ButtonOnlineOffline_086.Image = SeltaRa.Properties.Resources.connect37x36;
            ButtonOnlineOffline_086.ImageScaling = ToolStripItemImageScaling.None;
            ButtonOnlineOffline_086.ImageTransparentColor = Color.Magenta;
            ButtonOnlineOffline_086.Name = "ButtonOnlineOffline_086";
            ButtonOnlineOffline_086.Size = new Size(46, 92);
            ButtonOnlineOffline_086.Text = "Online";
            ButtonOnlineOffline_086.TextAlign = ContentAlignment.BottomCenter;
            ButtonOnlineOffline_086.TextImageRelation = TextImageRelation.Overlay;
            ButtonOnlineOffline_086.Click += ButtonOnlineOffline_Click;
            // 
            // ButtonUpdateFirmware_088
            // 
            ButtonUpdateFirmware_088.BackColor = Color.FromArgb(239, 239, 242);
            ButtonUpdateFirmware_088.Image = SeltaRa.Properties.Resources.HardwareChip;
            ButtonUpdateFirmware_088.ImageScaling = ToolStripItemImageScaling.None;
            ButtonUpdateFirmware_088.ImageTransparentColor = Color.Magenta;
            ButtonUpdateFirmware_088.Name = "ButtonUpdateFirmware_088";
            ButtonUpdateFirmware_088.Size = new Size(60, 92);
            ButtonUpdateFirmware_088.Text = "Firmware";
            ButtonUpdateFirmware_088.TextAlign = ContentAlignment.BottomCenter;
            ButtonUpdateFirmware_088.TextImageRelation = TextImageRelation.Overlay;
            ButtonUpdateFirmware_088.Click += ButtonUpdateFirmware_Click;
            // 
            // button_software_update_089
            // 
            button_software_update_089.BackColor = Color.FromArgb(239, 239, 242);
            button_software_update_089.Image = SeltaRa.Properties.Resources.system_software_update;
            button_software_update_089.ImageScaling = ToolStripItemImageScaling.None;
            button_software_update_089.ImageTransparentColor = Color.Magenta;
            button_software_update_089.Name = "button_software_update_089";
            button_software_update_089.Size = new Size(52, 92);
            button_software_update_089.Text = "Update";
            button_software_update_089.TextAlign = ContentAlignment.BottomCenter;
            button_software_update_089.TextImageRelation = TextImageRelation.Overlay;
            button_software_update_089.Click += button_software_update_Click;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel1.BackColor = Color.FromArgb(239, 239, 242);
            panel1.Controls.Add(ButtonUserSettings);
            panel1.Controls.Add(ButtonSwitchUser);
            panel1.Controls.Add(LabelWelcomeUser);
            panel1.Controls.Add(PictureUserLogo);
            panel1.Location = new Point(1084, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(151, 90);
            panel1.TabIndex = 60;
            // 
            // ButtonUserSettings
            // 
            ButtonUserSettings.BackColor = Color.LightGray;
            ButtonUserSettings.Cursor = Cursors.Hand;
            ButtonUserSettings.FlatAppearance.BorderColor = Color.Silver;
            ButtonUserSettings.FlatStyle = FlatStyle.Flat;
            ButtonUserSettings.ForeColor = Color.Black;
            ButtonUserSettings.Image = SeltaRa.Properties.Resources.USER_SETTINGS_24x24;
            ButtonUserSettings.Location = new Point(5, 37);
            ButtonUserSettings.Name = "ButtonUserSettings";
            ButtonUserSettings.Padding = new Padding(0, 0, 1, 1);
            ButtonUserSettings.Size = new Size(26, 26);
            ButtonUserSettings.TabIndex = 59;
            ButtonUserSettings.TextAlign = ContentAlignment.MiddleRight;
            ButtonUserSettings.UseVisualStyleBackColor = false;
            ButtonUserSettings.Click += ButtonUserSettings_Click;
            // 
            // ButtonSwitchUser
            // 
            ButtonSwitchUser.BackColor = Color.LightGray;
            ButtonSwitchUser.Cursor = Cursors.Hand;
            ButtonSwitchUser.FlatAppearance.BorderColor = Color.Silver;
            ButtonSwitchUser.FlatStyle = FlatStyle.Flat;
            ButtonSwitchUser.ForeColor = Color.Black;
            ButtonSwitchUser.Image = SeltaRa.Properties.Resources.user_level_3c_24x20;
            ButtonSwitchUser.Location = new Point(5, 7);
            ButtonSwitchUser.Name = "ButtonSwitchUser";
            ButtonSwitchUser.Padding = new Padding(0, 0, 1, 1);
            ButtonSwitchUser.Size = new Size(26, 26);
            ButtonSwitchUser.TabIndex = 58;
            ButtonSwitchUser.TextAlign = ContentAlignment.MiddleRight;
            ButtonSwitchUser.UseVisualStyleBackColor = false;
            ButtonSwitchUser.Click += ButtonSwitchUser_Click;
            // 
            // LabelWelcomeUser
            // 
            LabelWelcomeUser.BackColor = Color.Transparent;
            LabelWelcomeUser.Location = new Point(5, 69);
            LabelWelcomeUser.Name = "LabelWelcomeUser";
            LabelWelcomeUser.Size = new Size(100, 18);
            LabelWelcomeUser.TabIndex = 55;
            LabelWelcomeUser.Text = "Welcome Nemo";
            LabelWelcomeUser.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PictureUserLogo
            // 
            PictureUserLogo.BackColor = Color.Transparent;
            PictureUserLogo.ForeColor = Color.Black;
            PictureUserLogo.Image = SeltaRa.Properties.Resources.login_manager_128;
            PictureUserLogo.Location = new Point(52, 3);
            PictureUserLogo.Name = "PictureUserLogo";
            PictureUserLogo.Size = new Size(96, 64);
            PictureUserLogo.SizeMode = PictureBoxSizeMode.Zoom;
            PictureUserLogo.TabIndex = 54;
            PictureUserLogo.TabStop = false;
            // 
            // PictureBoxLogo
            // 
            PictureBoxLogo.Image = SeltaRa.Properties.Resources.logo_header_master;
            PictureBoxLogo.Location = new Point(0, 0);
            PictureBoxLogo.Name = "PictureBoxLogo";
            PictureBoxLogo.Size = new Size(300, 92);
            PictureBoxLogo.TabIndex = 31;
            PictureBoxLogo.TabStop = false;
            PictureBoxLogo.Click += PictureBoxLogo_Click;
            PictureBoxLogo.DoubleClick += PictureBoxLogo_DoubleClick;
            // 
            // MainBottomBar
            // 
            MainBottomBar.BackColor = Color.FromArgb(26, 65, 117);
            MainBottomBar.BackgroundColor = Color.Transparent;
            MainBottomBar.BorderBottom = 0;
            MainBottomBar.BorderColor = Color.Transparent;
            MainBottomBar.BorderLeft = 0;
            MainBottomBar.BorderRight = 0;
            MainBottomBar.BorderTop = 0;
            MainBottomBar.ControlGripResize = true;
            MainBottomBar.Controls.Add(advProgressBar1);
            MainBottomBar.Controls.Add(button_language);
            MainBottomBar.Controls.Add(AdvProgressBarCPU);
            MainBottomBar.Controls.Add(PictureBoxConnectDisconnect);
            MainBottomBar.Controls.Add(LabelDateTime);
            MainBottomBar.Controls.Add(PanelBottom);
            MainBottomBar.Controls.Add(PictureBoxShowDataTime);
            MainBottomBar.Controls.Add(label1);
            MainBottomBar.GripReSizeColor = Color.WhiteSmoke;
            MainBottomBar.Location = new Point(10, 587);
            MainBottomBar.Name = "MainBottomBar";
            MainBottomBar.Size = new Size(1237, 30);
            MainBottomBar.TabIndex = 88;
            // 
            // advProgressBar1
            // 
            advProgressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            advProgressBar1.BackColor = Color.FromArgb(16, 39, 71);
            advProgressBar1.FontSize = 9;
            advProgressBar1.Location = new Point(864, 2);
            advProgressBar1.Name = "advProgressBar1";
            advProgressBar1.ProgressValue = 0;
            advProgressBar1.PutValue = 0;
            advProgressBar1.SetColor = Color.CornflowerBlue;
            advProgressBar1.ShowValue = true;
            advProgressBar1.Size = new Size(176, 9);
            advProgressBar1.TabIndex = 89;
            advProgressBar1.TabStop = false;
            advProgressBar1.TextBeforeValue = "";
            // 
            // button_language
            // 
            button_language.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button_language.BackColor = Color.FromArgb(26, 65, 117);
            button_language.Cursor = Cursors.Hand;
            button_language.FlatAppearance.BorderColor = Color.Silver;
            button_language.FlatAppearance.BorderSize = 0;
            button_language.FlatStyle = FlatStyle.Flat;
            button_language.ForeColor = Color.Black;
            button_language.Image = SeltaRa.Properties.Resources.Lang_United_Kingdom_ENG;
            button_language.Location = new Point(1185, 2);
            button_language.Name = "button_language";
            button_language.Padding = new Padding(0, 0, 1, 1);
            button_language.Size = new Size(26, 26);
            button_language.TabIndex = 90;
            button_language.TextAlign = ContentAlignment.MiddleRight;
            button_language.UseVisualStyleBackColor = false;
            button_language.Click += button_language_Click;
            // 
            // AdvProgressBarCPU
            // 
            AdvProgressBarCPU.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AdvProgressBarCPU.BackColor = Color.FromArgb(16, 39, 71);
            AdvProgressBarCPU.Location = new Point(864, 11);
            AdvProgressBarCPU.Name = "AdvProgressBarCPU";
            AdvProgressBarCPU.Size = new Size(176, 17);
            AdvProgressBarCPU.TabIndex = 26;
            AdvProgressBarCPU.TabStop = false;
            // 
            // PictureBoxConnectDisconnect
            // 
            PictureBoxConnectDisconnect.BackColor = Color.Transparent;
            PictureBoxConnectDisconnect.Cursor = Cursors.Hand;
            PictureBoxConnectDisconnect.ForeColor = Color.Black;
            PictureBoxConnectDisconnect.Image = SeltaRa.Properties.Resources.disconnect37x36;
            PictureBoxConnectDisconnect.Location = new Point(3, 3);
            PictureBoxConnectDisconnect.Name = "PictureBoxConnectDisconnect";
            PictureBoxConnectDisconnect.Size = new Size(24, 24);
            PictureBoxConnectDisconnect.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBoxConnectDisconnect.TabIndex = 27;
            PictureBoxConnectDisconnect.TabStop = false;
            PictureBoxConnectDisconnect.Click += PictureBoxConnectDisconnect_Click;
            // 
            // LabelDateTime
            // 
            LabelDateTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LabelDateTime.AutoSize = true;
            LabelDateTime.BackColor = Color.Transparent;
            LabelDateTime.BackgroundColor = Color.Transparent;
            LabelDateTime.BorderColor = Color.Transparent;
            LabelDateTime.FlatStyle = FlatStyle.Flat;
            LabelDateTime.ForeColor = Color.WhiteSmoke;
            LabelDateTime.Location = new Point(1069, 9);
            LabelDateTime.Name = "LabelDateTime";
            LabelDateTime.OverForeColor = Color.WhiteSmoke;
            LabelDateTime.Size = new Size(110, 13);
            LabelDateTime.TabIndex = 10;
            LabelDateTime.Text = "00/00/0000 00:00:00";
            // 
            // PanelBottom
            // 
            PanelBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            PanelBottom.BackColor = Color.Transparent;
            PanelBottom.Controls.Add(pictureBox2);
            PanelBottom.Controls.Add(ShowHideInfo);
            PanelBottom.Controls.Add(LFileName);
            PanelBottom.Controls.Add(LabelTotalCentral_);
            PanelBottom.Controls.Add(LabelTotalList_);
            PanelBottom.Controls.Add(LabelTotalRelay_);
            PanelBottom.Controls.Add(label16_10130);
            PanelBottom.Controls.Add(label27_10128);
            PanelBottom.Controls.Add(label19);
            PanelBottom.Controls.Add(label29_10129);
            PanelBottom.Controls.Add(LabelCentralLoaded);
            PanelBottom.Controls.Add(label29_10126);
            PanelBottom.Controls.Add(label31_10127);
            PanelBottom.Controls.Add(LabelTotalPoint_);
            PanelBottom.Controls.Add(LabelTotalZone_);
            PanelBottom.Location = new Point(30, 1);
            PanelBottom.Name = "PanelBottom";
            PanelBottom.Size = new Size(641, 28);
            PanelBottom.TabIndex = 87;
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.Cursor = Cursors.Default;
            pictureBox2.Image = SeltaRa.Properties.Resources.database_16;
            pictureBox2.Location = new Point(27, 2);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(24, 24);
            pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox2.TabIndex = 90;
            pictureBox2.TabStop = false;
            // 
            // ShowHideInfo
            // 
            ShowHideInfo.BackColor = Color.Transparent;
            ShowHideInfo.Cursor = Cursors.Hand;
            ShowHideInfo.Image = SeltaRa.Properties.Resources.Info_16;
            ShowHideInfo.Location = new Point(2, 2);
            ShowHideInfo.Name = "ShowHideInfo";
            ShowHideInfo.Size = new Size(24, 24);
            ShowHideInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            ShowHideInfo.TabIndex = 89;
            ShowHideInfo.TabStop = false;
            ShowHideInfo.Click += ShowHideInfo_Click;
            // 
            // LFileName
            // 
            LFileName.AutoEllipsis = true;
            LFileName.BackColor = Color.Transparent;
            LFileName.ForeColor = Color.Silver;
            LFileName.Location = new Point(55, 5);
            LFileName.Name = "LFileName";
            LFileName.Padding = new Padding(1);
            LFileName.Size = new Size(246, 19);
            LFileName.TabIndex = 87;
            LFileName.Text = ".";
            LFileName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelTotalCentral_
            // 
            LabelTotalCentral_.AutoSize = true;
            LabelTotalCentral_.ForeColor = Color.Silver;
            LabelTotalCentral_.Location = new Point(378, 7);
            LabelTotalCentral_.Name = "LabelTotalCentral_";
            LabelTotalCentral_.Size = new Size(19, 13);
            LabelTotalCentral_.TabIndex = 77;
            LabelTotalCentral_.Text = "00";
            // 
            // LabelTotalList_
            // 
            LabelTotalList_.AutoSize = true;
            LabelTotalList_.ForeColor = Color.Silver;
            LabelTotalList_.Location = new Point(602, 7);
            LabelTotalList_.Name = "LabelTotalList_";
            LabelTotalList_.Size = new Size(31, 13);
            LabelTotalList_.TabIndex = 85;
            LabelTotalList_.Text = "0000";
            LabelTotalList_.Visible = false;
            // 
            // LabelTotalRelay_
            // 
            LabelTotalRelay_.AutoSize = true;
            LabelTotalRelay_.ForeColor = Color.Silver;
            LabelTotalRelay_.Location = new Point(490, 7);
            LabelTotalRelay_.Name = "LabelTotalRelay_";
            LabelTotalRelay_.Size = new Size(31, 13);
            LabelTotalRelay_.TabIndex = 81;
            LabelTotalRelay_.Text = "0000";
            // 
            // label16_10130
            // 
            label16_10130.AutoSize = true;
            label16_10130.BackColor = Color.FromArgb(78, 46, 134);
            label16_10130.ForeColor = Color.WhiteSmoke;
            label16_10130.Location = new Point(308, 7);
            label16_10130.Name = "label16_10130";
            label16_10130.Size = new Size(20, 13);
            label16_10130.TabIndex = 61;
            label16_10130.Text = "CL";
            label16_10130.Visible = false;
            // 
            // label27_10128
            // 
            label27_10128.AutoSize = true;
            label27_10128.BackColor = Color.FromArgb(126, 190, 58);
            label27_10128.Location = new Point(471, 7);
            label27_10128.Name = "label27_10128";
            label27_10128.Size = new Size(15, 13);
            label27_10128.TabIndex = 80;
            label27_10128.Text = "R";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.BackColor = Color.FromArgb(2, 90, 156);
            label19.ForeColor = Color.WhiteSmoke;
            label19.Location = new Point(583, 7);
            label19.Name = "label19";
            label19.Size = new Size(13, 13);
            label19.TabIndex = 84;
            label19.Text = "L";
            label19.Visible = false;
            // 
            // label29_10129
            // 
            label29_10129.AutoSize = true;
            label29_10129.BackColor = Color.FromArgb(2, 138, 122);
            label29_10129.Location = new Point(527, 7);
            label29_10129.Name = "label29_10129";
            label29_10129.Size = new Size(14, 13);
            label29_10129.TabIndex = 82;
            label29_10129.Text = "Z";
            // 
            // LabelCentralLoaded
            // 
            LabelCentralLoaded.AutoSize = true;
            LabelCentralLoaded.ForeColor = Color.Silver;
            LabelCentralLoaded.Location = new Point(334, 7);
            LabelCentralLoaded.Name = "LabelCentralLoaded";
            LabelCentralLoaded.Size = new Size(19, 13);
            LabelCentralLoaded.TabIndex = 62;
            LabelCentralLoaded.Text = "00";
            LabelCentralLoaded.Visible = false;
            // 
            // label29_10126
            // 
            label29_10126.AutoSize = true;
            label29_10126.BackColor = Color.FromArgb(254, 181, 25);
            label29_10126.Location = new Point(403, 7);
            label29_10126.Name = "label29_10126";
            label29_10126.Size = new Size(14, 13);
            label29_10126.TabIndex = 78;
            label29_10126.Text = "P";
            // 
            // label31_10127
            // 
            label31_10127.AutoSize = true;
            label31_10127.BackColor = Color.FromArgb(238, 66, 14);
            label31_10127.Location = new Point(359, 7);
            label31_10127.Name = "label31_10127";
            label31_10127.Size = new Size(14, 13);
            label31_10127.TabIndex = 76;
            label31_10127.Text = "C";
            // 
            // LabelTotalPoint_
            // 
            LabelTotalPoint_.AutoSize = true;
            LabelTotalPoint_.ForeColor = Color.Silver;
            LabelTotalPoint_.Location = new Point(422, 7);
            LabelTotalPoint_.Name = "LabelTotalPoint_";
            LabelTotalPoint_.Size = new Size(43, 13);
            LabelTotalPoint_.TabIndex = 79;
            LabelTotalPoint_.Text = "000000";
            // 
            // LabelTotalZone_
            // 
            LabelTotalZone_.AutoSize = true;
            LabelTotalZone_.ForeColor = Color.Silver;
            LabelTotalZone_.Location = new Point(546, 7);
            LabelTotalZone_.Name = "LabelTotalZone_";
            LabelTotalZone_.Size = new Size(31, 13);
            LabelTotalZone_.TabIndex = 83;
            LabelTotalZone_.Text = "0000";
            // 
            // PictureBoxShowDataTime
            // 
            PictureBoxShowDataTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBoxShowDataTime.BackColor = Color.Transparent;
            PictureBoxShowDataTime.ForeColor = Color.Black;
            PictureBoxShowDataTime.Image = SeltaRa.Properties.Resources.datetime_24;
            PictureBoxShowDataTime.Location = new Point(1043, 3);
            PictureBoxShowDataTime.Name = "PictureBoxShowDataTime";
            PictureBoxShowDataTime.Size = new Size(24, 24);
            PictureBoxShowDataTime.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBoxShowDataTime.TabIndex = 9;
            PictureBoxShowDataTime.TabStop = false;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.WhiteSmoke;
            label1.Location = new Point(800, 9);
            label1.Name = "label1";
            label1.Size = new Size(58, 13);
            label1.TabIndex = 63;
            label1.Text = "0000.0000";
            // 
            // ButtonWebServer
            // 
            ButtonWebServer.BackColor = Color.FromArgb(239, 239, 242);
            ButtonWebServer.Cursor = Cursors.Hand;
            ButtonWebServer.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            ButtonWebServer.FlatAppearance.CheckedBackColor = Color.LightBlue;
            ButtonWebServer.FlatStyle = FlatStyle.Flat;
            ButtonWebServer.ForeColor = Color.Black;
            ButtonWebServer.Image = SeltaRa.Properties.Resources.Web_Developmen_48;
            ButtonWebServer.ImageAlign = ContentAlignment.TopCenter;
            ButtonWebServer.Location = new Point(1018, 166);
            ButtonWebServer.Name = "ButtonWebServer";
            ButtonWebServer.Padding = new Padding(0, 10, 0, 5);
            ButtonWebServer.Size = new Size(92, 92);
            ButtonWebServer.TabIndex = 64;
            ButtonWebServer.Text = "Web Server";
            ButtonWebServer.TextAlign = ContentAlignment.BottomCenter;
            ButtonWebServer.UseVisualStyleBackColor = true;
            ButtonWebServer.Visible = false;
            ButtonWebServer.Click += ButtonWebServer_Click;
            // 
            // FormMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1280, 720);
            Controls.Add(MainPanel);
            Controls.Add(SplitterBetween);
            Controls.Add(ButtonWebServer);
            Controls.Add(PanelFastView);
            Controls.Add(MainTopSubFormTitle);
            Controls.Add(HotBarOnlinePanel);
            Controls.Add(MainTopHotBarSettings);
            Controls.Add(MainPanelTop);
            Controls.Add(MainBottomBar);
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "FormMain";
            Text = "I-LINK";
            Load += FormMain_Load;
            MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LogoPictureBox).EndInit();
            PanelFastView.ResumeLayout(false);
            flatPanel2.ResumeLayout(false);
            PanelTreeViewSearch.ResumeLayout(false);
            PanelTreeViewSearch.PerformLayout();
            MainTopSubFormTitle.ResumeLayout(false);
            HotBarOnlinePanel.ResumeLayout(false);
            MainTopHotBarSettings.ResumeLayout(false);
            MainPanelTop.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureUserLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxLogo).EndInit();
            MainBottomBar.ResumeLayout(false);
            MainBottomBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)advProgressBar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)AdvProgressBarCPU).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxConnectDisconnect).EndInit();
            PanelBottom.ResumeLayout(false);
            PanelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ShowHideInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxShowDataTime).EndInit();
            ResumeLayout(false);
        }
    }
}
