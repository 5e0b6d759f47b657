using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SeltaRa;
using SeltaRa.Forms;
using Xunit;

namespace Tests.SeltaRa
{
    // These tests change the process's current directory, so they run alone.
    [CollectionDefinition("SeltaRa current directory", DisableParallelization = true)]
    public class SeltaRaCurrentDirectory { }

    [Collection("SeltaRa current directory")]
    public class StartAndLoginTests
    {
        // A working folder that holds only the SQL files the program ships, as a first start finds it.
        static string Work()
        {
            string work = Runner.TempFolder();
            Directory.CreateDirectory(Path.Combine(work, "Database"));
            foreach (string sql in Directory.GetFiles(Runner.Output("Database"), "*.sql"))
                File.Copy(sql, Path.Combine(work, "Database", Path.GetFileName(sql)));
            return work;
        }

        // The real FormMain built in work, then check run on it; the working folder is restored after.
        static void Start(string work, Action<FormMain> check)
        {
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            // Mono has no WMI, so the disk serial that the activation check needs is empty and
            // GetApplicationOptions shows "Exception 0xH0000001": the box is closed as a user would.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is FormMain)).ToList())
                    box.Close();
            };
            closer.Start();
            try
            {
                using (var form = new FormMain())
                {
                    closer.Stop();
                    check(form);
                }
            }
            finally
            {
                closer.Dispose();
                // Ends the CPU/RAM counter thread of the start.
                GlobalVariables.cancel_all_thread = true;
                Thread.Sleep(1200);
                GlobalVariables.cancel_all_thread = false;
                Environment.CurrentDirectory = before;
            }
        }

        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void StartCreatesTheDatabasesAndAppliesTheOptions()
        {
            GlobalVariables.GlobalOptions.ControlPanelCount = 0;
            GlobalVariables.GlobalOptions.DownloadConfirmation = EDownloadOption.CID_Records_Missed;
            GlobalVariables.GlobalOptions.SingleMultipleCameras = true;

            Start(Work(), form =>
            {
                Assert.True(File.Exists("settings.config"));
                Assert.True(File.Exists("languages.config"));

                // settings.config opens only with the connection string of the code (its password).
                string settings = (string)typeof(GlobalVariables).Assembly.GetType("SeltaRa.SQLiteDBC")
                    .GetProperty("ConnectionStringSQLiteGetSettings").GetValue(null);
                using (var cnn = new SQLiteConnection(settings))
                {
                    cnn.Open();
                    var cmd = new SQLiteCommand("SELECT level FROM users WHERE username='admin'", cnn);
                    Assert.Equal("3", cmd.ExecuteScalar());
                }
                using (var cnn = new SQLiteConnection("data source=settings.config"))
                {
                    cnn.Open();
                    Assert.Throws<SQLiteException>(() => new SQLiteCommand("SELECT count(*) FROM users", cnn).ExecuteScalar());
                }

                // application_options row 1 is applied.
                Assert.Equal(1, GlobalVariables.GlobalOptions.ControlPanelCount);
                Assert.Equal(EDownloadOption.Always, GlobalVariables.GlobalOptions.DownloadConfirmation);
                Assert.Equal(EConnectionType.ETHERNET, GlobalVariables.GlobalOptions.ConnectionType);
                Assert.False(GlobalVariables.GlobalOptions.SingleMultipleCameras);
                ToolStrip tools = Find<ToolStrip>(form, "toolStrip1");
                Assert.False(tools.Items["ButtonCamMultiplay_087"].Available);

                // The texts come from languages.config.
                Assert.Equal("Configuraciones", tools.Items["MenuButtonConfiguration_083"].Text);
                Assert.Equal("Descargar/Subir", tools.Items["ButtonUploadGeneral_028"].Text);

                // No file is open, and the panels are docked.
                Assert.True(Find<Button>(form, "ButtonOpenDataBase").Enabled);
                Assert.False(Find<Button>(form, "ButtonCloseDataFile").Enabled);
                Assert.Equal(DockStyle.Bottom, Find<Control>(form, "MainBottomBar").Dock);
                Assert.Equal(DockStyle.Top, Find<Control>(form, "MainPanelTop").Dock);
                Assert.Equal(DockStyle.Fill, Find<Control>(form, "MainPanel").Dock);
            });
        }

        [Fact]
        public void LoginAcceptsOnlyAUserOfSettingsConfig()
        {
            Start(Work(), form =>
            {
                GlobalVariables.UserName = "";
                GlobalVariables.UserLevel = "";

                Assert.False(FormLogin.DoLogin("admin", "wrong"));
                Assert.False(FormLogin.DoLogin("nobody", "admin"));
                Assert.False(FormLogin.DoLogin("admin' --", ""));
                Assert.Equal("", GlobalVariables.UserName);
                Assert.Equal("", GlobalVariables.UserLevel);

                Assert.True(FormLogin.DoLogin("admin", "admin"));
                Assert.Equal("1", GlobalVariables.UserID);
                Assert.Equal("admin", GlobalVariables.UserName);
                Assert.Equal(GlobalVariables.AccountLevel.Administrator, GlobalVariables.UserLevel);
                Assert.Equal("esp", GlobalVariables.LanguageGUI);
            });
        }
    }
}
