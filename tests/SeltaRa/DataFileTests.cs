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
    /// Data files as the main window makes, opens and closes them, and the central page on one. The
    /// main window is started (and shown) in a folder that holds the SQL files the program ships; its
    /// workspace is that folder's WorkSpace.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class DataFileTests : IDisposable
    {
        readonly int panels = GlobalVariables.GlobalOptions.ControlPanelCount;
        readonly string work = Runner.TempFolder();
        readonly FormMain main;
        readonly List<string> boxes = new List<string>();
        readonly List<string> opened = new List<string>();
        readonly System.Windows.Forms.Timer answer;

        public DataFileTests()
        {
            // Message boxes are read and answered "Yes" (or closed); the login is closed as nobody
            // logs in; the dialog shown after opening a file with data is read and closed.
            answer = AnswerBoxes(boxes, f => Press(f), form =>
            {
                if (form is FormLogin)
                {
                    form.Close();
                }
                else if (form is OpenSaveOver over)
                {
                    opened.Add(over.GetFileName);
                    form.Close();
                }
            });

            main = StartMain(work);
            GlobalVariables.GlobalOptions.ControlPanelCount = 2;
            // "Configurations" shows the hot bar with the file buttons.
            Get<ToolStripButton>(main, "MenuButtonConfiguration_083").PerformClick();
            boxes.Clear();
        }

        public void Dispose()
        {
            answer.Dispose();
            StopMain(main);
            GlobalVariables.Form.CentralSettings = null;
            GlobalVariables.Form.NewFileDatabase = null;
            GlobalVariables.GlobalOptions.ControlPanelCount = panels;
            CloseAll();
        }

        T Find<T>(string name) where T : Control => (T)typeof(FormMain).GetField(name, Any).GetValue(main);

        string WorkSpaceFile(string name) => Path.Combine(GlobalVariables.GetWorkSpace, name + ".config");

        /// <summary>Pumps the window until the check holds: the tree is built on a thread of its own.</summary>
        static void WaitFor(Func<bool> check) => Wait(check, 10000);

        /// <summary>Every node of the tree by its path, once the loader has shown it again.</summary>
        string[] Tree()
        {
            var tree = Find<TreeView>("FastViewInTreeView");
            if (!tree.Visible || !Find<Panel>("PanelTreeViewSearch").Visible)
                return null;
            var paths = new List<string>();
            void Add(TreeNodeCollection nodes)
            {
                foreach (TreeNode node in nodes)
                {
                    paths.Add(node.FullPath);
                    Add(node.Nodes);
                }
            }
            Add(tree.Nodes);
            return paths.ToArray();
        }

        void WaitForTree(string centrals, params string[] nodes)
        {
            WaitFor(() => Find<Label>("LabelTotalCentral_").Text == centrals && Tree() != null && Tree().SequenceEqual(nodes));
        }

        /// <summary>The new file dialog as ButtonAddNewFile opens it (not modal here), given a name and saved.</summary>
        FormNewFileDatabase Save(string name)
        {
            var dialog = new FormNewFileDatabase();
            GlobalVariables.Form.NewFileDatabase = dialog;
            dialog.Show();
            Get<TextBox>(dialog, "FileName_Input").Text = name;
            Get<Button>(dialog, "ButtonSave_10080").PerformClick();
            Application.DoEvents();
            return dialog;
        }

        static readonly string[] Tables =
        {
            "camera_multiple_viewer", "camera_settings", "central_settings", "com_port_settings", "icon_camera_map", "icon_map",
            "list_settings", "map_image", "point_settings", "relay_settings", "serial_port_connection_panels", "tcp_ip_connection_panels",
            "zone_settings"
        };

        [Fact]
        public void ANewFileIsMadeWithTheTablesAndOpenedAndAnEmptyOrExistingNameIsRefused()
        {
            string invalid = GlobalFunctions.GetByID(10381);
            Assert.NotEqual("", invalid);

            FormNewFileDatabase dialog = Save("  ");
            Assert.Equal(new[] { invalid }, boxes);
            Assert.True(dialog.Visible);
            Assert.False(GlobalVariables.FileOpened);
            dialog.Close();

            string file = WorkSpaceFile("project");
            dialog = Save("project");
            Assert.True(dialog.IsDisposed);
            Assert.True(File.Exists(file));
            Assert.Equal(Tables, Query(file, "SELECT name FROM sqlite_master WHERE type='table' AND name<>'sqlite_sequence' ORDER BY name")
                                     .Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            // Open as ButtonOpenDataBase leaves a file: the tables loaded, the buttons for an open
            // file, the name in the bottom bar, an empty tree and the search panel.
            WaitForTree("00");
            Assert.True(GlobalVariables.FileOpened);
            Assert.Equal(file, GlobalVariables.DataBaseName);
            Assert.Equal("project", Find<Label>("LFileName").Text);
            Assert.Equal(0, ((DataTable)DB.GetNestedType("Tables").GetProperty("Centrals").GetValue(null)).Rows.Count);
            Assert.True(Find<Button>("ButtonCloseDataFile").Enabled);
            Assert.True(Find<RadioButton>("RadioCentralSettings").Enabled);
            Assert.False(Find<Button>("ButtonAddNewFile").Enabled);
            Assert.Empty(opened);

            // Closed (confirmed), the same name is refused.
            Find<Button>("ButtonCloseDataFile").PerformClick();
            Assert.False(GlobalVariables.FileOpened);
            Assert.Equal("", Find<Label>("LFileName").Text);
            boxes.Clear();
            dialog = Save("project");
            Assert.Equal(new[] { "project.config " + GlobalFunctions.GetByID(10426) }, boxes);
            Assert.True(dialog.Visible);
            Assert.False(GlobalVariables.FileOpened);
            dialog.Close();
        }

        [Fact]
        public void CentralsAreAddedModifiedAndDeletedADuplicateIsRefusedAndTheTreeShowsThem()
        {
            string file = WorkSpaceFile("centrals");
            Save("centrals");
            WaitForTree("00");

            // As RadioCentralSettings_CheckedChanged and LoadIntoMainMDI open it.
            Find<RadioButton>("RadioCentralSettings").Checked = true;
            Application.DoEvents();
            FormCentralSettings page = GlobalVariables.Form.CentralSettings;
            Assert.Contains(page, Find<Panel>("MainPanel").Controls.Cast<Control>());
            Assert.Equal(new[] { "1", "2" }, Get<ModernComboBox>(page, "CentralNumber_Input").Items.Cast<string>());
            Assert.Equal(new[] { "ZAFIR", "COMPACT LYON", "LYON" }, Get<ModernComboBox>(page, "CentralName_Input").Items.Cast<string>());

            void Mode(string radio) => Get<RadioButton>(page, radio).Checked = true;
            void Pick(string combo, string value) => GlobalFunctions.ChangeText_ComboBox(Get<ModernComboBox>(page, combo), value);
            void Act() => Get<Button>(page, "ButtonAction_036").PerformClick();
            void Click(string central)
            {
                var grid = Get<DataGridView>(page, "ShowInDataGridView");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["central_number"].Value.ToString() == central).Selected = true;
                typeof(FormCentralSettings).GetMethod("ShowInDataGridView_Click", Any).Invoke(page, new object[] { grid, EventArgs.Empty });
            }
            void Add(string central, string model, string loops)
            {
                Mode("RadioButton_ADD_033");
                Pick("CentralNumber_Input", central);
                Pick("CentralName_Input", model);
                Pick("NumberOfLoops_Input", loops);
                Act();
            }
            DataRow[] Centrals() => Query(file, "SELECT * FROM central_settings ORDER BY central_number").Rows.Cast<DataRow>().ToArray();

            // Central 1, with its day start, Monday and a siren delay.
            Mode("RadioButton_ADD_033");
            Get<DateTimePicker>(page, "StartModeDay_Input").Value = DateTime.Today.AddHours(7).AddMinutes(30);
            Get<CheckBox>(page, "Weekdays_Monday_020").Checked = true;
            Get<DateTimePicker>(page, "GeneralActiveSiren_Input").Value = DateTime.Today.AddMinutes(2).AddSeconds(30);
            Get<TextBox>(page, "WelcomeMessage_Input").Text = "Hall's panel";
            Add("1", "LYON", "2");
            DataRow one = Centrals().Single();
            Assert.Equal(new object[] { "1", "1", "LYON", "2", "07:30", "00:00", "1", "0", "02:30", "00:00", "Hall's panel" },
                new[] { "user_id", "central_number", "central_name", "loop_number", "start_mode_day", "start_night_mode", "weekdays_monday",
                        "weekdays_sunday", "general_active_siren", "avers_active_output", "welcome_message" }.Select(c => one[c]).ToArray());
            WaitForTree("01", "CID-01", @"CID-01\Points", @"CID-01\Points\Loop-01", @"CID-01\Points\Loop-02", @"CID-01\Relays", @"CID-01\Zones");
            Assert.Equal(1, Get<DataGridView>(page, "ShowInDataGridView").Rows.Count);

            // The same number again is refused.
            Add("1", "ZAFIR", "1");
            Assert.Equal(GlobalFunctions.GetByID(3) + " [ 1 ] " + GlobalFunctions.GetByID(10426), boxes.Last());
            Assert.Equal("LYON", Centrals().Single()["central_name"]);

            Add("2", "ZAFIR", "1");
            WaitForTree("02", "CID-01", @"CID-01\Points", @"CID-01\Points\Loop-01", @"CID-01\Points\Loop-02", @"CID-01\Relays", @"CID-01\Zones",
                              "CID-02", @"CID-02\Points", @"CID-02\Points\Loop-01", @"CID-02\Relays", @"CID-02\Zones");

            // View shows a row; Modify keeps the central's number and changes its loops.
            Mode("RadioButton_View_036");
            Click("1");
            Assert.Equal("Hall's panel", Get<TextBox>(page, "WelcomeMessage_Input").Text);
            Assert.Equal("07:30", Get<DateTimePicker>(page, "StartModeDay_Input").Value.ToString("HH:mm"));
            Assert.True(Get<CheckBox>(page, "Weekdays_Monday_020").Checked);
            Mode("RadioButton_Modify_034");
            Assert.False(Get<ModernComboBox>(page, "CentralNumber_Input").Enabled);
            Click("2");
            Pick("NumberOfLoops_Input", "3");
            Act();
            Assert.Equal(new[] { "2", "3" }, Centrals().Select(r => r["loop_number"].ToString()));
            WaitForTree("02", "CID-01", @"CID-01\Points", @"CID-01\Points\Loop-01", @"CID-01\Points\Loop-02", @"CID-01\Relays", @"CID-01\Zones",
                              "CID-02", @"CID-02\Points", @"CID-02\Points\Loop-01", @"CID-02\Points\Loop-02", @"CID-02\Points\Loop-03",
                              @"CID-02\Relays", @"CID-02\Zones");

            // Delete central 2 (confirmed).
            Mode("RadioButton_Delete_035");
            Click("2");
            Act();
            Assert.Equal(new[] { "1" }, Centrals().Select(r => r["central_number"].ToString()));
            Assert.StartsWith(GlobalFunctions.GetByID(35), boxes.Last());
            WaitForTree("01", "CID-01", @"CID-01\Points", @"CID-01\Points\Loop-01", @"CID-01\Points\Loop-02", @"CID-01\Relays", @"CID-01\Zones");

            // Closed and opened again: the tree and the counters, and the dialog naming the file.
            Find<Button>("ButtonCloseDataFile").PerformClick();
            Assert.False(GlobalVariables.FileOpened);
            Assert.Equal("00", Find<Label>("LabelTotalCentral_").Text);
            main.OpenDataFile(file);
            WaitForTree("01", "CID-01", @"CID-01\Points", @"CID-01\Points\Loop-01", @"CID-01\Points\Loop-02", @"CID-01\Relays", @"CID-01\Zones");
            WaitFor(() => opened.Count == 1);
            Assert.Equal(file, opened.Single());
            Assert.DoesNotContain(boxes, b => b.StartsWith("Exception"));
        }
    }
}
