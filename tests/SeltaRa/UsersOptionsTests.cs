using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeltaRa;
using SeltaRa.Forms;
using SeltaRa.Forms.Communications;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// User accounts, application options, the header logo and the language, through the main window
    /// and its FormCreateAccounts / FormOptions as a user reaches them.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class UsersOptionsTests : IDisposable
    {
        static string Settings => (string)DB.GetProperty("ConnectionStringSQLiteGetSettings").GetValue(null);

        readonly string before = Environment.CurrentDirectory;
        readonly string work = Runner.TempFolder();
        readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>Texts of the message boxes shown, and the other dialogs seen (by type name).</summary>
        readonly List<string> boxes = new List<string>();
        readonly List<string> dialogs = new List<string>();
        /// <summary>What a test does with a dialog other than a message box while it is up.</summary>
        Action<Form> onDialog = f => f.Close();
        FormMain main;

        public UsersOptionsTests()
        {
            // Message boxes are read and answered "Yes" (or closed); other dialogs go to onDialog.
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is FormMain)).ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(Get<string>(f, "msgbox_text"));
                        Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) yes.PerformClick(); else f.Close();
                    }
                    else if (!dialogs.Contains(f.GetType().Name + f.GetHashCode()))
                    {
                        dialogs.Add(f.GetType().Name + f.GetHashCode());
                        onDialog(f);
                    }
                }
            };
            answer.Start();
            WorkFolder(work);
        }

        /// <summary>Starts (or restarts) the main window in the work folder and logs in.</summary>
        void Start(string user = "admin", string password = "admin")
        {
            main?.Dispose();
            GlobalVariables.LanguageGUI = "esp";
            main = new FormMain();
            Assert.True(FormLogin.DoLogin(user, password));
            boxes.Clear();
        }

        public void Dispose()
        {
            answer.Dispose();
            main?.Dispose();
            GlobalVariables.FileOpened = false;
            GlobalVariables.LanguageGUI = "esp";
            GlobalVariables.cancel_all_thread = true;
            Thread.Sleep(1200);
            GlobalVariables.cancel_all_thread = false;
            Environment.CurrentDirectory = before;
            CloseAll();
        }

        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static ToolStripItem Tool(FormMain form, string name) => Find<ToolStrip>(form, "toolStrip1").Items[name];

        static DataTable Query(string sql)
        {
            using (var c = new SQLiteConnection(Settings))
            {
                var t = new DataTable();
                new SQLiteDataAdapter(sql, c).Fill(t);
                return t;
            }
        }

        static void Exec(string connection, string sql)
        {
            using (var c = new SQLiteConnection(connection))
            {
                c.Open();
                new SQLiteCommand(sql, c).ExecuteNonQuery();
            }
        }

        static void Pause()
        {
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        FormCreateAccounts OpenAccounts()
        {
            var accounts = new FormCreateAccounts { InovedBy = "FormMain" };
            accounts.Show();
            Pause();
            return accounts;
        }

        static void Fill(FormCreateAccounts accounts, string user, string password, string level)
        {
            Find<TextBox>(accounts, "text_user").Text = user;
            Find<TextBox>(accounts, "text_password").Text = password;
            Find<ComboBox>(accounts, "combo_level").SelectedItem = level;
        }

        static void Select(FormCreateAccounts accounts, string user)
        {
            var list = Find<ListView>(accounts, "list_users");
            list.Items.Cast<ListViewItem>().Single(i => i.Text == user).Selected = true;
            Pause();
        }

        [Fact]
        public void AccountsAreAddedChangedDeletedAndRefused()
        {
            Start();
            var accounts = OpenAccounts();
            Assert.Equal(new[] { "admin" }, Find<ListView>(accounts, "list_users").Items.Cast<ListViewItem>().Select(i => i.Text));

            // An empty password is refused.
            Fill(accounts, "oper", "", "1");
            Find<Button>(accounts, "ButtonAdd_33").PerformClick();
            Assert.Equal(new[] { "Set a user name and a password." }, boxes);
            Assert.Equal(1, Query("SELECT * FROM users").Rows.Count);

            // A level-1 account is added in the language in use.
            Fill(accounts, "oper", "oper1", "1");
            Find<Button>(accounts, "ButtonAdd_33").PerformClick();
            DataRow oper = Query("SELECT * FROM users WHERE username='oper'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "oper1", "1", "esp" }, new[] { oper["password"], oper["level"], oper["language"] });
            Assert.Equal(2, Find<ListView>(accounts, "list_users").Items.Count);

            // The same name again is refused by the registration mode of Insert_Special.
            boxes.Clear();
            Find<Button>(accounts, "ButtonAdd_33").PerformClick();
            Assert.Contains("Already Exists", Assert.Single(boxes));
            Assert.Equal(1, Query("SELECT * FROM users WHERE username='oper'").Rows.Count);

            // Change: a name taken by another account is refused; the level is changed.
            Select(accounts, "oper");
            Assert.Equal("oper1", Find<TextBox>(accounts, "text_password").Text);
            boxes.Clear();
            Fill(accounts, "admin", "oper1", "2");
            Find<Button>(accounts, "ButtonModify_34").PerformClick();
            Assert.Equal(new[] { "This user name already exists." }, boxes);
            Fill(accounts, "oper", "oper2", "2");
            Find<Button>(accounts, "ButtonModify_34").PerformClick();
            oper = Query("SELECT * FROM users WHERE username='oper'").Rows[0];
            Assert.Equal(new object[] { "oper2", "2" }, new[] { oper["password"], oper["level"] });

            // The account in use is not deleted; another one is, after the confirmation.
            boxes.Clear();
            Select(accounts, "admin");
            Find<Button>(accounts, "ButtonDelete_35").PerformClick();
            Assert.Equal(new[] { "The account in use cannot be deleted." }, boxes);
            Select(accounts, "oper");
            Find<Button>(accounts, "ButtonDelete_35").PerformClick();
            Assert.Equal(new[] { "admin" }, Query("SELECT username FROM users").Rows.Cast<DataRow>().Select(r => r[0]));
            accounts.Close();
        }

        [Fact]
        public void ALevelOneUserIsRefusedTheConfigurationButtonsAndSeesOnlyHisAccount()
        {
            Start();
            Exec(Settings, "INSERT INTO users (username, password, level, language) VALUES ('oper', 'oper1', '1', 'esp')");
            Assert.True(FormLogin.DoLogin("oper", "oper1"));
            Assert.Equal("1", GlobalVariables.UserLevel);

            // Edition (FormOptions), Switch user and User settings are refused.
            Tool(main, "MenuRadioButtonEdition_084").PerformClick();
            // (The main window is not on screen here, so its buttons' handlers are called as a click does.)
            typeof(FormMain).GetMethod("ButtonSwitchUser_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            typeof(FormMain).GetMethod("ButtonUserSettings_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.Equal(new[] { "you have no permission for this", "Se necesitan permisos de administrador", "Se necesitan permisos de administrador" }, boxes);
            Assert.Empty(dialogs);

            // The accounts window itself lists his own account only; he cannot add, delete or change levels.
            var accounts = OpenAccounts();
            Assert.Equal(new[] { "oper" }, Find<ListView>(accounts, "list_users").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.False(Find<Button>(accounts, "ButtonAdd_33").Enabled);
            Assert.False(Find<Button>(accounts, "ButtonDelete_35").Enabled);
            Assert.False(Find<ComboBox>(accounts, "combo_level").Enabled);
            accounts.Close();
        }

        /// <summary>Edition as a user: the options dialog is filled in and saved while it is up.</summary>
        void EditOptions(int connection, int panels, bool cameras)
        {
            onDialog = f =>
            {
                var options = Assert.IsType<FormOptions>(f);
                Find<ComboBox>(options, "combo_connection_type").SelectedIndex = connection - 1;
                Find<NumericUpDown>(options, "numeric_panels").Value = panels;
                Find<CheckBox>(options, "check_multiple_cameras").Checked = cameras;
                Find<Button>(options, "ButtonSave_10080").PerformClick();
            };
            Tool(main, "MenuRadioButtonEdition_084").PerformClick();
            onDialog = f => f.Close();
        }

        [Fact]
        public void OptionsAreSavedAppliedAndPickTheConnectionWindow()
        {
            Start();
            Exec(Settings, "UPDATE application_options SET _0xh='', online_key='K1' WHERE id=1");

            EditOptions(4, 7, true);
            DataRow row = Query("SELECT * FROM application_options WHERE id=1").Rows[0];
            Assert.Equal(new object[] { "4", "7", "3", "1", "0" },
                new[] { "connection_type", "control_panels_total", "download_option", "single_multiple_cameras", "basic_style" }.Select(c => row[c]).ToArray());
            // The activation fields are not touched.
            Assert.Equal(new object[] { "", "K1", "0" }, new[] { row["_0xh"], row["online_key"], row["online_mode"] });
            // Applied by GetApplicationOptions at once.
            Assert.Equal(EConnectionType.SERIAL, GlobalVariables.GlobalOptions.ConnectionType);
            Assert.Equal(7, GlobalVariables.GlobalOptions.ControlPanelCount);
            Assert.True(GlobalVariables.GlobalOptions.SingleMultipleCameras);
            Assert.True(Tool(main, "ButtonCamMultiplay_087").Available);

            // With a file open (as opening one leaves it), Communications opens the window of the type.
            GlobalVariables.FileOpened = true;
            Tool(main, "MenuRadioButtonCommunication_085").Enabled = true;
            dialogs.Clear();
            Tool(main, "MenuRadioButtonCommunication_085").PerformClick();
            Assert.StartsWith("FormSingleMultiplayerConnection", Assert.Single(dialogs));

            GlobalVariables.FileOpened = false;
            EditOptions(1, 35, false);
            Assert.Equal(EConnectionType.ETHERNET, GlobalVariables.GlobalOptions.ConnectionType);
            Assert.Equal(35, GlobalVariables.GlobalOptions.ControlPanelCount);
            Assert.False(Tool(main, "ButtonCamMultiplay_087").Available);
            GlobalVariables.FileOpened = true;
            Tool(main, "MenuRadioButtonCommunication_085").PerformClick();
            Assert.IsType<FormConnectDisconnectMultiplayer>(GlobalVariables.Form.EthernetMultiplayerConnection);
            Assert.True(GlobalVariables.Form.EthernetMultiplayerConnection.Visible);
            GlobalVariables.Form.EthernetMultiplayerConnection.Close();
            GlobalVariables.FileOpened = false;

            // The next start reads them back.
            Start();
            Assert.Equal(35, GlobalVariables.GlobalOptions.ControlPanelCount);
        }

        /// <summary>Double-click on the header logo as a user: the file dialog is given that image.</summary>
        void PickLogo(string file)
        {
            onDialog = f =>
            {
                AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            };
            typeof(FormMain).GetMethod("PictureBoxLogo_DoubleClick", Any).Invoke(main, new object[] { Find<PictureBox>(main, "PictureBoxLogo"), EventArgs.Empty });
            onDialog = f => f.Close();
        }

        static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        static string Image(int width, int height)
        {
            string file = Path.Combine(Runner.TempFolder(), width + "x" + height + ".png");
            using (var b = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(b)) g.Clear(Color.Orange);
                b.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void TheLogoIsStoredAndReadBackAtTheNextStart()
        {
            Start();
            var logo = Find<PictureBox>(main, "PictureBoxLogo");

            // An empty logo row gives the default logo (the BLOB cast threw before its check).
            Exec(Settings, "INSERT INTO logo_main_header (user_id, image) VALUES ('1', NULL)");
            logo.Image = null;
            typeof(FormMain).GetMethod("read_logo", Any).Invoke(main, null);
            Assert.NotNull(logo.Image);

            // Too large: refused, nothing stored.
            PickLogo(Image(301, 92));
            Assert.Single(boxes);
            Assert.Equal(DBNull.Value, Query("SELECT image FROM logo_main_header WHERE id=1").Rows[0][0]);

            PickLogo(Image(300, 92));
            Assert.Equal(new Size(300, 92), logo.Image.Size);
            Assert.Equal(1, Query("SELECT * FROM logo_main_header").Rows.Count);

            Start();
            Image read = Find<PictureBox>(main, "PictureBoxLogo").Image;
            Assert.Equal(new Size(300, 92), read.Size);
            // The image read back is usable (GDI+ on Windows needs its stream kept open for that).
            using (var copy = new MemoryStream()) read.Save(copy, ImageFormat.Png);
        }

        [Fact]
        public void TheLanguageIsChosenAmongTheColumnsAndKeptForTheUser()
        {
            // Test data: languages.config made from the shipped file plus a second language column.
            Exec("data source=languages.config", File.ReadAllText(Path.Combine("Database", "languages.sql")) +
                ";ALTER TABLE languages ADD COLUMN eng TEXT; UPDATE languages SET eng=esp; " +
                "UPDATE languages SET eng='Configurations' WHERE id=83; UPDATE languages SET eng='Welcome ' WHERE id=10459;");
            Start();
            Assert.Equal("Configuraciones", Tool(main, "MenuButtonConfiguration_083").Text);

            Find<Button>(main, "button_language").PerformClick();
            typeof(FormMain).GetMethod("ChangeLanguage", Any).Invoke(main, new object[] { "eng" });
            Assert.Equal("Configurations", Tool(main, "MenuButtonConfiguration_083").Text);
            Assert.Equal("Welcome admin", Find<Label>(main, "LabelWelcomeUser").Text);
            Assert.Equal("eng", Query("SELECT language FROM users WHERE username='admin'").Rows[0][0]);

            // The next login takes the user's language.
            GlobalVariables.LanguageGUI = "esp";
            Assert.True(FormLogin.DoLogin("admin", "admin"));
            Assert.Equal("eng", GlobalVariables.LanguageGUI);
        }
    }
}
