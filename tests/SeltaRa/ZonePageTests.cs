using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModernFramework.Controls;
using SeltaRa;
using SeltaRa.Forms;
using SeltaRa.Themes;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// The zone page as the main window opens it, on a data file with two centrals of two loops
    /// (points 1..5 on loop 1, 1..3 on loop 2 of central 1) and relays activated by zones 1 and 2 on centrals 1 and 2.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class ZonePageTests : IDisposable
    {
        readonly string before = Environment.CurrentDirectory;
        readonly string work = Runner.TempFolder();
        readonly string file;
        readonly FormMain main;
        readonly Form host = new Form();
        readonly FormZoneSettings page;
        readonly List<string> boxes = new List<string>();
        readonly System.Windows.Forms.Timer answer;

        public ZonePageTests()
        {
            file = Path.Combine(work, "zones.config");
            // Message boxes are read and answered "Yes" (or closed) while they are up.
            answer = AnswerBoxes(boxes, b => Press(b));

            // The real main window, started in a folder that holds the SQL files the program ships
            // (it makes settings.config and languages.config there); the page reports to it.
            string sql = WorkFolder(work);
            GlobalVariables.LanguageGUI = "esp";
            main = new FormMain();
            boxes.Clear();

            GlobalVariables.UserID = "1";
            GlobalVariables.DataBaseName = file;
            // The data file as the program makes one: SQLiteDBC.CreateDB and CreateTableList with datafile.sql.
            object database = Activator.CreateInstance(DB, "");
            DB.GetMethod("CreateDB").Invoke(database, new object[] { file });
            DB.GetMethod("CreateTableList").Invoke(database, new object[] { new List<string> { File.ReadAllText(Path.Combine(sql, "datafile.sql")) }, file });
            string points = "";
            for (int p = 1; p <= 5; p++) points += ",('1','1','1','" + p + "','0000" + p + "','L1 P" + p + "','MDA1Y')";
            for (int p = 1; p <= 3; p++) points += ",('1','1','2','" + p + "','0010" + p + "','L2 P" + p + "','MDA1Y')";
            Exec(file, "INSERT INTO central_settings (user_id, central_number, central_name, loop_number) VALUES ('1','1','LYON','2'),('1','2','LYON','2');" +
                       "INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type) VALUES " + points.Substring(1) + ";" +
                       "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, activation_type, activation_id) VALUES " +
                       "('1','1','1','1','0','1'),('1','1','1','2','0','2'),('1','2','1','1','0','1');");
            Reload();

            // As FormMain.RadioZonesSetting_CheckedChanged and LoadIntoMainMDI open it.
            page = new FormZoneSettings();
            GlobalVariables.Form.ZoneSettings = page;
            Host(host, page);
        }

        public void Dispose()
        {
            answer.Dispose();
            host.Dispose();
            main.Dispose();
            GlobalVariables.Form.ZoneSettings = null;
            // Ends the CPU/RAM counter thread of the start and lets the tree threads finish.
            GlobalVariables.cancel_all_thread = true;
            Thread.Sleep(1200);
            GlobalVariables.cancel_all_thread = false;
            Environment.CurrentDirectory = before;
            CloseAll();
        }

        DataTable Query(string sql) => TestSupport.Query(file, sql);

        T Get<T>(string name) => TestSupport.Get<T>(page, name);

        void Mode(string radio) => Get<RadioButton>(radio).Checked = true;

        void Pick(string combo, string value, int type) => Get<FlatCombo>(combo).ChangeText(value, type);

        void Range(int n, string loop, string start, string end)
        {
            Pick("Loop_Input" + n, loop, ComboSearchType.Loop);
            Pick("StartPoint_Input" + n, start, ComboSearchType.Point);
            Pick("EndPoint_Input" + n, end, ComboSearchType.Point);
        }

        void Act() => Get<Button>("ButtonAction_036").PerformClick();

        /// <summary>Picks the grid row of that zone as a click does.</summary>
        void Click(string zone)
        {
            var grid = Get<DataGridView>("ShowInDataGridView");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["zone_number"].Value.ToString() == zone).Selected = true;
            typeof(FormZoneSettings).GetMethod("ShowInDataGridView_Click", Any).Invoke(page, new object[] { grid, EventArgs.Empty });
        }

        void AddZone(string zone, string label, params string[][] ranges)
        {
            Mode("RadioButton_ADD_033");
            Pick("CentralNumber_Input", "1", ComboSearchType.ControlPanel);
            if (zone == null)
                Get<CheckBox>("AutoZone_075").Checked = true;
            else
                GlobalFunctions.ChangeText_ComboBox(Get<ModernComboBox>("ZoneNumber_Input"), zone);
            Get<TextBox>("Label_Input").Text = label;
            for (int i = 0; i < ranges.Length; i++)
                Range(i + 1, ranges[i][0], ranges[i][1], ranges[i][2]);
            Act();
        }

        DataRow Zone(string zone) => Query("SELECT * FROM zone_settings WHERE zone_number='" + zone + "'").Rows.Cast<DataRow>().SingleOrDefault();

        DataRow Relay(string central, string relay) =>
            Query("SELECT * FROM relay_settings WHERE central_number='" + central + "' AND relay_number='" + relay + "'").Rows[0];

        [Fact]
        public void AddModifyAndDeleteZones()
        {
            AddZone("1", "Hall", new[] { "1", "2", "4" }, new[] { "2", "1", "3" });
            AddZone(null, "Stairs", new[] { "2", "2", "3" });

            DataRow hall = Zone("1");
            Assert.Equal(new object[] { "1", "1", "Hall", "1", "2", "4", "2", "1", "3", "", "", "" },
                new[] { "user_id", "central_number", "label_name", "loop_number_1", "start_point_number_1", "end_point_number_1",
                        "loop_number_2", "start_point_number_2", "end_point_number_2", "loop_number_3", "start_point_number_3", "end_point_number_3" }
                    .Select(c => hall[c]).ToArray());
            Assert.Equal("Stairs", Zone("2")["label_name"]);
            Assert.Equal("2", Zone("2")["loop_number_1"]);
            Assert.Equal(2, Get<DataGridView>("ShowInDataGridView").Rows.Count);

            // View: a grid click shows the zone in the inputs.
            Mode("RadioButton_View_036");
            Click("1");
            Assert.Equal("Hall", Get<TextBox>("Label_Input").Text);
            Assert.Equal("2", Get<FlatCombo>("Loop_Input2").GetText(ComboGetTextBy.Loop));
            Assert.Equal("3", Get<FlatCombo>("EndPoint_Input2").GetText(ComboGetTextBy.Point));

            // Modify zone 1: label and end point; its relays on central 1 take the new ranges. The zone
            // numbers list holds only the automatic number until Automatic is unchecked.
            Mode("RadioButton_Modify_034");
            Get<CheckBox>("AutoZone_075").Checked = false;
            Click("1");
            Get<TextBox>("Label_Input").Text = "Hall B";
            Pick("EndPoint_Input1", "5", ComboSearchType.Point);
            Act();
            Assert.Equal("Hall B", Zone("1")["label_name"]);
            Assert.Equal("5", Zone("1")["end_point_number_1"]);
            Assert.Equal("5", Relay("1", "1")["end_point_number_1"]);
            Assert.Equal("2", Relay("1", "1")["loop_number_2"]);
            Assert.Equal("0", Relay("2", "1")["end_point_number_1"]);

            // Delete zone 2 (confirmed): its relay on central 1 loses the zone.
            Mode("RadioButton_Delete_035");
            Click("2");
            Act();
            Assert.Null(Zone("2"));
            Assert.NotNull(Zone("1"));
            Assert.Equal("0", Relay("1", "2")["activation_id"].ToString());
            Assert.Equal("1", Relay("1", "1")["activation_id"].ToString());
            Assert.Contains(boxes, b => b.StartsWith(GlobalFunctions.GetByID(10525)));
            Assert.DoesNotContain(boxes, b => b.StartsWith("Exception"));
        }

        [Fact]
        public void RefusesAStartAfterItsEndAndADuplicateZone()
        {
            string after = GlobalFunctions.GetByID(10524);
            Assert.NotEqual("", after);

            Mode("RadioButton_ADD_033");
            Pick("CentralNumber_Input", "1", ComboSearchType.ControlPanel);
            Pick("Loop_Input1", "1", ComboSearchType.Loop);
            Pick("EndPoint_Input1", "2", ComboSearchType.Point);
            Pick("StartPoint_Input1", "4", ComboSearchType.Point);
            Assert.Equal(new[] { after }, boxes);
            Assert.Equal(-1, Get<FlatCombo>("StartPoint_Input1").GetIndex());

            Pick("StartPoint_Input1", "2", ComboSearchType.Point);
            Pick("EndPoint_Input1", "1", ComboSearchType.Point);
            Assert.Equal(new[] { after, after }, boxes);
            Assert.Equal(-1, Get<FlatCombo>("EndPoint_Input1").GetIndex());

            // The range left open is refused on Add.
            GlobalFunctions.ChangeText_ComboBox(Get<ModernComboBox>("ZoneNumber_Input"), "1");
            Act();
            Assert.Equal(GlobalFunctions.GetByID(10482), boxes.Last());
            Assert.Equal(0, Query("SELECT * FROM zone_settings").Rows.Count);

            AddZone("7", "Hall", new[] { "1", "1", "2" });
            AddZone("7", "Again", new[] { "2", "1", "2" });
            Assert.Equal(GlobalFunctions.GetByID(10514) + " [ 7 ] " + GlobalFunctions.GetByID(10426), boxes.Last());
            Assert.Equal("Hall", Query("SELECT * FROM zone_settings").Rows.Cast<DataRow>().Single()["label_name"]);
            Assert.DoesNotContain(boxes, b => b.StartsWith("Exception"));
        }
    }
}
