using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SeltaRa.Properties;
using SeltaRa.RS232;
using SeltaRa.Themes;
using SeltaRa.Forms;
using SeltaRa.Forms.Others;
namespace SeltaRa.Forms
{
    public partial class FormMain : FormThemes
    {
        private void TreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {         
            // This only cancels a collapse while TreeView_MouseDown has flagged the click as the
            // second half of a double-click, so the node stays open when the double-click opens
            // its settings page.
            if (PreventExpand && e.Action == TreeViewAction.Collapse)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Runs before the tree expands or collapses a node, so PreventExpand is set in time for
        /// BeforeCollapse to read it.
        /// </summary>
        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Calculate the time since last mouse down.
            double totalMiliseconds = DateTime.Now.Subtract(LastMouseDown).TotalMilliseconds;
            // Don't expand if it has been less than the DoubleClickTime.
            PreventExpand = totalMiliseconds < SystemInformation.DoubleClickTime;         
            // Store time of this last MouseDown event.
            LastMouseDown = DateTime.Now;
        }
        /// <summary>
        /// Opens the settings page that matches the type of the selected node's Tag. Nodes with no
        /// Tag, or with any other Tag type, do nothing.
        /// </summary>
        private void NodeClick(MouseEventArgs e)
        {
            try
            {
                if (e == null) return;
                var selected_item = FastViewInTreeView.SelectedNode;
                if (selected_item == null) return;

                if (selected_item.Tag != null)
                {
                    if (selected_item.Tag is AddToTreeView.PointInfo)
                    {
                        // Each settings form is kept as one shared instance and is only rebuilt
                        // after it has been disposed. Closing the page therefore gives a fresh
                        // form next time.
                        if (GlobalVariables.Form.PointSettings == null || GlobalVariables.Form.PointSettings.IsDisposed)
                        {
                            GlobalVariables.Form.PointSettings = new FormPointSettings();
                        }
                        // The page is shown in the main panel first, and only then filled with the
                        // rows for the clicked point.
                        LoadIntoMainMDI(GlobalVariables.Form.PointSettings);
                        RadioPointSettings.Checked = true;
                        var tag = selected_item.Tag as AddToTreeView.PointInfo;
                        // Points are found by panel, loop and programming number; relays and zones
                        // are found by panel and number only.
                        GlobalVariables.Form.PointSettings.DoDataBaseGetAllRows(tag.control_panel.ToString()
                                                                   , tag.loop.ToString()
                                                                   , "programming_number"
                                                                   , tag.programming_pumber);

                    }
                    else if (selected_item.Tag is AddToTreeView.RelayInfo)
                    {
                        var tag = selected_item.Tag as AddToTreeView.RelayInfo;
                        if (GlobalVariables.Form.RelaySettings == null || GlobalVariables.Form.RelaySettings.IsDisposed)
                        {
                            GlobalVariables.Form.RelaySettings = new FormRelaySettings();
                        }
                        LoadIntoMainMDI(GlobalVariables.Form.RelaySettings);
                        RadioRelaySetting.Checked = true;
                        GlobalVariables.Form.RelaySettings.DoDataBaseGetAllRows(tag.control_panel.ToString(), "relay_number", tag.relay.ToString());
                    }
                    else if (selected_item.Tag is AddToTreeView.ZoneInfo)
                    {
                        var tag = selected_item.Tag as AddToTreeView.ZoneInfo;
                        if (GlobalVariables.Form.ZoneSettings == null || GlobalVariables.Form.ZoneSettings.IsDisposed)
                        {
                            GlobalVariables.Form.ZoneSettings = new FormZoneSettings();
                        }
                        LoadIntoMainMDI(GlobalVariables.Form.ZoneSettings);
                        RadioZonesSetting.Checked = true;
                        GlobalVariables.Form.ZoneSettings.DoDataBaseGetAllRows(tag.control_panel.ToString()
                                                          , "zone_number"
                                                          , tag.zone.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-FVT 0x00000002: " + ex.Message);
            }
        }
        private void FastViewInTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                NodeClick(e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-FVT 0x00000001: " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the loop count stored for the given panel. It returns 0 when the table is null,
        /// no row matches, or reading fails.
        /// </summary>
        private int GetLoopsNumber(int index)
        {
            try
            {
                if (SQLiteDBC.Tables.Centrals != null)
                {
                    // The user id and panel number are joined into a DataTable.Select filter, and
                    // only the first matching row is used.
                    var row = SQLiteDBC.Tables.Centrals.Select("user_id = " + GlobalVariables.UserID
                        + " AND central_number=" + SQLiteDBCUtilities.ToStringDB(index)).FirstOrDefault();
                    if (row == null) return 0;
                    else if (row["loop_number"] != null)
                    {
                        return row["loop_number"].ToINT();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception: FM-GLSN 0x00000001 "
                    + ex.Message, true);
            }
            return 0;
        }
        /// <summary>
        /// Resets all online fields of options row 1 to 0, including the stored key _0xh.
        /// </summary>
        private void UpdateOnlineKey()
        {
            var query = "update application_options set online_mode=0,online_key=0,online_activation_key=0,_0xh=0 where id=1;";
            SQLiteDBC.Update(query, SQLiteDBC.SettingsName, false);
        }
        private void ActiveOnlineKit()
        {
            GlobalVariables.OnlineActivated = true;
            ButtonOnlineOffline_086.Visible = true;
        }
        private void DeActivateOnlineKit()
        {
        }
        /// <summary>
        /// Copies the stored options from row id=1 into GlobalOptions and the toolbar. Other rows
        /// are ignored.
        /// </summary>
        private void GetApplicationOptions()
        {
            try
            {
                if (SQLiteDBC.Tables.Application_Options != null)
                {
                    var number_of_rows = SQLiteDBC.Tables.Application_Options.Rows.Count;
                    if (number_of_rows > 0)
                    {
                        var row = SQLiteDBC.Tables.Application_Options.Select("id=1");
                        if (row.Any())
                        {
                            var row_data = row.FirstOrDefault();
                            if (row_data != null)
                            {
                                var connection_type = row_data["connection_type"].ToINT();
                                var control_panels_total = row_data["control_panels_total"].ToINT();
                                var download_option = row_data["download_option"].ToINT();
                                var single_multiple_cameras = row_data["single_multiple_cameras"].ToINT();
                                var basic_style = row_data["basic_style"].ToINT();
                                var key = row_data["_0xh"].ToString();

                                // Only codes 1 to 4 are mapped. Any other value leaves the current
                                // ConnectionType unchanged.
                                switch (connection_type)
                                {
                                    case 2:
                                        GlobalVariables.GlobalOptions.ConnectionType = EConnectionType.COM_ETHERNET;
                                        break;
                                    case 4:
                                        GlobalVariables.GlobalOptions.ConnectionType = EConnectionType.SERIAL;
                                        break;
                                    case 1:
                                        GlobalVariables.GlobalOptions.ConnectionType = EConnectionType.ETHERNET;
                                        break;
                                    case 3:
                                        GlobalVariables.GlobalOptions.ConnectionType = EConnectionType.USB;
                                        break;
                                }

                                // Codes outside 1 to 3 leave the current download confirmation
                                // setting unchanged.
                                switch (download_option)
                                {
                                    case 3:
                                        GlobalVariables.GlobalOptions.DownloadConfirmation = EDownloadOption.Always;
                                        break;
                                    case 1:
                                        GlobalVariables.GlobalOptions.DownloadConfirmation = EDownloadOption.CID_Records_Missed;
                                        break;
                                    case 2:
                                        GlobalVariables.GlobalOptions.DownloadConfirmation = EDownloadOption.Only_Download_CIDs_Missed;
                                        break;
                                    default:
                                        break;
                                }

                                // Only panel counts from 1 to 35 are taken. Zero, negative or
                                // larger values keep the previous count.
                                if (control_panels_total >= 1 && control_panels_total <= 35)
                                {
                                    GlobalVariables.GlobalOptions.ControlPanelCount = control_panels_total;
                                }

                                // Any value of 1 or more enables multiple cameras and shows the
                                // camera button.
                                if (single_multiple_cameras >= 1)
                                {
                                    GlobalVariables.GlobalOptions.SingleMultipleCameras = true;
                                    ButtonCamMultiplay_087.Visible = true;
                                }
                                else
                                {
                                    GlobalVariables.GlobalOptions.SingleMultipleCameras = false;
                                    ButtonCamMultiplay_087.Visible = false;
                                }

                                if (basic_style == 1)
                                {
                                    GlobalVariables.IsBasicStyle = true;
                                }
                                else
                                {
                                    GlobalVariables.IsBasicStyle = false;
                                }

                                // An empty key leaves the online activation state and button as
                                // they are.
                                if (!string.IsNullOrEmpty(key))
                                {
                                    var HddSerialNumber = kernel.GetHddSerialNumber(0);
                                    GlobalVariables.HDDSerialNumber = HddSerialNumber;
                                    // Without a disk serial the key cannot be checked, so the
                                    // method stops here after the message.
                                    if (string.IsNullOrEmpty(HddSerialNumber))
                                    {
                                        MessageBox.Show("Exception 0xH0000001");
                                        return;
                                    }
                                    var Hdd_md5 = kernel.MD5Hash(HddSerialNumber);
                                    // Activation holds only while the MD5 of the first disk's
                                    // serial equals the stored key.
                                    if (Hdd_md5 == key)
                                    {
                                        GlobalVariables.OnlineActivated = true;
                                        ButtonOnlineOffline_086.Visible = true;
                                    }
                                    else
                                    {
                                        // On a mismatch the stored online fields are cleared in
                                        // the settings database, then the online button is hidden.
                                        UpdateOnlineKey();
                                        GlobalVariables.OnlineActivated = false;
                                        ButtonOnlineOffline_086.Visible = false;
                                    }   
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception: FM-GAO 0x00000001 "
                    + ex.Message, true);
            }
        }
        private void GetSettingsTable()
        {
            if (File.Exists("settings.config")) { }
            else MessageBox.Show("Not Found Settings Config!");
        }
        readonly object tree_rebuild = new object();
        /// <summary>
        /// Runs on the worker thread started by LoadDBTree, so every control change goes through
        /// Invoke. When Refresh is true the tables are not reloaded, and the counts come from the
        /// tables already in memory.
        /// </summary>
        public void TestTree(bool Refresh = false, bool is_boot = false)
        {
            // One rebuild at a time: each clears and refills the tree, so two running together mix their nodes.
            lock (tree_rebuild)
            try
            {
                AddToTreeView.TheParent = PanelFastView;
                AddToTreeView.tree_view_control = FastViewInTreeView;
                AddToTreeView.StartLoad();
                if (Refresh == false)
                  OpenLoadSelectTablesBD(SQLiteDBC.ConnectionStringSQLite);
                int central_count = SQLiteDBCUtilities.GetCount(SQLiteDBC.Tables.Centrals);
                int point_count = SQLiteDBCUtilities.GetCount(SQLiteDBC.Tables.Points);
                int relay_count = SQLiteDBCUtilities.GetCount(SQLiteDBC.Tables.Relays);
                int zone_count = SQLiteDBCUtilities.GetCount(SQLiteDBC.Tables.Zones);
                int list_count = SQLiteDBCUtilities.GetCount(SQLiteDBC.Tables.Lists);
                ThreadingHandle.InvokeControl(LabelTotalCentral_, c =>
                {
                    // Counts are zero-padded, for example 7 panels show as "07". Values wider than
                    // the pattern simply show more digits.
                    c.Text = central_count.ToString("00");
                });
                ThreadingHandle.InvokeControl(LabelTotalPoint_, c =>
                {
                    c.Text = point_count.ToString("000000");
                });
                ThreadingHandle.InvokeControl(LabelTotalRelay_, c =>
                {
                    c.Text = relay_count.ToString("0000");
                });
                ThreadingHandle.InvokeControl(LabelTotalZone_, c =>
                {
                    c.Text = zone_count.ToString("0000");
                });
                ThreadingHandle.InvokeControl(LabelTotalList_, c =>
                {
                    c.Text = list_count.ToString("0000");
                });
                foreach (DataRow dr in SQLiteDBC.Tables.Centrals.Rows)
                {
                    var CID = dr["central_number"].ToINT();
                    // cancel_load is checked once per panel and once per loop. EndLoad and the
                    // search panel still run after a cancel.
                    if (cancel_load == true)
                        break;
                    ThreadingHandle.InvokeControl(LabelCentralLoaded, c =>
                    {
                        c.Text = CID.ToString("00");
                    });
                    var number_of_loops = GetLoopsNumber(CID);
                    // Each panel node is added before its Points, Relays and Zones groups.
                    FastViewInTreeView.Invoke(new AddToTreeView.Add(AddToTreeView.AddControlPanel), "CID-" + CID.ToString("00"));
                    FastViewInTreeView.Invoke(new AddToTreeView.Add(AddToTreeView.AddPoints), "Points");
                    FastViewInTreeView.Invoke(new AddToTreeView.Add(AddToTreeView.AddRelays), "Relays");
                    FastViewInTreeView.Invoke(new AddToTreeView.Add(AddToTreeView.AddZones), "Zones");
                    // Loops are numbered from 1 up to and including number_of_loops. A count of 0
                    // adds no loop nodes.
                    for (int index_of_loops = 1; index_of_loops < number_of_loops + 1; index_of_loops++)
                    {
                        if (cancel_load == true)
                            break;
                        // Invoke waits for the UI thread to finish, so the captured loop index
                        // still holds the current value when the delegate runs.
                        FastViewInTreeView.Invoke(new System.Action(() =>
                        {
                            AddToTreeView.AddLoops(CID, index_of_loops);
                        }));
                        FastViewInTreeView.Invoke(new System.Action(() =>
                        {
                            AddToTreeView.AddPoint(CID, index_of_loops);
                        }));
                    }
                    FastViewInTreeView.Invoke(new System.Action(() =>
                    {
                        AddToTreeView.AddRelay(CID);
                    }));
                    FastViewInTreeView.Invoke(new System.Action(() =>
                    {
                        AddToTreeView.AddZone(CID);
                    }));
                }
                AddToTreeView.EndLoad();
                ThreadingHandle.InvokeControl(PanelTreeViewSearch, c =>
                {
                    c.Visible = true;
                });
                if (is_boot)
                {
                    // At start-up the open dialog is shown only when the database has at least one
                    // panel, point, relay or zone.
                    if (central_count > 0 || point_count > 0 || relay_count > 0 || zone_count > 0)
                    {                        
                        // The dialog must be created on the UI thread, because this code runs on
                        // the loader thread.
                        this.Invoke(new MethodInvoker(()=> 
                        {
                            using (GlobalVariables.Form.OpenSaveOver = new SeltaRa.Forms.Others.OpenSaveOver())
                            {
                                GlobalVariables.Form.OpenSaveOver.GetFileName = GlobalVariables.DataBaseName;
                                GlobalVariables.Form.OpenSaveOver.ShowDialog();
                            }
                        }));
                        
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception: FCD-TM 0x00000001 "
                    + ex.Message, true);
            }
        }
        /// <summary>
        /// Resets the cancel flag before starting a new loader thread, so a cancel from an earlier
        /// load does not stop this one.
        /// </summary>
        public void LoadDBTree(bool is_boot = false)
        {
            cancel_load = false;
            Enable_Buttons();
            DoShowHideTreeList(true);
            try
            {
                var Thread = new Thread(() =>
                {
                    GlobalFunctions.Start();
                    TestTree(false, is_boot);
                });
                Thread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception: FCD-TM 0x00000001 " + ex.Message);
            }
        }
        /// <summary>
        /// The first call for a panel/loop pair records the pair and returns false. Later calls for
        /// the same pair return true.
        /// </summary>
        private bool IsDeleted(byte cid, byte loop)
        {
            foreach (CID_LOOP cl in LoopDeleted)
            {
                if (cl.CID == cid && cl.LOOP == loop)
                {
                    return true;
                }
            }
            LoopDeleted.Add(new CID_LOOP(cid, loop));
            return false;
        }
        /// <summary>
        /// Writes test points into loops 1 and 2 of one panel, points 1 to 199 in each. Every loop
        /// is sent as its own transaction of 199 inserts.
        /// </summary>
        private void CreatePoints2Loop(int cid)
        {
            var table_name = SQLiteDBC.Tables.Name.Points;
            var columns = "user_id,central_number,loop_number,point_number,programming_number,label_name,points_type,date_of_creation";

            var begin_query = "BEGIN TRANSACTION;";
            var query = "";

            StringBuilder sb = new StringBuilder();

            GlobalFunctions.OnDebug("CID-" + cid.ToString("00"), true);
            for (Int32 loop = 1; loop < 3; loop++)
            {
                sb.Clear();
                sb.Append(begin_query);
                GlobalFunctions.OnDebug("Loop-" + loop.ToString("00"), true);
                for (Int32 point = 1; point < 200; point++)
                {
                  
                    var p_cid = cid.ToString();
                    var p_loop = loop.ToString();
                    var p_pp = point.ToString();
                    var p_point_number = point.ToString("00000");
                    // For panel 3, loop 1, point 7 the label is "C:03-L:01-P:007" and the point
                    // number is "00007".
                    var p_label_name = "C:" + cid.ToString("00") + "-L:" + loop.ToString("00") + "-P:" + point.ToString("000");
                    var p_point_type = "Test";
                    var p_date = DateTime.Now.ToString("dd/MM/yyyy H:mm:ss");
                    var values = "'" + GlobalVariables.UserID + "','" + p_cid + "','" + p_loop + "','" + p_pp + "','" + p_point_number + "','" + p_label_name + "','" + p_point_type + "','" + p_date + "'";
                    query = "INSERT INTO " + table_name + " (" + columns + ") VALUES (" + values + ")";
                    sb.Append(query + ";" + Environment.NewLine);

                }
                sb.Append("COMMIT;");
                SQLiteDBC.Insert(sb.ToString());
            }
        }
        private void MenuRadioButtonEdition_Click(object sender, EventArgs e)
        {
            // Only administrators may open the options, and only while no configuration file is
            // open.
            if (GlobalVariables.UserLevel != GlobalVariables.AccountLevel.Administrator)
            {
                MessageBox.Show(message_permissions);
                return;
            }
            if (GlobalVariables.FileOpened)
            {
                MessageBox.Show(close_configfile);
                return;
            }
            // The using block disposes the options form when the dialog closes. The global
            // reference is left pointing at the disposed form.
            using (GlobalVariables.Form.Options = new FormOptions())
            {
                // Saved options are read back from settings.config and applied.
                if (GlobalVariables.Form.Options.ShowDialog() == DialogResult.OK)
                {
                    OpenLoadSelectSettingsTablesBD(SQLiteDBC.ConnectionStringSQLiteGetSettings);
                    GetApplicationOptions();
                }
            }
        }
        /// <summary>
        /// Set Title Bar Background Color
        /// </summary>
        /// <param name="color">Color</param>
        public void SetTitleBarBG(Color color)
        {
            this.BackColor = color;
            TitleBarColor = color;
            LabelDateTime.BackColor = Color.Transparent;
            PictureBoxShowDataTime.BackColor = Color.Transparent;
            PictureBoxConnectDisconnect.BackColor = Color.Transparent;
            label1.BackColor = Color.Transparent;
            AdvProgressBarCPU.BackColor = Color.Transparent;
            PanelBottom.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Set Bottom Bar  Background Color
        /// </summary>
        /// <param name="color">Color</param>
        public void SetBottomBarBG(Color color)
        {
            MainBottomBar.BackColor = color;

        }
        public void SetTest()
        {
            GlobalVariables.UserLanguage = "esp";
            if (string.IsNullOrEmpty(GlobalVariables.UserName))
            {
                GlobalVariables.UserName = "admin";
            }
            else if (string.IsNullOrEmpty(GlobalVariables.UserID))
            {
                GlobalVariables.UserID = "1";
            }
            else if (string.IsNullOrEmpty(GlobalVariables.UserLevel))
            {
                GlobalVariables.UserLevel = "3";
            }
            GlobalVariables.UserName = "admin";
            GlobalVariables.UserID = "1";
            GlobalVariables.UserLevel = "3";

            LabelWelcomeUser.Text = "Welcome " + GlobalVariables.UserName;
            if (GlobalVariables.UserLevel == "1")
            {
                PictureUserLogo.Image = SeltaRa.Properties.Resources.login_manager_128;
            }
            else if (GlobalVariables.UserLevel == "2")
            {
                PictureUserLogo.Image = SeltaRa.Properties.Resources.login_manager_128;
            }
            else if (GlobalVariables.UserLevel == "3")
            {
                PictureUserLogo.Image = SeltaRa.Properties.Resources.admin_128x128;
            }
            else
            { }
        }
        ~FormMain()
        {
        }
        /// <summary>
        /// Calls from other threads are passed to the UI thread with the same status value. The
        /// icon and colours are only changed there.
        /// </summary>
        public void ChangeStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                object[] param = {status};
                ChangeStatusDelegate csd = new ChangeStatusDelegate(ChangeStatus);
                this.Invoke(csd, param);
            }
            else
            {
                try
                {
                    if (status)
                    {
                        GlobalVariables.Form.Main.PictureBoxConnectDisconnect.Image = Resources.connect37x36;
                    }
                    else
                    {
                        // Going offline also resets the online button, hides the online bar and
                        // turns the title and bottom bars to colour Disconnected.
                        GlobalVariables.Form.Main.PictureBoxConnectDisconnect.Image = Resources.disconnect37x36;
                        GlobalVariables.Form.Main.ButtonOnlineOffline_086.Image = Resources.connect37x36;
                        GlobalVariables.Form.Main.ButtonOnlineOffline_086.BackColor = GlobalVariables.Form.Main.Defeualt_BG;
                        GlobalVariables.Form.Main.HotBarOnlinePanel.Visible = false;
                        GlobalVariables.Form.Main.Mode_ON_Off = false; // Offline Mode Flag 
                        GlobalVariables.Form.Main.LabelDateTime.BackColor = ColorList.Disconnected;
                        GlobalVariables.Form.Main.PictureBoxShowDataTime.BackColor = ColorList.Disconnected;
                        GlobalVariables.Form.Main.PictureBoxConnectDisconnect.BackColor = ColorList.Disconnected;
                        GlobalVariables.Form.Main.TitleBarColor = ColorList.Disconnected;
                        GlobalVariables.Form.Main.MainBottomBar.BackColor = ColorList.Disconnected;

                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Exception FCS-CS 0x00000001: " + e.Message);
                }
            }
        }
        private void DrawProgressBar(int Value)
        {
            try
            {
                Bitmap i = new Bitmap(AdvProgressBarCPU.Width, AdvProgressBarCPU.Height);
                // Sets the bar fill to the given percentage of the control's width. For example, a
                // 120 px wide control at 45% fills 54 px.
                int current = AdvProgressBarCPU.Width * Value / 100;
                int width = (int)Math.Round((double)(current * 100 / 100));
                using (var graph = Graphics.FromImage(i))
                {
                    graph.Clear(AdvProgressBarCPU.BackColor);
                    Rectangle rectangle = new Rectangle(0, 0, width, 30);
                    // At 0% the method returns before the image is assigned, so the control keeps
                    // its previous image.
                    if (rectangle.Width == 0 || rectangle.Height == 0)
                    {
                        return;
                    }

                    // Above 70% the bar is red, below 25% it is green, and otherwise it is blue.
                    // GetMemoryUsage uses the same limits.
                    if (Value > 70)
                    {
                        graph.FillRectangle(new SolidBrush(Color.FromArgb(191, 104, 101)), rectangle);
                    }
                    else if (Value < 25)
                    {
                        graph.FillRectangle(new SolidBrush(Color.FromArgb(101, 191, 104)), rectangle);
                    }
                    else
                    {
                        graph.FillRectangle(new SolidBrush(Color.FromArgb(72, 99, 160)), rectangle);
                    }

                    string str = "CPU " + Value + "%";
                    Font font = new Font("Arial", 7);
                    SizeF textSize = graph.MeasureString(str, font);
                    // The label is centred within the control's size.
                    int w = (int)((AdvProgressBarCPU.Width - textSize.Width) / 2);
                    int h = (int)((AdvProgressBarCPU.Height - textSize.Height) / 2);
                    PointF locationToDraw = new PointF(w,h);
                    graph.DrawString(str, font, Brushes.WhiteSmoke, locationToDraw);
                    AdvProgressBarCPU.Image = i;
                    graph.Dispose();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception FM-DPB 0x00000001: " + e.Message);
            }
        }
        PerformanceCounter CPU_Usage { get; set; }
        PerformanceCounter Memory_Usage { get; set; }
        private void GetCPUUsage()
        {
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_PerfFormattedData_PerfOS_Processor");
                var process = mos.Get().Cast<ManagementObject>().Select(mo => new {
                                Name = mo["Name"].ToString(),
                                CPU_Usage = mo["PercentProcessorTime"].ToString()                                                               
                       }).FirstOrDefault();
                if (process!=null)
                {
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FM-CPU 0x00000001: " + ex.Message, true);
            }
        }
        private void GetMemoryUsage()
        {
            try
            {
                // The memory bar is updated only while the Memory_Usage counter has been set.
                if (Memory_Usage == null) return;
                ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_OperatingSystem");
                if (mos == null)
                    return;
                var process = mos.Get().Cast<ManagementObject>().Select(mo => new {
                    FreePhysicalMemory = double.Parse(mo["FreePhysicalMemory"].ToString()),
                    TotalVisibleMemorySize = double.Parse(mo["TotalVisibleMemorySize"].ToString()), 
                }).FirstOrDefault();
                if (process != null)
                {
                    // Used memory as a percentage. For example, 8,000,000 KB total with 2,000,000
                    // KB free gives 75%.
                    var usage_mem = (process.TotalVisibleMemorySize - process.FreePhysicalMemory) / process.TotalVisibleMemorySize * 100;
                    advProgressBar1.ShowValue = true;
                    advProgressBar1.TextBeforeValue = "Ram";
                    advProgressBar1.FontSize = 7;
                    advProgressBar1.ProgressValue = (int)usage_mem;
                    if (usage_mem > 70)
                    {
                        advProgressBar1.SetColor = Color.FromArgb(191, 104, 101);
                    }
                    else if (usage_mem < 25)
                    {
                        advProgressBar1.SetColor = Color.FromArgb(101, 191, 104);
                    }
                    else
                    {
                        advProgressBar1.SetColor = Color.CornflowerBlue;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FM-GMU 0x00000001: " + ex.Message, true);
            }
        }
        /// <summary>
        /// Refreshes the memory and CPU bars about once a second. It stops when CPU_Usage is null
        /// or all threads are told to cancel.
        /// </summary>
        private void CPUUsage()
        {
            try
            {
                while (true)
                {
                    if (CPU_Usage == null || GlobalVariables.cancel_all_thread)
                        break;
                    GetMemoryUsage();
                    // Convert.ToInt32 rounds the float sample to the nearest whole number, with
                    // halves going to the even number.
                    int CPU_value = Convert.ToInt32(CPU_Usage.NextValue());
                    DrawProgressBar(CPU_value);
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-CPU 0x00000001: " + ex.Message);
            }
        }
        private void SingFormConnectDisconnect()
        {
            try
            {
                FCD = new FormConnectDisconnect();               
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-FCD 0x00000001: " + ex.Message);
            }
        }
        private void FillTreeView()
        {
            // Image 0 is used for normal nodes and image 1 for the selected node.
            ImageList imageList = new ImageList();
            imageList.Images.Add(Resources.color_c00_16x16);
            imageList.Images.Add(Resources.color_c01_16x16);
            imageList.Images.Add(Resources.color_c2_16x16);
            imageList.Images.Add(Resources.color_c3_16x16);
            imageList.Images.Add(Resources.color_c4_16x16);
            imageList.Images.Add(Resources.color_c5_16x16);
            FastViewInTreeView.ImageList = imageList;
            FastViewInTreeView.ImageIndex = 0;
            FastViewInTreeView.SelectedImageIndex = 1;
        }
        private void TitleBar()
        {
            ThreadingHandle.SafeInvoke(MainTopSubFormTitle, () =>
                {
                    MainTopSubFormTitle.Visible = true;
                    MainTopSubFormTitle.Dock = DockStyle.Top;
                    MainTopSubFormTitle.Height = 24;
                    MainTopSubFormTitle.BorderTop = 0;
                    MainTopSubFormTitle.BorderBottom = 0;

                }, false);
            ThreadingHandle.SafeInvoke(LabelFormTitle, () =>
            {
                LabelFormTitle.Width = MainTopSubFormTitle.Width;
                LabelFormTitle.Location = new Point(0, 0);

            }, false);
            ThreadingHandle.SafeInvoke(ButtonCloseForm, () =>
            {
                ButtonCloseForm.Location = new Point(MainTopSubFormTitle.Width - ButtonCloseForm.Width-1, 0);
                ButtonCloseForm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            }, false);
        }
        /// <summary>
        /// Hides every child form in the main panel, with layout suspended so the panel does not
        /// redraw after each one.
        /// </summary>
        private void ChildHide()
        {
            try
            {
                MainPanel.SuspendLayout();
                foreach (var item in MainPanel.Controls)
                {
                    if (item is Form)
                    {
                        ((Form)item).Hide();
                    }
                }
                MainPanel.ResumeLayout();
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception Fm-CH-01: " + ex, true);
            }
        }
        private bool IsExistsChild(string ChildName)
        {
            try
            {
                foreach (var item in MainPanel.Controls)
                {
                    if (item is Form)
                    {
                        if (((Form)item).Name == ChildName)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception Fm-IEC-01: " + ex, true);
            }
            return false;
        }
        /// <summary>
        /// A form can only be placed inside a panel's Controls once TopLevel is false. It is made
        /// borderless and set to fill the panel.
        /// </summary>
        public void AddChild(Form Child)
        {
            try
            {
                MainPanel.SuspendLayout();
                LabelFormTitle.Text = Child.Text;
                Child.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                Child.Dock = DockStyle.Fill;
                Child.TopLevel = false;
                MainPanel.Controls.Add(Child);              

                Child.Show();               
                Child.BringToFront();                
                MainPanel.ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-LMMDI 0x00000002: " + ex.Message);
            }
        }
        public void LoadIntoMainMDI(Form Child)
        {
            try
            {
                // The name is stored first, so it also holds for a child that is only being shown
                // again.
                LastConfigName = Child.Name;
                // A child already in the panel is shown again instead of added a second time. In
                // that case the title bar and title text are not updated.
                if (IsExistsChild(Child.Name))
                {
                    ChildHide();
                    Child.Show();
                }
                else
                {
                    try
                    {
                        TitleBar();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Exception FM-LMMDI 0x00000004: " + ex.Message);
                    }
                    // Other children are hidden before the new one is added and brought to the
                    // front, so only one page is visible.
                    try
                    {
                        ChildHide();
                        AddChild(Child);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Exception FM-LMMDI 0x00000005: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FM-LMMDI 0x00000001: " + ex.Message);
            }

        }
        /// <summary>
        /// image fade in fade out (on start up)
        /// </summary>     
        private void OpacityIn(object sender, EventArgs e)
        {
            if (index_in > 0)
            {
                index_in -= 0.1f;                
                LogoPictureBox.Image = ChangeOpacity(ImageList[index_image_select], index_in);
            }
            if (index_in <= 0)
            {
                index_in = 0.0f;
                FadeIN.Enabled = false;
                FadeOut.Enabled = true;
            }
        }
        /// <summary>
        /// Raises the level by 0.1 on each 60 ms tick. At 1 it moves to the next logo and restarts
        /// FadeIN.
        /// </summary>
        public void OpacityOut(object sender, EventArgs e)
        {
            index_in += 0.1f;
            LogoPictureBox.Image= ChangeOpacity(ImageList[index_image_select], index_in);
            if (index_in >= 1)
            {
                index_in = 1.0f;
                // The logo index cycles through 0 to 12 and goes back to 0 after 12.
                if (index_image_select < 13)
                {
                    index_image_select++;
                }
                if (index_image_select >= 13)
                {
                    index_image_select = 0;
                }
                FadeOut.Enabled = false;
                FadeIN.Enabled = true;
            }
        }
        public void BySleepBy(Object sender, EventArgs e)
        {
            sleep_by++;
        }
        /// <summary>
        /// The timers are only set up and left disabled here; AnimateImageOpacity starts FadeIN.
        /// </summary>
        public void ADDFadeINOUT()
        {

            FadeIN.Interval = 40;
            FadeIN.Tick += new EventHandler(OpacityIn);
            FadeIN.Enabled = false;

            FadeOut.Interval =60; ;
            FadeOut.Tick += new EventHandler(OpacityOut);
            FadeOut.Enabled = false;

            SleepBy.Interval = 1;
            SleepBy.Tick += new EventHandler(BySleepBy);
            SleepBy.Enabled = false;
        }
        /// <summary>
        /// A new delegate for the same method on this instance counts as equal, so -= removes the
        /// handler added in ADDFadeINOUT.
        /// </summary>
        public void RemoveFadeINOUT()
        {
            index_image_select = 0;
            FadeIN.Enabled = false;
            FadeIN.Tick -= new EventHandler(OpacityIn);
            FadeOut.Enabled = false;
            FadeOut.Tick -= new EventHandler(OpacityOut);
            SleepBy.Enabled = false;
            SleepBy.Tick -= new EventHandler(BySleepBy);
        }
        private void AnimateImageOpacity(PictureBox picture_box, System.Drawing.Image image)
        {
            ADDFadeINOUT();
            FadeIN.Enabled = true;
        }
    }
}
