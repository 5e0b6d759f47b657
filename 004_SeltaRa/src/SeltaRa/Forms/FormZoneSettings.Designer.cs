namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using ModernFramework.Controls;
    using SeltaRa.Themes;

    partial class FormZoneSettings
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The zone configuration (central, zone number, label and the eight loop/start/end ranges), the
        /// mode and action buttons, the upload and download buttons, and the list of stored zones below.
        /// </summary>
        private void InitializeComponent()
        {
            MainPanel = new Panel();
            GroupBoxZonesConfiguration_071 = new GroupBoxModern();
            label_038 = new Label();
            CentralNumber_Input = new FlatCombo();
            label_044 = new Label();
            ZoneNumber_Input = new ModernComboBox();
            PictureZoneNumberInput = new PictureBox();
            AutoZone_075 = new CheckBox();
            label_072 = new Label();
            Label_Input = new TextBox();
            gb_label_032 = new GroupBox();
            gb_label_028 = new GroupBox();
            gb_label_031 = new GroupBox();
            GroupBoxDataView_036 = new GroupBox();
            GroupBoxSubzone_044 = new GroupBox();
            label_a_004 = new Label();
            label_a_073 = new Label();
            label_a_074 = new Label();
            label_b_004 = new Label();
            label_b_073 = new Label();
            label_b_074 = new Label();
            Loop_Input1 = new FlatCombo();
            StartPoint_Input1 = new FlatCombo();
            EndPoint_Input1 = new FlatCombo();
            Loop_Input2 = new FlatCombo();
            StartPoint_Input2 = new FlatCombo();
            EndPoint_Input2 = new FlatCombo();
            Loop_Input3 = new FlatCombo();
            StartPoint_Input3 = new FlatCombo();
            EndPoint_Input3 = new FlatCombo();
            Loop_Input4 = new FlatCombo();
            StartPoint_Input4 = new FlatCombo();
            EndPoint_Input4 = new FlatCombo();
            Loop_Input5 = new FlatCombo();
            StartPoint_Input5 = new FlatCombo();
            EndPoint_Input5 = new FlatCombo();
            Loop_Input6 = new FlatCombo();
            StartPoint_Input6 = new FlatCombo();
            EndPoint_Input6 = new FlatCombo();
            Loop_Input7 = new FlatCombo();
            StartPoint_Input7 = new FlatCombo();
            EndPoint_Input7 = new FlatCombo();
            Loop_Input8 = new FlatCombo();
            StartPoint_Input8 = new FlatCombo();
            EndPoint_Input8 = new FlatCombo();
            RadioButton_ADD_033 = new RadioButton();
            RadioButton_Modify_034 = new RadioButton();
            RadioButton_Delete_035 = new RadioButton();
            RadioButton_View_036 = new RadioButton();
            ButtonAction_036 = new Button();
            ButtonUploadToCentral_029 = new Button();
            ButtonUploadALLToCentral_030 = new Button();
            ButtonDownload_031 = new Button();
            ResizeUpListViewOfPointSettings = new Button();
            ResizeDownListViewOfPointSettings = new Button();
            ResizeBackListViewOfPointSettings = new Button();
            ShowInDataGridView = new DataGridView();
            MainPanel.SuspendLayout();
            GroupBoxZonesConfiguration_071.SuspendLayout();
            gb_label_032.SuspendLayout();
            gb_label_028.SuspendLayout();
            gb_label_031.SuspendLayout();
            GroupBoxDataView_036.SuspendLayout();
            GroupBoxSubzone_044.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureZoneNumberInput).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).BeginInit();
            SuspendLayout();
            // 
            // MainPanel
            // 
            MainPanel.AutoScroll = true;
            MainPanel.BackColor = Color.White;
            MainPanel.Controls.Add(GroupBoxZonesConfiguration_071);
            MainPanel.Controls.Add(gb_label_032);
            MainPanel.Controls.Add(gb_label_028);
            MainPanel.Controls.Add(gb_label_031);
            MainPanel.Controls.Add(GroupBoxDataView_036);
            MainPanel.Dock = DockStyle.Fill;
            MainPanel.Location = new Point(0, 0);
            MainPanel.Name = "MainPanel";
            MainPanel.Size = new Size(1000, 680);
            MainPanel.TabIndex = 0;
            // 
            // GroupBoxZonesConfiguration_071
            // 
            GroupBoxZonesConfiguration_071.BackColor = Color.WhiteSmoke;
            GroupBoxZonesConfiguration_071.Controls.Add(label_038);
            GroupBoxZonesConfiguration_071.Controls.Add(CentralNumber_Input);
            GroupBoxZonesConfiguration_071.Controls.Add(label_044);
            GroupBoxZonesConfiguration_071.Controls.Add(ZoneNumber_Input);
            GroupBoxZonesConfiguration_071.Controls.Add(PictureZoneNumberInput);
            GroupBoxZonesConfiguration_071.Controls.Add(AutoZone_075);
            GroupBoxZonesConfiguration_071.Controls.Add(label_072);
            GroupBoxZonesConfiguration_071.Controls.Add(Label_Input);
            GroupBoxZonesConfiguration_071.Controls.Add(GroupBoxSubzone_044);
            GroupBoxZonesConfiguration_071.Location = new Point(10, 10);
            GroupBoxZonesConfiguration_071.Name = "GroupBoxZonesConfiguration_071";
            GroupBoxZonesConfiguration_071.Size = new Size(700, 330);
            GroupBoxZonesConfiguration_071.TabIndex = 0;
            GroupBoxZonesConfiguration_071.TabStop = false;
            GroupBoxZonesConfiguration_071.Text = "Zones configuration";
            GroupBoxZonesConfiguration_071.TitleBackColor = Color.FromArgb(26, 65, 117);
            GroupBoxZonesConfiguration_071.TitleForeColor = Color.White;
            // 
            // label_038
            // 
            label_038.AutoSize = true;
            label_038.Location = new Point(15, 35);
            label_038.Name = "label_038";
            label_038.Size = new Size(90, 13);
            label_038.Text = "Central";
            // 
            // CentralNumber_Input
            // 
            CentralNumber_Input.Location = new Point(15, 55);
            CentralNumber_Input.Name = "CentralNumber_Input";
            CentralNumber_Input.Size = new Size(160, 21);
            CentralNumber_Input.TabIndex = 1;
            CentralNumber_Input.SelectedIndexChanged += CentralNumber_Input_SelectedIndexChanged;
            // 
            // label_044
            // 
            label_044.AutoSize = true;
            label_044.Location = new Point(190, 35);
            label_044.Name = "label_044";
            label_044.Size = new Size(90, 13);
            label_044.Text = "Zone";
            // 
            // ZoneNumber_Input
            // 
            ZoneNumber_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            ZoneNumber_Input.FormattingEnabled = true;
            ZoneNumber_Input.Location = new Point(190, 55);
            ZoneNumber_Input.Name = "ZoneNumber_Input";
            ZoneNumber_Input.Size = new Size(80, 21);
            ZoneNumber_Input.TabIndex = 2;
            // 
            // PictureZoneNumberInput
            // 
            PictureZoneNumberInput.Image = SeltaRa.Properties.Resources.edit_24x24;
            PictureZoneNumberInput.Location = new Point(275, 53);
            PictureZoneNumberInput.Name = "PictureZoneNumberInput";
            PictureZoneNumberInput.Size = new Size(24, 24);
            PictureZoneNumberInput.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureZoneNumberInput.TabStop = false;
            // 
            // AutoZone_075
            // 
            AutoZone_075.AutoSize = true;
            AutoZone_075.Location = new Point(305, 57);
            AutoZone_075.Name = "AutoZone_075";
            AutoZone_075.Size = new Size(80, 17);
            AutoZone_075.TabIndex = 3;
            AutoZone_075.Text = "Automatic";
            AutoZone_075.UseVisualStyleBackColor = true;
            AutoZone_075.CheckedChanged += AutoZone_075_CheckedChanged;
            // 
            // label_072
            // 
            label_072.AutoSize = true;
            label_072.Location = new Point(400, 35);
            label_072.Name = "label_072";
            label_072.Size = new Size(90, 13);
            label_072.Text = "Label";
            // 
            // Label_Input
            // 
            Label_Input.Location = new Point(400, 55);
            Label_Input.MaxLength = 20;
            Label_Input.Name = "Label_Input";
            Label_Input.Size = new Size(280, 20);
            Label_Input.TabIndex = 4;
            Label_Input.TextChanged += Label_Input_TextChanged;
            // 
            // GroupBoxSubzone_044
            // 
            GroupBoxSubzone_044.Controls.Add(label_a_004);
            GroupBoxSubzone_044.Controls.Add(label_a_073);
            GroupBoxSubzone_044.Controls.Add(label_a_074);
            GroupBoxSubzone_044.Controls.Add(label_b_004);
            GroupBoxSubzone_044.Controls.Add(label_b_073);
            GroupBoxSubzone_044.Controls.Add(label_b_074);
            GroupBoxSubzone_044.Controls.Add(Loop_Input1);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input1);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input1);
            GroupBoxSubzone_044.Controls.Add(Loop_Input2);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input2);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input2);
            GroupBoxSubzone_044.Controls.Add(Loop_Input3);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input3);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input3);
            GroupBoxSubzone_044.Controls.Add(Loop_Input4);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input4);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input4);
            GroupBoxSubzone_044.Controls.Add(Loop_Input5);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input5);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input5);
            GroupBoxSubzone_044.Controls.Add(Loop_Input6);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input6);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input6);
            GroupBoxSubzone_044.Controls.Add(Loop_Input7);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input7);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input7);
            GroupBoxSubzone_044.Controls.Add(Loop_Input8);
            GroupBoxSubzone_044.Controls.Add(StartPoint_Input8);
            GroupBoxSubzone_044.Controls.Add(EndPoint_Input8);
            GroupBoxSubzone_044.Location = new Point(15, 90);
            GroupBoxSubzone_044.Name = "GroupBoxSubzone_044";
            GroupBoxSubzone_044.Size = new Size(670, 225);
            GroupBoxSubzone_044.TabIndex = 5;
            GroupBoxSubzone_044.TabStop = false;
            GroupBoxSubzone_044.Text = "Zones";
            // 
            // label_a_004
            // 
            label_a_004.AutoSize = true;
            label_a_004.Location = new Point(15, 22);
            label_a_004.Name = "label_a_004";
            label_a_004.Size = new Size(90, 13);
            label_a_004.Text = "Loop";
            // 
            // label_a_073
            // 
            label_a_073.AutoSize = true;
            label_a_073.Location = new Point(110, 22);
            label_a_073.Name = "label_a_073";
            label_a_073.Size = new Size(90, 13);
            label_a_073.Text = "Start point";
            // 
            // label_a_074
            // 
            label_a_074.AutoSize = true;
            label_a_074.Location = new Point(220, 22);
            label_a_074.Name = "label_a_074";
            label_a_074.Size = new Size(90, 13);
            label_a_074.Text = "End point";
            // 
            // label_b_004
            // 
            label_b_004.AutoSize = true;
            label_b_004.Location = new Point(345, 22);
            label_b_004.Name = "label_b_004";
            label_b_004.Size = new Size(90, 13);
            label_b_004.Text = "Loop";
            // 
            // label_b_073
            // 
            label_b_073.AutoSize = true;
            label_b_073.Location = new Point(440, 22);
            label_b_073.Name = "label_b_073";
            label_b_073.Size = new Size(90, 13);
            label_b_073.Text = "Start point";
            // 
            // label_b_074
            // 
            label_b_074.AutoSize = true;
            label_b_074.Location = new Point(550, 22);
            label_b_074.Name = "label_b_074";
            label_b_074.Size = new Size(90, 13);
            label_b_074.Text = "End point";
            // 
            // Loop_Input1
            // 
            Loop_Input1.Location = new Point(15, 42);
            Loop_Input1.Name = "Loop_Input1";
            Loop_Input1.Size = new Size(85, 21);
            Loop_Input1.TabIndex = 6;
            Loop_Input1.SelectedIndexChanged += Loop_Input1_SelectedIndexChanged;
            // 
            // StartPoint_Input1
            // 
            StartPoint_Input1.Location = new Point(110, 42);
            StartPoint_Input1.Name = "StartPoint_Input1";
            StartPoint_Input1.Size = new Size(105, 21);
            StartPoint_Input1.TabIndex = 7;
            StartPoint_Input1.SelectedIndexChanged += StartPoint_Input1_SelectedIndexChanged;
            // 
            // EndPoint_Input1
            // 
            EndPoint_Input1.Location = new Point(220, 42);
            EndPoint_Input1.Name = "EndPoint_Input1";
            EndPoint_Input1.Size = new Size(105, 21);
            EndPoint_Input1.TabIndex = 8;
            EndPoint_Input1.SelectedIndexChanged += EndPoint_Input1_SelectedIndexChanged;
            // 
            // Loop_Input2
            // 
            Loop_Input2.Location = new Point(15, 86);
            Loop_Input2.Name = "Loop_Input2";
            Loop_Input2.Size = new Size(85, 21);
            Loop_Input2.TabIndex = 9;
            Loop_Input2.SelectedIndexChanged += Loop_Input2_SelectedIndexChanged;
            // 
            // StartPoint_Input2
            // 
            StartPoint_Input2.Location = new Point(110, 86);
            StartPoint_Input2.Name = "StartPoint_Input2";
            StartPoint_Input2.Size = new Size(105, 21);
            StartPoint_Input2.TabIndex = 10;
            StartPoint_Input2.SelectedIndexChanged += StartPoint_Input2_SelectedIndexChanged;
            // 
            // EndPoint_Input2
            // 
            EndPoint_Input2.Location = new Point(220, 86);
            EndPoint_Input2.Name = "EndPoint_Input2";
            EndPoint_Input2.Size = new Size(105, 21);
            EndPoint_Input2.TabIndex = 11;
            EndPoint_Input2.SelectedIndexChanged += EndPoint_Input2_SelectedIndexChanged;
            // 
            // Loop_Input3
            // 
            Loop_Input3.Location = new Point(15, 130);
            Loop_Input3.Name = "Loop_Input3";
            Loop_Input3.Size = new Size(85, 21);
            Loop_Input3.TabIndex = 12;
            Loop_Input3.SelectedIndexChanged += Loop_Input3_SelectedIndexChanged;
            // 
            // StartPoint_Input3
            // 
            StartPoint_Input3.Location = new Point(110, 130);
            StartPoint_Input3.Name = "StartPoint_Input3";
            StartPoint_Input3.Size = new Size(105, 21);
            StartPoint_Input3.TabIndex = 13;
            StartPoint_Input3.SelectedIndexChanged += StartPoint_Input3_SelectedIndexChanged;
            // 
            // EndPoint_Input3
            // 
            EndPoint_Input3.Location = new Point(220, 130);
            EndPoint_Input3.Name = "EndPoint_Input3";
            EndPoint_Input3.Size = new Size(105, 21);
            EndPoint_Input3.TabIndex = 14;
            EndPoint_Input3.SelectedIndexChanged += EndPoint_Input3_SelectedIndexChanged;
            // 
            // Loop_Input4
            // 
            Loop_Input4.Location = new Point(15, 174);
            Loop_Input4.Name = "Loop_Input4";
            Loop_Input4.Size = new Size(85, 21);
            Loop_Input4.TabIndex = 15;
            Loop_Input4.SelectedIndexChanged += Loop_Input4_SelectedIndexChanged;
            // 
            // StartPoint_Input4
            // 
            StartPoint_Input4.Location = new Point(110, 174);
            StartPoint_Input4.Name = "StartPoint_Input4";
            StartPoint_Input4.Size = new Size(105, 21);
            StartPoint_Input4.TabIndex = 16;
            StartPoint_Input4.SelectedIndexChanged += StartPoint_Input4_SelectedIndexChanged;
            // 
            // EndPoint_Input4
            // 
            EndPoint_Input4.Location = new Point(220, 174);
            EndPoint_Input4.Name = "EndPoint_Input4";
            EndPoint_Input4.Size = new Size(105, 21);
            EndPoint_Input4.TabIndex = 17;
            EndPoint_Input4.SelectedIndexChanged += EndPoint_Input4_SelectedIndexChanged;
            // 
            // Loop_Input5
            // 
            Loop_Input5.Location = new Point(345, 42);
            Loop_Input5.Name = "Loop_Input5";
            Loop_Input5.Size = new Size(85, 21);
            Loop_Input5.TabIndex = 18;
            Loop_Input5.SelectedIndexChanged += Loop_Input5_SelectedIndexChanged;
            // 
            // StartPoint_Input5
            // 
            StartPoint_Input5.Location = new Point(440, 42);
            StartPoint_Input5.Name = "StartPoint_Input5";
            StartPoint_Input5.Size = new Size(105, 21);
            StartPoint_Input5.TabIndex = 19;
            StartPoint_Input5.SelectedIndexChanged += StartPoint_Input5_SelectedIndexChanged;
            // 
            // EndPoint_Input5
            // 
            EndPoint_Input5.Location = new Point(550, 42);
            EndPoint_Input5.Name = "EndPoint_Input5";
            EndPoint_Input5.Size = new Size(105, 21);
            EndPoint_Input5.TabIndex = 20;
            EndPoint_Input5.SelectedIndexChanged += EndPoint_Input5_SelectedIndexChanged;
            // 
            // Loop_Input6
            // 
            Loop_Input6.Location = new Point(345, 86);
            Loop_Input6.Name = "Loop_Input6";
            Loop_Input6.Size = new Size(85, 21);
            Loop_Input6.TabIndex = 21;
            Loop_Input6.SelectedIndexChanged += Loop_Input6_SelectedIndexChanged;
            // 
            // StartPoint_Input6
            // 
            StartPoint_Input6.Location = new Point(440, 86);
            StartPoint_Input6.Name = "StartPoint_Input6";
            StartPoint_Input6.Size = new Size(105, 21);
            StartPoint_Input6.TabIndex = 22;
            StartPoint_Input6.SelectedIndexChanged += StartPoint_Input6_SelectedIndexChanged;
            // 
            // EndPoint_Input6
            // 
            EndPoint_Input6.Location = new Point(550, 86);
            EndPoint_Input6.Name = "EndPoint_Input6";
            EndPoint_Input6.Size = new Size(105, 21);
            EndPoint_Input6.TabIndex = 23;
            EndPoint_Input6.SelectedIndexChanged += EndPoint_Input6_SelectedIndexChanged;
            // 
            // Loop_Input7
            // 
            Loop_Input7.Location = new Point(345, 130);
            Loop_Input7.Name = "Loop_Input7";
            Loop_Input7.Size = new Size(85, 21);
            Loop_Input7.TabIndex = 24;
            Loop_Input7.SelectedIndexChanged += Loop_Input7_SelectedIndexChanged;
            // 
            // StartPoint_Input7
            // 
            StartPoint_Input7.Location = new Point(440, 130);
            StartPoint_Input7.Name = "StartPoint_Input7";
            StartPoint_Input7.Size = new Size(105, 21);
            StartPoint_Input7.TabIndex = 25;
            StartPoint_Input7.SelectedIndexChanged += StartPoint_Input7_SelectedIndexChanged;
            // 
            // EndPoint_Input7
            // 
            EndPoint_Input7.Location = new Point(550, 130);
            EndPoint_Input7.Name = "EndPoint_Input7";
            EndPoint_Input7.Size = new Size(105, 21);
            EndPoint_Input7.TabIndex = 26;
            EndPoint_Input7.SelectedIndexChanged += EndPoint_Input7_SelectedIndexChanged;
            // 
            // Loop_Input8
            // 
            Loop_Input8.Location = new Point(345, 174);
            Loop_Input8.Name = "Loop_Input8";
            Loop_Input8.Size = new Size(85, 21);
            Loop_Input8.TabIndex = 27;
            Loop_Input8.SelectedIndexChanged += Loop_Input8_SelectedIndexChanged;
            // 
            // StartPoint_Input8
            // 
            StartPoint_Input8.Location = new Point(440, 174);
            StartPoint_Input8.Name = "StartPoint_Input8";
            StartPoint_Input8.Size = new Size(105, 21);
            StartPoint_Input8.TabIndex = 28;
            StartPoint_Input8.SelectedIndexChanged += StartPoint_Input8_SelectedIndexChanged;
            // 
            // EndPoint_Input8
            // 
            EndPoint_Input8.Location = new Point(550, 174);
            EndPoint_Input8.Name = "EndPoint_Input8";
            EndPoint_Input8.Size = new Size(105, 21);
            EndPoint_Input8.TabIndex = 29;
            EndPoint_Input8.SelectedIndexChanged += EndPoint_Input8_SelectedIndexChanged;
            // 
            // gb_label_032
            // 
            gb_label_032.Controls.Add(RadioButton_ADD_033);
            gb_label_032.Controls.Add(RadioButton_Modify_034);
            gb_label_032.Controls.Add(RadioButton_Delete_035);
            gb_label_032.Controls.Add(RadioButton_View_036);
            gb_label_032.Controls.Add(ButtonAction_036);
            gb_label_032.Location = new Point(720, 10);
            gb_label_032.Name = "gb_label_032";
            gb_label_032.Size = new Size(270, 140);
            gb_label_032.TabIndex = 1;
            gb_label_032.TabStop = false;
            gb_label_032.Text = "Actions";
            // 
            // RadioButton_ADD_033
            // 
            RadioButton_ADD_033.AutoSize = true;
            RadioButton_ADD_033.Location = new Point(15, 25);
            RadioButton_ADD_033.Name = "RadioButton_ADD_033";
            RadioButton_ADD_033.Size = new Size(90, 17);
            RadioButton_ADD_033.TabIndex = 0;
            RadioButton_ADD_033.Text = "Add";
            RadioButton_ADD_033.UseVisualStyleBackColor = true;
            RadioButton_ADD_033.CheckedChanged += RadioButton_ADD_033_CheckedChanged;
            // 
            // RadioButton_Modify_034
            // 
            RadioButton_Modify_034.AutoSize = true;
            RadioButton_Modify_034.Location = new Point(15, 52);
            RadioButton_Modify_034.Name = "RadioButton_Modify_034";
            RadioButton_Modify_034.Size = new Size(90, 17);
            RadioButton_Modify_034.TabIndex = 1;
            RadioButton_Modify_034.Text = "Modify";
            RadioButton_Modify_034.UseVisualStyleBackColor = true;
            RadioButton_Modify_034.CheckedChanged += RadioButton_Modify_034_CheckedChanged;
            // 
            // RadioButton_Delete_035
            // 
            RadioButton_Delete_035.AutoSize = true;
            RadioButton_Delete_035.Location = new Point(15, 79);
            RadioButton_Delete_035.Name = "RadioButton_Delete_035";
            RadioButton_Delete_035.Size = new Size(90, 17);
            RadioButton_Delete_035.TabIndex = 2;
            RadioButton_Delete_035.Text = "Delete";
            RadioButton_Delete_035.UseVisualStyleBackColor = true;
            RadioButton_Delete_035.CheckedChanged += RadioButton_Delete_035_CheckedChanged;
            // 
            // RadioButton_View_036
            // 
            RadioButton_View_036.AutoSize = true;
            RadioButton_View_036.Location = new Point(15, 106);
            RadioButton_View_036.Name = "RadioButton_View_036";
            RadioButton_View_036.Size = new Size(90, 17);
            RadioButton_View_036.TabIndex = 3;
            RadioButton_View_036.Text = "View";
            RadioButton_View_036.UseVisualStyleBackColor = true;
            RadioButton_View_036.CheckedChanged += RadioButton_View_036_CheckedChanged;
            // 
            // ButtonAction_036
            // 
            ButtonAction_036.BackColor = Color.FromArgb(239, 239, 242);
            ButtonAction_036.Cursor = Cursors.Hand;
            ButtonAction_036.FlatStyle = FlatStyle.Flat;
            ButtonAction_036.Image = SeltaRa.Properties.Resources.list_32x32;
            ButtonAction_036.TextImageRelation = TextImageRelation.ImageAboveText;
            ButtonAction_036.Location = new Point(130, 25);
            ButtonAction_036.Name = "ButtonAction_036";
            ButtonAction_036.Size = new Size(125, 100);
            ButtonAction_036.TabIndex = 5;
            ButtonAction_036.Text = "View";
            ButtonAction_036.UseVisualStyleBackColor = false;
            ButtonAction_036.Click += ButtonAction_033_Click;
            // 
            // gb_label_028
            // 
            gb_label_028.Controls.Add(ButtonUploadToCentral_029);
            gb_label_028.Controls.Add(ButtonUploadALLToCentral_030);
            gb_label_028.Location = new Point(720, 155);
            gb_label_028.Name = "gb_label_028";
            gb_label_028.Size = new Size(270, 95);
            gb_label_028.TabIndex = 2;
            gb_label_028.TabStop = false;
            gb_label_028.Text = "Upload";
            // 
            // ButtonUploadToCentral_029
            // 
            ButtonUploadToCentral_029.BackColor = Color.FromArgb(239, 239, 242);
            ButtonUploadToCentral_029.Cursor = Cursors.Hand;
            ButtonUploadToCentral_029.FlatStyle = FlatStyle.Flat;
            ButtonUploadToCentral_029.Image = SeltaRa.Properties.Resources.export_32;
            ButtonUploadToCentral_029.TextImageRelation = TextImageRelation.ImageAboveText;
            ButtonUploadToCentral_029.Location = new Point(10, 20);
            ButtonUploadToCentral_029.Name = "ButtonUploadToCentral_029";
            ButtonUploadToCentral_029.Size = new Size(120, 65);
            ButtonUploadToCentral_029.TabIndex = 5;
            ButtonUploadToCentral_029.Text = "Upload";
            ButtonUploadToCentral_029.UseVisualStyleBackColor = false;
            ButtonUploadToCentral_029.Click += ButtonUploadToCentral_029_Click;
            // 
            // ButtonUploadALLToCentral_030
            // 
            ButtonUploadALLToCentral_030.BackColor = Color.FromArgb(239, 239, 242);
            ButtonUploadALLToCentral_030.Cursor = Cursors.Hand;
            ButtonUploadALLToCentral_030.FlatStyle = FlatStyle.Flat;
            ButtonUploadALLToCentral_030.Image = SeltaRa.Properties.Resources.export_32;
            ButtonUploadALLToCentral_030.TextImageRelation = TextImageRelation.ImageAboveText;
            ButtonUploadALLToCentral_030.Location = new Point(140, 20);
            ButtonUploadALLToCentral_030.Name = "ButtonUploadALLToCentral_030";
            ButtonUploadALLToCentral_030.Size = new Size(120, 65);
            ButtonUploadALLToCentral_030.TabIndex = 5;
            ButtonUploadALLToCentral_030.Text = "Upload all";
            ButtonUploadALLToCentral_030.UseVisualStyleBackColor = false;
            ButtonUploadALLToCentral_030.Click += ButtonUploadALLToCentral_030_Click;
            // 
            // gb_label_031
            // 
            gb_label_031.Controls.Add(ButtonDownload_031);
            gb_label_031.Location = new Point(720, 255);
            gb_label_031.Name = "gb_label_031";
            gb_label_031.Size = new Size(270, 85);
            gb_label_031.TabIndex = 3;
            gb_label_031.TabStop = false;
            gb_label_031.Text = "Download";
            // 
            // ButtonDownload_031
            // 
            ButtonDownload_031.BackColor = Color.FromArgb(239, 239, 242);
            ButtonDownload_031.Cursor = Cursors.Hand;
            ButtonDownload_031.FlatStyle = FlatStyle.Flat;
            ButtonDownload_031.Image = SeltaRa.Properties.Resources.import_32;
            ButtonDownload_031.TextImageRelation = TextImageRelation.ImageAboveText;
            ButtonDownload_031.Location = new Point(10, 18);
            ButtonDownload_031.Name = "ButtonDownload_031";
            ButtonDownload_031.Size = new Size(250, 58);
            ButtonDownload_031.TabIndex = 5;
            ButtonDownload_031.Text = "Download";
            ButtonDownload_031.UseVisualStyleBackColor = false;
            ButtonDownload_031.Click += ButtonDownload_031_Click;
            // 
            // GroupBoxDataView_036
            // 
            GroupBoxDataView_036.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBoxDataView_036.Controls.Add(ResizeUpListViewOfPointSettings);
            GroupBoxDataView_036.Controls.Add(ResizeDownListViewOfPointSettings);
            GroupBoxDataView_036.Controls.Add(ResizeBackListViewOfPointSettings);
            GroupBoxDataView_036.Controls.Add(ShowInDataGridView);
            GroupBoxDataView_036.Location = new Point(10, 350);
            GroupBoxDataView_036.Name = "GroupBoxDataView_036";
            GroupBoxDataView_036.Size = new Size(980, 320);
            GroupBoxDataView_036.TabIndex = 4;
            GroupBoxDataView_036.TabStop = false;
            GroupBoxDataView_036.Text = "View";
            // 
            // ResizeUpListViewOfPointSettings
            // 
            ResizeUpListViewOfPointSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ResizeUpListViewOfPointSettings.FlatStyle = FlatStyle.Flat;
            ResizeUpListViewOfPointSettings.Location = new Point(884, 12);
            ResizeUpListViewOfPointSettings.Name = "ResizeUpListViewOfPointSettings";
            ResizeUpListViewOfPointSettings.Size = new Size(26, 24);
            ResizeUpListViewOfPointSettings.TabIndex = 1;
            ResizeUpListViewOfPointSettings.Text = "+";
            ResizeUpListViewOfPointSettings.UseVisualStyleBackColor = true;
            ResizeUpListViewOfPointSettings.Click += ResizeUpListViewOfPointSettings_Click;
            // 
            // ResizeDownListViewOfPointSettings
            // 
            ResizeDownListViewOfPointSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ResizeDownListViewOfPointSettings.FlatStyle = FlatStyle.Flat;
            ResizeDownListViewOfPointSettings.Location = new Point(914, 12);
            ResizeDownListViewOfPointSettings.Name = "ResizeDownListViewOfPointSettings";
            ResizeDownListViewOfPointSettings.Size = new Size(26, 24);
            ResizeDownListViewOfPointSettings.TabIndex = 2;
            ResizeDownListViewOfPointSettings.Text = "-";
            ResizeDownListViewOfPointSettings.UseVisualStyleBackColor = true;
            ResizeDownListViewOfPointSettings.Click += ResizeDownListViewOfPointSettings_Click;
            // 
            // ResizeBackListViewOfPointSettings
            // 
            ResizeBackListViewOfPointSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ResizeBackListViewOfPointSettings.FlatStyle = FlatStyle.Flat;
            ResizeBackListViewOfPointSettings.Location = new Point(944, 12);
            ResizeBackListViewOfPointSettings.Name = "ResizeBackListViewOfPointSettings";
            ResizeBackListViewOfPointSettings.Size = new Size(26, 24);
            ResizeBackListViewOfPointSettings.TabIndex = 3;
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
            ShowInDataGridView.Location = new Point(6, 40);
            ShowInDataGridView.MultiSelect = false;
            ShowInDataGridView.Name = "ShowInDataGridView";
            ShowInDataGridView.ReadOnly = true;
            ShowInDataGridView.RowHeadersVisible = false;
            ShowInDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ShowInDataGridView.Size = new Size(968, 274);
            ShowInDataGridView.TabIndex = 0;
            ShowInDataGridView.Click += ShowInDataGridView_Click;
            // 
            // FormZoneSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1000, 680);
            Controls.Add(MainPanel);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormZoneSettings";
            Text = "Zone Settings";
            Load += FormZoneSettings_Load;
            MainPanel.ResumeLayout(false);
            GroupBoxZonesConfiguration_071.ResumeLayout(false);
            GroupBoxZonesConfiguration_071.PerformLayout();
            gb_label_032.ResumeLayout(false);
            gb_label_032.PerformLayout();
            gb_label_028.ResumeLayout(false);
            gb_label_031.ResumeLayout(false);
            GroupBoxDataView_036.ResumeLayout(false);
            GroupBoxSubzone_044.ResumeLayout(false);
            GroupBoxSubzone_044.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureZoneNumberInput).EndInit();
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).EndInit();
            ResumeLayout(false);
        }

        private Panel MainPanel;
        private GroupBoxModern GroupBoxZonesConfiguration_071;
        private Label label_038;
        private FlatCombo CentralNumber_Input;
        private Label label_044;
        private ModernComboBox ZoneNumber_Input;
        private PictureBox PictureZoneNumberInput;
        private CheckBox AutoZone_075;
        private Label label_072;
        private TextBox Label_Input;
        private GroupBox gb_label_032;
        private GroupBox gb_label_028;
        private GroupBox gb_label_031;
        private GroupBox GroupBoxDataView_036;
        private GroupBox GroupBoxSubzone_044;
        private Label label_a_004;
        private Label label_a_073;
        private Label label_a_074;
        private Label label_b_004;
        private Label label_b_073;
        private Label label_b_074;
        private FlatCombo Loop_Input1;
        private FlatCombo StartPoint_Input1;
        private FlatCombo EndPoint_Input1;
        private FlatCombo Loop_Input2;
        private FlatCombo StartPoint_Input2;
        private FlatCombo EndPoint_Input2;
        private FlatCombo Loop_Input3;
        private FlatCombo StartPoint_Input3;
        private FlatCombo EndPoint_Input3;
        private FlatCombo Loop_Input4;
        private FlatCombo StartPoint_Input4;
        private FlatCombo EndPoint_Input4;
        private FlatCombo Loop_Input5;
        private FlatCombo StartPoint_Input5;
        private FlatCombo EndPoint_Input5;
        private FlatCombo Loop_Input6;
        private FlatCombo StartPoint_Input6;
        private FlatCombo EndPoint_Input6;
        private FlatCombo Loop_Input7;
        private FlatCombo StartPoint_Input7;
        private FlatCombo EndPoint_Input7;
        private FlatCombo Loop_Input8;
        private FlatCombo StartPoint_Input8;
        private FlatCombo EndPoint_Input8;
        private RadioButton RadioButton_ADD_033;
        private RadioButton RadioButton_Modify_034;
        private RadioButton RadioButton_Delete_035;
        private RadioButton RadioButton_View_036;
        private Button ButtonAction_036;
        private Button ButtonUploadToCentral_029;
        private Button ButtonUploadALLToCentral_030;
        private Button ButtonDownload_031;
        private Button ResizeUpListViewOfPointSettings;
        private Button ResizeDownListViewOfPointSettings;
        private Button ResizeBackListViewOfPointSettings;
        private DataGridView ShowInDataGridView;
    }
}
