using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeltaRa;
using SeltaRa.Forms;
using SeltaRa.Forms.Communications;
using SeltaRa.Forms.Online;
using SeltaRa.Themes;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// The online window opened as the main window's Online button opens it, with panels 1 and 2 played by the
    /// stand-in panel (stubs/panel) over TCP and connected as the Ethernet connection window connects them; a data
    /// file with points 1/1/5 "Hall" and 1/1/7 "Office" of panel 1 and the history texts of languages.sql.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class OnlineTests : IDisposable
    {
        readonly string before = Environment.CurrentDirectory;
        readonly string work = Runner.TempFolder();
        readonly List<string> log = new List<string>();
        readonly List<string> boxes = new List<string>();
        readonly System.Windows.Forms.Timer answer;
        readonly Process panel;
        readonly List<TCPConnectionPanel> rows = new List<TCPConnectionPanel>();
        readonly FormOnline online;

        public OnlineTests()
        {
            Environment.CurrentDirectory = work;
            // Message boxes are read and answered "Yes" (or closed) while they are up.
            answer = AnswerBoxes(boxes, b => Press(b));

            int port = FreePort();
            panel = StartPanel(work, port, log);
            Wait(() => Log("listening"));

            string sql = Runner.Output("Database");
            string languages = Path.Combine(work, "languages.config");
            Exec(languages, File.ReadAllText(Path.Combine(sql, "languages.sql")));
            GlobalVariables.LanguageGUI = "esp";
            SetTable("ApplicationLanguages", Load("languages", languages));
            foreach (string t in new[] { "histclasse", "histtipus", "historial" })
                SetTable(t, Load(t, languages));

            string file = Path.Combine(work, "online.config");
            GlobalVariables.UserID = "1";
            GlobalVariables.DataBaseName = file;
            Exec(file, File.ReadAllText(Path.Combine(sql, "datafile.sql")) +
                "INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type) VALUES " +
                "('1','1','1','5','00005','Hall','A30XHA'),('1','1','1','7','00007','Office','A30XHA');");
            foreach (var t in new[] { ("Points", "point_settings"), ("Relays", "relay_settings"), ("Zones", "zone_settings"), ("Icon_Map", "icon_map"),
                                      ("Map_Image", "map_image"), ("Icon_Camera_Map", "icon_camera_map"), ("Camera_Settings", "camera_settings") })
                SetTable(t.Item1, Load(t.Item2, null));

            // Both panels answer on the stand-in's port, connected as the connection window's rows connect them.
            foreach (int cid in new[] { 1, 2 })
            {
                var row = new TCPConnectionPanel { CID = cid, IP = "127.0.0.1", Port = port };
                Assert.True(row.Connect());
                rows.Add(row);
            }

            // As FormMain.ButtonOnlineOffline_Click opens it (behind the activation check, the user level and CheckPort).
            GlobalVariables.Form.OnlineMode = new FormOnline();
            online = GlobalVariables.Form.OnlineMode;
            online.Show();
            Pump(200);
            // The fastest poll speed keeps the tests short.
            Click(Get<PictureBox>("CID_Speed_100"));
        }

        public void Dispose()
        {
            if (!online.IsDisposed)
            {
                online.CloseAnyWhere = true;
                online.Close();
            }
            foreach (TCPConnectionPanel row in rows)
                row.Disconnect();
            ConnectionPanel.PingInterval = 1000;
            GlobalVariables.CIDListIsConnectedAsOnline.Clear();
            answer.Dispose();
            panel.Kill();
            panel.Dispose();
            Environment.CurrentDirectory = before;
            CloseAll();
        }

        bool Log(string text) => Has(log, text);

        int Count(string text)
        {
            lock (log) return log.Count(l => l.Contains(text));
        }

        /// <summary>Keeps the window's message loop going (the online loop hands each frame to it).</summary>
        static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static void Wait(Func<bool> done, int ms = 10000) => TestSupport.Wait(done, ms);

        /// <summary>An event line typed on the stand-in's console.</summary>
        void Raise(string line) => panel.StandardInput.WriteLine(line);

        T Get<T>(string name) => TestSupport.Get<T>(online, name);

        static void Click(Control control) => typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });

        OnlineEvents List => online.OnlineEventsList;

        List<OnlineEvents.EventInfo> Rows => List.ListEventInfo.ToList();

        LedLight Led(int cid) => Get<LedLight>("LedCID" + cid.ToString("00"));

        /// <summary>Clicks the panel's LED; the stand-in then ends the initial burst of events (AUTOEV).</summary>
        void Online(int cid)
        {
            Click(Led(cid));
            Assert.False(online.Enabled);
            Assert.True(GlobalVariables.Form.WaitEvents.Visible);
            Wait(() => Log("order cid " + cid + ": 52 65 31 -> ACK"));
            Wait(() => online.Enabled && GlobalVariables.Form.WaitEvents.IsDisposed);
            Assert.True(Led(cid).IsOn);
            Assert.Equal(ColorList.Led_Green, Led(cid).Color);
        }

        void Select(string cid)
        {
            var combo = online.CenterNumber_Input;
            combo.SelectedIndex = combo.Items.IndexOf(cid);
            Assert.Equal(cid == "MAX" ? "MAX" : int.Parse(cid).ToString(), cid == "MAX" ? online.LabelCTCID.Text : int.Parse(online.LabelCTCID.Text).ToString());
        }

        /// <summary>The context menu the events list opens on a right click.</summary>
        ContextMenuStrip EventsMenu()
        {
            object key = typeof(Control).GetField("MouseDownEvent", Any).GetValue(null);
            var handlers = (EventHandlerList)typeof(Component).GetProperty("Events", Any).GetValue(List);
            object closure = handlers[key].GetInvocationList().Select(d => d.Target).First(t => t.GetType().GetField("context_menu_events_list") != null);
            return (ContextMenuStrip)closure.GetType().GetField("context_menu_events_list").GetValue(closure);
        }

        [Fact]
        public void LedSwitchesAPanelOnlineAndOffline()
        {
            // The poll speed clicked at the start: the panels are polled and the frames looked at every 100 ms.
            Assert.Equal(100, ConnectionPanel.PingInterval);
            Assert.Equal(100, online.wait_sleep);
            Assert.Equal(ColorList.Led_Blue, Led(1).Color);
            Assert.False(Get<FlatPanel>("bar_hot_keys").Enabled);

            // A known panel with no connection does not go online, and the window is given back.
            GlobalVariables.CIDList.Add(3);
            Click(Led(3));
            GlobalVariables.CIDList.Remove(3);
            Assert.True(online.Enabled);
            Assert.False(Led(3).IsOn);
            Assert.Empty(GlobalVariables.CIDListIsConnectedAsOnline);

            Online(1);
            Online(2);
            Assert.Equal(new[] { 1, 2 }, GlobalVariables.CIDListIsConnectedAsOnline);
            Assert.Equal(new[] { "01", "02", "MAX" }, online.CenterNumber_Input.Items.Cast<object>().Select(o => o.ToString()));
            Assert.True(Get<FlatPanel>("bar_hot_keys").Enabled);

            // Offline: the panel's rows go, 'R','e','0' goes to it, its LED is blue again.
            Raise("2 V 0x55 1 5 0x26 2");
            Wait(() => Rows.Count == 1);
            Click(Led(2));
            Wait(() => Log("order cid 2: 52 65 30 -> ACK"));
            Assert.False(Led(2).IsOn);
            Assert.Equal(ColorList.Led_Blue, Led(2).Color);
            Assert.Empty(Rows);
            Assert.Equal(new[] { 1 }, GlobalVariables.CIDListIsConnectedAsOnline);
            Assert.Equal(new[] { "01" }, online.CenterNumber_Input.Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void AlarmAddsItsRowAndLogLineAndItsCancelRemovesIt()
        {
            // Hall on a plan (a JPEG in the working folder) with a camera icon, Office on a second plan, as the map editor writes them.
            using (var picture = new Bitmap(300, 200)) picture.Save(Path.Combine(work, "plan.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            Exec(GlobalVariables.DataBaseName, "INSERT INTO map_image (user_id, image_name, file_path) VALUES ('1','Plan','plan.jpg'),('1','Plan 2','plan.jpg');" +
                "INSERT INTO icon_map (user_id, image_id, point_id, camera_id_01, camera_id_02, camera_id_03, camera_autoplay, original_x, original_y) VALUES " +
                "('1','1','1','0','0','0','0','100','80'),('1','2','2','0','0','0','0','60','40');" +
                "INSERT INTO camera_settings (user_id, lable, ip, port, fps, username, pass, image_base64) VALUES ('1','Lobby','127.0.0.1','8081','10','admin','','');" +
                "INSERT INTO icon_camera_map (user_id, camera_id, image_id, original_x, original_y) VALUES ('1','1','1','200','150');");
            foreach (var t in new[] { ("Icon_Map", "icon_map"), ("Map_Image", "map_image"), ("Icon_Camera_Map", "icon_camera_map"), ("Camera_Settings", "camera_settings") })
                SetTable(t.Item1, Load(t.Item2, null));
            Online(1);
            Raise("1 V 0x55 1 5 0x26 2");
            Wait(() => Rows.Count == 1);
            // The plan is shown from a 32 bpp copy (Mono draws a 24 bpp JPEG at 1:1 as nothing), its camera icon on it
            // with its bottom centre on the spot.
            PictureBox map = Get<PictureBox>("map_view_control");
            Assert.Equal(System.Drawing.Imaging.PixelFormat.Format32bppArgb, map.Image.PixelFormat);
            IconPoints camera = map.Controls.OfType<IconPoints>().Single(i => i.IsCamera);
            Assert.Equal(new object[] { "1", "Lobby", "127.0.0.1", "8081" }, new object[] { camera.CameraID, camera.LabelName, camera.IPCamera, camera.PortCamera });
            Assert.Equal(new Point(200 - camera.Width / 2, 150 - camera.Height), camera.Location);
            // A right click on the camera icon opens the icon menu, without the camera feeds.
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(camera.ImageMaster, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            var menu = Get<ContextMenuStrip>("context_menu_strip");
            Assert.True(menu.Visible);
            Assert.False(menu.Items[0].Available);
            menu.Close();
            OnlineEvents.EventInfo alarm = Rows[0];
            Assert.Equal(new object[] { 0, "Alarma", "Detector de humo", "1", "1", "5", "00005", "Hall" },
                new object[] { alarm.ClassName, alarm.Event, alarm.EventType, alarm.Central, alarm.Loop, alarm.Point, alarm.ProgrammingNumber, alarm.Label });
            Assert.Equal(alarm.ToString(), online.LabelFirstEvent.Text);
            Assert.Equal("", online.LabelLastEvent.Text);
            Assert.Equal("1", online.LabelGetTotalEvents.Text);
            string line = online.ListLogger.Items.Cast<object>().Last().ToString();
            Assert.StartsWith("CID: 01 00000 ", line);
            Assert.Contains("Alarma: Detector de humo", line);
            Assert.Contains("Hall", line);
            // The day's file (a Windows path, one name here) gets the same line, numbered after the add.
            string file = Path.Combine(work, "log\\\\events_log\\" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt");
            Assert.Contains("CID: 01 00001 " + line.Substring("CID: 01 00000 ".Length), File.ReadAllText(file));

            // A fault comes below it and shows Office's plan; a fault on Hall brings the first plan back, its camera icon with it.
            Raise("1 V 0x53 1 7");
            Wait(() => Rows.Count == 2);
            Assert.Equal("Punto no configurado", Rows[1].EventType);
            Assert.Equal(Rows[1].ToString(), online.LabelLastEvent.Text);
            Assert.Equal(new[] { "2" }, map.Controls.OfType<IconPoints>().Select(i => i.ID));
            Raise("1 V 0x53 1 5");
            Wait(() => Rows.Count == 3);
            Assert.Equal(new[] { "1", "1" }, map.Controls.OfType<IconPoints>().OrderBy(i => i.IsCamera).Select(i => i.IsCamera ? i.CameraID : i.ID));
            Assert.Equal(camera.Location, map.Controls.OfType<IconPoints>().Single(i => i.IsCamera).Location);
            // The panel's cancel removes the alarm's row.
            Raise("1 R 0x56 1 5 0x26 2");
            Wait(() => Rows.Count == 2);
            Assert.Empty(map.Controls);
            Assert.Equal(1, Rows[0].ClassName);
            Assert.Equal("2", online.LabelGetTotalEvents.Text);
            Assert.Contains("Restablecido", online.ListLogger.Items.Cast<object>().Last().ToString());
            // After a cleanup (confirmed), a new fault on Office shows its plan again.
            online.button_cleanup.PerformClick();
            Raise("1 V 0x53 1 7");
            Wait(() => Rows.Count == 1);
            Assert.Equal(new[] { "2" }, map.Controls.OfType<IconPoints>().Select(i => i.ID));
        }

        [Fact]
        public void RearmResetSendsTheResetOfTheSelectedEvent()
        {
            Online(1);
            Raise("1 V 0x55 1 5 0x26 2");
            Raise("1 V 0x53 1 7");
            Wait(() => Rows.Count == 2);

            // Alarm: 'R' 0x8D, class, 0, 0, then cid, loop, point and the point type twice, each as '0'+value.
            List.SelectedIndex = 0;
            EventsMenu().Items[0].PerformClick();
            Wait(() => Log("order cid 1: 52 8D 30 30 30 31 31 35 56 30 56 30 30 -> ACK"));
            // Fault (point not configured, 0x53): class 1, the fault code, address, cid, loop, point, serial high.
            List.SelectedIndex = 1;
            EventsMenu().Items[0].PerformClick();
            Wait(() => Log("order cid 1: 52 8D 31 83 30 31 31 37 60 30 30 30 30 -> ACK"));
        }

        [Fact]
        public void PanelKeysGoToTheSelectedPanelOrToAllWithMax()
        {
            Online(1);
            Online(2);
            Select("02");
            online.ButtonManualMode.PerformClick();
            Wait(() => Log("order cid 2: 52 64 38 -> ACK"));
            online.ButtonSilenceSounders.PerformClick();
            Wait(() => Log("order cid 2: 52 64 37 -> ACK"));
            online.ButtonStopBuzzer.PerformClick();
            Wait(() => Log("order cid 2: 52 64 3C -> ACK"));
            online.ButtonTestMode.PerformClick();
            Wait(() => Log("order cid 2: 52 29 -> ACK"));
            online.ButtonNoDelay.PerformClick();
            Wait(() => Log("order cid 2: 52 64 33 -> ACK"));
            online.ButtonGeneralRestart.PerformClick();
            Wait(() => Log("order cid 2: 52 4B -> ACK"));
            // Evacuate asks first.
            online.ButtonEvacuation.PerformClick();
            Wait(() => Log("order cid 2: 52 64 3B -> ACK"));
            Assert.Contains(GlobalFunctions.GetByID(10478, ""), boxes);

            // MAX: silence opens its ON/OFF menu, and ON goes to every panel that is online.
            Select("MAX");
            online.ButtonSilenceSounders.PerformClick();
            ContextMenuStrip menu = online.ButtonSilenceSounders.ContextMenuStrip;
            menu.Items[0].PerformClick();
            Wait(() => Log("order cid 1: 52 A1 37 31 -> ACK") && Log("order cid 2: 52 A1 37 31 -> ACK"));
            Assert.Equal(Color.Orange, online.ButtonSilenceSounders.BackColor);
            // The buzzer key goes to both. Its thread reads the online list, which Dispose clears, and pauses 100 ms
            // after each panel: the test ends once the second has it and the pause is over.
            online.ButtonStopBuzzer.PerformClick();
            Wait(() => Log("order cid 1: 52 64 3C -> ACK") && Count("order cid 2: 52 64 3C -> ACK") == 2);
            Pump(300);
        }

        [Fact]
        public void PanelStatesShowOnTheButtonsAndTheBattery()
        {
            Online(1);
            Select("01");
            // The panel reports manual mode on (key '8', '1').
            Raise("1 R 0x51 '8' '1'");
            Wait(() => online.ButtonManualMode.BackColor == Color.Orange);
            Assert.Contains("Modo manual activado", online.ListLogger.Items.Cast<object>().Last().ToString());

            Raise("1 V 0x68 L");
            Wait(() => Rows.Count == 1);
            Assert.StartsWith("Avería: Tensión de batería baja", Rows[0].JustText);
            Assert.NotNull(online.PictureBoxBatteryState.Image);
            Raise("1 V 0x69");
            Wait(() => Rows.Count == 0);

            // A disabled zone is a row of class 2 (cancelled) of its panel.
            Raise("1 V 0x82 0 0 0x4C 3");
            Wait(() => Rows.Count == 1);
            Assert.Equal(new object[] { 2, (byte)0x31, "3", "Zona anulada" }, new object[] { Rows[0].ClassName, Rows[0].CID, Rows[0].Zone, Rows[0].EventType });
        }

        [Fact]
        public void FilterCleanupDebugAndClose()
        {
            Online(1);
            Online(2);
            Click(Get<Button>("button2"));
            Raise("1 V 0x53 1 7");
            Raise("1 V 0x55 1 5 0x26 2");
            Wait(() => Rows.Count == 2);
            Assert.Equal(1, Rows[0].ClassName);
            Assert.Contains(" 01 31 00 00 00 31 02 30 56 55 01 05 26 00 00 00 0D 0A\r\n", GlobalVariables.Form.OnlineDebug.TextLog);

            // The filter dialog puts the alarms first.
            var filter = new System.Windows.Forms.Timer { Interval = 100 };
            filter.Tick += (s, e) =>
            {
                FormEventFilters dialog = GlobalVariables.Form.EventFilters;
                if (dialog == null || !dialog.Visible) return;
                filter.Stop();
                dialog.Controls.Find("RBSB_02_10230", true).OfType<RadioButton>().Single().Checked = true;
                dialog.Controls.Find("button_filter_by_10235", true).OfType<Button>().Single().PerformClick();
            };
            filter.Start();
            Click(Get<PictureBox>("ShowFliterBy"));
            filter.Dispose();
            Assert.Equal(new[] { 0, 1 }, Rows.Select(r => r.ClassName));

            // Cleanup (confirmed) empties the list.
            online.button_cleanup.PerformClick();
            Assert.Empty(Rows);
            Assert.Equal("", online.LabelFirstEvent.Text);

            // Closing (confirmed) takes each lit panel offline.
            online.Close();
            Wait(() => Log("order cid 1: 52 65 30 -> ACK") && Log("order cid 2: 52 65 30 -> ACK"));
            Assert.True(online.IsDisposed);
            Assert.Null(GlobalVariables.Form.OnlineMode);
            Assert.Contains(GlobalFunctions.GetByID(10531, ""), boxes);
        }
    }
}
