using System;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using SeltaRa.Classes;

namespace SeltaRa.Forms
{
    public partial class FormMain : SeltaRa.Themes.FormThemes
    {
        #region "Private Function"

        /// <summary>
        /// check exists child in node and return bool
        /// </summary>
        /// <param name="node"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool NodeExists(TreeNode node, string key)
        {
            // Depth-first search over all descendants, comparing display text rather than node
            // keys.
            foreach (TreeNode childNode in node.Nodes)
            {
                // The text match is case-sensitive and ordinal.
                if (childNode.Text.Equals(key)) return true;

                // search recursively
                if (NodeExists(childNode, key))
                    return true;
                Thread.Sleep(1);
            }
            return false;
        }

        /// <summary>
        /// -INT_TO_STR function
        /// this function convert number for example : 1 >> as String "1"
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        string INT_TO_STR(int index)
        {
            return index.ToString();
        }

        /// <summary>
        /// True when text is a number written as INT_TO_STR writes it, so the lookups by
        /// INT_TO_STR find its rows.
        /// </summary>
        bool TryReadNumber(string text, out int number)
        {
            return int.TryParse(text, out number) && INT_TO_STR(number) == text;
        }
        
        /// <summary>
        /// this function Fill loop number on central number
        /// </summary>
        /// <param name="Points"></param>
        /// <param name="loop"></param>
        /// <param name="central"></param>
        /// <param name="Node"></param>
        private void GetPointsList(DataRow[] Points, int loop, int central, TreeNode Node)
        {
            try
            {
                // Rows match on exact text. The filter compares against the int rendered by
                // ToString, so stored numbers with padding or spaces never match.
                var Rows = from PointFields in Points.AsEnumerable()
                              where PointFields.Field<string>("loop_number") == INT_TO_STR(loop) && PointFields.Field<string>("central_number") == INT_TO_STR(central)
                              select PointFields;

                var PointRows = new List<TreeNode>();
                int i = 1;
                foreach (var items in Rows)
                {
                    var PointName = items["label_name"].ToString();
                    // An empty label ends the whole method at once. Points collected before it are
                    // dropped too, because AddRange below is never reached.
                    if (string.IsNullOrEmpty(PointName))
                    {
                        return;
                    }
                    var _Node = new TreeNode(PointName);
                    // The Tag keeps the programming number so a selected point can be traced back
                    // to its database row.
                    _Node.Tag = items["programming_number"];
                    PointRows.Add(_Node);
                    i++;
                }
                // Nodes are gathered off the UI thread and added in one AddRange on the UI thread.
                // This keeps a single cross-thread call per loop instead of one per point.
                this.Invoke((MethodInvoker)delegate()
                {
                    Node.Nodes.AddRange(PointRows.ToArray());
                });
                PointRows.Clear();
                Thread.Sleep(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-GPL 0x00000002: " + ex.Message);
            }
        }

        private void Load_PointToTree(DataRow[] Points, int central)
        {
            try
            {
                // loop_number is read as a string, so "1" and "01" count as two distinct loops
                // here, but only "1" matches INT_TO_STR(1) later.
                var Datas = Points.Select(PointFields => PointFields.Field<string>("loop_number")).Distinct().OrderBy(kernel.ToINT);
                int i = 0;
                int loop = 1;
                // Loops are visited by each distinct loop_number value that reads as a number.
                foreach (var LoopText in Datas)
                {
                    if (!TryReadNumber(LoopText, out loop)) continue;
                    i++;
                    var key = "Central:" + INT_TO_STR(central);
                    TreeNode PointsNodes = FastViewInTreeView.Nodes[key];
                    if (PointsNodes != null)
                    {
                        TreeNode PointKey = PointsNodes.Nodes["Points"];
                        if (PointKey != null)
                        {
                            var LoopNumber = "Loop:" + loop;
                            // A loop node is created once per panel. If it already exists, the
                            // points are appended to it again, so a second call for the same panel
                            // adds duplicate children.
                            if (PointKey.Nodes[LoopNumber] == null)
                            {
                                TreeNode LoopNumberKey = null;
                                // Invoke blocks until the UI thread has created the node, so
                                // LoopNumberKey is set before the null check below.
                                this.Invoke((MethodInvoker)delegate()
                                {
                                    // The key and text are both "Loop:n", which lets the lookup by
                                    // key above find the node.
                                    LoopNumberKey = PointKey.Nodes.Add(LoopNumber, LoopNumber);
                                });
                                if (LoopNumberKey != null)
                                {
                                    GetPointsList(Points, loop, central, LoopNumberKey);    
                                }
                            }
                            else
                            {
                                var LoopNumberKey = PointKey.Nodes[LoopNumber];
                                if (LoopNumberKey!=null)
                                {
                                    GetPointsList(Points, loop, central, LoopNumberKey);    
                                }
                                
                            }

                            
                        }
                    }

                    // Every 1024 iterations the worker yields for 1 ms. The same counter pattern
                    // is used in the relay, zone, list and panel loops.
                    if (i == 1024)
                    {
                        Thread.Sleep(1);
                        i = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-GPL 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// this function Fill loop number on central number
        /// </summary>
        /// <param name="Relays"></param>
        /// <param name="loop"></param>
        /// <param name="central"></param>
        /// <param name="Node"></param>
        private void GetRelaysList(DataRow[] Relays, int loop, int central, TreeNode Node)
        {
            try
            {
                // With no relay rows for this panel, nothing is added and no UI call is made.
                if (Relays == null || Relays.Any() == false)
                {
                    return;
                }

                var Rows = from Fields in Relays.AsEnumerable()
                           where Fields.Field<string>("loop_number") == INT_TO_STR(loop) && Fields.Field<string>("central_number") == INT_TO_STR(central)
                           select Fields;

                var RelayRows = new List<TreeNode>();

                foreach (var items in Rows)
                {
                    var PointName = items["label_name"].ToString();
                    // As with points, an empty label stops the method before any relay of this
                    // loop reaches the tree.
                    if (string.IsNullOrEmpty(PointName))
                    {
                        return;
                    }
                    RelayRows.Add(new TreeNode(PointName));
                }

                this.Invoke((MethodInvoker)delegate()
                {
                    Node.Nodes.AddRange(RelayRows.ToArray());
                });
                RelayRows.Clear();
                Thread.Sleep(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-GRL 0x00000001: " + ex.Message);
            }
        }

        private void Load_RelayToTree(DataRow[] Relays, int central)
        {
            try
            {
                if (Relays == null || Relays.Any() == false)
                {
                    return;
                }
                var Datas = Relays.Select(RelaysFields => RelaysFields.Field<string>("loop_number")).Distinct().OrderBy(kernel.ToINT);
                int i = 0;
                int loop = 1;
                foreach (var LoopText in Datas)
                {
                    if (!TryReadNumber(LoopText, out loop)) continue;
                    i++;
                    var key = "Central:" + INT_TO_STR(central);

                    TreeNode RelaysNodes = FastViewInTreeView.Nodes[key];
                    if (RelaysNodes != null)
                    {
                        TreeNode RelaysKey = RelaysNodes.Nodes["Relays"];
                        if (RelaysKey != null)
                        {
                            string LoopNumber = "Loop:" + loop;
                            // Unlike points, relays are only filled when the loop node is new, so
                            // an existing loop node is left as it is.
                            if (RelaysKey.Nodes[LoopNumber] == null)
                            {
                                TreeNode LoopNumberKey = null;
                                this.Invoke((MethodInvoker)delegate()
                                {
                                    // This Add(text) overload sets no key. A later lookup by
                                    // "Loop:n" on this collection returns null, so each call
                                    // creates a new loop node.
                                    LoopNumberKey = RelaysKey.Nodes.Add(LoopNumber);
                                });

                                if (LoopNumberKey != null)
                                {
                                    GetRelaysList(Relays, loop, central, LoopNumberKey);
                                }
                            }
                        }
                    }

                    if (i == 1024)
                    {
                        Thread.Sleep(1);
                        i = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-LRT 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// Zones go straight under the "Zones" node with no per-zone grouping node. Each zone
        /// number adds its labels in turn.
        /// </summary>
        private void GetZoneList(DataRow[] Zones, int zone, int central, TreeNode Node)
        {
            try
            {
                var Rows = from Fields in Zones.AsEnumerable()
                           where Fields.Field<string>("zone_number") == INT_TO_STR(zone) && Fields.Field<string>("central_number") == INT_TO_STR(central)
                           select Fields;

                var PointRows = new List<TreeNode>();

                foreach (var items in Rows)
                {
                    var PointName = items["label_name"].ToString();
                    if (string.IsNullOrEmpty(PointName))
                    {
                        return;
                    }
                    PointRows.Add(new TreeNode(PointName));
                }

		        this.Invoke((MethodInvoker)delegate() {
		            Node.Nodes.AddRange(PointRows.ToArray());
		        });
                PointRows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-GZL 0x00000001: " + ex.Message);
            }
        }

        private void Load_ZoneToTree(DataRow[] Zones, int central)
        {
            try
            {
                var Datas = Zones.Select(RelaysFields => RelaysFields.Field<string>("zone_number")).Distinct().OrderBy(kernel.ToINT);
                int i = 0;
                int loop = 1;
                foreach (var ZoneText in Datas)
                {
                    if (!TryReadNumber(ZoneText, out loop)) continue;
                    i++;
                    var key = "Central:" + INT_TO_STR(central);

                    TreeNode ZonesNodes = FastViewInTreeView.Nodes[key];
                    if (ZonesNodes != null)
                    {
                        TreeNode ZonesKey = ZonesNodes.Nodes["Zones"];
                        if (ZonesKey != null)
                        {
                            // Each distinct zone_number value is passed as the zone number.
                            GetZoneList(Zones, loop, central, ZonesKey);
                        }
                    }

                    if (i == 1024)
                    {
                        Thread.Sleep(1);
                        i = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-LZT 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// Activation lists follow the zone pattern: labels matching list_number and central_number
        /// are appended flat under "ListOfActivation".
        /// </summary>
        private void GetListList(DataRow[] List, int zone, int central, TreeNode Node)
        {
            try
            {
                var Rows = from Fields in List.AsEnumerable()
                           where Fields.Field<string>("list_number") == INT_TO_STR(zone) && Fields.Field<string>("central_number") == INT_TO_STR(central)
                           select Fields;

                var PointRows = new List<TreeNode>();

                foreach (var items in Rows)
                {
                    var PointName = items["label_name"].ToString();
                    if (string.IsNullOrEmpty(PointName))
                    {
                        return;
                    }
                    PointRows.Add(new TreeNode(PointName));
                }
                this.Invoke((MethodInvoker)delegate()
                {
                    Node.Nodes.AddRange(PointRows.ToArray());
                });
                PointRows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-GLL 0x00000001: " + ex.Message);
            }
        }
        private void Load_ListToTree(DataRow[] Lists, int central)
        {
            try
            {
                var Datas = Lists.Select(RelaysFields => RelaysFields.Field<string>("list_number")).Distinct().OrderBy(kernel.ToINT);
                int i = 0;
                int loop = 1;
                foreach (var ListText in Datas)
                {
                    if (!TryReadNumber(ListText, out loop)) continue;
                    i++;
                    var key = "Central:" + INT_TO_STR(central);

                    TreeNode LIstNodes = FastViewInTreeView.Nodes[key];
                    if (LIstNodes != null)
                    {
                        TreeNode ListsKey = LIstNodes.Nodes["ListOfActivation"];
                        if (ListsKey != null)
                        {
                            // Each distinct list_number value is passed as the list number.
                            GetListList(Lists, loop, central, ListsKey);
                        }
                    }

                    if (i == 1024)
                    {
                        Thread.Sleep(1);
                        i = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-LLT 0x00000001: " + ex.Message);
            }
        }

        private void RandomColorLabel()
        {
            try
            {
                Random random = new Random();
                // Next(0, 255) excludes the upper bound, so each channel is in 0..254.
                int red = random.Next(0, 255);
                int green = random.Next(0, 255);
                int blue = random.Next(0, 255);
                int alpha = random.Next(0, 255);

                Color GetColor = Color.FromArgb(red, green, blue, alpha);
                // Only the exact Transparent value is skipped; every other random colour is
                // applied.
                if (GetColor != Color.Transparent)
                {
                    ThreadingHandle.SafeInvoke(LabelCentralLoaded, (() =>
                    {
                        // This code will execute on the main GUI thread.
                        LabelCentralLoaded.ForeColor = GetColor;
                    }), false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-RCL 0x00000001: " + ex.Message);
            }
        }

        private void LoadIntoTable(int i,int central_count)
        {
            try
            {
                RandomColorLabel();
                // Share of panels done. For panel 3 of 8, this is 3 * 100 / 8 = 37.5, rounded to
                // 38.
                var Percentage = Convert.ToInt32((i * 100.0) / central_count);
                ThreadingHandle.SafeInvoke(LabelCentralLoaded, (() =>
                {
                    // This code will execute on the main GUI thread.
                    LabelCentralLoaded.Text = i.ToString();
                }), false);

                // DataTable.Select filters with a quoted string literal, so central_number is
                // matched as text, for example central_number='3'.
                var PointsFields = SQLiteDBC.Tables.Points.Select("central_number='" + i.ToString() + "'");
                var RelaysFields = SQLiteDBC.Tables.Relays.Select("central_number='" + i.ToString() + "'");
                var ZonesFields = SQLiteDBC.Tables.Zones.Select("central_number='" + i.ToString() + "'");
                var ListsFields = SQLiteDBC.Tables.Lists.Select("central_number='" + i.ToString() + "'");

                int Count = PointsFields.Count();

                // Points, relays, zones and lists are filled in this order. Each needs the
                // "Central:n" node and its four child nodes added by GetDataBaseGetAllRows.
                Load_PointToTree(PointsFields, i);
                Load_RelayToTree(RelaysFields, i);
                Load_ZoneToTree(ZonesFields, i);
                Load_ListToTree(ListsFields, i);
                // The label goes back to black when the highest numbered panel finishes. Earlier
                // tasks may still be running at that moment.
                if (i == central_count)
                {
                    ThreadingHandle.SafeInvoke(LabelCentralLoaded, (() =>
                    {
                        LabelCentralLoaded.ForeColor = Color.Black;
                    }), false);
                }
                Thread.Sleep(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-LIT 0x00000001: " + ex.Message);
            }
        }

        #endregion
        
        public void GetDataBaseGetAllRows(bool mode_new = false)
        {
            try
            {
                GlobalFunctions.Start();
                int central_count = 0, point_count = 0, relay_count = 0, zone_count = 0, list_count = 0;

                central_count = SQLiteDBC.Tables.Centrals.Rows.Count;
                point_count = SQLiteDBC.Tables.Points.Rows.Count;
                relay_count = SQLiteDBC.Tables.Relays.Rows.Count;
                zone_count = SQLiteDBC.Tables.Zones.Rows.Count;
                list_count = SQLiteDBC.Tables.Lists.Rows.Count;

                ThreadingHandle.Invokes(this, new Action(() => {
                    SetBottomBarBG(ColorList.Loading);  
                }), "");

                // An empty database is reported and loading stops, unless mode_new is set. A newly
                // created file then still gets totals and an empty tree.
                if (central_count == 0 && point_count == 0 && relay_count == 0 && zone_count == 0 && list_count == 0)
                {
                        if (mode_new == false)
                        {
                            ThreadingHandle.Invokes(this, new Action(() => {
                                SetBottomBarBG(ColorList.Default);
                            }), "");
                            ThreadingHandle.Invokes(this, new Action(() =>
                            {
                                MessageBox.Show(this, "This DataBase Is Empty", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }), "");
                            return;
                        }
                    
                }
               

                    ThreadingHandle.Invokes(this, new Action(() =>
                    {
                        LabelTotalCentral_.Text = central_count.ToString();
                        LabelTotalPoint_.Text = point_count.ToString();
                        LabelTotalRelay_.Text = relay_count.ToString();
                        LabelTotalZone_.Text = zone_count.ToString();
                        LabelTotalList_.Text = list_count.ToString();
                    }), "");
                    TreeNode RootNode = new TreeNode("All Configuration");

                    ThreadingHandle.SafeInvoke(FastViewInTreeView, (() =>
                    {
                        // The tree is cleared before rebuilding, so calling this again does not
                        // stack old panels.
                        FastViewInTreeView.Nodes.Clear();
                        FastViewInTreeView.Nodes.Add(new TreeNode("All Configuration"));
                    }), false);
                                                
                    int x = 0,i=0;
                    var CentralNumbers = new List<int>();
                        // All panel nodes are created before any loading task starts, so every
                        // task finds its parent node.
                        foreach (DataRow items in SQLiteDBC.Tables.Centrals.Rows)
                            {
                                x++;
                                i++;
                                var Central_Number = items["central_number"].ToString();
                                int CentralValue;
                                if (TryReadNumber(Central_Number, out CentralValue))
                                {
                                    CentralNumbers.Add(CentralValue);
                                }
                                ThreadingHandle.SafeInvoke(FastViewInTreeView, (() =>
                                {
                                    // Panel nodes are keyed "Central:" plus the stored number. The
                                    // Load_*ToTree methods find their parent by this exact key.
                                    TreeNode Root = FastViewInTreeView.Nodes.Add("Central:" + Central_Number, "Central:" + Central_Number);
                                    // The child keys "Points", "Relays", "Zones" and
                                    // "ListOfActivation" are the ones the Load_*ToTree methods
                                    // look up. Renaming one leaves that subtree empty.
                                    Root.Nodes.Add("Points", "Points").ImageIndex = 2;
                                    Root.Nodes.Add("Relays", "Relays").ImageIndex = 3;
                                    Root.Nodes.Add("Zones", "Zones").ImageIndex = 4;
                                    Root.Nodes.Add("ListOfActivation", "List Of Activation").ImageIndex = 5;
                                }), false);
                                
                                if (i == 1024)
                                {
                                    Thread.Sleep(1);
                                    i = 0;
                                }
                            }    

                        

                        // Panels are loaded by the central_number values read above.
                        foreach (int Increasement in CentralNumbers)
                        {
                            try
                            {
                                // Each panel is built on its own task, started half a second
                                // apart, so panel N's subtrees are filled while later panels are
                                // still queued.
                                var task1 = new Task(() => LoadIntoTable(Increasement, central_count));
                                task1.Start();
                                // The 500 ms pause spaces the task starts; with 10 panels the loop
                                // alone takes about 5 seconds before the tree gets focus.
                                Thread.Sleep(500);
                            }
                            catch (ThreadStateException ex)
                            {
                                MessageBox.Show("Exception FM-FTV 0x00000004: " + ex.Message);
                            }
                        }

                        // These calls run after the last task is started, not after all tasks
                        // finish.
                        ThreadingHandle.SafeInvoke(FastViewInTreeView, (() => {
                            FastViewInTreeView.Focus();
                        }), false);
                        ThreadingHandle.SafeInvoke(FastViewInTreeView, (() => {
                            FastViewInTreeView.Invalidate();
                        }), false);
                        ThreadingHandle.SafeInvoke(LabelCentralLoaded, (() =>
                        {
                            LabelCentralLoaded.ForeColor = Color.Silver;
                        }), false);
                ThreadingHandle.Invokes(this, new Action(() =>
                            {
                                SetBottomBarBG(ColorList.Default);        
                            }), "");

                // The timer started at GlobalFunctions.Start covers counting, tree skeleton and
                // task start-up.
                var OnEnd = GlobalFunctions.End();
                GlobalFunctions.OnDebug(OnEnd, true);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-FTV 0x00000003: " + ex.Message);
            }
        }

        /// <summary>
        /// User Action CLick -> NewFileDataBase Button
        /// When User Click On[NewFileDataBase] Button open the new file database dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAddNewFile_Click(object sender, EventArgs e)
        {
            // An unset user level is treated as "3", which grants access to the new file dialog.
            if (string.IsNullOrEmpty(GlobalVariables.UserLevel)==true)
            {
                GlobalVariables.UserLevel = "3";
            }
            switch (GlobalVariables.UserLevel)
            {
                // Only level "3" may create a database file; every other level gets the
                // permissions message.
                case "3":
                    // The dialog is kept in a shared field while open and disposed when it closes.
                    using (GlobalVariables.Form.NewFileDatabase = new FormNewFileDatabase())
                    {
                        GlobalVariables.Form.NewFileDatabase.ShowDialog();
                    }
                    break;
                default:
                    MessageBox.Show(message_permissions);
                    break;
            }
            
        }

        /// <summary>
        /// Opening with FileShare.None fails with IOException if any other handle holds the file.
        /// That case is reported as in use.
        /// </summary>
        protected virtual bool IsFileinUse(System.IO.FileInfo file)
        {
         System.IO.FileStream stream = null;
         try
         {
             stream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
         }
         catch (System.IO.IOException)
         {
             // Only IOException counts as in use. Other failures, such as access denied, propagate
             // to the caller.
             return true;
         }
         finally
         {
             if (stream != null)
                 stream.Close();
         }
         return false;
        }

        public bool OpenLoadSelectSettingsTablesBD(string Connection)
        {
            try
            {
                try
                {
                    // Old option rows are cleared first. A failure here is shown but does not stop
                    // the reload.
                    if (SQLiteDBC.Tables.Application_Options != null)
                    {
                        SQLiteDBC.Tables.Application_Options.Clear();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception FM-DB-OLST 0x00000002: " + ex.Message);
                }
                var TablesName = new List<string>();
                TablesName.Add("application_options");
                
                var sString = "";
                var dataSet = new DataTable();


                using (var cnn = new System.Data.SQLite.SQLiteConnection(Connection))
                {
                    cnn.Open();
                    using (var cmd = new System.Data.SQLite.SQLiteCommand(cnn))
                    {
                        #region New Code 2016
                        
                        foreach (var tables in TablesName)
                        {
                            // Table names come from the fixed list above. The SQL is never built
                            // from user text.
                            sString = "SELECT * FROM " + tables;
                            cmd.CommandText = sString;
                            using (var dap = new System.Data.SQLite.SQLiteDataAdapter(cmd))
                            {
                                dataSet = new DataTable();
                                // BeginLoadData suspends constraint and index checks while Fill
                                // runs; EndLoadData turns them back on.
                                dataSet.BeginLoadData();
                                dap.Fill(dataSet);
                                dataSet.EndLoadData();
                                dap.Dispose();

                                // Each table gets a fresh DataTable, so the cleared one is
                                // replaced rather than refilled.
                                switch (tables)
                                {
                                    case "application_options":
                                        {
                                            SQLiteDBC.Tables.Application_Options = dataSet;
                                            break;
                                        }
                                }
                                
                            }
                        }
                        #endregion
                        cmd.Dispose();
                    }
                    cnn.Close();
                    cnn.Dispose();
                }
                // Returns false only when opening or reading fails. That error goes to the debug
                // log, not a message box.
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FM-DB-OLST 0x00000001: " + ex.Message, true);
                return false;
            }
        }
        /// <summary>
        /// Loads every configuration table into SQLiteDBC.Tables, replacing the previous
        /// DataTables. Run this before GetDataBaseGetAllRows.
        /// </summary>
        public bool OpenLoadSelectTablesBD(string Connection)
        {
            try
            {
                try
                {
                    // Each cached table is cleared only if it exists, since none are set before
                    // the first load.
                    if (SQLiteDBC.Tables.Centrals != null)
                    {
                        SQLiteDBC.Tables.Centrals.Clear();
                    }
                    if (SQLiteDBC.Tables.Points != null)
                    {
                        SQLiteDBC.Tables.Points.Clear();
                    }
                    if (SQLiteDBC.Tables.Relays != null)
                    {
                        SQLiteDBC.Tables.Relays.Clear();
                    }
                    if (SQLiteDBC.Tables.Zones != null)
                    {
                        SQLiteDBC.Tables.Zones.Clear();
                    }
                    if (SQLiteDBC.Tables.Lists != null)
                    {
                        SQLiteDBC.Tables.Lists.Clear();
                    }
                    if (SQLiteDBC.Tables.Com_Port_Settings != null)
                    {
                        SQLiteDBC.Tables.Com_Port_Settings.Clear();
                    }

                    if (SQLiteDBC.Tables.Map_Image != null)
                    {
                        SQLiteDBC.Tables.Map_Image.Clear();
                    }

                    if (SQLiteDBC.Tables.Icon_Map != null)
                    {
                        SQLiteDBC.Tables.Icon_Map.Clear();
                    }

                    if (SQLiteDBC.Tables.Camera_Settings != null)
                    {
                        SQLiteDBC.Tables.Camera_Settings.Clear();
                    }

                    if (SQLiteDBC.Tables.Camera_Multiple_Viewer != null)
                    {
                        SQLiteDBC.Tables.Camera_Multiple_Viewer.Clear();
                    }

                    if (SQLiteDBC.Tables.Serial_Port_Connection_Panels != null)
                    {
                        SQLiteDBC.Tables.Serial_Port_Connection_Panels.Clear();
                    }

                    if (SQLiteDBC.Tables.TCP_IP_Connection_Panels != null)
                    {
                        SQLiteDBC.Tables.TCP_IP_Connection_Panels.Clear();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception FM-DB-OLST 0x00000002: " + ex.Message);
                }
                // The order of reads follows this list. If one table is missing, the read stops
                // there and the method returns false, while tables read earlier stay replaced.
                var TablesName = new List<string>();
                TablesName.Add("central_settings");
                TablesName.Add("point_settings");
                TablesName.Add("relay_settings");
                TablesName.Add("zone_settings");
                TablesName.Add("list_settings");
                TablesName.Add("com_port_settings");
                TablesName.Add("map_image");
                TablesName.Add("icon_map");
                // icon_camera_map is read and stored but is not cleared in the block above.
                TablesName.Add("icon_camera_map");
                TablesName.Add("camera_settings");
                TablesName.Add("camera_multiple_viewer");
                TablesName.Add("serial_port_connection_panels");
                TablesName.Add("tcp_ip_connection_panels");

                var sString = "";
                var dataSet = new DataTable();


                using (var cnn = new System.Data.SQLite.SQLiteConnection(Connection))
                {
                    cnn.Open();
                    using (var cmd = new System.Data.SQLite.SQLiteCommand(cnn))
                    {
                        #region New Code 2016
                        
                        foreach (var tables in TablesName)
                        {
                            sString = "SELECT * FROM " + tables;
                            cmd.CommandText = sString;
                            using (var dap = new System.Data.SQLite.SQLiteDataAdapter(cmd))
                            {
                                dataSet = new DataTable();
                                dataSet.BeginLoadData();
                                dap.Fill(dataSet);
                                dataSet.EndLoadData();
                                dap.Dispose();

                                // Any name added to the list also needs a case here, or its data
                                // is read and dropped.
                                switch (tables)
                                {
                                    case "central_settings":
                                        {
                                            SQLiteDBC.Tables.Centrals = dataSet;
                                            break;
                                        }
                                    case "point_settings":
                                        {
                                            SQLiteDBC.Tables.Points = dataSet;
                                            break;
                                        }
                                    case "relay_settings":
                                        {
                                            SQLiteDBC.Tables.Relays = dataSet;
                                            break;
                                        }
                                    case "zone_settings":
                                        {
                                            SQLiteDBC.Tables.Zones = dataSet;
                                            break;
                                        }
                                    case "list_settings":
                                        {
                                            SQLiteDBC.Tables.Lists = dataSet;
                                            break;
                                        }
                                    case "com_port_settings":
                                        {
                                            SQLiteDBC.Tables.Com_Port_Settings = dataSet;
                                            break;
                                        }
                                    case "map_image":
                                        {
                                            SQLiteDBC.Tables.Map_Image = dataSet;
                                            break;
                                        }
                                    case "icon_map":
                                        {
                                            SQLiteDBC.Tables.Icon_Map = dataSet;
                                            break;
                                        }
                                    case "icon_camera_map":
                                        {
                                            SQLiteDBC.Tables.Icon_Camera_Map = dataSet;
                                            break;
                                        }
                                    
                                    case "camera_settings":
                                        {
                                            SQLiteDBC.Tables.Camera_Settings = dataSet;
                                            break;
                                        }
                                    case "camera_multiple_viewer":
                                        {
                                            SQLiteDBC.Tables.Camera_Multiple_Viewer = dataSet;
                                            break;
                                        }
                                    case "serial_port_connection_panels":
                                        {
                                            SQLiteDBC.Tables.Serial_Port_Connection_Panels = dataSet;
                                            break;
                                        }
                                    case "tcp_ip_connection_panels":
                                        {
                                            SQLiteDBC.Tables.TCP_IP_Connection_Panels = dataSet;
                                            break;
                                        }
                                }
                                
                            }
                        }
                        #endregion
                        cmd.Dispose();
                    }
                    cnn.Close();
                    cnn.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FM-DB-OLST 0x00000001: " + ex.Message, true);
                return false;
            }
        }
    }
}
