using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeltaRa;
using SeltaRa.Forms;
using SeltaRa.Forms.Import_Export_Database;
using SeltaRa.Forms.Others;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// Export, import and search all on data files the main window makes and opens. The main window
    /// is started (and shown) in a folder that holds the SQL files the program ships; its workspace
    /// is that folder's WorkSpace. The file "source" holds central 1 (2 loops), points 1-1-1 Hall,
    /// 1-1-2 Kitchen and 1-2-1 Garage, relay 3 Bell on point 1-1-2 and zone 1 Ground.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class ImportExportSearchTests : IDisposable
    {
        readonly string work = Runner.TempFolder();
        readonly FormMain main;
        readonly List<string> boxes = new List<string>();
        readonly List<Form> dialogs = new List<Form>();
        readonly System.Windows.Forms.Timer answer;
        // The button a message box with Yes/No is answered with.
        string reply = "Yes";

        public ImportExportSearchTests()
        {
            // Message boxes are read and answered (or closed); the login is closed as nobody logs
            // in; the dialog shown after opening a file with data is closed; the modal dialogs the
            // main window's buttons open are noted and closed.
            answer = AnswerBoxes(boxes, f => Press(f, reply), form =>
            {
                if (form is FormLogin || form is OpenSaveOver)
                {
                    form.Close();
                }
                else if ((form is FormImportDatabase || form is FormExportSaveDatabase) && form.Modal)
                {
                    dialogs.Add(form);
                    form.Close();
                }
            });

            main = StartMain(work);
            Get<ToolStripButton>(main, "MenuButtonConfiguration_083").PerformClick();

            // The source file, made as the new file dialog makes one, filled and opened again.
            New("source");
            WaitForTree();
            Exec(WorkSpaceFile("source"),
                "INSERT INTO central_settings (user_id, central_number, central_name, loop_number) VALUES ('1','1','LYON','2');" +
                "INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type) VALUES " +
                "('1','1','1','1','101','Hall','OPTICO'),('1','1','1','2','102','Kitchen','TERMICO'),('1','1','2','1','201','Garage','OPTICO');" +
                "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, point_number, label_name, relay_type) VALUES " +
                "('1','1','1','3','2','Bell','MDA1Y');" +
                "INSERT INTO zone_settings (user_id, zone_number, central_number, label_name, loop_number_1, start_point_number_1, end_point_number_1) VALUES " +
                "('1','1','1','Ground','1','1','2');");
            Close();
            main.OpenDataFile(WorkSpaceFile("source"));
            WaitForTree();
            boxes.Clear();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is FormSearchInAll).ToArray())
                form.Dispose();
            answer.Dispose();
            StopMain(main);
            GlobalVariables.Form.NewFileDatabase = null;
            CloseAll();
        }

        T Find<T>(string name) where T : Control => (T)typeof(FormMain).GetField(name, Any).GetValue(main);

        static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();

        string WorkSpaceFile(string name) => Path.Combine(GlobalVariables.GetWorkSpace, name + ".config");

        static void Exec(string file, string sql)
        {
            using (var c = new SQLiteConnection("data source=" + file))
            {
                c.Open();
                new SQLiteCommand(sql, c).ExecuteNonQuery();
            }
        }

        static string[] Rows(string file, string sql)
        {
            using (var c = new SQLiteConnection("data source=" + file))
            {
                var t = new DataTable();
                new SQLiteDataAdapter(sql, c).Fill(t);
                return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            }
        }

        /// <summary>Pumps the window until the check holds: the tree is built on a thread of its own.</summary>
        static void WaitFor(Func<bool> check) => Wait(check, 10000);

        /// <summary>Every node of the tree by its path, once the loader has shown it again.</summary>
        string[] Tree()
        {
            var paths = new List<string>();
            void Add(TreeNodeCollection nodes)
            {
                foreach (TreeNode node in nodes)
                {
                    paths.Add(node.FullPath);
                    Add(node.Nodes);
                }
            }
            Add(Find<TreeView>("FastViewInTreeView").Nodes);
            return paths.ToArray();
        }

        void WaitForTree(params string[] nodes)
        {
            WaitFor(() => Find<TreeView>("FastViewInTreeView").Visible && Find<Panel>("PanelTreeViewSearch").Visible
                          && (nodes.Length == 0 || Tree().SequenceEqual(nodes)));
        }

        /// <summary>A new file as the new file dialog makes it (and opens it).</summary>
        static void New(string name)
        {
            using (var dialog = new FormNewFileDatabase())
            {
                dialog.Show();
                Get<TextBox>(dialog, "FileName_Input").Text = name;
                Click(dialog, "ButtonSave_10080");
                Application.DoEvents();
            }
        }

        /// <summary>ButtonCloseDataFile, confirmed (its question is not kept).</summary>
        void Close()
        {
            reply = "Yes";
            Find<Button>("ButtonCloseDataFile").PerformClick();
            Assert.False(GlobalVariables.FileOpened);
            boxes.Clear();
        }

        FormExportSaveDatabase Export(string name)
        {
            var dialog = new FormExportSaveDatabase();
            dialog.Show();
            Get<TextBox>(dialog, "FileName_Input").Text = name;
            Click(dialog, "ButtonSave_10080");
            Application.DoEvents();
            return dialog;
        }

        /// <summary>The import dialog with the points of file listed (as its open button lists them) and rows chosen.</summary>
        FormImportDatabase Import(string file, params int[] rows)
        {
            var dialog = new FormImportDatabase();
            dialog.Show();
            typeof(FormImportDatabase).GetMethod("LoadFile", Any).Invoke(dialog, new object[] { file });
            var list = Get<ImportListBox>(dialog, "ImportList");
            Assert.Equal(new[] { "Hall", "Kitchen", "Garage" }, list.Items.Cast<ImportListBox.GetItems>().Select(i => i.label_name.TrimEnd(' ', '-')));
            // Painting the rows leaves the items' numbers as the file holds them.
            list.Refresh();
            Assert.Equal(new[] { "1", "1", "1" }, list.Items.Cast<ImportListBox.GetItems>().Select(i => i.central_number));
            foreach (int row in rows)
                list.SetSelected(row, true);
            Application.DoEvents();
            Click(dialog, "ButtonImport_082");
            return dialog;
        }

        [Fact]
        public void ExportSavesACopyUnderANewNameAndRefusesTheSettingsNamesAndAnExistingFileUnlessConfirmed()
        {
            string invalid = GlobalFunctions.GetByID(10381);
            FormExportSaveDatabase dialog = Export("settings");
            Assert.Equal(new[] { invalid }, boxes);
            Assert.True(dialog.Visible);
            dialog.Close();
            Assert.False(File.Exists(WorkSpaceFile("settings")));

            dialog = Export("copy");
            Assert.True(dialog.IsDisposed);
            string points = "SELECT central_number, loop_number, point_number, label_name FROM point_settings ORDER BY id";
            Assert.Equal(Rows(WorkSpaceFile("source"), points), Rows(WorkSpaceFile("copy"), points));
            Assert.Equal(3, Rows(WorkSpaceFile("copy"), points).Length);
            Assert.Equal(WorkSpaceFile("source"), GlobalVariables.DataBaseName);

            // The source changes; the existing copy is kept on No and replaced on Yes.
            Exec(WorkSpaceFile("source"), "DELETE FROM point_settings WHERE label_name='Garage'");
            boxes.Clear();
            reply = "No";
            dialog = Export("copy");
            Assert.Equal(new[] { "copy.config " + GlobalFunctions.GetByID(10426) }, boxes);
            Assert.True(dialog.Visible);
            Assert.Equal(3, Rows(WorkSpaceFile("copy"), points).Length);
            dialog.Close();
            reply = "Yes";
            dialog = Export("copy");
            Assert.True(dialog.IsDisposed);
            Assert.Equal(Rows(WorkSpaceFile("source"), points), Rows(WorkSpaceFile("copy"), points));
        }

        [Fact]
        public void ImportCopiesTheChosenPointsWithTheirPanelAndRelaysAndRefusesOnesTheFileHas()
        {
            Export("copy");
            Close();
            New("target");
            WaitForTree();

            // Hall and Kitchen: the panel comes with them (the target has none), and Kitchen's relay.
            FormImportDatabase dialog = Import(WorkSpaceFile("copy"), 0, 1);
            Assert.True(dialog.IsDisposed);
            Assert.Empty(boxes);
            string target = WorkSpaceFile("target");
            Assert.Equal(new[] { "1|1|LYON|2" }, Rows(target, "SELECT user_id, central_number, central_name, loop_number FROM central_settings"));
            Assert.Equal(new[] { "1|1|1|1|101|Hall|OPTICO", "1|1|1|2|102|Kitchen|TERMICO" },
                Rows(target, "SELECT user_id, central_number, loop_number, point_number, programming_number, label_name, points_type FROM point_settings ORDER BY id"));
            Assert.Equal(new[] { "1|1|3|2|Bell" }, Rows(target, "SELECT central_number, loop_number, relay_number, point_number, label_name FROM relay_settings"));
            Assert.Empty(Rows(target, "SELECT * FROM zone_settings"));
            WaitForTree("CID-01", @"CID-01\Points", @"CID-01\Points\Loop-01", @"CID-01\Points\Loop-01\Point-001 Hall",
                        @"CID-01\Points\Loop-01\Point-002 Kitchen", @"CID-01\Points\Loop-02", @"CID-01\Relays", @"CID-01\Relays\Relay-003 Bell", @"CID-01\Zones");
            Assert.Equal("000002", Find<Label>("LabelTotalPoint_").Text);

            // Hall again is refused (its number is taken), Garage comes in.
            dialog = Import(WorkSpaceFile("copy"), 0, 2);
            Assert.Equal(new[] { GlobalFunctions.GetByID(39) + " [ 1-1-1 ] " + GlobalFunctions.GetByID(10426) }, boxes);
            Assert.Equal(new[] { "Hall", "Kitchen", "Garage" }, Rows(target, "SELECT label_name FROM point_settings ORDER BY id"));
            Assert.Single(Rows(target, "SELECT * FROM central_settings"));
            WaitForTree("CID-01", @"CID-01\Points", @"CID-01\Points\Loop-01", @"CID-01\Points\Loop-01\Point-001 Hall",
                        @"CID-01\Points\Loop-01\Point-002 Kitchen", @"CID-01\Points\Loop-02", @"CID-01\Points\Loop-02\Point-001 Garage",
                        @"CID-01\Relays", @"CID-01\Relays\Relay-003 Bell", @"CID-01\Zones");
        }

        [Fact]
        public void SearchAllFindsPointsRelaysAndZonesByLabelOrNumberAndSelectsTheHitInTheTree()
        {
            var search = new FormSearchInAll();
            search.Show();
            var list = Get<ListBox>(search, "ResultList");
            string[] Find(string text)
            {
                Get<TextBox>(search, "SearchInput").Text = text;
                Click(search, "ButtonSearch_10580");
                Application.DoEvents();
                return list.Items.Cast<object>().Select(i => list.GetItemText(i)).ToArray();
            }
            TreeNode Selected() => this.Find<TreeView>("FastViewInTreeView").SelectedNode;

            Assert.Equal(new[] { "CID-01 Loop-01 Point-002 Kitchen" }, Find("kitch"));
            Assert.Equal(@"CID-01\Points\Loop-01\Point-002 Kitchen", Selected().FullPath);

            Assert.Equal(new[] { "CID-01 Relay-003 Bell" }, Find("BELL"));
            Assert.Equal(@"CID-01\Relays\Relay-003 Bell", Selected().FullPath);

            // A number finds the points, relays and zones with that number.
            Assert.Equal(new[] { "CID-01 Loop-01 Point-001 Hall", "CID-01 Loop-02 Point-001 Garage", "CID-01 Zone-001 Ground" }, Find("1"));
            Assert.Equal(@"CID-01\Points\Loop-01\Point-001 Hall", Selected().FullPath);
            list.SelectedIndex = 2;
            Assert.Equal(@"CID-01\Zones\Zone-001 Ground", Selected().FullPath);

            Assert.Empty(boxes);
            Assert.Empty(Find("attic"));
            Assert.Equal(new[] { GlobalFunctions.GetByID(10338) }, boxes);
        }

        [Fact]
        public void TheMainWindowButtonsOpenTheDialogsAndExportNeedsAnOpenFile()
        {
            Find<Button>("ButtonImportDBFile").PerformClick();
            Find<Button>("ButtonExportDBFile").PerformClick();
            Assert.Equal(new[] { typeof(FormImportDatabase), typeof(FormExportSaveDatabase) }, dialogs.Select(d => d.GetType()));
            Assert.Empty(boxes);

            typeof(FormMain).GetMethod("ButtonSearch_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            FormSearchInAll search = Application.OpenForms.OfType<FormSearchInAll>().Single();
            Assert.True(search.TopMost);
            search.Close();

            // With no file open the export only says so (it no longer sends the panel an order).
            Close();
            dialogs.Clear();
            typeof(FormMain).GetMethod("ButtonExportDBFile_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.Equal(new[] { GlobalFunctions.GetByID(10462) }, boxes);
            Assert.Empty(dialogs);
        }
    }
}
