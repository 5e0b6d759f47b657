/*
 * Exercises the relay settings page through xUnit tests on a temporary SQLite data file built from
 * datafile.sql and seeded with centrals, points, zones and relays. The constructor points
 * GlobalVariables at that file, reloads the tables, starts a timer that records and answers
 * message boxes into the boxes list, and hosts the page in a form; Dispose undoes these steps.
 * Each test checks a mode radio button, picks central, loop and point in the combo boxes, clicks
 * the action button, then reads relay_settings by SQL and compares the recorded messages. The loop
 * list fills asynchronously, so Place pumps messages until it is ready.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ModernFramework.Controls;
using SeltaRa;
using SeltaRa.Forms;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// The relay page as the main window opens it, on a data file with central 1 (LYON, 2 loops; relay
    /// points MDA1Y 1, MDA2Y 2, SIRAY 3 and a detector 4 on loop 1), central 2 (ZAFIR, full: 16 relays)
    /// and zone 1 on both centrals with different ranges.
    /// </summary>
    [Collection("Settings pages")]
    public class RelayPageTests : IDisposable
    {
        /// <summary>
        /// The GUID makes each test instance work on its own data file, and Dispose deletes both it
        /// and the language file beside it.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "relays-" + Guid.NewGuid().ToString("N") + ".config");
        readonly Form host = new Form();
        readonly FormRelaySettings page;
        /// <summary>
        /// Holds the text of each message box the timer saw; an empty list means the action raised
        /// no message.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        readonly Timer answer;

        /// <summary>
        /// The order is globals, language table, schema and seed rows, Reload, answer timer, and
        /// only then the page, so the timer already exists when any action can raise a box.
        /// </summary>
        public RelayPageTests()
        {
            string sql = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database");
            GlobalVariables.UserID = "1";
            GlobalVariables.LanguageGUI = "esp";
            GlobalVariables.DataBaseName = file;

            Languages(file + ".languages", Path.Combine(sql, "languages.sql"));

            Exec(file, File.ReadAllText(Path.Combine(sql, "datafile.sql")));
            string relays = "";
            // Builds 16 value tuples for central 2, loop 1, point 1, relays 1 to 16, each starting
            // with a comma; relays.Substring(1) in the insert below drops the first comma.
            for (int r = 1; r <= 16; r++) relays += ",('1','2','1','" + r + "','1','MDA1Y')";
            // Zone 1 of central 1 covers loop 1 points 1 to 3 and loop 2 points 1 to 2, while zone
            // 1 of central 2 covers loop 2 points 5 to 9, so the by-zone test can tell which row
            // was copied.
            Exec(file, "INSERT INTO central_settings (user_id, central_number, central_name, loop_number) VALUES ('1','1','LYON','2'),('1','2','ZAFIR','2');" +
                       "INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type) VALUES " +
                       "('1','1','1','1','00001','P1','MDA1Y'),('1','1','1','2','00002','P2','MDA2Y'),('1','1','1','3','00003','P3','SIRAY'),('1','1','1','4','00004','P4','A30XHA')," +
                       "('1','2','1','1','00001','P1','MDA1Y');" +
                       "INSERT INTO zone_settings (user_id, zone_number, central_number, label_name, loop_number_1, start_point_number_1, end_point_number_1, loop_number_2, start_point_number_2, end_point_number_2) VALUES " +
                       "('1','1','2','Z1 C2','2','5','9','','',''),('1','1','1','Z1 C1','1','1','3','2','1','2');" +
                       "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, point_number, relay_type) VALUES " + relays.Substring(1) + ";");
            // The seed rows go in by plain SQL, so Reload runs after them and before the page is
            // created.
            Reload();

            // Message boxes are read and answered "Yes" (or closed) while they are up.
            answer = AnswerBoxes(boxes, b => Press(b));

            // As FormMain.RadioRelaySetting_CheckedChanged and LoadIntoMainMDI open it.
            page = new FormRelaySettings();
            // Registered here and cleared again in Dispose.
            GlobalVariables.Form.RelaySettings = page;
            Host(host, page);
        }

        public void Dispose()
        {
            // The timer is stopped first so that nothing is answered while the host and files are
            // torn down.
            answer.Dispose();
            host.Dispose();
            GlobalVariables.Form.RelaySettings = null;
            File.Delete(file);
            File.Delete(file + ".languages");
            CloseAll();
        }

        DataTable Query(string sql) => TestSupport.Query(file, sql);

        T Get<T>(string name) => TestSupport.Get<T>(page, name);

        void Check(string radio) => Get<RadioButton>(radio).Checked = true;

        void Pick(string combo, string value)
        {
            GlobalFunctions.ChangeText_ComboBox(Get<ComboBox>(combo), value);
            // Confirms the value really became the selection; a value missing from the list fails
            // here, not later at the action.
            Assert.Equal(value, kernel.GetComboBoxSelected(Get<ComboBox>(combo)));
        }

        /// <summary>Central, loop and point as a user picks them; the loop list is filled on a thread.</summary>
        void Place(string central, string loop, string point)
        {
            Pick("CentralNumber_Input", central);
            var loops = Get<ModernComboBox>("NumberOfLoops_Input");
            // Polls up to 200 times at 20 ms (about four seconds) for a filled, visible, enabled
            // loop list; a timeout does not fail here, but the next Pick's assertion does.
            for (int i = 0; i < 200 && !(loops.Items.Count > 0 && loops.Visible && loops.Enabled); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Pick("NumberOfLoops_Input", loop);
            Pick("PointNumber_Input", point);
        }

        void Act() => Get<Button>("ButtonAction_036").PerformClick();

        /// <summary>
        /// The where argument must start with " AND"; an empty string returns every relay of
        /// central 1.
        /// </summary>
        DataTable Relays(string where) => Query("SELECT * FROM relay_settings WHERE central_number='1'" + where);

        [Fact]
        public void AddsAGeneralAndAZoneActivatedRelay()
        {
            Check("RadioButton_ADD_033");
            Place("1", "1", "2");
            Assert.Equal("MDA2Y", Get<Label>("Label_Relay_Type").Text);
            // Only the points that can carry a relay are offered.
            Assert.Equal(new[] { "1", "2", "3" }, Get<ModernComboBox>("PointNumber_Input").Items.Cast<object>().Select(o => o.ToString()));
            Check("relay_02");
            Pick("NumberOfRelays_Input", "1");
            Pick("DelayOperationMM_Input", "01");
            Pick("DelayOperationSS_Input", "30");
            Check("Day_Detector_Input_3_058");
            Check("Operati_Input_062");
            Get<TextBox>("Label_Input").Text = "Door";
            Act();

            DataRow general = Relays(" AND relay_number='1'").Rows.Cast<DataRow>().Single();
            // Minutes "01" and seconds "30" are stored as delay_operation "01:30"; this general
            // activation stores activation_type 1, activation_id 0 and loop_number_1 0.
            Assert.Equal(new object[] { "1", "2", "Door", "MDA2YB", "01:30", "2", "1", "1", "1", "Maneuver", "1", "0", "0" },
                new[] { "loop_number", "point_number", "label_name", "relay_type", "delay_operation", "day_detector", "night_detector",
                        "switch_day", "switch_night", "action_type", "activation_type", "activation_id", "loop_number_1" }.Select(c => general[c]));

            // By zone: the ranges of zone 1 of this central are copied, not those of central 2.
            Check("RadioButton_ADD_033");
            Place("1", "1", "3");
            Assert.Equal("SIRAY", Get<Label>("Label_Relay_Type").Text);
            Pick("NumberOfRelays_Input", "2");
            Check("Sounder_Input_061");
            Check("RB3_069");
            Pick("ByZone_Input", "1");
            Act();

            DataRow byzone = Relays(" AND relay_number='2'").Rows.Cast<DataRow>().Single();
            // The ranges are loop 1 points 1 to 3 and loop 2 points 1 to 2 from central 1's zone,
            // not loop 2 points 5 to 9 from central 2; activation_type is 0 and activation_id is
            // the zone number 1.
            Assert.Equal(new object[] { "SIRAY", "Sounder", "0", "1", "1", "1", "3", "2", "1", "2" },
                new[] { "relay_type", "action_type", "activation_type", "activation_id", "loop_number_1", "start_point_number_1",
                        "end_point_number_1", "loop_number_2", "start_point_number_2", "end_point_number_2" }.Select(c => byzone[c]));

            // The second activation stores type 0 and no id.
            Check("RadioButton_ADD_033");
            Place("1", "1", "1");
            Pick("NumberOfRelays_Input", "3");
            Check("RB2");
            Act();
            DataRow second = Relays(" AND relay_number='3'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "0", "" }, new[] { "activation_type", "activation_id" }.Select(c => second[c]));
            Assert.Empty(boxes);
            // The grid already shows all three new relays of central 1 without another search.
            Assert.Equal(3, Get<DataGridView>("ShowInDataGridView").Rows.Cast<DataGridViewRow>().Count(r => r.Cells["central_number"].Value.ToString() == "1"));
        }

        [Fact]
        public void DeletesThePickedRelay()
        {
            // Adds relay 5 on central 1 by SQL, then SetTable replaces the program's Relays table
            // with a fresh load of relay_settings so the page can find it.
            Exec(file, "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, point_number, relay_type, delay_operation, action_type, activation_type, activation_id) " +
                       "VALUES ('1','1','1','5','1','MDA1Y','00:00','Sounder','1','0');");
            SetTable("Relays", Load("relay_settings", null));
            Check("RadioButton_Delete_035");
            Pick("SearchByCentralNumber", "1");
            Get<Button>("GetAllRowsFromDB_037").PerformClick();
            var grid = Get<DataGridView>("ShowInDataGridView");
            // Polls up to 100 times at 20 ms until the search leaves exactly one row, the central
            // 1 relay.
            for (int i = 0; i < 100 && grid.Rows.Count != 1; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            // Invokes the private click handler by reflection with the grid as sender, which makes
            // the selected row the one the delete acts on.
            typeof(FormRelaySettings).GetMethod("ShowInDataGridView_Click", Any).Invoke(page, new object[] { grid, EventArgs.Empty });
            Act();

            // The failure text lists the messages, the page's ID_Row_In_Database and the grid row
            // count, so a failing run shows what the page held.
            Assert.True(0 == Relays("").Rows.Count, boxes.Count + ": " + string.Join(" | ", boxes) + " id=" + Get<string>("ID_Row_In_Database") + " rows=" + Get<DataGridView>("ShowInDataGridView").Rows.Count);
            // The 16 relays of central 2 are untouched by the delete.
            Assert.Equal(16, Query("SELECT * FROM relay_settings").Rows.Count);
            Assert.Single(boxes);
        }

        [Fact]
        public void RefusesARelayBeyondThePanelCapacityAndDuplicates()
        {
            // Central 2 is a ZAFIR already holding its 16 relays.
            Check("RadioButton_ADD_033");
            Place("2", "1", "1");
            // Relay 16 on central 2, which already holds 16, is refused with message 10499 and no
            // row is added.
            Pick("NumberOfRelays_Input", "16");
            Act();
            Assert.Equal(new[] { GlobalFunctions.GetByID(10499) }, boxes);
            Assert.Equal(16, Query("SELECT * FROM relay_settings WHERE central_number='2'").Rows.Count);

            // Central 1: relay 1 is added once; a second relay 1 on another point is refused.
            Check("RadioButton_ADD_033");
            Place("1", "1", "1");
            Pick("NumberOfRelays_Input", "1");
            Act();
            Check("RadioButton_ADD_033");
            Place("1", "1", "3");
            Pick("NumberOfRelays_Input", "1");
            Act();
            // The first message is the 10499 refusal; the second, naming relay 1, refuses the
            // duplicate, and the only central 1 row stays on point 1.
            Assert.Equal(2, boxes.Count);
            Assert.Contains("[ 1 ]", boxes[1]);
            Assert.Equal("1", Relays("").Rows.Cast<DataRow>().Single()["point_number"]);
        }
    }
}
