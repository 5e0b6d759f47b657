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
using SeltaRa.Forms.Others;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// The point page as the main window opens it, on a data file with one central of two loops and
    /// two relays on point 5 (one on each loop).
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class PointPageTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), "points-" + Guid.NewGuid().ToString("N") + ".config");
        readonly Form host = new Form();
        readonly FormPointSettings page;
        readonly List<string> boxes = new List<string>();
        readonly System.Windows.Forms.Timer answer;
        FormMain main;

        public PointPageTests()
        {
            string sql = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database");
            GlobalVariables.UserID = "1";
            GlobalVariables.LanguageGUI = "esp";
            GlobalVariables.DataBaseName = file;

            Languages(file + ".languages", Path.Combine(sql, "languages.sql"));

            // The data file as the program makes one: SQLiteDBC.CreateDB and CreateTableList with datafile.sql.
            object database = Activator.CreateInstance(DB, "");
            DB.GetMethod("CreateDB").Invoke(database, new object[] { file });
            DB.GetMethod("CreateTableList").Invoke(database, new object[] { new List<string> { File.ReadAllText(Path.Combine(sql, "datafile.sql")) }, file });
            Exec(file, "INSERT INTO central_settings (user_id, central_number, central_name, loop_number) VALUES ('1','1','LYON','2');" +
                       "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, point_number, relay_type) VALUES " +
                       "('1','1','1','1','5','MDA1Y'),('1','1','2','2','5','MDA1Y');");
            Reload();

            // Message boxes are read and answered "Yes" (or closed) while they are up; the main window's login and the dialog after it opens a file are closed.
            answer = AnswerBoxes(boxes, b => b.DialogResult = DialogResult.Yes, f => { if (f is FormLogin || f is OpenSaveOver) f.Close(); });

            // As FormMain.RadioPointSettings_CheckedChanged and LoadIntoMainMDI open it.
            page = new FormPointSettings();
            GlobalVariables.Form.PointSettings = page;
            Host(host, page);
        }

        public void Dispose()
        {
            answer.Dispose();
            host.Dispose();
            if (main != null)
                StopMain(main);
            GlobalVariables.Form.PointSettings = null;
            File.Delete(file);
            File.Delete(file + ".languages");
            CloseAll();
        }

        DataTable Query(string sql) => TestSupport.Query(file, sql);

        /// <summary>Runs the window's messages until the condition holds (the page fills some lists on threads).</summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        T Get<T>(string name) => TestSupport.Get<T>(page, name);

        DataGridView Grid => Get<DataGridView>("ShowInDataGridView");

        void Mode(string radio) => Get<RadioButton>(radio).Checked = true;

        void Pick(string combo, string value)
        {
            GlobalFunctions.ChangeText_ComboBox(Get<ComboBox>(combo), value);
            Assert.Equal(value, Get<ComboBox>(combo).SelectedItem);
        }

        void Act()
        {
            Get<Button>("ButtonAction_036").PerformClick();
            Application.DoEvents();
        }

        /// <summary>Picks the central as a user does; its loops arrive on a thread.</summary>
        void Central(string central, int loops)
        {
            Pick("CenterNumber_Input", central);
            Pump(() => Get<ModernComboBox>("NumberOfLoops_Input").Items.Count == loops && Get<ModernComboBox>("NumberOfLoops_Input").Enabled);
        }

        void AddPoint(string loop, string point, string programming, string type, string label = null, string comment = "")
        {
            Mode("RadioButton_ADD_033");
            Central("1", 2);
            Pick("NumberOfLoops_Input", loop);
            Get<CheckBox>("AutoPoint_075").Checked = point == null;
            if (point != null)
                Pick("PointNumber_Input", point);
            Get<CheckBox>("AutoLabel_049").Checked = label == null;
            Get<TextBox>("ProgrammingNumber_Input").Text = programming;
            if (label != null)
                Get<TextBox>("LabelName_Input_049").Text = label;
            Get<RadioButton>("Point_Radio_" + type).Checked = true;
            Get<TextBox>("Comment_Input").Text = comment;
            Act();
        }

        /// <summary>Clicks the grid row of that loop and point.</summary>
        void Click(string loop, string point)
        {
            var row = Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["loop_number"].Value.ToString() == loop && r.Cells["point_number"].Value.ToString() == point);
            Grid.CurrentCell = row.Cells["point_number"];
            typeof(FormPointSettings).GetMethod("ShowInDataGridView_Click", Any).Invoke(page, new object[] { Grid, EventArgs.Empty });
        }

        DataRow[] Points() => Query("SELECT * FROM point_settings ORDER BY id").Rows.Cast<DataRow>().ToArray();

        DataRow Point(string loop, string point) =>
            Query("SELECT * FROM point_settings WHERE loop_number='" + loop + "' AND point_number='" + point + "'").Rows.Cast<DataRow>().SingleOrDefault();

        DataRow Relay(string relay) => Query("SELECT * FROM relay_settings WHERE relay_number='" + relay + "'").Rows.Cast<DataRow>().SingleOrDefault();

        /// <summary>Filters the grid as the "show" button does; the rows arrive on a thread.</summary>
        string[] Filter(string central, string loop, string point, string label)
        {
            foreach (var f in new[] { Tuple.Create("SearchByCentralNumber", central), Tuple.Create("SearchByLoopNumber", loop), Tuple.Create("SearchByPointNumber", point) })
                if (f.Item2 == null) Get<ComboBox>(f.Item1).SelectedIndex = -1; else Pick(f.Item1, f.Item2);
            Get<TextBox>("SearchByLabel").Text = label;
            Grid.DataSource = null;
            Get<Button>("GetAllRowsFromDB_037").PerformClick();
            Pump(() => Grid.DataSource != null);
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["loop_number"].Value + "/" + r.Cells["point_number"].Value).ToArray();
        }

        [Fact]
        public void AddModifyDeleteFilterAndExportPoints()
        {
            AddPoint("1", "5", "101", "A30XHA", comment: "hall");
            AddPoint("1", null, "102", "SIRAY", label: "Stairs");
            AddPoint("2", "5", "201", "MDA2Y");
            Assert.Empty(boxes);

            DataRow[] rows = Points();
            Assert.Equal(3, rows.Length);
            Assert.Equal(new object[] { "1", "1", "1", "5", "101", "L:1 P:5 N:101", "A30XHA", "hall" },
                new[] { "user_id", "central_number", "loop_number", "point_number", "programming_number", "label_name", "points_type", "comment" }.Select(c => rows[0][c]).ToArray());
            // Automatic point: the lowest free number of loop 1.
            Assert.Equal(new object[] { "1", "1", "102", "Stairs", "SIRAY" },
                new[] { "loop_number", "point_number", "programming_number", "label_name", "points_type" }.Select(c => rows[1][c]).ToArray());
            Assert.Equal(new object[] { "2", "5", "201", "L:2 P:5 N:201", "MDA2Y" },
                new[] { "loop_number", "point_number", "programming_number", "label_name", "points_type" }.Select(c => rows[2][c]).ToArray());
            Assert.Equal(3, Grid.Rows.Count);

            // View: a grid click shows the point in the inputs, also with automatic point on.
            Mode("RadioButton_View_036");
            Get<CheckBox>("AutoPoint_075").Checked = true;
            Click("1", "1");
            Assert.Equal("1", Get<ComboBox>("PointNumber_Input").SelectedItem);
            Assert.Equal("Stairs", Get<TextBox>("LabelName_Input_049").Text);
            Assert.Equal("102", Get<TextBox>("ProgrammingNumber_Input").Text);
            Assert.Equal("SIRAY", Get<Label>("Label_Point_Type").Text);

            // Modify point 5 of loop 1 into point 6 (confirmed): its relay follows, the relay of point 5
            // on loop 2 stays.
            Get<CheckBox>("AutoPoint_075").Checked = false;
            Mode("RadioButton_Modify_034");
            Click("1", "5");
            Pick("PointNumber_Input", "6");
            Get<TextBox>("LabelName_Input_049").Text = "Hall B";
            Act();
            Assert.Contains(boxes, b => b.StartsWith(GlobalFunctions.GetByID(10532) + " 5 " + GlobalFunctions.GetByID(10536) + " 6 ?"));
            Assert.Null(Point("1", "5"));
            Assert.Equal("Hall B", Point("1", "6")["label_name"]);
            Assert.Equal("101", Point("1", "6")["programming_number"]);
            Assert.Equal(new object[] { "6", "A30XHA" }, new[] { Relay("1")["point_number"], Relay("1")["relay_type"] });
            Assert.Equal(new object[] { "5", "MDA1Y" }, new[] { Relay("2")["point_number"], Relay("2")["relay_type"] });

            // Delete point 5 of loop 2 (confirmed) and its relay; a relay of point 5 on loop 1 stays. The
            // main window's tree, which the delete rebuilds twice, shows each of the two panels once.
            Exec(file, "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, point_number, relay_type) VALUES ('1','1','1','3','5','MDA1Y');" +
                       "INSERT INTO central_settings (user_id, central_number, central_name, loop_number) VALUES ('1','2','PARIS','1')");
            Reload();
            main = StartMain(Runner.TempFolder());
            main.OpenDataFile(file);
            var tree = TestSupport.Get<TreeView>(main, "FastViewInTreeView");
            // The panels once a rebuild that counted that many points has ended.
            string[] Panels(string points) => tree.Visible && TestSupport.Get<Label>(main, "LabelTotalPoint_").Text == points ? tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray() : null;
            Pump(() => Panels("000003") != null);
            Mode("RadioButton_Delete_035");
            Click("2", "5");
            Act();
            Assert.Contains(boxes, b => b.StartsWith(GlobalFunctions.GetByID(10534) + " 5 ?"));
            Assert.Null(Point("2", "5"));
            Assert.Null(Relay("2"));
            Assert.NotNull(Relay("1"));
            Assert.NotNull(Relay("3"));
            Assert.Equal(2, Points().Length);
            Assert.Equal(2, ((DataTable)Tables.GetProperty("Points").GetValue(null)).Rows.Count);
            // Checked on the read the wait ended with: the second rebuild may already hide the tree again.
            string[] panels = null;
            Pump(() => (panels = Panels("000002"))?.Length == 2);
            Assert.Equal(new[] { "CID-01", "CID-02" }, panels);

            // Filters: central and loop, a label, and a point on any central and loop.
            AddPoint("2", "7", "202", "KMAY", comment: "lift, \"east\"");
            Mode("RadioButton_View_036");
            Assert.Equal(new[] { "1/6", "1/1" }, Filter("1", "1", null, ""));
            Assert.Equal(new[] { "2/7" }, Filter("1", "2", "MAX", ""));
            Assert.Equal(new[] { "1/1" }, Filter("1", "MAX", null, "Stairs"));
            Assert.Equal(new[] { "2/7" }, Filter("MAX", "MAX", "7", ""));
            Assert.Equal(3, Filter("MAX", null, null, "").Length);

            // Export: the grid as a CSV file, whose name the message gives.
            int before = boxes.Count;
            Get<Button>("Export_To_Excel").PerformClick();
            string csv = boxes.Skip(before).Single();
            Assert.StartsWith("Exported with the name: ", csv);
            csv = csv.Substring("Exported with the name: ".Length);
            string[] lines = File.ReadAllLines(csv);
            File.Delete(csv);
            string folder = csv.Substring(0, csv.LastIndexOf('\\'));
            if (!Directory.EnumerateFileSystemEntries(folder).Any())
                Directory.Delete(folder);
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("id,user_id,central_number,loop_number,point_number,programming_number,label_name,points_type,comment,", lines[0]);
            Assert.Contains(lines, l => l.Contains(",1,1,2,7,202,L:2 P:7 N:202,KMAY,\"lift, \"\"east\"\"\","));
        }

        [Fact]
        public void TheTreeFindsThePointByItsProgrammingNumber()
        {
            AddPoint("2", "3", "77", "PUCAY", label: "Door");
            Mode("RadioButton_View_036");
            Get<TextBox>("LabelName_Input_049").Text = "";

            // As FormMain.NodeClick does after a double-click on the point in the tree.
            page.DoDataBaseGetAllRows("1", "2", "programming_number", "77");
            Pump(() => Get<TextBox>("LabelName_Input_049").Text == "Door");
            Assert.Equal("Door", Get<TextBox>("LabelName_Input_049").Text);
            Assert.Equal("3", Get<ComboBox>("PointNumber_Input").SelectedItem);
            Assert.Equal("PUCAY", Get<Label>("Label_Point_Type").Text);
        }

        [Fact]
        public void RefusesAnEmptyProgrammingNumberADuplicateAndAFullLoop()
        {
            string fill = GlobalFunctions.GetByID(10482);
            Assert.NotEqual("", fill);

            AddPoint("1", "5", "", "A30XHA");
            Assert.Equal(new[] { fill }, boxes);
            Assert.Empty(Points());

            AddPoint("1", "5", "101", "A30XHA");
            AddPoint("1", "5", "102", "SIRAY");
            AddPoint("1", "6", "101", "SIRAY");
            string exist = GlobalFunctions.GetByID(10512) + " [ {0} ] " + GlobalFunctions.GetByID(10513) + " [ {1}] " + GlobalFunctions.GetByID(10426);
            Assert.Equal(new[] { fill, string.Format(exist, 5, 102), string.Format(exist, 6, 101) }, boxes);
            Assert.Equal("A30XHA", Points().Single()["points_type"]);

            // The same numbers on the other loop are fine.
            AddPoint("2", "5", "101", "SIRAY");
            Assert.Equal(2, Points().Length);

            // A loop holds 199 points.
            Exec(file, "INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type) VALUES " +
                       string.Join(",", Enumerable.Range(1, 199).Where(p => p != 5).Select(p => "('1','1','1','" + p + "','" + (p + 1000) + "','x','KMAY')")));
            Reload();
            AddPoint("1", "2", "5000", "KMAY");
            Assert.Equal(GlobalFunctions.GetByID(10497), boxes.Last());
            Assert.Equal(200, Points().Length);
        }
    }
}
