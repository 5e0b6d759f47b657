using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace SeltaRa.Forms
{
    public partial class FormMain : Themes.FormThemes
    {
        /// <summary>
        /// Loads each listed table of the given SQLite database into its own fresh DataTable on
        /// SQLiteDBC.Tables. The database table "languages" goes into ApplicationLanguages. Returns
        /// false if opening or any query throws. Tables loaded before the failure stay replaced.
        /// </summary>
        public bool OpenLoadLanguagesTablesBD(string Connection)
        {
            try
            {
                //Clear Datasets
                try
                {
                    // The old contents are cleared first, so a failed reload leaves tables empty
                    // rather than holding data from the previous file. An error here is only
                    // shown, and loading continues.
                    if (SQLiteDBC.Tables.configcentral != null) { SQLiteDBC.Tables.configcentral.Clear(); }
                    if (SQLiteDBC.Tables.configpunts != null) { SQLiteDBC.Tables.configpunts.Clear(); }
                    if (SQLiteDBC.Tables.configreles != null) { SQLiteDBC.Tables.configreles.Clear(); }
                    if (SQLiteDBC.Tables.conv_app != null) { SQLiteDBC.Tables.conv_app.Clear(); }
                    if (SQLiteDBC.Tables.equi_activacio != null) { SQLiteDBC.Tables.equi_activacio.Clear(); }
                    if (SQLiteDBC.Tables.equi_det_pols != null) { SQLiteDBC.Tables.equi_det_pols.Clear(); }
                    if (SQLiteDBC.Tables.equi_tipactuacio != null) { SQLiteDBC.Tables.equi_tipactuacio.Clear(); }
                    if (SQLiteDBC.Tables.errorsapp != null) { SQLiteDBC.Tables.errorsapp.Clear(); }
                    if (SQLiteDBC.Tables.etiquetesgenerals != null) { SQLiteDBC.Tables.etiquetesgenerals.Clear(); }
                    if (SQLiteDBC.Tables.histclasse != null) { SQLiteDBC.Tables.histclasse.Clear(); }
                    if (SQLiteDBC.Tables.historial != null) { SQLiteDBC.Tables.historial.Clear(); }
                    if (SQLiteDBC.Tables.histrel != null) { SQLiteDBC.Tables.histrel.Clear(); }
                    if (SQLiteDBC.Tables.histtipus != null) { SQLiteDBC.Tables.histtipus.Clear(); }
                    if (SQLiteDBC.Tables.idiomes != null) { SQLiteDBC.Tables.idiomes.Clear(); }
                    if (SQLiteDBC.Tables.informes != null) { SQLiteDBC.Tables.informes.Clear(); }
                    if (SQLiteDBC.Tables.llistesact != null) { SQLiteDBC.Tables.llistesact.Clear(); }
                    if (SQLiteDBC.Tables.menuprog != null) { SQLiteDBC.Tables.menuprog.Clear(); }
                    if (SQLiteDBC.Tables.rebreenviarconf != null) { SQLiteDBC.Tables.rebreenviarconf.Clear(); }
                    if (SQLiteDBC.Tables.switchboard_items != null) { SQLiteDBC.Tables.switchboard_items.Clear(); }
                    if (SQLiteDBC.Tables.histtip != null) { SQLiteDBC.Tables.histtip.Clear(); }
                    if (SQLiteDBC.Tables.ApplicationLanguages != null) { SQLiteDBC.Tables.ApplicationLanguages.Clear(); }
                }
                catch (Exception err)
                {
                    MessageBox.Show("Exception FM-DB-OLST 0x00000002: " + err.Message);
                }
                // The order of this list is the order of loading. Each name must also have a case
                // in the switch below, or its data is read and then dropped.
                List<string> mTables = new List<string>();
                //Query Table configcentral
                mTables.Add("configcentral");
                //Query Table configpunts
                mTables.Add("configpunts");
                //Query Table configreles
                mTables.Add("configreles");
                //Query Table conv_app
                mTables.Add("conv_app");
                //Query Table equi_activacio
                mTables.Add("equi_activacio");
                //Query Table equi_det_pols
                mTables.Add("equi_det_pols");
                //Query Table equi_tipactuacio
                mTables.Add("equi_tipactuacio");
                //Query Table errorsapp
                mTables.Add("errorsapp");
                //Query Table etiquetesgenerals
                mTables.Add("etiquetesgenerals");
                //Query Table histclasse
                mTables.Add("histclasse");
                //Query Table historial
                mTables.Add("historial");
                //Query Table histrel
                mTables.Add("histrel");
                //Query Table histtipus
                mTables.Add("histtipus");
                //Query Table idiomes
                mTables.Add("idiomes");
                //Query Table informes
                mTables.Add("informes");
                //Query Table llistesact
                mTables.Add("llistesact");
                //Query Table menuprog
                mTables.Add("menuprog");
                //Query Table rebreenviarconf
                mTables.Add("rebreenviarconf");
                //Query Table switchboard_items
                mTables.Add("switchboard_items");
                //Query Table histtip
                mTables.Add("histtip");

                //Languages
                mTables.Add("languages");

                //Load tables
                string mSQuery = "";
                DataTable mNewDataTable = new DataTable();
                using (SQLiteConnection m_dbConnection = new SQLiteConnection(Connection))
                {
                    m_dbConnection.Open();

                    using (SQLiteCommand mCommand = new SQLiteCommand(m_dbConnection))
                    {
                        //loop
                        foreach (string table in mTables)
                        {
                            // Set the command
                            mSQuery = "SELECT * FROM " + table;
                            mCommand.CommandText = mSQuery;
                            // Create the DataAdapter instance
                            using (SQLiteDataAdapter mDataAdapter = new SQLiteDataAdapter(mCommand))
                            {
                                // A new DataTable is made for each table, because the previous
                                // instance is now held by SQLiteDBC.Tables. Reusing it would
                                // overwrite that table.
                                mNewDataTable = new DataTable();
                                // BeginLoadData turns off notifications, index upkeep and
                                // constraint checks while the adapter fills the table. EndLoadData
                                // turns them back on and checks constraints then.
                                mNewDataTable.BeginLoadData();
                                mDataAdapter.Fill(mNewDataTable);   // Fill the DataTable.
                                mNewDataTable.EndLoadData();

                                mDataAdapter.Dispose();

                                switch (table)
                                {
                                    case "configcentral":
                                        SQLiteDBC.Tables.configcentral = mNewDataTable;
                                        break;
                                    case "configpunts":
                                        SQLiteDBC.Tables.configpunts = mNewDataTable;
                                        break;
                                    case "configreles":
                                        SQLiteDBC.Tables.configreles = mNewDataTable;
                                        break;
                                    case "conv_app":
                                        SQLiteDBC.Tables.conv_app = mNewDataTable;
                                        break;
                                    case "equi_activacio":
                                        SQLiteDBC.Tables.equi_activacio = mNewDataTable;
                                        break;
                                    case "equi_det_pols":
                                        SQLiteDBC.Tables.equi_det_pols = mNewDataTable;
                                        break;
                                    case "equi_tipactuacio":
                                        SQLiteDBC.Tables.equi_tipactuacio = mNewDataTable;
                                        break;
                                    case "errorsapp":
                                        SQLiteDBC.Tables.errorsapp = mNewDataTable;
                                        break;
                                    case "etiquetesgenerals":
                                        SQLiteDBC.Tables.etiquetesgenerals = mNewDataTable;
                                        break;
                                    case "histclasse":
                                        SQLiteDBC.Tables.histclasse = mNewDataTable;
                                        break;
                                    case "historial":
                                        SQLiteDBC.Tables.historial = mNewDataTable;
                                        break;
                                    case "histrel":
                                        SQLiteDBC.Tables.histrel = mNewDataTable;
                                        break;
                                    case "histtipus":
                                        SQLiteDBC.Tables.histtipus = mNewDataTable;
                                        break;
                                    case "idiomes":
                                        SQLiteDBC.Tables.idiomes = mNewDataTable;
                                        break;
                                    case "informes":
                                        SQLiteDBC.Tables.informes = mNewDataTable;
                                        break;
                                    case "llistesact":
                                        SQLiteDBC.Tables.llistesact = mNewDataTable;
                                        break;
                                    case "menuprog":
                                        SQLiteDBC.Tables.menuprog = mNewDataTable;
                                        break;
                                    case "rebreenviarconf":
                                        SQLiteDBC.Tables.rebreenviarconf = mNewDataTable;
                                        break;
                                    case "switchboard_items":
                                        SQLiteDBC.Tables.switchboard_items = mNewDataTable;
                                        break;
                                    case "histtip":
                                        SQLiteDBC.Tables.histtip = mNewDataTable;
                                        break;
                                    case "languages":
                                        SQLiteDBC.Tables.ApplicationLanguages = mNewDataTable;
                                        break;
                                }
                            }

                        }

                        mCommand.Dispose();
                    }

                    m_dbConnection.Close();
                    m_dbConnection.Dispose();
                }

                // Logs how many language rows were loaded.
                GlobalFunctions.OnDebug(SQLiteDBCUtilities.GetCount(SQLiteDBC.Tables.ApplicationLanguages));

                return true;
            }
            catch (Exception err)
            {
                GlobalFunctions.OnDebug("Exception FM-DB-OLST 0x00000001: " + err.Message);
            }

            return false;
        }

        private void test()
        {
            GlobalVariables.ReceivedData = new byte[] { 0x61, 0x62, 0x63, 0x64, 0x4C, 0x46, 0x4B, 0x4B };

            int start_at = 4;

            char[][] OF_ = new[] { new[] { 'L', 'O', 'K', 'K' } , new[] { 'L', 'N' } , new[] { 'L', 'F' } };
            if (OF_ != null)
            {
                int found = 0;
                int count = 0;
                foreach (char[] items in OF_)
                {
                    found = 0;
                    count = items.Length;

                    GlobalFunctions.OnDebug("count: " + count);

                    int i = 0;
                    foreach (char key in items)
                    {
                        char s = ((char)GlobalVariables.ReceivedData[start_at + i]);
                        GlobalFunctions.OnDebug("key: " + key.ToString() + " | " + s.ToString());

                        if (s == key)
                        {
                            found++;
                        }

                        if (count == found)
                        {
                            break;
                        }

                        i++;
                    }

                    if(count == found)
                    {
                        break;
                    }
                }

                if (count == found)
                {                    
                    GlobalFunctions.OnDebug("found " + count + " | " + found);
                }
            }
        }

        

        /// <summary>
        /// Opens a .config data file picked by the user. The settings.config and languages.config
        /// files are refused, because they share the extension but are not panel databases.
        /// </summary>
        private void ButtonOpenDataBase_Click(object sender, EventArgs e)
        {
            try
            {
                string directory_path = "";
                OpenFileDialog fdlg = new OpenFileDialog();
                fdlg.Title = "Select a Data File";
                fdlg.Filter = "Data File|*.config";
                fdlg.InitialDirectory = GlobalVariables.GetWorkSpace;
                fdlg.FilterIndex = 1;
                fdlg.RestoreDirectory = true;
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    directory_path = fdlg.FileName;

                    // Contains also matches these names as part of a longer path or file name.
                    if (!String.IsNullOrEmpty(directory_path) && !directory_path.Contains("settings.config") && !directory_path.Contains("languages.config"))
                    {
                        if (Path.GetExtension(directory_path) != ".config")
                        {
                            MessageBox.Show(file_name);
                            return;
                        }
                        else
                        {
                            OpenDataFile(directory_path);
                        }
                    }
                    else
                    {
                        MessageBox.Show(file_name);
                        return;
                    }
                }
                else
                {
                    return;
                }

            }
            catch (Exception err)
            {
                MessageBox.Show("Exception FM-ONF 0x00000001: " + err.Message);
            }
        }

        /// <summary>
        /// Opens the data file at directory_path: ButtonOpenDataBase calls it with the file picked,
        /// FormNewFileDatabase with the file it has just made.
        /// </summary>
        public void OpenDataFile(string directory_path)
        {
            GlobalVariables.DataBaseName = directory_path;
            PublicFileName = Path.GetFileName(directory_path);

            // The label shows the name without ".config", cut to 30 characters.
            // Note that the cut is taken from the full name, extension included.
            // For example, a 40-character name shows its first 30 characters plus
            // "...".
            string file_name = PublicFileName.Replace(".config", "");

            if (file_name.Length >= 30)
            {
                file_name = PublicFileName.Substring(0, 30) + "...";
            }
            
            LFileName.Text = file_name;
            GlobalFunctions.OnDebug(directory_path);

            // The hidden search panel has no window yet. Under Mono the loader thread that shows
            // it would make that window on its own thread, whose messages nobody reads, and every
            // later Invoke on the panel would wait for ever. So the window is made here, once the
            // tree panel that holds it is shown.
            DoShowHideTreeList(true);
            IntPtr search_panel_window = PanelTreeViewSearch.Handle;

            // The software update and language buttons stay disabled while a file is open.
            GlobalVariables.FileOpened = true;
            button_software_update_089.Enabled = false;
            button_language.Enabled = false;
            LoadDBTree(true);
        }
        
        /// <summary>
        /// Sets the button state used while a data file is open. Disable_Buttons is its mirror
        /// image, for when no file is open. A control added to one method should also be added to
        /// the other.
        /// </summary>
        private void Enable_Buttons()
        {
            button_print.Enabled = true;
            ButtonOpenDataBase.Enabled = false;
            ButtonAddNewFile.Enabled = false;
            ButtonSearch.Enabled = true;
            ButtonCloseDataFile.Enabled = true;

            RadioCentralSettings.Enabled = true;
            RadioPointSettings.Enabled = true;
            RadioRelaySetting.Enabled = true;
            RadioZonesSetting.Enabled = true;
            RadioActiveList.Enabled = true;

            ButtonShowHideTreeList.Enabled = true;

            MenuRadioButtonCommunication_085.Enabled = true;
            ButtonOnlineOffline_086.Enabled = true;
            ButtonUploadGeneral_028.Enabled = true;

            ButtonCreateMap.Enabled = true;
            ButtonCameraSettings.Enabled = true;
            ButtonCamMultiplay_087.Enabled = true;
            buttonCalculator.Enabled = true;
            ButtonImportDBFile.Enabled = true;
            ButtonExportDBFile.Enabled = true;
        }
        /// <summary>
        /// button_print and buttonCalculator are not reset here. CloseNow disables button_print on
        /// its own.
        /// </summary>
        private void Disable_Buttons()
        {
            ButtonOpenDataBase.Enabled = true;
            ButtonAddNewFile.Enabled = true;
            ButtonSearch.Enabled = false;
            ButtonCloseDataFile.Enabled = false;

            RadioCentralSettings.Enabled = false;
            RadioPointSettings.Enabled = false;
            RadioRelaySetting.Enabled = false;
            RadioZonesSetting.Enabled = false;
            RadioActiveList.Enabled = false;

            ButtonShowHideTreeList.Enabled = false;

            MenuRadioButtonCommunication_085.Enabled = false;
            ButtonOnlineOffline_086.Enabled = false;
            ButtonUploadGeneral_028.Enabled = false;

            ButtonCreateMap.Enabled = false;
            ButtonCameraSettings.Enabled = false;
            ButtonCamMultiplay_087.Enabled = false;
            ButtonImportDBFile.Enabled = false;
            ButtonExportDBFile.Enabled = false;
        }
        /// <summary>
        /// Toggles the tree panel. JustShow = true forces it to be shown whatever its current
        /// state.
        /// </summary>
        private void DoShowHideTreeList(bool JustShow = false)
        {
            if (!ShowHide_TreeList || JustShow == true)
            {
                ButtonShowHideTreeList.BackColor = Color.LightBlue;
                SplitterBetween.Width = 2;
                SplitterBetween.Visible = true;
                PanelFastView.Visible = true;
                PanelFastView.Dock = DockStyle.Left;
                ShowHide_TreeList = true;
            }
            else
            {
                SplitterBetween.Visible = false;
                PanelFastView.Dock = DockStyle.None;
                PanelFastView.Visible = false;
                ButtonShowHideTreeList.BackColor = Defeualt_BG;
                ShowHide_TreeList = false;
            }
        }
        private void ButtonShowHideTreeList_Click(object sender, EventArgs e)
        {
            DoShowHideTreeList();
        }

        private void ButtonSaveDataFile_Click(object sender, EventArgs e)
        {
            FormSaveDataBase SaveDataFrom = new FormSaveDataBase();
            SaveDataFrom.ShowDialog();
        }

        /// <summary>
        /// Walks the controls of MainPanel looking for one whose Name equals form_name, and passes
        /// it to MDIChildren.IsOpenClose. The result is not used here.
        /// </summary>
        public void FindAndClose(string form_name)
        {
            try
            {
                foreach (Control x in MainPanel.Controls)
                {
                    string FormName = x.Name;
                    if (!String.IsNullOrEmpty(FormName))
                    {
                        if (form_name == FormName)
                        {
                            if (MDIChildren.IsOpenClose(FormName))
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception FM-CIT 0x00000002: " + err.Message);
            }
        }
        /// <summary>
        /// Resets the main view to its "no file" state. ButtonImportDBFile is enabled again after
        /// Disable_Buttons, so that importing stays possible with no file open.
        /// </summary>
        private void CloseALL()
        {
            try
            {
                FindAndClose("FormCentralSettings");
                FindAndClose("FormPointSettings");
                FindAndClose("FormRelaySettings");
                FindAndClose("FormZoneSettings");
                FindAndClose("FormActiveList");
                LabelFormTitle.Text = "";
                MainTopSubFormTitle.Visible = false;
                LabelDateTime.BackColor = Color.FromArgb(26, 65, 117);
                PictureBoxShowDataTime.BackColor = Color.FromArgb(26, 65, 117);
                Disable_Buttons();
                
                RadioCentralSettings.Checked = false;
                RadioPointSettings.Checked = false;
                RadioRelaySetting.Checked = false;
                RadioZonesSetting.Checked = false;
                RadioActiveList.Checked = false;

                ButtonImportDBFile.Enabled = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception FM-CA 0x00000001: " + err.Message);
            }
        }

        /// <summary>
        /// Closes the open data file. It clears the port state, the received data and the token and
        /// CID lists, resets the counters and search fields, empties the tree, and closes the
        /// connection, map and online windows.
        /// </summary>
        public void CloseNow()
        {
            try
            {
                button_print.Enabled = false;

                GlobalVariables.PortReady = false;
                GlobalVariables.ReceivedData = null;

                if (GlobalVariables.ComPortTokenList != null)
                {
                    GlobalVariables.ComPortTokenList.Clear();
                }

                if (GlobalVariables.CIDList != null)
                {
                    GlobalVariables.CIDList.Clear();
                }

                // Tells any tree loading that is still running to stop.
                cancel_load = true;


                PublicFileName = "";
                LabelCentralLoaded.Text = "00";
                LabelTotalCentral_.Text = "00";
                LabelTotalPoint_.Text = "000000";
                LabelTotalRelay_.Text = "0000";
                LabelTotalZone_.Text = "0000";
                LabelTotalList_.Text = "0000";

                ButtonOpenDataBase.Enabled = true;
                ButtonAddNewFile.Enabled = true;

                SearchInput_CID.Text = "00";
                SearchInput_Loop.Text = "00";
                SearchInput_ByPRZ.Text = "000";
                LFileName.Text = PublicFileName;

                PanelTreeViewSearch.Visible = false;
                FastViewInTreeView.Visible = false;
                // The tree is hidden and its layout suspended while its nodes are cleared, so it
                // is not redrawn once per removed node.
                FastViewInTreeView.SuspendLayout();
                FastViewInTreeView.Nodes.Clear();
                FastViewInTreeView.ResumeLayout(true);
                FastViewInTreeView.Visible = true;

                CloseALL();

                SetBottomBarBG(ColorList.Default);
                SetTitleBarBG(ColorList.Default);
                
                if (PanelFastView.Visible)
                {
                    PanelFastView.Visible = false;
                }

                GlobalVariables.FileOpened = false;
                button_software_update_089.Enabled = true;
                button_language.Enabled = true;
                
                // A failure while closing these windows is only logged. The file counts as closed
                // anyway.
                try
                {
                    if (GlobalVariables.Form.SerialPortSingleMultiplayerConnection != null && !GlobalVariables.Form.SerialPortSingleMultiplayerConnection.IsDisposed)
                    {
                        // OnlyHide is set to false before Close, so the connection window really
                        // closes instead of just hiding.
                        GlobalVariables.Form.SerialPortSingleMultiplayerConnection.OnlyHide = false;
                        GlobalVariables.Form.SerialPortSingleMultiplayerConnection.Close();
                    }

                    if (GlobalVariables.Form.EthernetMultiplayerConnection != null && !GlobalVariables.Form.EthernetMultiplayerConnection.IsDisposed)
                    {
                        GlobalVariables.Form.EthernetMultiplayerConnection.OnlyHide = false;
                        GlobalVariables.Form.EthernetMultiplayerConnection.Close();
                    }

                    if (GlobalVariables.Form.FormMaps != null && !GlobalVariables.Form.FormMaps.IsDisposed)
                    {
                        GlobalVariables.Form.FormMaps.Close();
                    }

                    if (GlobalVariables.Form.OnlineMode != null && !GlobalVariables.Form.OnlineMode.IsDisposed)
                    {
						// CloseAnyWhere is set before Close, so the online window allows itself to
						// be closed.
						GlobalVariables.Form.OnlineMode.CloseAnyWhere = true;
                        GlobalVariables.Form.OnlineMode.Close();
                    }
                }
                catch (Exception err)
                {
                    GlobalFunctions.OnDebug("---Exception FM-CIT 0x00000003: " + err.Message);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception FM-CIT 0x00000004: " + err.Message);
            }
        }

        private void ButtonCloseDataFile_Click(object sender, EventArgs e)
        {
            // The file is closed only when the user answers Yes.
            DialogResult dr = MessageBox.Show(close_file, confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                CloseNow();
            }
            else if (dr == DialogResult.No)
            {
            }
        }
        private void Button2_ShowHideTreeList_Click(object sender, EventArgs e)
        {
            DoShowHideTreeList();
        }

        //Preparation for the internal WebServer
        private void OpenServer()
        {            
            // The listener takes every host name on port 8080. On Windows this usually needs a URL
            // reservation or administrator rights.
            WebServer ws = new WebServer(SendResponse, "http://*:8080/");
            ws.Run();
            GlobalFunctions.OnDebug("A simple webserver. Press a key to quit.");
        }
        /// <summary>
        /// Returns read_central.html from the working directory if it exists. Otherwise it returns
        /// a small page with the current time.
        /// </summary>
        public string SendResponse(HttpListenerRequest request)
        {
            //Fake
            string response_text = "";
            string test_build_file = "read_central.html";
            if (File.Exists(test_build_file))
            {
                response_text = File.ReadAllText("read_central.html");
            }
            else
            {
                response_text = string.Format("<HTML><BODY>My web page.<br>{0}</BODY></HTML>", DateTime.Now);
            }

            return response_text;
        }

        private void ButtonWebServer_Click(object sender, EventArgs e)
        {
            OpenServer();
        }

        private void ButtonSearch_Click(object sender, EventArgs e)
        {
            FormSearchInAll SearchAllItems = new FormSearchInAll();
            SearchAllItems.TopMost = true;
            SearchAllItems.Show();
        }
        private void FormMain_Load(object sender, EventArgs e)
        {
        }
        private void ShowHideInfo_Click(object sender, EventArgs e)
        {
            // The bottom panel switches between two widths: 641 when open and 27 when folded.
            if (PanelBottom.Width == 641)
            {
                PanelBottom.Width = 27;
            }
            else
            {
                PanelBottom.Width = 641;
            }
        }
        /// <summary>
        /// Only administrators may open maps. A single FormMaps instance is reused, and it is
        /// rebuilt only after it has been disposed.
        /// </summary>
        private void ButtonCreateMap_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.UserLevel != GlobalVariables.AccountLevel.Administrator)
            {
                MessageBox.Show(message_permissions);
                return;
            }
            if (GlobalVariables.Form.FormMaps == null || GlobalVariables.Form.FormMaps.IsDisposed == true)
            {
                GlobalFunctions.OnDebug("new FormMaps");
                GlobalVariables.Form.FormMaps = new FormMaps();
            }
            GlobalVariables.Form.FormMaps.Show();
        }
        private void ButtonCameraSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVariables.UserLevel != GlobalVariables.AccountLevel.Administrator)
                {
                    MessageBox.Show(message_permissions);
                    return;
                }

                // Camera settings cannot be opened while the multiple camera viewer is open.
                if (MDIChildren.IsFormOpend("FormCameraMultipleViewer"))
                {
                    MessageBox.Show(close_multiple);
                }
                else
                {
                    // The using block disposes the dialog when it closes. The reference in
                    // GlobalVariables then points to a disposed form.
                    using (GlobalVariables.Form.CameraSettings = new Camera.FormCameraSettings())
                    {
                        GlobalVariables.Form.CameraSettings.ShowDialog(this);
                    }
                }
            }
            catch(Exception err)
            {
                MessageBox.Show("Exception FM-MV 0x00000001: " + err.Message);
            }
        }
        private void ButtonCamMultiplay_Click(object sender, EventArgs e)
        {
            // The multiple camera viewer needs an open data file. A single instance is reused
            // until it is disposed.
            if (!GlobalVariables.FileOpened)
            {
                MessageBox.Show(open_file);
                return;
            }

            try
            {
                if (GlobalVariables.Form.CameraMultipleViewer == null || GlobalVariables.Form.CameraMultipleViewer.IsDisposed == true)
                {
                    GlobalVariables.Form.CameraMultipleViewer = new Camera.FormCameraMultipleViewer();
                }
                GlobalVariables.Form.CameraMultipleViewer.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception FM-MV 0x00000002: " + err.Message);
            }
        }
        private void ButtonUpdateFirmware_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.UserLevel != GlobalVariables.AccountLevel.Administrator)
            {
                MessageBox.Show(message_permissions);
                return;
            }

            try
            {
                bool close_connection = true;
                using (GlobalVariables.Form.FirmwareUpdate = new FirmwareUpdate.FormFirmwareUpdate())
                {
                    GlobalVariables.Form.FirmwareUpdate.ShowDialog();
                }
                if (close_connection)
                {
                    return;
                }

                if (!GlobalVariables.PortStatus)
                {
                    FormInfoConnectionOnOff framePPO1 = new FormInfoConnectionOnOff();
                    framePPO1.ShowDialog();
                    return;
                }

                if (GlobalVariables.Form.ConnectDisconnect == null || GlobalVariables.Form.ConnectDisconnect.IsDisposed)
                {
                    return;
                }

                byte[] Send = CommunicationManager.BuildCommand(new byte[] { 0x52, 0x9A }, false);
                bool status = GlobalVariables.SerialComPort.Transmit(Send);
                if (status)
                {
                    GlobalFunctions.OnDebug("DFUMode: " + kernel.BytesAsHex(Send));
                    bool disconnected = GlobalVariables.Form.ConnectDisconnect.CloseAnyWhere();
                    if (disconnected == false)
                    {
                        return;
                    }
                    using (FirmwareUpdate.FormFirmwareUpdate firmware_update = new FirmwareUpdate.FormFirmwareUpdate())
                    {
                        firmware_update.ShowDialog();
                    }
                }

                ThreadingHandle.Invokes(
                    this,
                    new Action(
                        () =>
                        {
                        }
                    )
                );
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception: FCD-TM 0x00000001 " + err.Message);
            }
        }

        private void ButtonImportDBFile_Click(object sender, EventArgs e)
        {
            using (GlobalVariables.Form.ImportDatabase = new FormImportDatabase())
            {
                GlobalVariables.Form.ImportDatabase.ShowDialog();
            }
        }

        private void ButtonExportDBFile_Click(object sender, EventArgs e)
        {
            // The "delete relays" order that stood here is sent by the general delete item
            // (DeleteGeneral_Click), not by the export.
            if (!GlobalVariables.FileOpened)
            {
                MessageBox.Show(open_file);
                return;
            }

            using (GlobalVariables.Form.ExportDatabase = new FormExportSaveDatabase())
            {
                GlobalVariables.Form.ExportDatabase.ShowDialog();
            }

        }

        private void Button_OpenOnlineForm_Click(object sender, EventArgs e)
        {
            // A single online window is reused, and it is recreated once disposed.
            if (GlobalVariables.Form.OnlineMode == null || GlobalVariables.Form.OnlineMode.IsDisposed == true)
            {
                GlobalVariables.Form.OnlineMode = new FormOnline();
            }
            GlobalVariables.Form.OnlineMode.Show();
        }

        /// <summary>
        /// Searches the cid, loop, item and point levels of the tree for one point. It can also
        /// replace the point's tag and text, delete the point, or move it to another loop.
        /// </summary>
        public int FindTreeNodePoint(string cid, string loop, string point, object replace = null, int change_loop = -1, bool delete = false)
        {
            int current = 0;
            int ltarget = 0;
            TreeNode node_pattern = null;
            foreach (TreeNode node_cid in FastViewInTreeView.Nodes)
            {
                current++;
                foreach (TreeNode node_loop in node_cid.Nodes)
                {
                    current++;
                    foreach (TreeNode node_items in node_loop.Nodes)
                    {
                        current++;
                        //change loops.
                        //change the selected point to a new loop.
                        if (change_loop >= 1 && change_loop <= 20)
                        {
                            if (node_items.Tag != null)
                            {
                                if (node_items.Tag is FormMain.AddToTreeView.LoopInfo)
                                {
                                    FormMain.AddToTreeView.LoopInfo loop_info = (node_items.Tag as FormMain.AddToTreeView.LoopInfo);
                                    if (change_loop == loop_info.loop)
                                    {
                                        node_pattern = node_items;
                                        ltarget = node_items.Index;
                                    }
                                }
                            }

                        }

                        foreach (TreeNode node_items2 in node_items.Nodes)
                        {
                            current++;
                            if (node_items2.Tag != null)
                            {
                                if (node_items2.Tag is FormMain.AddToTreeView.PointInfo)
                                {
                                    FormMain.AddToTreeView.PointInfo point_info = (node_items2.Tag as FormMain.AddToTreeView.PointInfo);
                                    // Matching compares strings, so the search text must equal the
                                    // number's ToString() form. For example, "5" matches point 5,
                                    // but "005" does not.
                                    if (cid == point_info.control_panel.ToString() && loop == point_info.loop.ToString() && point == point_info.point.ToString())
                                    {
                                        if(replace != null)
                                        {
                                            if (replace is FormMain.AddToTreeView.PointInfo)
                                            {
                                                node_items2.Text = (replace as FormMain.AddToTreeView.PointInfo).text;
                                                node_items2.Tag = replace;
                                            }
                                        }
                                        FastViewInTreeView.SelectedNode = node_items2;
                                        // Focus is only given when the node stays. A deleted node
                                        // is removed right after being selected.
                                        if(!delete)
                                        {
                                            FastViewInTreeView.Focus();
                                        }

                                        if (delete)
                                        {
                                            node_items2.Remove();
                                        }

                                        if (change_loop >= 1 && change_loop <= 20)
                                        {
                                            // Moving a point creates a new child under the loop
                                            // node at index ltarget, copies the matched node's
                                            // text and tag onto it, then removes the original
                                            // node. ltarget was recorded earlier in this same
                                            // pass, so the target loop node must come before the
                                            // point's node in the tree to be found in time.
                                            TreeNode node = node_loop.Nodes[ltarget].Nodes.Add(node_items2.Text);
                                            node.Tag = point_info;
                                            node_items2.Remove();
                                        }

                                        // Only the inner loop stops here. The outer loops keep
                                        // running to the end of the tree, so the return value is
                                        // always the full node count.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // current counts every node visited on three or four levels, not the position of the
            // match. Callers get the same total whether or not a point was found.
            return current;
        }
        /// <summary>
        /// Looks only three levels deep, so relay nodes must sit directly under the second level.
        /// replace is accepted but never applied. break exits only the innermost loop, so a second
        /// relay with the same cid and number further down the tree would become the selected node
        /// instead.
        /// </summary>
        public int FindTreeNodeRelay(string cid, string relay, object replace = null)
        {
            int current = 0;
            foreach (TreeNode node_cid in FastViewInTreeView.Nodes)
            {
                current++;
                foreach (TreeNode node_loop in node_cid.Nodes)
                {
                    current++;
                    foreach (TreeNode node_items in node_loop.Nodes)
                    {
                        current++;

                        if (node_items.Tag != null)
                        {
                            if (node_items.Tag is FormMain.AddToTreeView.RelayInfo)
                            {
                                FormMain.AddToTreeView.RelayInfo relay_info = (node_items.Tag as FormMain.AddToTreeView.RelayInfo);
                                if (cid == relay_info.control_panel.ToString() && relay == relay_info.relay.ToString())
                                {
                                    FastViewInTreeView.SelectedNode = node_items;
                                    FastViewInTreeView.Focus();
                                    break;
                                }
                            }
                        }

                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Works the same way as FindTreeNodeRelay, but for ZoneInfo tags. replace is ignored, and
        /// the returned count covers the whole tree.
        /// </summary>
        public int FindTreeNodeZone(string cid, string zone, object replace = null)
        {
            int current = 0;
            foreach (TreeNode node_cid in FastViewInTreeView.Nodes)
            {
                current++;
                foreach (TreeNode node_loop in node_cid.Nodes)
                {
                    current++;
                    foreach (TreeNode node_items in node_loop.Nodes)
                    {
                        current++;

                        if (node_items.Tag != null)
                        {
                            if (node_items.Tag is FormMain.AddToTreeView.ZoneInfo)
                            {
                                FormMain.AddToTreeView.ZoneInfo zone_info = (node_items.Tag as FormMain.AddToTreeView.ZoneInfo);
                                if (cid == zone_info.control_panel.ToString() && zone == zone_info.zone.ToString())
                                {
                                    FastViewInTreeView.SelectedNode = node_items;
                                    FastViewInTreeView.Focus();
                                    break;
                                }
                            }
                        }

                    }
                }
            }

            return current;
        }
        private void FastSeachInTView_Click(object sender, EventArgs e)
        {
            string _cid = SearchInput_CID.Text;
            string _loop = SearchInput_Loop.Text;
            string _ptv = SearchInput_ByPRZ.Text;

            // "00", "000" and "000000" are the placeholder values the inputs are reset to, and
            // they mean that nothing was chosen. A loop is required only when searching for
            // points, because the relay and zone searches disable the loop field.
            if (String.IsNullOrEmpty(_cid) || String.IsNullOrEmpty(_loop) || String.IsNullOrEmpty(_ptv) || _cid == "00" || _ptv == "000000" || _ptv == "000" || _ptv == "00" || (_loop == "00" && SearchByPTV_10126.Checked))
            {
                MessageBox.Show(select_items);
                return;
            }

            // The inputs are typed zero-padded like their placeholders ("01"), while the nodes
            // are matched by the plain number ("1").
            _cid = _cid.ToINT().ToString();
            _loop = _loop.ToINT().ToString();
            _ptv = _ptv.ToINT().ToString();

            if (SearchByPTV_10126.Checked)
            {
                FindTreeNodePoint(_cid, _loop, _ptv);
            }
            else if (SearchByRTV_10128.Checked)
            {
                FindTreeNodeRelay(_cid, _ptv);
            }
            else if (SearchByZTV_10129.Checked)
            {
                FindTreeNodeZone(_cid, _ptv);
            }
        }

        private void SearchByPTV_CheckedChanged(object sender, EventArgs e)
        {
            // Points use a three-digit placeholder, while relays and zones use two digits. These
            // resets must stay in step with the placeholder checks in FastSeachInTView_Click.
            SearchInput_ByPRZ.Text = "000";
            SearchInput_Loop.Enabled = true;
            LabelSearchByType_10126.Text = "P";
        }

        private void SearchByRTV_CheckedChanged(object sender, EventArgs e)
        {
            SearchInput_ByPRZ.Text = "00";
            SearchInput_Loop.Enabled = false;
            LabelSearchByType_10126.Text = "R";
        }

        private void SearchByZTV_CheckedChanged(object sender, EventArgs e)
        {
            SearchInput_ByPRZ.Text = "00";
            SearchInput_Loop.Enabled = false;
            LabelSearchByType_10126.Text = "Z";
        }

        private void FastViewInTreeView_DoubleClick(object sender, EventArgs e)
        {

            FastViewInTreeView.ExpandAll();
        }

        /// <summary>
        /// Shows an open-file dialog with the given filter and returns the chosen path, or "" if
        /// the user cancels or an error occurs. An empty filter is reported, but the dialog is
        /// still shown.
        /// </summary>
        public string GetFileName(string file_extension)
        {
            try
            {
                if (String.IsNullOrEmpty(file_extension))
                {
                    MessageBox.Show("Exception: VB-0x02 File Extension 0x00");
                }

                OpenFileDialog open_file = new OpenFileDialog();
                open_file.Filter = file_extension;
                // FilterIndex starts at 1, so 2 selects the second pair of the filter when there
                // is one.
                open_file.FilterIndex = 2;
                open_file.RestoreDirectory = true;

                if (open_file.ShowDialog() == DialogResult.OK)
                {
                    return open_file.FileName;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception: VB-0x01 " + err.Message);
            }

            return "";
        }


        /// <summary>
        /// Decodes a Base64 string into an Image. Returns null if the text is not valid Base64 or
        /// the bytes are not an image format GDI+ can read.
        /// </summary>
        public Image GetImage(string value)
        {
            try
            {
                // Convert.FromBase64String throws on bad or null input and never returns null. The
                // catch below handles these cases.
                byte[] bcode = Convert.FromBase64String(value);

                if (bcode != null)
                {
                    using (MemoryStream ms = new MemoryStream(bcode))
                    {
                        return Image.FromStream(ms);
                    }
                }
            }
            catch(Exception err)
            {
                GlobalFunctions.OnDebug("Exception: GI-FB64-0x01 " + err.Message);
            }

            return null;
        }
    }
}
