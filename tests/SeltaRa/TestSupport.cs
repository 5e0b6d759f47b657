using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SeltaRa;
using SeltaRa.Forms;
using SeltaRa.Forms.Communications;
using Xunit;

namespace Tests.SeltaRa
{
    /// <summary>The setup the SeltaRa tests share: the program's data layer by reflection, its working folder,
    /// the stand-in panel and the timer that answers message boxes.</summary>
    static class TestSupport
    {
        public static readonly Type DB = typeof(GlobalFunctions).Assembly.GetType("SeltaRa.SQLiteDBC");
        public static readonly Type Tables = DB.GetNestedType("Tables");
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>A field of an object, private or not.</summary>
        public static T Get<T>(object target, string name) => (T)target.GetType().GetField(name, Any).GetValue(target);

        public static void SetTable(string name, DataTable table) => Tables.GetProperty(name).SetValue(null, table);

        public static DataTable Load(string table, string connection) =>
            (DataTable)DB.GetMethod("LoadTableBD", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { table, null, connection ?? "" });

        /// <summary>Caches the centrals, points, relays and zones of the open data file as opening it does.</summary>
        public static void Reload()
        {
            foreach (string t in new[] { "Centrals", "Points", "Relays", "Zones" })
                SetTable(t, Load((string)Tables.GetNestedType("Name").GetField(t).GetValue(null), null));
        }

        /// <summary>Makes the languages file from languages.sql and caches its texts.</summary>
        public static void Languages(string languages, string sql)
        {
            Exec(languages, File.ReadAllText(sql));
            SetTable("ApplicationLanguages", Load("languages", languages));
        }

        public static void Exec(string path, string sql)
        {
            using (var c = new SQLiteConnection("data source=" + path))
            {
                c.Open();
                new SQLiteCommand(sql, c).ExecuteNonQuery();
            }
        }

        public static DataTable Query(string file, string sql)
        {
            using (var c = new SQLiteConnection("data source=" + file))
            {
                var t = new DataTable();
                new SQLiteDataAdapter(sql, c).Fill(t);
                return t;
            }
        }

        /// <summary>Copies the SQL files the program ships into work\Database, makes work the current
        /// folder and returns that Database folder.</summary>
        public static string WorkFolder(string work)
        {
            string sql = Path.Combine(work, "Database");
            Directory.CreateDirectory(sql);
            foreach (string f in Directory.GetFiles(Runner.Output("Database"), "*.sql"))
                File.Copy(f, Path.Combine(sql, Path.GetFileName(f)));
            Environment.CurrentDirectory = work;
            return sql;
        }

        static string before, folder_path, folder_workspace;

        /// <summary>The real main window started in work, its workspace work/WorkSpace, shown, with an administrator.</summary>
        public static FormMain StartMain(string work)
        {
            before = Environment.CurrentDirectory;
            folder_path = GlobalVariables.FileFolder.Path;
            folder_workspace = GlobalVariables.FileFolder.WORKSPACE;
            WorkFolder(work);
            // GetWorkSpace is home + Path + WORKSPACE: "/home/.." + "<work>/WorkSpace".
            GlobalVariables.FileFolder.Path = "/..";
            GlobalVariables.FileFolder.WORKSPACE = Path.Combine(work, "WorkSpace");
            GlobalVariables.LanguageGUI = "esp";
            var main = new FormMain();
            main.Show();
            Application.DoEvents();
            GlobalVariables.UserID = "1";
            GlobalVariables.UserLevel = GlobalVariables.AccountLevel.Administrator;
            return main;
        }

        /// <summary>Closes the main window of StartMain, ends its CPU/RAM counter thread and puts back the folders.</summary>
        public static void StopMain(FormMain main)
        {
            main.Dispose();
            GlobalVariables.FileOpened = false;
            GlobalVariables.cancel_all_thread = true;
            System.Threading.Thread.Sleep(1200);
            GlobalVariables.cancel_all_thread = false;
            GlobalVariables.FileFolder.Path = folder_path;
            GlobalVariables.FileFolder.WORKSPACE = folder_workspace;
            Environment.CurrentDirectory = before;
        }

        /// <summary>A page shown in a host window as FormMain.LoadIntoMainMDI shows it.</summary>
        public static void Host(Form host, Form page)
        {
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            page.TopLevel = false;
            host.Size = new System.Drawing.Size(1024, 768);
            host.Controls.Add(page);
            host.Show();
            page.Show();
            Application.DoEvents();
        }

        /// <summary>The timers AnswerBoxes started that CloseAll has not ended.</summary>
        static readonly List<Timer> timers = new List<Timer>();

        /// <summary>Starts a timer that notes the text of each message box up and hands the box to answer;
        /// the other open forms go to others. A timer a test left running (its constructor threw) is ended first.</summary>
        public static Timer AnswerBoxes(List<string> boxes, Action<Form> answer, Action<Form> others = null)
        {
            timers.ForEach(t => t.Dispose());
            timers.Clear();
            var timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(Get<string>(form, "msgbox_text"));
                        answer(form);
                    }
                    else others?.Invoke(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers a message box with that button, or closes it when it has none.</summary>
        public static void Press(Form box, string button = "Yes")
        {
            Button match = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
            if (match != null) match.PerformClick(); else box.Close();
        }

        public static void Close(Form box) => box.Close();

        /// <summary>
        /// Ends what a test left open, also when an assertion threw before the test closed it (the tests' Dispose
        /// calls it last): the boxes and dialogs still up are closed, the other forms disposed, the panels still
        /// connected disconnected (their polling threads end) and the timers that answered boxes ended.
        /// </summary>
        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.Modal) form.Close();
                else form.Dispose();
            }
            object[] connected;
            lock (GlobalVariables.OwnedConnectionPanelList) connected = GlobalVariables.OwnedConnectionPanelList.ToArray();
            foreach (ConnectionPanel panel in connected) panel.Disconnect();
            timers.ForEach(t => t.Dispose());
            timers.Clear();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts the stand-in panel in work on that port, its output lines going to log.</summary>
        public static Process StartPanel(string work, int port, List<string> log, string args = "")
        {
            var psi = new ProcessStartInfo("mono", "\"" + Runner.Output("panel.exe") + "\" --tcp 127.0.0.1:" + port + args)
            {
                WorkingDirectory = work,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
            };
            Process panel = Process.Start(psi);
            panel.OutputDataReceived += (s, e) => { lock (log) if (e.Data != null) log.Add(e.Data); };
            panel.BeginOutputReadLine();
            return panel;
        }

        public static bool Has(List<string> log, string text)
        {
            lock (log) return log.Any(l => l.Contains(text));
        }

        /// <summary>Waits, the messages going on, until done holds (what another process writes comes late), then checks it.</summary>
        public static void Wait(Func<bool> done, int ms = 5000, string what = null)
        {
            for (int i = 0; i < ms / 50 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(done(), what);
        }
    }
}
