namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using ModernFramework.Controls;
    using SeltaRa.Themes;

    partial class FormPointSettings
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The point configuration (central, loop, point, programming number, label), the point type,
        /// the comment, the mode and action buttons, the upload and download buttons, the info panel,
        /// and the list of stored points with its filter below.
        /// </summary>
        private void InitializeComponent()
        {
            MainPanel = new Panel();
            Panel_Info = new Panel();
            ShowHideInfo = new Button();
            GroupConfiguration_070 = new GroupBoxModern();
            label_038 = new Label();
            CenterNumber_Input = new ModernComboBox();
            label_004 = new Label();
            NumberOfLoops_Input = new ModernComboBox();
            label_039 = new Label();
            PointNumber_Input = new ModernComboBox();
            AutoPoint_075 = new CheckBox();
            label_10110 = new Label();
            ProgrammingNumber_Input = new TextBox();
            pictureBox4 = new PictureBox();
            AutoLabel_049 = new CheckBox();
            LabelName_Input_049 = new TextBox();
            GroupBoxPointsType_048 = new GroupBoxModern();
            Point_Radio_A30XHA = new RadioButton();
            Point_Radio_A30XHAS = new RadioButton();
            Point_Radio_A30XHTCO = new RadioButton();
            Point_Radio_A30XTA = new RadioButton();
            Point_Radio_KMAY = new RadioButton();
            Point_Radio_PUCAY = new RadioButton();
            Point_Radio_SIRAY = new RadioButton();
            Point_Radio_MDA1Y = new RadioButton();
            Point_Radio_MDA2Y = new RadioButton();
            Point_Radio_MYOA = new RadioButton();
            Point_Radio_MSTAY = new RadioButton();
            label_048 = new Label();
            Label_Point_Type = new Label();
            PicturePointType = new PictureBox();
            GroupOtherSettings_025 = new GroupBoxModern();
            label_047 = new Label();
            Comment_Input = new TextBox();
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
            gb_label_036 = new GroupBox();
            s_label_038 = new Label();
            SearchByCentralNumber = new ComboBox();
            s_label_004 = new Label();
            SearchByLoopNumber = new ComboBox();
            s_label_039 = new Label();
            SearchByPointNumber = new ComboBox();
            s_label_072 = new Label();
            SearchByLabel = new TextBox();
            GetAllRowsFromDB_037 = new Button();
            Export_To_Excel = new Button();
            ResizeUpListViewOfPointSettings = new Button();
            ResizeDownListViewOfPointSettings = new Button();
            ResizeBackListViewOfPointSettings = new Button();
            ShowInDataGridView = new DataGridView();
            MainPanel.SuspendLayout();
            Panel_Info.SuspendLayout();
            GroupConfiguration_070.SuspendLayout();
            GroupBoxPointsType_048.SuspendLayout();
            GroupOtherSettings_025.SuspendLayout();
            gb_label_032.SuspendLayout();
            gb_label_028.SuspendLayout();
            gb_label_031.SuspendLayout();
            gb_label_036.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PicturePointType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).BeginInit();
            SuspendLayout();
            // 
            // MainPanel
            // 
            MainPanel.Controls.Add(GroupConfiguration_070);
            MainPanel.Controls.Add(GroupBoxPointsType_048);
            MainPanel.Controls.Add(GroupOtherSettings_025);
            MainPanel.Controls.Add(gb_label_032);
            MainPanel.Controls.Add(gb_label_028);
            MainPanel.Controls.Add(gb_label_031);
            MainPanel.Controls.Add(gb_label_036);
            MainPanel.AutoScroll = true;
            MainPanel.BackColor = Color.White;
            MainPanel.Dock = DockStyle.Fill;
            MainPanel.Location = new Point(0, 0);
            MainPanel.Name = "MainPanel";
            MainPanel.Size = new Size(972, 700);
            MainPanel.TabIndex = 0;
            // 
            // Panel_Info
            // 
            Panel_Info.Controls.Add(ShowHideInfo);
            Panel_Info.BackColor = Color.WhiteSmoke;
            Panel_Info.Dock = DockStyle.Right;
            Panel_Info.Location = new Point(972, 0);
            Panel_Info.Name = "Panel_Info";
            Panel_Info.Size = new Size(28, 700);
            Panel_Info.TabIndex = 1;
            // 
            // ShowHideInfo
            // 
            ShowHideInfo.FlatStyle = FlatStyle.Flat;
            ShowHideInfo.Image = SeltaRa.Properties.Resources.Info_16;
            ShowHideInfo.Location = new Point(2, 2);
            ShowHideInfo.Name = "ShowHideInfo";
            ShowHideInfo.Size = new Size(24, 24);
            ShowHideInfo.TabIndex = 0;
            ShowHideInfo.UseVisualStyleBackColor = true;
            ShowHideInfo.Click += ShowHideInfo_Click;
            // 
            // GroupConfiguration_070
            // 
            GroupConfiguration_070.Controls.Add(label_038);
            GroupConfiguration_070.Controls.Add(CenterNumber_Input);
            GroupConfiguration_070.Controls.Add(label_004);
            GroupConfiguration_070.Controls.Add(NumberOfLoops_Input);
            GroupConfiguration_070.Controls.Add(label_039);
            GroupConfiguration_070.Controls.Add(PointNumber_Input);
            GroupConfiguration_070.Controls.Add(AutoPoint_075);
            GroupConfiguration_070.Controls.Add(label_10110);
            GroupConfiguration_070.Controls.Add(ProgrammingNumber_Input);
            GroupConfiguration_070.Controls.Add(pictureBox4);
            GroupConfiguration_070.Controls.Add(AutoLabel_049);
            GroupConfiguration_070.Controls.Add(LabelName_Input_049);
            GroupConfiguration_070.BackColor = Color.WhiteSmoke;
            GroupConfiguration_070.Location = new Point(10, 10);
            GroupConfiguration_070.Name = "GroupConfiguration_070";
            GroupConfiguration_070.Size = new Size(480, 200);
            GroupConfiguration_070.TabIndex = 1;
            GroupConfiguration_070.TabStop = false;
            GroupConfiguration_070.Text = "Point configuration";
            GroupConfiguration_070.TitleBackColor = Color.FromArgb(26, 65, 117);
            GroupConfiguration_070.TitleForeColor = Color.White;
            // 
            // label_038
            // 
            label_038.AutoSize = true;
            label_038.Location = new Point(15, 38);
            label_038.Name = "label_038";
            label_038.Size = new Size(130, 13);
            label_038.Text = "Central";
            // 
            // CenterNumber_Input
            // 
            CenterNumber_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            CenterNumber_Input.FormattingEnabled = true;
            CenterNumber_Input.Location = new Point(160, 35);
            CenterNumber_Input.Name = "CenterNumber_Input";
            CenterNumber_Input.Size = new Size(150, 21);
            CenterNumber_Input.TabIndex = 2;
            CenterNumber_Input.SelectedIndexChanged += CenterNumber_Input_SelectedIndexChanged;
            // 
            // label_004
            // 
            label_004.AutoSize = true;
            label_004.Location = new Point(15, 68);
            label_004.Name = "label_004";
            label_004.Size = new Size(130, 13);
            label_004.Text = "Loop";
            // 
            // NumberOfLoops_Input
            // 
            NumberOfLoops_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            NumberOfLoops_Input.FormattingEnabled = true;
            NumberOfLoops_Input.Location = new Point(160, 65);
            NumberOfLoops_Input.Name = "NumberOfLoops_Input";
            NumberOfLoops_Input.Size = new Size(150, 21);
            NumberOfLoops_Input.TabIndex = 3;
            NumberOfLoops_Input.SelectedIndexChanged += NumberOfLoops_Input_SelectedIndexChanged;
            // 
            // label_039
            // 
            label_039.AutoSize = true;
            label_039.Location = new Point(15, 98);
            label_039.Name = "label_039";
            label_039.Size = new Size(130, 13);
            label_039.Text = "Point";
            // 
            // PointNumber_Input
            // 
            PointNumber_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            PointNumber_Input.FormattingEnabled = true;
            PointNumber_Input.Location = new Point(160, 95);
            PointNumber_Input.Name = "PointNumber_Input";
            PointNumber_Input.Size = new Size(150, 21);
            PointNumber_Input.TabIndex = 4;
            PointNumber_Input.SelectedIndexChanged += PointNumber_Input_SelectedIndexChanged;
            // 
            // AutoPoint_075
            // 
            AutoPoint_075.AutoSize = true;
            AutoPoint_075.Location = new Point(320, 97);
            AutoPoint_075.Name = "AutoPoint_075";
            AutoPoint_075.Size = new Size(80, 17);
            AutoPoint_075.TabIndex = 5;
            AutoPoint_075.Text = "Automatic";
            AutoPoint_075.UseVisualStyleBackColor = true;
            AutoPoint_075.CheckedChanged += AutoPoint_CheckedChanged;
            // 
            // label_10110
            // 
            label_10110.AutoSize = true;
            label_10110.Location = new Point(15, 128);
            label_10110.Name = "label_10110";
            label_10110.Size = new Size(130, 13);
            label_10110.Text = "Programming number";
            label_10110.Click += label_10110_Click;
            // 
            // ProgrammingNumber_Input
            // 
            ProgrammingNumber_Input.Location = new Point(160, 125);
            ProgrammingNumber_Input.MaxLength = 5;
            ProgrammingNumber_Input.Name = "ProgrammingNumber_Input";
            ProgrammingNumber_Input.Size = new Size(150, 20);
            ProgrammingNumber_Input.TabIndex = 6;
            ProgrammingNumber_Input.KeyDown += ProgrammingNumber_Input_KeyDown;
            ProgrammingNumber_Input.KeyPress += ProgrammingNumber_Input_KeyPress;
            ProgrammingNumber_Input.TextChanged += ProgrammingNumber_Input_TextChanged;
            // 
            // pictureBox4
            // 
            pictureBox4.Cursor = Cursors.Hand;
            pictureBox4.Image = SeltaRa.Properties.Resources.magnifier;
            pictureBox4.Location = new Point(320, 119);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(32, 32);
            pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox4.TabStop = false;
            pictureBox4.Click += pictureBox4_Click;
            // 
            // AutoLabel_049
            // 
            AutoLabel_049.AutoSize = true;
            AutoLabel_049.Location = new Point(15, 160);
            AutoLabel_049.Name = "AutoLabel_049";
            AutoLabel_049.Size = new Size(130, 17);
            AutoLabel_049.TabIndex = 7;
            AutoLabel_049.Text = "Auto label";
            AutoLabel_049.UseVisualStyleBackColor = true;
            AutoLabel_049.CheckedChanged += AutoLabel_049_CheckedChanged;
            // 
            // LabelName_Input_049
            // 
            LabelName_Input_049.Location = new Point(160, 158);
            LabelName_Input_049.MaxLength = 20;
            LabelName_Input_049.Name = "LabelName_Input_049";
            LabelName_Input_049.Size = new Size(300, 20);
            LabelName_Input_049.TabIndex = 8;
            // 
            // GroupBoxPointsType_048
            // 
            GroupBoxPointsType_048.Controls.Add(Point_Radio_A30XHA);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_A30XHAS);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_A30XHTCO);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_A30XTA);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_KMAY);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_PUCAY);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_SIRAY);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_MDA1Y);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_MDA2Y);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_MYOA);
            GroupBoxPointsType_048.Controls.Add(Point_Radio_MSTAY);
            GroupBoxPointsType_048.Controls.Add(label_048);
            GroupBoxPointsType_048.Controls.Add(Label_Point_Type);
            GroupBoxPointsType_048.Controls.Add(PicturePointType);
            GroupBoxPointsType_048.BackColor = Color.WhiteSmoke;
            GroupBoxPointsType_048.Location = new Point(500, 10);
            GroupBoxPointsType_048.Name = "GroupBoxPointsType_048";
            GroupBoxPointsType_048.Size = new Size(330, 200);
            GroupBoxPointsType_048.TabIndex = 9;
            GroupBoxPointsType_048.TabStop = false;
            GroupBoxPointsType_048.Text = "Type";
            GroupBoxPointsType_048.TitleBackColor = Color.FromArgb(26, 65, 117);
            GroupBoxPointsType_048.TitleForeColor = Color.White;
            // 
            // Point_Radio_A30XHA
            // 
            Point_Radio_A30XHA.AutoSize = true;
            Point_Radio_A30XHA.Location = new Point(15, 32);
            Point_Radio_A30XHA.Name = "Point_Radio_A30XHA";
            Point_Radio_A30XHA.Size = new Size(90, 17);
            Point_Radio_A30XHA.TabIndex = 10;
            Point_Radio_A30XHA.Text = "A30XHA";
            Point_Radio_A30XHA.UseVisualStyleBackColor = true;
            Point_Radio_A30XHA.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_A30XHAS
            // 
            Point_Radio_A30XHAS.AutoSize = true;
            Point_Radio_A30XHAS.Location = new Point(15, 58);
            Point_Radio_A30XHAS.Name = "Point_Radio_A30XHAS";
            Point_Radio_A30XHAS.Size = new Size(90, 17);
            Point_Radio_A30XHAS.TabIndex = 11;
            Point_Radio_A30XHAS.Text = "A30XHAS";
            Point_Radio_A30XHAS.UseVisualStyleBackColor = true;
            Point_Radio_A30XHAS.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_A30XHTCO
            // 
            Point_Radio_A30XHTCO.AutoSize = true;
            Point_Radio_A30XHTCO.Location = new Point(15, 84);
            Point_Radio_A30XHTCO.Name = "Point_Radio_A30XHTCO";
            Point_Radio_A30XHTCO.Size = new Size(90, 17);
            Point_Radio_A30XHTCO.TabIndex = 12;
            Point_Radio_A30XHTCO.Text = "A30XHTCO";
            Point_Radio_A30XHTCO.UseVisualStyleBackColor = true;
            Point_Radio_A30XHTCO.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_A30XTA
            // 
            Point_Radio_A30XTA.AutoSize = true;
            Point_Radio_A30XTA.Location = new Point(15, 110);
            Point_Radio_A30XTA.Name = "Point_Radio_A30XTA";
            Point_Radio_A30XTA.Size = new Size(90, 17);
            Point_Radio_A30XTA.TabIndex = 13;
            Point_Radio_A30XTA.Text = "A30XTA";
            Point_Radio_A30XTA.UseVisualStyleBackColor = true;
            Point_Radio_A30XTA.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_KMAY
            // 
            Point_Radio_KMAY.AutoSize = true;
            Point_Radio_KMAY.Location = new Point(15, 136);
            Point_Radio_KMAY.Name = "Point_Radio_KMAY";
            Point_Radio_KMAY.Size = new Size(90, 17);
            Point_Radio_KMAY.TabIndex = 14;
            Point_Radio_KMAY.Text = "KMAY";
            Point_Radio_KMAY.UseVisualStyleBackColor = true;
            Point_Radio_KMAY.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_PUCAY
            // 
            Point_Radio_PUCAY.AutoSize = true;
            Point_Radio_PUCAY.Location = new Point(15, 162);
            Point_Radio_PUCAY.Name = "Point_Radio_PUCAY";
            Point_Radio_PUCAY.Size = new Size(90, 17);
            Point_Radio_PUCAY.TabIndex = 15;
            Point_Radio_PUCAY.Text = "PUCAY";
            Point_Radio_PUCAY.UseVisualStyleBackColor = true;
            Point_Radio_PUCAY.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_SIRAY
            // 
            Point_Radio_SIRAY.AutoSize = true;
            Point_Radio_SIRAY.Location = new Point(110, 32);
            Point_Radio_SIRAY.Name = "Point_Radio_SIRAY";
            Point_Radio_SIRAY.Size = new Size(90, 17);
            Point_Radio_SIRAY.TabIndex = 16;
            Point_Radio_SIRAY.Text = "SIRAY";
            Point_Radio_SIRAY.UseVisualStyleBackColor = true;
            Point_Radio_SIRAY.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_MDA1Y
            // 
            Point_Radio_MDA1Y.AutoSize = true;
            Point_Radio_MDA1Y.Location = new Point(110, 58);
            Point_Radio_MDA1Y.Name = "Point_Radio_MDA1Y";
            Point_Radio_MDA1Y.Size = new Size(90, 17);
            Point_Radio_MDA1Y.TabIndex = 17;
            Point_Radio_MDA1Y.Text = "MDA1Y";
            Point_Radio_MDA1Y.UseVisualStyleBackColor = true;
            Point_Radio_MDA1Y.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_MDA2Y
            // 
            Point_Radio_MDA2Y.AutoSize = true;
            Point_Radio_MDA2Y.Location = new Point(110, 84);
            Point_Radio_MDA2Y.Name = "Point_Radio_MDA2Y";
            Point_Radio_MDA2Y.Size = new Size(90, 17);
            Point_Radio_MDA2Y.TabIndex = 18;
            Point_Radio_MDA2Y.Text = "MDA2Y";
            Point_Radio_MDA2Y.UseVisualStyleBackColor = true;
            Point_Radio_MDA2Y.CheckedChanged += Point_Radio_MDA2Y_CheckedChanged;
            // 
            // Point_Radio_MYOA
            // 
            Point_Radio_MYOA.AutoSize = true;
            Point_Radio_MYOA.Location = new Point(110, 110);
            Point_Radio_MYOA.Name = "Point_Radio_MYOA";
            Point_Radio_MYOA.Size = new Size(90, 17);
            Point_Radio_MYOA.TabIndex = 19;
            Point_Radio_MYOA.Text = "MYOA";
            Point_Radio_MYOA.UseVisualStyleBackColor = true;
            Point_Radio_MYOA.CheckedChanged += Point_Radio_CheckedChanged;
            // 
            // Point_Radio_MSTAY
            // 
            Point_Radio_MSTAY.AutoSize = true;
            Point_Radio_MSTAY.Location = new Point(110, 136);
            Point_Radio_MSTAY.Name = "Point_Radio_MSTAY";
            Point_Radio_MSTAY.Size = new Size(90, 17);
            Point_Radio_MSTAY.TabIndex = 20;
            Point_Radio_MSTAY.Text = "MSTAY";
            Point_Radio_MSTAY.UseVisualStyleBackColor = true;
            Point_Radio_MSTAY.CheckedChanged += Point_Radio_MSTAY_CheckedChanged;
            // 
            // label_048
            // 
            label_048.AutoSize = true;
            label_048.Location = new Point(215, 32);
            label_048.Name = "label_048";
            label_048.Size = new Size(100, 13);
            label_048.Text = "Type";
            // 
            // Label_Point_Type
            // 
            Label_Point_Type.AutoSize = true;
            Label_Point_Type.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            Label_Point_Type.Location = new Point(215, 50);
            Label_Point_Type.Name = "Label_Point_Type";
            Label_Point_Type.Size = new Size(100, 16);
            // 
            // PicturePointType
            // 
            PicturePointType.Location = new Point(215, 75);
            PicturePointType.Name = "PicturePointType";
            PicturePointType.Size = new Size(100, 100);
            PicturePointType.SizeMode = PictureBoxSizeMode.Zoom;
            PicturePointType.TabStop = false;
            // 
            // GroupOtherSettings_025
            // 
            GroupOtherSettings_025.Controls.Add(label_047);
            GroupOtherSettings_025.Controls.Add(Comment_Input);
            GroupOtherSettings_025.BackColor = Color.WhiteSmoke;
            GroupOtherSettings_025.Location = new Point(10, 215);
            GroupOtherSettings_025.Name = "GroupOtherSettings_025";
            GroupOtherSettings_025.Size = new Size(480, 70);
            GroupOtherSettings_025.TabIndex = 21;
            GroupOtherSettings_025.TabStop = false;
            GroupOtherSettings_025.Text = "Other settings";
            GroupOtherSettings_025.TitleBackColor = Color.FromArgb(26, 65, 117);
            GroupOtherSettings_025.TitleForeColor = Color.White;
            // 
            // label_047
            // 
            label_047.AutoSize = true;
            label_047.Location = new Point(15, 38);
            label_047.Name = "label_047";
            label_047.Size = new Size(130, 13);
            label_047.Text = "Comment";
            // 
            // Comment_Input
            // 
            Comment_Input.Location = new Point(160, 35);
            Comment_Input.Name = "Comment_Input";
            Comment_Input.Size = new Size(300, 20);
            Comment_Input.TabIndex = 22;
            Comment_Input.TextChanged += Comment_Input_TextChanged;
            // 
            // gb_label_032
            // 
            gb_label_032.Controls.Add(RadioButton_ADD_033);
            gb_label_032.Controls.Add(RadioButton_Modify_034);
            gb_label_032.Controls.Add(RadioButton_Delete_035);
            gb_label_032.Controls.Add(RadioButton_View_036);
            gb_label_032.Controls.Add(ButtonAction_036);
            gb_label_032.BackColor = Color.White;
            gb_label_032.Location = new Point(500, 215);
            gb_label_032.Name = "gb_label_032";
            gb_label_032.Size = new Size(330, 110);
            gb_label_032.TabIndex = 23;
            gb_label_032.TabStop = false;
            gb_label_032.Text = "Actions";
            // 
            // RadioButton_ADD_033
            // 
            RadioButton_ADD_033.AutoSize = true;
            RadioButton_ADD_033.Location = new Point(10, 22);
            RadioButton_ADD_033.Name = "RadioButton_ADD_033";
            RadioButton_ADD_033.Size = new Size(75, 17);
            RadioButton_ADD_033.TabIndex = 24;
            RadioButton_ADD_033.Text = "Add";
            RadioButton_ADD_033.UseVisualStyleBackColor = true;
            RadioButton_ADD_033.CheckedChanged += RadioButton_ADD_033_CheckedChanged;
            // 
            // RadioButton_Modify_034
            // 
            RadioButton_Modify_034.AutoSize = true;
            RadioButton_Modify_034.Location = new Point(90, 22);
            RadioButton_Modify_034.Name = "RadioButton_Modify_034";
            RadioButton_Modify_034.Size = new Size(75, 17);
            RadioButton_Modify_034.TabIndex = 25;
            RadioButton_Modify_034.Text = "Modify";
            RadioButton_Modify_034.UseVisualStyleBackColor = true;
            RadioButton_Modify_034.CheckedChanged += RadioButton_Modify_034_CheckedChanged;
            // 
            // RadioButton_Delete_035
            // 
            RadioButton_Delete_035.AutoSize = true;
            RadioButton_Delete_035.Location = new Point(170, 22);
            RadioButton_Delete_035.Name = "RadioButton_Delete_035";
            RadioButton_Delete_035.Size = new Size(75, 17);
            RadioButton_Delete_035.TabIndex = 26;
            RadioButton_Delete_035.Text = "Delete";
            RadioButton_Delete_035.UseVisualStyleBackColor = true;
            RadioButton_Delete_035.CheckedChanged += RadioButton_Delete_035_CheckedChanged;
            // 
            // RadioButton_View_036
            // 
            RadioButton_View_036.AutoSize = true;
            RadioButton_View_036.Location = new Point(250, 22);
            RadioButton_View_036.Name = "RadioButton_View_036";
            RadioButton_View_036.Size = new Size(75, 17);
            RadioButton_View_036.TabIndex = 27;
            RadioButton_View_036.Text = "View";
            RadioButton_View_036.UseVisualStyleBackColor = true;
            RadioButton_View_036.CheckedChanged += RadioButton_View_036_CheckedChanged;
            // 
            // ButtonAction_036
            // 
            ButtonAction_036.Location = new Point(10, 50);
            ButtonAction_036.Name = "ButtonAction_036";
            ButtonAction_036.Size = new Size(310, 48);
            ButtonAction_036.TabIndex = 28;
            ButtonAction_036.Text = "View";
            ButtonAction_036.UseVisualStyleBackColor = true;
            ButtonAction_036.FlatStyle = FlatStyle.Flat;
            ButtonAction_036.ImageAlign = ContentAlignment.MiddleLeft;
            ButtonAction_036.TextImageRelation = TextImageRelation.ImageBeforeText;
            ButtonAction_036.Click += ButtonAction_Click;
            // 
            // gb_label_028
            // 
            gb_label_028.Controls.Add(ButtonUploadToCentral_029);
            gb_label_028.Controls.Add(ButtonUploadALLToCentral_030);
            gb_label_028.BackColor = Color.White;
            gb_label_028.Location = new Point(10, 290);
            gb_label_028.Name = "gb_label_028";
            gb_label_028.Size = new Size(310, 65);
            gb_label_028.TabIndex = 29;
            gb_label_028.TabStop = false;
            gb_label_028.Text = "Upload";
            // 
            // ButtonUploadToCentral_029
            // 
            ButtonUploadToCentral_029.Location = new Point(10, 25);
            ButtonUploadToCentral_029.Name = "ButtonUploadToCentral_029";
            ButtonUploadToCentral_029.Size = new Size(140, 30);
            ButtonUploadToCentral_029.TabIndex = 30;
            ButtonUploadToCentral_029.Text = "Upload to central";
            ButtonUploadToCentral_029.UseVisualStyleBackColor = true;
            ButtonUploadToCentral_029.Click += ButtonUploadToCentral_029_Click;
            // 
            // ButtonUploadALLToCentral_030
            // 
            ButtonUploadALLToCentral_030.Location = new Point(160, 25);
            ButtonUploadALLToCentral_030.Name = "ButtonUploadALLToCentral_030";
            ButtonUploadALLToCentral_030.Size = new Size(140, 30);
            ButtonUploadALLToCentral_030.TabIndex = 31;
            ButtonUploadALLToCentral_030.Text = "Upload all to central";
            ButtonUploadALLToCentral_030.UseVisualStyleBackColor = true;
            ButtonUploadALLToCentral_030.Click += ButtonUploadALLToCentral_030_Click;
            // 
            // gb_label_031
            // 
            gb_label_031.Controls.Add(ButtonDownload_031);
            gb_label_031.BackColor = Color.White;
            gb_label_031.Location = new Point(330, 290);
            gb_label_031.Name = "gb_label_031";
            gb_label_031.Size = new Size(160, 65);
            gb_label_031.TabIndex = 32;
            gb_label_031.TabStop = false;
            gb_label_031.Text = "Download";
            // 
            // ButtonDownload_031
            // 
            ButtonDownload_031.Location = new Point(10, 25);
            ButtonDownload_031.Name = "ButtonDownload_031";
            ButtonDownload_031.Size = new Size(140, 30);
            ButtonDownload_031.TabIndex = 33;
            ButtonDownload_031.Text = "Download";
            ButtonDownload_031.UseVisualStyleBackColor = true;
            ButtonDownload_031.Click += ButtonDownload_Click;
            // 
            // gb_label_036
            // 
            gb_label_036.Controls.Add(s_label_038);
            gb_label_036.Controls.Add(SearchByCentralNumber);
            gb_label_036.Controls.Add(s_label_004);
            gb_label_036.Controls.Add(SearchByLoopNumber);
            gb_label_036.Controls.Add(s_label_039);
            gb_label_036.Controls.Add(SearchByPointNumber);
            gb_label_036.Controls.Add(s_label_072);
            gb_label_036.Controls.Add(SearchByLabel);
            gb_label_036.Controls.Add(GetAllRowsFromDB_037);
            gb_label_036.Controls.Add(Export_To_Excel);
            gb_label_036.Controls.Add(ResizeUpListViewOfPointSettings);
            gb_label_036.Controls.Add(ResizeDownListViewOfPointSettings);
            gb_label_036.Controls.Add(ResizeBackListViewOfPointSettings);
            gb_label_036.Controls.Add(ShowInDataGridView);
            gb_label_036.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gb_label_036.BackColor = Color.White;
            gb_label_036.Location = new Point(10, 365);
            gb_label_036.Name = "gb_label_036";
            gb_label_036.Size = new Size(950, 325);
            gb_label_036.TabIndex = 34;
            gb_label_036.TabStop = false;
            gb_label_036.Text = "View";
            // 
            // s_label_038
            // 
            s_label_038.AutoSize = true;
            s_label_038.Location = new Point(10, 22);
            s_label_038.Name = "s_label_038";
            s_label_038.Size = new Size(80, 13);
            s_label_038.Text = "Central";
            // 
            // SearchByCentralNumber
            // 
            SearchByCentralNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            SearchByCentralNumber.FormattingEnabled = true;
            SearchByCentralNumber.Location = new Point(10, 40);
            SearchByCentralNumber.Name = "SearchByCentralNumber";
            SearchByCentralNumber.Size = new Size(80, 21);
            SearchByCentralNumber.TabIndex = 35;
            SearchByCentralNumber.SelectedIndexChanged += SearchByCentralNumber_SelectedIndexChanged;
            // 
            // s_label_004
            // 
            s_label_004.AutoSize = true;
            s_label_004.Location = new Point(100, 22);
            s_label_004.Name = "s_label_004";
            s_label_004.Size = new Size(80, 13);
            s_label_004.Text = "Loop";
            // 
            // SearchByLoopNumber
            // 
            SearchByLoopNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            SearchByLoopNumber.FormattingEnabled = true;
            SearchByLoopNumber.Location = new Point(100, 40);
            SearchByLoopNumber.Name = "SearchByLoopNumber";
            SearchByLoopNumber.Size = new Size(80, 21);
            SearchByLoopNumber.TabIndex = 36;
            // 
            // s_label_039
            // 
            s_label_039.AutoSize = true;
            s_label_039.Location = new Point(190, 22);
            s_label_039.Name = "s_label_039";
            s_label_039.Size = new Size(80, 13);
            s_label_039.Text = "Point";
            // 
            // SearchByPointNumber
            // 
            SearchByPointNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            SearchByPointNumber.FormattingEnabled = true;
            SearchByPointNumber.Location = new Point(190, 40);
            SearchByPointNumber.Name = "SearchByPointNumber";
            SearchByPointNumber.Size = new Size(80, 21);
            SearchByPointNumber.TabIndex = 37;
            // 
            // s_label_072
            // 
            s_label_072.AutoSize = true;
            s_label_072.Location = new Point(280, 22);
            s_label_072.Name = "s_label_072";
            s_label_072.Size = new Size(80, 13);
            s_label_072.Text = "Label";
            // 
            // SearchByLabel
            // 
            SearchByLabel.Location = new Point(280, 40);
            SearchByLabel.Name = "SearchByLabel";
            SearchByLabel.Size = new Size(180, 20);
            SearchByLabel.TabIndex = 38;
            // 
            // GetAllRowsFromDB_037
            // 
            GetAllRowsFromDB_037.Location = new Point(470, 36);
            GetAllRowsFromDB_037.Name = "GetAllRowsFromDB_037";
            GetAllRowsFromDB_037.Size = new Size(110, 28);
            GetAllRowsFromDB_037.TabIndex = 39;
            GetAllRowsFromDB_037.Text = "Show all";
            GetAllRowsFromDB_037.UseVisualStyleBackColor = true;
            GetAllRowsFromDB_037.Click += GetAllRowsFromDB_Click;
            // 
            // Export_To_Excel
            // 
            Export_To_Excel.Location = new Point(590, 34);
            Export_To_Excel.Name = "Export_To_Excel";
            Export_To_Excel.Size = new Size(40, 32);
            Export_To_Excel.TabIndex = 40;
            Export_To_Excel.Text = "";
            Export_To_Excel.UseVisualStyleBackColor = true;
            Export_To_Excel.FlatStyle = FlatStyle.Flat;
            Export_To_Excel.Image = SeltaRa.Properties.Resources.export_32;
            Export_To_Excel.Click += Export_To_Excel_Click;
            // 
            // ResizeUpListViewOfPointSettings
            // 
            ResizeUpListViewOfPointSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ResizeUpListViewOfPointSettings.FlatStyle = FlatStyle.Flat;
            ResizeUpListViewOfPointSettings.Location = new Point(855, 38);
            ResizeUpListViewOfPointSettings.Name = "ResizeUpListViewOfPointSettings";
            ResizeUpListViewOfPointSettings.Size = new Size(26, 24);
            ResizeUpListViewOfPointSettings.TabIndex = 41;
            ResizeUpListViewOfPointSettings.Text = "+";
            ResizeUpListViewOfPointSettings.UseVisualStyleBackColor = true;
            ResizeUpListViewOfPointSettings.Click += ResizeUpListViewOfPointSettings_Click;
            // 
            // ResizeDownListViewOfPointSettings
            // 
            ResizeDownListViewOfPointSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ResizeDownListViewOfPointSettings.FlatStyle = FlatStyle.Flat;
            ResizeDownListViewOfPointSettings.Location = new Point(885, 38);
            ResizeDownListViewOfPointSettings.Name = "ResizeDownListViewOfPointSettings";
            ResizeDownListViewOfPointSettings.Size = new Size(26, 24);
            ResizeDownListViewOfPointSettings.TabIndex = 42;
            ResizeDownListViewOfPointSettings.Text = "-";
            ResizeDownListViewOfPointSettings.UseVisualStyleBackColor = true;
            ResizeDownListViewOfPointSettings.Click += ResizeDownListViewOfPointSettings_Click;
            // 
            // ResizeBackListViewOfPointSettings
            // 
            ResizeBackListViewOfPointSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ResizeBackListViewOfPointSettings.FlatStyle = FlatStyle.Flat;
            ResizeBackListViewOfPointSettings.Location = new Point(915, 38);
            ResizeBackListViewOfPointSettings.Name = "ResizeBackListViewOfPointSettings";
            ResizeBackListViewOfPointSettings.Size = new Size(26, 24);
            ResizeBackListViewOfPointSettings.TabIndex = 43;
            ResizeBackListViewOfPointSettings.Text = "=";
            ResizeBackListViewOfPointSettings.UseVisualStyleBackColor = true;
            ResizeBackListViewOfPointSettings.Click += ResizeBackListViewOfPointSettings_Click;
            // 
            // ShowInDataGridView
            // 
            ShowInDataGridView.AllowUserToAddRows = false;
            ShowInDataGridView.AllowUserToDeleteRows = false;
            ShowInDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ShowInDataGridView.BackgroundColor = Color.White;
            ShowInDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ShowInDataGridView.Location = new Point(10, 72);
            ShowInDataGridView.MultiSelect = false;
            ShowInDataGridView.Name = "ShowInDataGridView";
            ShowInDataGridView.ReadOnly = true;
            ShowInDataGridView.RowHeadersVisible = false;
            ShowInDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ShowInDataGridView.Size = new Size(930, 243);
            ShowInDataGridView.TabIndex = 44;
            ShowInDataGridView.Click += ShowInDataGridView_Click;
            // 
            // FormPointSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1000, 700);
            Controls.Add(MainPanel);
            Controls.Add(Panel_Info);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormPointSettings";
            Text = "Point Settings";
            Load += FormPointSettings_Load;
            MainPanel.ResumeLayout(false);
            Panel_Info.ResumeLayout(false);
            GroupConfiguration_070.ResumeLayout(false);
            GroupConfiguration_070.PerformLayout();
            GroupBoxPointsType_048.ResumeLayout(false);
            GroupBoxPointsType_048.PerformLayout();
            GroupOtherSettings_025.ResumeLayout(false);
            GroupOtherSettings_025.PerformLayout();
            gb_label_032.ResumeLayout(false);
            gb_label_032.PerformLayout();
            gb_label_028.ResumeLayout(false);
            gb_label_031.ResumeLayout(false);
            gb_label_036.ResumeLayout(false);
            gb_label_036.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)PicturePointType).EndInit();
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).EndInit();
            ResumeLayout(false);
        }

        private Panel MainPanel;
        private Panel Panel_Info;
        private Button ShowHideInfo;
        private GroupBoxModern GroupConfiguration_070;
        private Label label_038;
        private ModernComboBox CenterNumber_Input;
        private Label label_004;
        private ModernComboBox NumberOfLoops_Input;
        private Label label_039;
        private ModernComboBox PointNumber_Input;
        private CheckBox AutoPoint_075;
        private Label label_10110;
        private TextBox ProgrammingNumber_Input;
        private PictureBox pictureBox4;
        private CheckBox AutoLabel_049;
        private TextBox LabelName_Input_049;
        private GroupBoxModern GroupBoxPointsType_048;
        private RadioButton Point_Radio_A30XHA;
        private RadioButton Point_Radio_A30XHAS;
        private RadioButton Point_Radio_A30XHTCO;
        private RadioButton Point_Radio_A30XTA;
        private RadioButton Point_Radio_KMAY;
        private RadioButton Point_Radio_PUCAY;
        private RadioButton Point_Radio_SIRAY;
        private RadioButton Point_Radio_MDA1Y;
        private RadioButton Point_Radio_MDA2Y;
        private RadioButton Point_Radio_MYOA;
        private RadioButton Point_Radio_MSTAY;
        private Label label_048;
        private Label Label_Point_Type;
        private PictureBox PicturePointType;
        private GroupBoxModern GroupOtherSettings_025;
        private Label label_047;
        private TextBox Comment_Input;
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
        private GroupBox gb_label_036;
        private Label s_label_038;
        private ComboBox SearchByCentralNumber;
        private Label s_label_004;
        private ComboBox SearchByLoopNumber;
        private Label s_label_039;
        private ComboBox SearchByPointNumber;
        private Label s_label_072;
        private TextBox SearchByLabel;
        private Button GetAllRowsFromDB_037;
        private Button Export_To_Excel;
        private Button ResizeUpListViewOfPointSettings;
        private Button ResizeDownListViewOfPointSettings;
        private Button ResizeBackListViewOfPointSettings;
        private DataGridView ShowInDataGridView;
    }
}
