using System;
using System.Collections.Generic;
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
using SeltaRa.Forms.Communications;
using SeltaRa.Forms.Online;
using SeltaRa.Forms.Receive_Settings;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// The online window's dialogs (test mode, zone/point in or out of service, relays, detector graph) on panel 1,
    /// connected over TCP to the stand-in panel (stubs/panel); the zones, points and relays they offer come from the
    /// data file's tables.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class OnlineDialogsTests : IDisposable
    {
        readonly string work = Runner.TempFolder();
        /// <summary>
        /// Taken before the panel process starts; the same port goes into tcp_ip_connection_panels.
        /// </summary>
        readonly int port = FreePort();
        readonly List<string> log = new List<string>();
        readonly Process panel;
        readonly FormConnectDisconnectMultiplayer window;

        public OnlineDialogsTests()
        {
            // A message box of the dialogs is closed: unanswered, it would hold the test for ever.
            AnswerBoxes(new List<string>(), Close);
            // The stand-in, told the readings of the smoke detector at loop 1 point 5.
            File.WriteAllText(Path.Combine(work, "events.txt"), "reading 1 1 5 40 200\n");
            panel = StartPanel(work, port, log, " --events events.txt");
            // The connection at the end of the constructor needs the panel listening.
            Wait(() => Log("listening"));

            // A data file with panel 1 on the stand-in's port and its zones 2 and 3, points 1/5 and 1/6, relay 4 on loop 1.
            string file = Path.Combine(work, "online.config");
            SQLiteConnection.CreateFile(file);
            using (var c = new SQLiteConnection("data source=" + file))
            {
                c.Open();
                // The schema from the build output's Database folder.
                new SQLiteCommand(File.ReadAllText(Runner.Output(Path.Combine("Database", "datafile.sql"))), c).ExecuteNonQuery();
                new SQLiteCommand("INSERT INTO tcp_ip_connection_panels (user_id, cid, ip, port) VALUES ('1', '1', '127.0.0.1', '" + port + "');" +
                    "INSERT INTO zone_settings (user_id, central_number, zone_number, label_name) VALUES ('1', '1', '2', 'HALL'), ('1', '1', '3', 'STORE');" +
                    "INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type) " +
                    "VALUES ('1', '1', '1', '5', '1234', 'OFFICE', 'OPTICO'), ('1', '1', '1', '6', '1235', 'CORRIDOR', 'OPTICO');" +
                    "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, point_number, label_name, relay_type) " +
                    "VALUES ('1', '1', '1', '4', '20', 'DOOR', 'MDA1Y');", c).ExecuteNonQuery();
            }
            // The online dialogs read these static tables, not the file, so each one is loaded
            // here.
            PropertyInfo Table(string name) => DB.GetNestedType("Tables").GetProperty(name);
            DataTable Load(string name) => (DataTable)DB.GetMethod("LoadTableBD").Invoke(null, new object[] { name, null, file });
            Table("TCP_IP_Connection_Panels").SetValue(null, Load("tcp_ip_connection_panels"));
            Table("Zones").SetValue(null, Load("zone_settings"));
            Table("Points").SetValue(null, Load("point_settings"));
            Table("Relays").SetValue(null, Load("relay_settings"));
            GlobalVariables.Form.ConnectDisconnect = null;
            GlobalVariables.Form.OnlineMode = null;
            window = new FormConnectDisconnectMultiplayer();
            // Every dialog sends through this connection; without it no order reaches the panel.
            Assert.True(window.FlowLayoutPanelCID.Controls.OfType<TCPConnectionPanel>().Single(p => p.CID == 1).Connect());
        }

        public void Dispose()
        {
            // Each row is disconnected before the window is disposed and the panel killed.
            foreach (TCPConnectionPanel row in window.FlowLayoutPanelCID.Controls)
                row.Disconnect();
            window.Dispose();
            panel.Kill();
            panel.Dispose();
            CloseAll();
        }

        bool Log(string text) => Has(log, text);


        static void Pick(object form, string combo, string item)
        {
            ComboBox box = Get<ComboBox>(form, combo);
            // IndexOf gives -1 for an absent item; the assertion then names the missing item.
            box.SelectedIndex = box.Items.IndexOf(item);
            Assert.True(box.SelectedIndex >= 0, item);
        }

        /// <summary>Waits until the panel's polling brings the event frame it reports, with the given bytes.</summary>
        static void Reported(params (int Index, byte Value)[] fields)
        {
            // ReceivedData holds whatever frame the polling stored last; the wait ends only on an
            // 18-byte frame with every listed byte at its index.
            Wait(() => GlobalVariables.ReceivedData is byte[] f && f.Length == 18 && fields.All(x => f[x.Index] == x.Value));
        }

        [Fact]
        public void TestModeOfAZoneGoesOnAndItsAlarmsComeAsTestAlarms()
        {
            using (var form = new FormTestMode { CID = 1 })
            {
                form.Show();
                Assert.Equal(new object[] { "2", "3" }, Get<ComboBox>(form, "combo_zone").Items.Cast<object>());
                Pick(form, "combo_zone", "2");
                Get<Button>(form, "ButtonOn").PerformClick();
                // The panel process logs each order as "order cid N: sent bytes -> answer".
                Wait(() => Log("order cid 1: 52 93 96 32 -> 06 31"));
                Assert.Equal("Sent.", Get<Label>(form, "label_state").Text);
                Reported((8, 0x52), (9, 0x93), (12, 0x96), (6, 2));

                // An alarm of zone 2 now comes as an alarm in test.
                panel.StandardInput.WriteLine("1 V 0x55 1 5 0x26 2");
                Reported((8, 0x56), (9, 0x98), (10, 1), (11, 5), (6, 2));

                Get<RadioButton>(form, "radio_general").Checked = true;
                Get<Button>(form, "ButtonOff").PerformClick();
                Wait(() => Log("order cid 1: 52 93 95 -> 06 31"));
            }
        }

        [Fact]
        public void AZoneGoesOutOfServiceAndAPointBackIn()
        {
            using (var form = new FormAddRemoveServiceToZonePoint { CID = 1 })
            {
                form.Show();
                Pick(form, "combo_zone", "3");
                Get<Button>(form, "ButtonOut").PerformClick();
                Wait(() => Log("order cid 1: 52 4C 33 -> 06 31"));
                Reported((8, 0x56), (9, 0x82), (12, 0x4C), (6, 3));

                // The panel holds the record of point 1/6 (serial 1235), as the point page uploads it.
                Assert.True(CommunicationManager.Send(1, CommunicationManager.BuildCommandByCID(new byte[] { 0x52, 0x48, 0x31, 1, 6, 0x04, 0xD3, 0x30 }, 1, true), 1000));
                Pick(form, "combo_loop", "1");
                // Only points 5 and 6, the points of loop 1 in point_settings, are offered.
                Assert.Equal(new object[] { "5", "6" }, Get<ComboBox>(form, "combo_point").Items.Cast<object>());
                Pick(form, "combo_point", "6");
                Get<Button>(form, "ButtonIn").PerformClick();
                Wait(() => Log("order cid 1: 52 41 31 36 -> 06 31"));
                Reported((8, 0x56), (9, 0x82), (12, 0x41), (10, 1), (11, 6), (13, 0x04), (14, 0xD3));
            }
        }

        [Fact]
        public void AGeneralRelayAndALoopRelayAreSwitched()
        {
            using (var form = new FormActivateRelay { CID = 1 })
            {
                form.Show();
                ComboBox relays = Get<ComboBox>(form, "combo_relay");
                // Four entries; the DOOR relay of the table is the last.
                Assert.Equal(4, relays.Items.Count);
                relays.SelectedIndex = 1;
                Get<Button>(form, "ButtonOn").PerformClick();
                Wait(() => Log("order cid 1: 52 3E 32 30 -> 06 31"));
                Reported((8, 0x56), (9, 0x70), (7, 0x32));

                relays.SelectedIndex = 3;
                Assert.Contains("DOOR", (string)relays.SelectedItem);
                Get<Button>(form, "ButtonOff").PerformClick();
                Wait(() => Log("order cid 1: 52 3F 34 31 -> 06 31"));
                Reported((8, 0x56), (9, 0x3F), (7, 0x34), (10, 1));
            }
        }

        [Fact]
        public void TheGraphDrawsTheReadingsThePanelAnswers()
        {
            using (var form = new FormGraphSmokeDetector { CurruntCID = 1, Loop = 1, Point = 5 })
            {
                form.Show();
                List<byte> readings = Get<List<byte>>(form, "readings");
                // Readings arrive on the form's polling, so the test waits for two of them.
                Wait(() => readings.Count >= 2);
                Assert.Equal(new byte[] { 40, 200 }, readings.Take(2));
                Wait(() => Log("order cid 1: 52 33 31 35 -> 01 31 52 33 01 05 28 0D 0A"));
                Assert.Equal("200", Get<Label>(form, "label_value").Text);

                // The line starts at 40/255 of the height from the bottom and ends at 200/255.
                Panel graph = Get<Panel>(form, "panel_graph");
                using (var shot = new Bitmap(graph.Width, graph.Height))
                {
                    graph.DrawToBitmap(shot, new Rectangle(Point.Empty, graph.Size));
                    // A reading v is drawn at y = h − v·h/255: with h = 255, 40 gives 215 and 200
                    // gives 55.
                    int w = graph.ClientSize.Width - 1, h = graph.ClientSize.Height - 1;
                    // Looks for a red pixel within 3 pixels of y, since antialiasing and rounding
                    // move the line.
                    bool RedNear(int x, float y) => Enumerable.Range((int)y - 3, 7).Any(yy => shot.GetPixel(x, yy) is Color c && c.R > 200 && c.G < 80 && c.B < 80);
                    Assert.True(RedNear(1, h - 40 * h / 255f));
                    Assert.True(RedNear(w - 1, h - 200 * h / 255f));
                    // At the right edge the line is no longer at the first reading's height, so it
                    // is not flat.
                    Assert.False(RedNear(w - 1, h - 40 * h / 255f));
                }
            }
            // Waited for only once the form is disposed, so the line may be logged during or after
            // closing.
            Wait(() => Log("order cid 1: 52 34 31 35 -> ACK"));
        }
    }
}
