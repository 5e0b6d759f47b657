using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SeltaRa.Forms
{
    public partial class FormMain : Themes.FormThemes
    {
        private System.Windows.Forms.Timer FadeIN = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer FadeOut = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer SleepBy = new System.Windows.Forms.Timer();
        /// <summary>
        /// Opacity of the logo being faded, from 0 to 1.
        /// </summary>
        private float index_in = 0.0f;
        private int index_image_select = 0;
        private int sleep_by = 0;
        private bool PreventExpand = false;
        private DateTime LastMouseDown = DateTime.Now;
        private string LastConfigName = "";
        private FormConnectDisconnect FCD;
        private bool ShowHide_Configuration_Hotbar = false;
        private bool ShowHide_TreeList = false;
        private string PublicFileName = "";
        private List<CID_LOOP> LoopDeleted = new List<CID_LOOP>();
        /// <summary>
        /// The designer's back colour of the buttons that are toggled back to it.
        /// </summary>
        private Color Defeualt_BG = Color.FromArgb(239, 239, 242);

        private static String message_permissions = "you have no permission for this";
        private static String message_login = "login first";

        /// <summary>
        /// Builds the window and does the start work: the settings and language files (made from
        /// the SQL files when missing), the options, the texts, the logo, the tree images, the
        /// button state for no open file, the docking of the panels, the logo animation and the
        /// CPU/RAM counters. The login is shown once the window is on screen.
        /// </summary>
        public FormMain()
        {
            GlobalVariables.Form.Main = this;
            InitializeComponent();

            FastViewInTreeView.BeforeCollapse += TreeView_BeforeCollapse;
            FastViewInTreeView.MouseDown += TreeView_MouseDown;
            FastViewInTreeView.MouseDoubleClick += FastViewInTreeView_MouseDoubleClick;
            Shown += FormMain_Shown;

            CreateDataBase("settings.config", SQLiteDBC.SettingsName, "settings.sql");
            CreateDataBase("languages.config", "languages.config", "languages.sql");
            GetSettingsTable();
            OpenLoadSelectSettingsTablesBD(SQLiteDBC.ConnectionStringSQLiteGetSettings);
            GetApplicationOptions();
            OpenLoadLanguagesTablesBD(SQLiteDBC.ConnectionStringSQLiteGetLanguages);
            LanguageSet.SetLanguage();
            read_logo();
            FillTreeView();
            Disable_Buttons();
            SetUploadGeneralMenu();

            // Controls.Add order docks the bottom bar and the top bars first, and the main panel
            // fills what is left.
            MainBottomBar.Dock = DockStyle.Bottom;
            MainPanelTop.Dock = DockStyle.Top;
            MainTopHotBarSettings.Dock = DockStyle.Top;
            HotBarOnlinePanel.Dock = DockStyle.Top;
            MainPanel.Dock = DockStyle.Fill;

            StartShowFading();
            StartAnimateImage();

            try
            {
                CPU_Usage = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                Memory_Usage = new PerformanceCounter("Memory", "Available MBytes");
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FM-START 0x00000001: " + ex.Message, true);
            }
            CPUThread = new Thread(CPUUsage) { IsBackground = true };
            CPUThread.Start();
            FormClosed += FormMain_FormClosed;
        }

        private Thread CPUThread;

        /// <summary>
        /// Ends the counters' thread and any tree load before the process ends, so that no thread
        /// is cut off in the middle of its work.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalVariables.cancel_all_thread = true;
            cancel_load = true;
            CPUThread.Join(2000);
        }

        /// <summary>
        /// Creates a missing database file with the tables (and first rows) of its SQL file in the
        /// Database folder. db_name is the file as SQLiteDBC's connections name it.
        /// </summary>
        private static void CreateDataBase(string file, string db_name, string sql_file)
        {
            if (File.Exists(file)) return;
            try
            {
                var query = File.ReadAllText(Path.Combine("Database", sql_file));
                var database = new SQLiteDBC();
                database.CreateDB(file);
                database.CreateTableList(new List<string> { query }, db_name);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-CDB 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// The login is shown over the main window, as ButtonSwitchUser does.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            using (GlobalVariables.Form.Login = new FormLogin())
            {
                GlobalVariables.Form.Login.FormOwner = this;
                GlobalVariables.Form.Login.ShowDialog();
            }
            LabelWelcomeUser.Text = welcome + GlobalVariables.UserName;
        }

        private void ButtonCloseForm_Click(object sender, EventArgs e)
        {
            CloseIT();
        }

        /// <summary>
        /// Offers the language columns of the languages table under the button.
        /// </summary>
        private void button_language_Click(object sender, EventArgs e)
        {
            if (SQLiteDBC.Tables.ApplicationLanguages == null) return;
            var menu = new ContextMenuStrip();
            foreach (System.Data.DataColumn column in SQLiteDBC.Tables.ApplicationLanguages.Columns)
            {
                if (column.ColumnName == "id") continue;
                var item = (ToolStripMenuItem)menu.Items.Add(column.ColumnName);
                item.Checked = column.ColumnName == GlobalVariables.LanguageGUI;
                item.Click += (s, a) => ChangeLanguage(((ToolStripItem)s).Text);
            }
            menu.Show(button_language, new Point(0, 0), ToolStripDropDownDirection.AboveLeft);
        }

        /// <summary>
        /// Shows the texts in that language and keeps it as the user's language (users.language).
        /// </summary>
        private void ChangeLanguage(string language)
        {
            GlobalVariables.LanguageGUI = language;
            GlobalVariables.UserLanguage = language;
            if (!string.IsNullOrEmpty(GlobalVariables.UserID))
            {
                SQLiteDBC.ExecuteParameters("UPDATE " + SQLiteDBC.Tables.Name.Users + " SET language=@language WHERE id=@id",
                    new List<System.Data.SQLite.SQLiteParameter>
                    {
                        new System.Data.SQLite.SQLiteParameter("@language", language),
                        new System.Data.SQLite.SQLiteParameter("@id", GlobalVariables.UserID)
                    }, SQLiteDBC.ConnectionStringSQLiteGetSettings);
            }
            LanguageSet.SetLanguage();
            LabelWelcomeUser.Text = welcome + GlobalVariables.UserName;
        }
    }
}
