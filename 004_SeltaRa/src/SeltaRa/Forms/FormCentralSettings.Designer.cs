namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using ModernFramework.Controls;
    using SeltaRa.Themes;

    partial class FormCentralSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The central configuration (number, model, loops, welcome message, the day/night start
        /// times and weekdays, the delays), the mode and action buttons, and the list of the
        /// user's centrals below.
        /// </summary>
        private void InitializeComponent()
        {
            MainPanel = new Panel();
            GroupBoxCentralConfiguration_001 = new GroupBoxModern();
            label_003 = new Label();
            CentralNumber_Input = new ModernComboBox();
            label_002 = new Label();
            CentralName_Input = new ModernComboBox();
            label_10097 = new Label();
            NumberOfLoops_Input = new ModernComboBox();
            label_027 = new Label();
            WelcomeMessage_Input = new TextBox();
            gb_label_014 = new GroupBox();
            label_015 = new Label();
            StartModeDay_Input = new DateTimePicker();
            label_016 = new Label();
            StartNightMode_Input = new DateTimePicker();
            Weekdays_Monday_020 = new CheckBox();
            Weekdays_Tuesday_021 = new CheckBox();
            Weekdays_Wednesday_022 = new CheckBox();
            Weekdays_Thursday_023 = new CheckBox();
            Weekdays_Friday_024 = new CheckBox();
            Weekdays_Saturday_018 = new CheckBox();
            Weekdays_Sunday_019 = new CheckBox();
            gb_label_007 = new GroupBox();
            label_008 = new Label();
            GeneralActiveSiren_Input = new DateTimePicker();
            label_009 = new Label();
            AversActiveOutput_Input = new DateTimePicker();
            label_010 = new Label();
            ActiveSelfAssessment_Input = new DateTimePicker();
            gb_label_032 = new GroupBox();
            RadioButton_ADD_033 = new RadioButton();
            RadioButton_Modify_034 = new RadioButton();
            RadioButton_Delete_035 = new RadioButton();
            RadioButton_View_036 = new RadioButton();
            ButtonAction_036 = new Button();
            GroupBoxDataView_036 = new GroupBox();
            ShowInDataGridView = new DataGridView();
            MainPanel.SuspendLayout();
            GroupBoxCentralConfiguration_001.SuspendLayout();
            gb_label_014.SuspendLayout();
            gb_label_007.SuspendLayout();
            gb_label_032.SuspendLayout();
            GroupBoxDataView_036.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).BeginInit();
            SuspendLayout();
            // 
            // MainPanel
            // 
            MainPanel.AutoScroll = true;
            MainPanel.BackColor = Color.White;
            MainPanel.Controls.Add(GroupBoxCentralConfiguration_001);
            MainPanel.Controls.Add(gb_label_032);
            MainPanel.Controls.Add(GroupBoxDataView_036);
            MainPanel.Dock = DockStyle.Fill;
            MainPanel.Location = new Point(0, 0);
            MainPanel.Name = "MainPanel";
            MainPanel.Size = new Size(1000, 680);
            MainPanel.TabIndex = 0;
            // 
            // GroupBoxCentralConfiguration_001
            // 
            GroupBoxCentralConfiguration_001.BackColor = Color.WhiteSmoke;
            GroupBoxCentralConfiguration_001.Controls.Add(label_003);
            GroupBoxCentralConfiguration_001.Controls.Add(CentralNumber_Input);
            GroupBoxCentralConfiguration_001.Controls.Add(label_002);
            GroupBoxCentralConfiguration_001.Controls.Add(CentralName_Input);
            GroupBoxCentralConfiguration_001.Controls.Add(label_10097);
            GroupBoxCentralConfiguration_001.Controls.Add(NumberOfLoops_Input);
            GroupBoxCentralConfiguration_001.Controls.Add(label_027);
            GroupBoxCentralConfiguration_001.Controls.Add(WelcomeMessage_Input);
            GroupBoxCentralConfiguration_001.Controls.Add(gb_label_014);
            GroupBoxCentralConfiguration_001.Controls.Add(gb_label_007);
            GroupBoxCentralConfiguration_001.Location = new Point(10, 10);
            GroupBoxCentralConfiguration_001.Name = "GroupBoxCentralConfiguration_001";
            GroupBoxCentralConfiguration_001.Size = new Size(700, 330);
            GroupBoxCentralConfiguration_001.TabIndex = 0;
            GroupBoxCentralConfiguration_001.TabStop = false;
            GroupBoxCentralConfiguration_001.Text = "Central configuration";
            GroupBoxCentralConfiguration_001.TitleBackColor = Color.FromArgb(26, 65, 117);
            GroupBoxCentralConfiguration_001.TitleForeColor = Color.White;
            // 
            // label_003
            // 
            label_003.AutoSize = true;
            label_003.Location = new Point(15, 35);
            label_003.Name = "label_003";
            label_003.Size = new Size(90, 13);
            label_003.Text = "Central number";
            // 
            // CentralNumber_Input
            // 
            CentralNumber_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            CentralNumber_Input.FormattingEnabled = true;
            CentralNumber_Input.Location = new Point(15, 55);
            CentralNumber_Input.Name = "CentralNumber_Input";
            CentralNumber_Input.Size = new Size(120, 21);
            CentralNumber_Input.TabIndex = 1;
            // 
            // label_002
            // 
            label_002.AutoSize = true;
            label_002.Location = new Point(150, 35);
            label_002.Name = "label_002";
            label_002.Size = new Size(90, 13);
            label_002.Text = "Model";
            // 
            // CentralName_Input
            // 
            CentralName_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            CentralName_Input.FormattingEnabled = true;
            CentralName_Input.Location = new Point(150, 55);
            CentralName_Input.Name = "CentralName_Input";
            CentralName_Input.Size = new Size(160, 21);
            CentralName_Input.TabIndex = 2;
            // 
            // label_10097
            // 
            label_10097.AutoSize = true;
            label_10097.Location = new Point(325, 35);
            label_10097.Name = "label_10097";
            label_10097.Size = new Size(90, 13);
            label_10097.Text = "Number of loops";
            // 
            // NumberOfLoops_Input
            // 
            NumberOfLoops_Input.DropDownStyle = ComboBoxStyle.DropDownList;
            NumberOfLoops_Input.FormattingEnabled = true;
            NumberOfLoops_Input.Location = new Point(325, 55);
            NumberOfLoops_Input.Name = "NumberOfLoops_Input";
            NumberOfLoops_Input.Size = new Size(80, 21);
            NumberOfLoops_Input.TabIndex = 3;
            // 
            // label_027
            // 
            label_027.AutoSize = true;
            label_027.Location = new Point(420, 35);
            label_027.Name = "label_027";
            label_027.Size = new Size(90, 13);
            label_027.Text = "Welcome message";
            // 
            // WelcomeMessage_Input
            // 
            WelcomeMessage_Input.Location = new Point(420, 55);
            WelcomeMessage_Input.MaxLength = 20;
            WelcomeMessage_Input.Name = "WelcomeMessage_Input";
            WelcomeMessage_Input.Size = new Size(265, 20);
            WelcomeMessage_Input.TabIndex = 4;
            // 
            // gb_label_014
            // 
            gb_label_014.Controls.Add(label_015);
            gb_label_014.Controls.Add(StartModeDay_Input);
            gb_label_014.Controls.Add(label_016);
            gb_label_014.Controls.Add(StartNightMode_Input);
            gb_label_014.Controls.Add(Weekdays_Monday_020);
            gb_label_014.Controls.Add(Weekdays_Tuesday_021);
            gb_label_014.Controls.Add(Weekdays_Wednesday_022);
            gb_label_014.Controls.Add(Weekdays_Thursday_023);
            gb_label_014.Controls.Add(Weekdays_Friday_024);
            gb_label_014.Controls.Add(Weekdays_Saturday_018);
            gb_label_014.Controls.Add(Weekdays_Sunday_019);
            gb_label_014.Location = new Point(15, 90);
            gb_label_014.Name = "gb_label_014";
            gb_label_014.Size = new Size(670, 110);
            gb_label_014.TabIndex = 5;
            gb_label_014.TabStop = false;
            gb_label_014.Text = "Day/night activation";
            // 
            // label_015
            // 
            label_015.AutoSize = true;
            label_015.Location = new Point(15, 22);
            label_015.Name = "label_015";
            label_015.Size = new Size(90, 13);
            label_015.Text = "Start day mode";
            // 
            // StartModeDay_Input
            // 
            StartModeDay_Input.CustomFormat = "HH:mm";
            StartModeDay_Input.Format = DateTimePickerFormat.Custom;
            StartModeDay_Input.Location = new Point(15, 42);
            StartModeDay_Input.Name = "StartModeDay_Input";
            StartModeDay_Input.ShowUpDown = true;
            StartModeDay_Input.Size = new Size(100, 20);
            StartModeDay_Input.TabIndex = 6;
            // 
            // label_016
            // 
            label_016.AutoSize = true;
            label_016.Location = new Point(180, 22);
            label_016.Name = "label_016";
            label_016.Size = new Size(90, 13);
            label_016.Text = "Start night mode";
            // 
            // StartNightMode_Input
            // 
            StartNightMode_Input.CustomFormat = "HH:mm";
            StartNightMode_Input.Format = DateTimePickerFormat.Custom;
            StartNightMode_Input.Location = new Point(180, 42);
            StartNightMode_Input.Name = "StartNightMode_Input";
            StartNightMode_Input.ShowUpDown = true;
            StartNightMode_Input.Size = new Size(100, 20);
            StartNightMode_Input.TabIndex = 7;
            // 
            // Weekdays_Monday_020
            // 
            Weekdays_Monday_020.AutoSize = true;
            Weekdays_Monday_020.Location = new Point(15, 78);
            Weekdays_Monday_020.Name = "Weekdays_Monday_020";
            Weekdays_Monday_020.Size = new Size(85, 17);
            Weekdays_Monday_020.TabIndex = 8;
            Weekdays_Monday_020.Text = "Monday";
            Weekdays_Monday_020.UseVisualStyleBackColor = true;
            // 
            // Weekdays_Tuesday_021
            // 
            Weekdays_Tuesday_021.AutoSize = true;
            Weekdays_Tuesday_021.Location = new Point(107, 78);
            Weekdays_Tuesday_021.Name = "Weekdays_Tuesday_021";
            Weekdays_Tuesday_021.Size = new Size(85, 17);
            Weekdays_Tuesday_021.TabIndex = 9;
            Weekdays_Tuesday_021.Text = "Tuesday";
            Weekdays_Tuesday_021.UseVisualStyleBackColor = true;
            // 
            // Weekdays_Wednesday_022
            // 
            Weekdays_Wednesday_022.AutoSize = true;
            Weekdays_Wednesday_022.Location = new Point(199, 78);
            Weekdays_Wednesday_022.Name = "Weekdays_Wednesday_022";
            Weekdays_Wednesday_022.Size = new Size(85, 17);
            Weekdays_Wednesday_022.TabIndex = 10;
            Weekdays_Wednesday_022.Text = "Wednesday";
            Weekdays_Wednesday_022.UseVisualStyleBackColor = true;
            // 
            // Weekdays_Thursday_023
            // 
            Weekdays_Thursday_023.AutoSize = true;
            Weekdays_Thursday_023.Location = new Point(291, 78);
            Weekdays_Thursday_023.Name = "Weekdays_Thursday_023";
            Weekdays_Thursday_023.Size = new Size(85, 17);
            Weekdays_Thursday_023.TabIndex = 11;
            Weekdays_Thursday_023.Text = "Thursday";
            Weekdays_Thursday_023.UseVisualStyleBackColor = true;
            // 
            // Weekdays_Friday_024
            // 
            Weekdays_Friday_024.AutoSize = true;
            Weekdays_Friday_024.Location = new Point(383, 78);
            Weekdays_Friday_024.Name = "Weekdays_Friday_024";
            Weekdays_Friday_024.Size = new Size(85, 17);
            Weekdays_Friday_024.TabIndex = 12;
            Weekdays_Friday_024.Text = "Friday";
            Weekdays_Friday_024.UseVisualStyleBackColor = true;
            // 
            // Weekdays_Saturday_018
            // 
            Weekdays_Saturday_018.AutoSize = true;
            Weekdays_Saturday_018.Location = new Point(475, 78);
            Weekdays_Saturday_018.Name = "Weekdays_Saturday_018";
            Weekdays_Saturday_018.Size = new Size(85, 17);
            Weekdays_Saturday_018.TabIndex = 13;
            Weekdays_Saturday_018.Text = "Saturday";
            Weekdays_Saturday_018.UseVisualStyleBackColor = true;
            // 
            // Weekdays_Sunday_019
            // 
            Weekdays_Sunday_019.AutoSize = true;
            Weekdays_Sunday_019.Location = new Point(567, 78);
            Weekdays_Sunday_019.Name = "Weekdays_Sunday_019";
            Weekdays_Sunday_019.Size = new Size(85, 17);
            Weekdays_Sunday_019.TabIndex = 14;
            Weekdays_Sunday_019.Text = "Sunday";
            Weekdays_Sunday_019.UseVisualStyleBackColor = true;
            // 
            // gb_label_007
            // 
            gb_label_007.Controls.Add(label_008);
            gb_label_007.Controls.Add(GeneralActiveSiren_Input);
            gb_label_007.Controls.Add(label_009);
            gb_label_007.Controls.Add(AversActiveOutput_Input);
            gb_label_007.Controls.Add(label_010);
            gb_label_007.Controls.Add(ActiveSelfAssessment_Input);
            gb_label_007.Location = new Point(15, 210);
            gb_label_007.Name = "gb_label_007";
            gb_label_007.Size = new Size(670, 105);
            gb_label_007.TabIndex = 15;
            gb_label_007.TabStop = false;
            gb_label_007.Text = "Delays";
            // 
            // label_008
            // 
            label_008.AutoSize = true;
            label_008.Location = new Point(15, 22);
            label_008.Name = "label_008";
            label_008.Size = new Size(90, 13);
            label_008.Text = "General active siren";
            // 
            // GeneralActiveSiren_Input
            // 
            GeneralActiveSiren_Input.CustomFormat = "mm:ss";
            GeneralActiveSiren_Input.Format = DateTimePickerFormat.Custom;
            GeneralActiveSiren_Input.Location = new Point(15, 42);
            GeneralActiveSiren_Input.Name = "GeneralActiveSiren_Input";
            GeneralActiveSiren_Input.ShowUpDown = true;
            GeneralActiveSiren_Input.Size = new Size(100, 20);
            GeneralActiveSiren_Input.TabIndex = 16;
            // 
            // label_009
            // 
            label_009.AutoSize = true;
            label_009.Location = new Point(230, 22);
            label_009.Name = "label_009";
            label_009.Size = new Size(90, 13);
            label_009.Text = "Avers active output";
            // 
            // AversActiveOutput_Input
            // 
            AversActiveOutput_Input.CustomFormat = "mm:ss";
            AversActiveOutput_Input.Format = DateTimePickerFormat.Custom;
            AversActiveOutput_Input.Location = new Point(230, 42);
            AversActiveOutput_Input.Name = "AversActiveOutput_Input";
            AversActiveOutput_Input.ShowUpDown = true;
            AversActiveOutput_Input.Size = new Size(100, 20);
            AversActiveOutput_Input.TabIndex = 17;
            // 
            // label_010
            // 
            label_010.AutoSize = true;
            label_010.Location = new Point(445, 22);
            label_010.Name = "label_010";
            label_010.Size = new Size(90, 13);
            label_010.Text = "Active self assessment";
            // 
            // ActiveSelfAssessment_Input
            // 
            ActiveSelfAssessment_Input.CustomFormat = "mm:ss";
            ActiveSelfAssessment_Input.Format = DateTimePickerFormat.Custom;
            ActiveSelfAssessment_Input.Location = new Point(445, 42);
            ActiveSelfAssessment_Input.Name = "ActiveSelfAssessment_Input";
            ActiveSelfAssessment_Input.ShowUpDown = true;
            ActiveSelfAssessment_Input.Size = new Size(100, 20);
            ActiveSelfAssessment_Input.TabIndex = 18;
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
            RadioButton_ADD_033.CheckedChanged += RadioButton_CheckedChanged;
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
            RadioButton_Modify_034.CheckedChanged += RadioButton_CheckedChanged;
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
            RadioButton_Delete_035.CheckedChanged += RadioButton_CheckedChanged;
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
            RadioButton_View_036.CheckedChanged += RadioButton_CheckedChanged;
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
            ButtonAction_036.Click += ButtonAction_036_Click;
            // 
            // GroupBoxDataView_036
            // 
            GroupBoxDataView_036.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupBoxDataView_036.Controls.Add(ShowInDataGridView);
            GroupBoxDataView_036.Location = new Point(10, 350);
            GroupBoxDataView_036.Name = "GroupBoxDataView_036";
            GroupBoxDataView_036.Size = new Size(980, 320);
            GroupBoxDataView_036.TabIndex = 2;
            GroupBoxDataView_036.TabStop = false;
            GroupBoxDataView_036.Text = "View";
            // 
            // ShowInDataGridView
            // 
            ShowInDataGridView.AllowUserToAddRows = false;
            ShowInDataGridView.AllowUserToDeleteRows = false;
            ShowInDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ShowInDataGridView.BackgroundColor = Color.White;
            ShowInDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ShowInDataGridView.Location = new Point(6, 20);
            ShowInDataGridView.MultiSelect = false;
            ShowInDataGridView.Name = "ShowInDataGridView";
            ShowInDataGridView.ReadOnly = true;
            ShowInDataGridView.RowHeadersVisible = false;
            ShowInDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ShowInDataGridView.Size = new Size(968, 294);
            ShowInDataGridView.TabIndex = 0;
            ShowInDataGridView.Click += ShowInDataGridView_Click;
            // 
            // FormCentralSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1000, 680);
            Controls.Add(MainPanel);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormCentralSettings";
            Text = "Central Settings";
            Load += FormCentralSettings_Load;
            MainPanel.ResumeLayout(false);
            GroupBoxCentralConfiguration_001.ResumeLayout(false);
            GroupBoxCentralConfiguration_001.PerformLayout();
            gb_label_014.ResumeLayout(false);
            gb_label_014.PerformLayout();
            gb_label_007.ResumeLayout(false);
            gb_label_007.PerformLayout();
            gb_label_032.ResumeLayout(false);
            gb_label_032.PerformLayout();
            GroupBoxDataView_036.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ShowInDataGridView).EndInit();
            ResumeLayout(false);
        }

        private Panel MainPanel;
        private GroupBoxModern GroupBoxCentralConfiguration_001;
        private Label label_003;
        private ModernComboBox CentralNumber_Input;
        private Label label_002;
        private ModernComboBox CentralName_Input;
        private Label label_10097;
        private ModernComboBox NumberOfLoops_Input;
        private Label label_027;
        private TextBox WelcomeMessage_Input;
        private GroupBox gb_label_014;
        private Label label_015;
        private DateTimePicker StartModeDay_Input;
        private Label label_016;
        private DateTimePicker StartNightMode_Input;
        private CheckBox Weekdays_Monday_020;
        private CheckBox Weekdays_Tuesday_021;
        private CheckBox Weekdays_Wednesday_022;
        private CheckBox Weekdays_Thursday_023;
        private CheckBox Weekdays_Friday_024;
        private CheckBox Weekdays_Saturday_018;
        private CheckBox Weekdays_Sunday_019;
        private GroupBox gb_label_007;
        private Label label_008;
        private DateTimePicker GeneralActiveSiren_Input;
        private Label label_009;
        private DateTimePicker AversActiveOutput_Input;
        private Label label_010;
        private DateTimePicker ActiveSelfAssessment_Input;
        private GroupBox gb_label_032;
        private RadioButton RadioButton_ADD_033;
        private RadioButton RadioButton_Modify_034;
        private RadioButton RadioButton_Delete_035;
        private RadioButton RadioButton_View_036;
        private Button ButtonAction_036;
        private GroupBox GroupBoxDataView_036;
        private DataGridView ShowInDataGridView;
    }
}
