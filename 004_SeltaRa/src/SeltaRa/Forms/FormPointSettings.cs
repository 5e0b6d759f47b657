using SeltaRa.Themes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using ModernFramework.Controls;

namespace SeltaRa.Forms
{
    public partial class FormPointSettings : Form
    {
        private void Point_Radio_MSTAY_CheckedChanged(object sender, EventArgs e)
        {
            if (Point_Radio_MSTAY.Checked)
            {
                SetPicturePointType(sender);
            }
        }

        private void Point_Radio_MDA2Y_CheckedChanged(object sender, EventArgs e)
        {
            if (Point_Radio_MDA2Y.Checked)
            {
                SetPicturePointType(sender);
            }
        }

        private void ResizeUpThisList(DataGridView ListContorl)
        {
            gb_label_036.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            int growHeight = Default_Size_GroupBoxDataView.Height;
            gb_label_036.Height += growHeight;
            // The scroll is moved to the bottom so the grown list stays in view.
            MainPanel.VerticalScroll.Value = MainPanel.VerticalScroll.Maximum;
            MainPanel.PerformLayout();
        }

        private void ResizeDownThisList(DataGridView ListContorl)
        {
            int growHeight = Default_Size_GroupBoxDataView.Height;

            // The list never shrinks below its default height, and each step is refused if the
            // result would be under 148 pixels.
            if (gb_label_036.Height > Default_Size_GroupBoxDataView.Height)
            {
                if ((gb_label_036.Height - growHeight) >= 148)
                {
                    gb_label_036.Height -= growHeight;
                    MainPanel.VerticalScroll.Value = MainPanel.VerticalScroll.Maximum;
                    MainPanel.PerformLayout();
                }
                else
                {
                    return;
                }
            }
            else
            {
                gb_label_036.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
        }

        private void DefaultThisList(DataGridView ListContorl)
        {
            // Assumes the form is hosted two levels down inside another Form. A maximized host is
            // restored so the default panel height takes effect.
            Form F = this.Parent.Parent as Form;
            if (F.WindowState == FormWindowState.Maximized)
            {
                F.WindowState = FormWindowState.Normal;
            }

            MainPanel.Height = Default_MainPanel_Height;
            MainPanel.VerticalScroll.Value = MainPanel.VerticalScroll.Minimum;
            MainPanel.PerformLayout();
            gb_label_036.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        private void ResizeUpListViewOfPointSettings_Click(object sender, EventArgs e)
        {
            ResizeUpThisList(ShowInDataGridView);
        }

        private void ResizeDownListViewOfPointSettings_Click(object sender, EventArgs e)
        {
            ResizeDownThisList(ShowInDataGridView);
        }

        private void ResizeBackListViewOfPointSettings_Click(object sender, EventArgs e)
        {
            DefaultThisList(ShowInDataGridView);
        }

        private DataTable CreateDataTable()
        {
            DataTable D = new DataTable();
            try
            {
                D.Clear();
                D.BeginLoadData();
                D.Columns.Add("ID", typeof(string));
                D.Columns.Add("Central", typeof(string));
                D.Columns.Add("Loop", typeof(string));
                D.Columns.Add("Point", typeof(string));
                D.Columns.Add("Programming Number", typeof(string));
                D.Columns.Add("Label Name", typeof(string));
                D.Columns.Add("Points Type", typeof(string));
                D.Columns.Add("Comment", typeof(string));
                D.EndLoadData();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception FPS-CDT 0x00000001: " + ex.Message);
            }
            return D;
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal. Example:
        /// O'Hara becomes O''Hara. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the input controls into column/value pairs whose keys are the points table's
        /// column names, ready for INSERT or UPDATE. Returns null after showing a message when
        /// validation fails. Mode only chooses which message is shown.
        /// </summary>
        private Dictionary<string, string> Build_Data(int Mode = 0)
        {
            try
            {
                string UserID = GlobalVariables.UserID;

                string cid = kernel.GetComboBoxSelected(CenterNumber_Input);
                string loop = kernel.GetComboBoxSelected(NumberOfLoops_Input);
                string point = kernel.GetComboBoxSelected(PointNumber_Input);

                // A non-numeric or empty entry is expected to come back as 0, which the next check
                // treats as a missing value.
                int programming_number = ProgrammingNumber_Input.Text.ToINT();

                string label_name = LabelName_Input_049.Text;
                string point_type = Label_Point_Type.Text;
                string comment = Comment_Input.Text;

                if (cid == null || loop == null || point == null || programming_number == 0)
                {
                    MessageBox.Show(fill_fields);
                    return null;
                }

                // Valid programming numbers run from 1 to 65533 inclusive.
                if (programming_number < 1 || programming_number > 65533)
                {
                    MessageBox.Show(program_number_max);
                    return null;
                }


                //-------------------------------------------------------------------

                Dictionary<string, string> Data = new Dictionary<string, string> { };

                //-------------------------------------------------------------------

                Data.Add("user_id", UserID);
                Data.Add("central_number", cid);
                Data.Add("loop_number", loop);
                Data.Add("point_number", point);
                Data.Add("programming_number", programming_number.ToString());
                Data.Add("label_name", label_name);
                Data.Add("points_type", point_type);
                Data.Add("comment", comment);
                // Stored as text in day/month/year order, so sorting this column as text does not
                // give date order.
                Data.Add("date_of_creation", System.DateTime.Now.ToString("dd/MM/yyyy H:mm:ss"));

                //-------------------------------------------------------------------

                if (string.IsNullOrEmpty(cid))
                {
                    MessageBox.Show(this, select_cp, "Field [Empty]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                if (string.IsNullOrEmpty(loop))
                {
                    MessageBox.Show(this, select_loop, "Field [Empty]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                // point_type is outside the negated group, so an empty type always fails. The
                // programming-number test can never fail, because int.ToString is never empty.
                if (!(!string.IsNullOrEmpty(cid) &&
                    !string.IsNullOrEmpty(loop) &&
                    !string.IsNullOrEmpty(point) &&
                    !string.IsNullOrEmpty(programming_number.ToString()) &&
                    !string.IsNullOrEmpty(label_name))
                    || string.IsNullOrEmpty(point_type))
                {
                    if (Mode == 0)
                    {
                        MessageBox.Show(fill_fields, "Fields Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                    else if (Mode == 1)
                    {
                        MessageBox.Show(miss_info, "Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                    else if (Mode == 2)
                    {
                        MessageBox.Show(miss_info, "Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                }

                return Data;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-BD 0x00000001: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the main tree on a background thread so the settings form stays responsive.
        /// Nothing happens when the main form is closed or disposed. The zone page uses it too.
        /// </summary>
        internal static void RefreshTree()
        {
            //--------------------------------------------------------------------
            if (GlobalVariables.Form.Main != null && !GlobalVariables.Form.Main.IsDisposed)
            {
                Thread RT = new Thread(() =>
                {
                    GlobalFunctions.Start();
                    GlobalVariables.Form.Main.TestTree(true, false);
                    GlobalFunctions.OnDebuging(GlobalFunctions.End(), true);
                });
                RT.Start();
            }
        }

        /// <summary>
        /// Binds the table with layout suspended and headers hidden, then turns auto-size back on
        /// in one step. This avoids resizing every column while the binding is in progress.
        /// </summary>
        public void ShowAsView(DataTable table)
        {
            ShowInDataGridView.SuspendLayout();
            ShowInDataGridView.DataSource = null;
            ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            ShowInDataGridView.ColumnHeadersVisible = false;
            ShowInDataGridView.DataSource = table;
            foreach (DataGridViewColumn column in ShowInDataGridView.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            for (int i = 0; i < ShowInDataGridView.ColumnCount; i++)
            {
                var H = ShowInDataGridView.Columns[i];

                // The header text is still the raw column name at this point, so the numeric
                // columns and the hidden columns can be matched before the headers are renamed
                // below.
                if (H.HeaderText == "central_number" || H.HeaderText == "loop_number" ||
                    H.HeaderText == "point_number" || H.HeaderText == "programming_number")
                {
                    ShowInDataGridView.Columns[i].ValueType = typeof(int);
                }

                if (H.HeaderText == "id")
                {
                    H.Visible = false;
                }
                else if (H.HeaderText == "user_id")
                {
                    H.Visible = false;
                }
                else if (H.HeaderText == "date_of_creation")
                {
                    H.Visible = false;
                }
                else
                {
                    // Every other raw column name becomes a display title. Non-letters are
                    // stripped and each word is capitalised.
                    H.HeaderText = GlobalFunctions.CapitalizeEachWord(GlobalFunctions.JustAlphabet(H.HeaderText));
                }
            }

            ShowInDataGridView.ColumnHeadersVisible = true;
            ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ShowInDataGridView.ClearSelection();
            ShowInDataGridView.ResumeLayout();
        }

        //--------------------------------------------------------------- 
        private bool insert_new()
        {
            try
            {
                Dictionary<string, string> Data = Build_Data(0);
                if (Data == null)
                {
                    return false;
                }

                string DataBaseTableCentrals = SQLiteDBC.Tables.Name.Centrals;

                string DataBaseTablePoints = SQLiteDBC.Tables.Name.Points;

                // Capacity check for the target panel, loop and point, done before the duplicate
                // query runs.
                if (!GlobalFunctions.CheckBeforeAddPoint(Data["central_number"].ToINT(), Data["loop_number"].ToINT(), Data["point_number"].ToINT()))
                {
                    MessageBox.Show(max_points);
                    return false;
                }

                // Duplicate rule: within one user, panel and loop, a new row clashes if either its
                // point number or its programming number is already used. Programming numbers may
                // repeat on other loops or panels.
                string QueryCheckExist = "SELECT count(*) FROM " + DataBaseTablePoints + " WHERE user_id='" + EscapeSql(GlobalVariables.UserID) + "' AND (central_number='" + EscapeSql(Data["central_number"]) + "' AND loop_number='" + EscapeSql(Data["loop_number"]) + "') AND (point_number='" + EscapeSql(Data["point_number"]) + "' OR programming_number='" + EscapeSql(Data["programming_number"]) + "')";
                
                int check = SQLiteDBC.IsExists(QueryCheckExist);
                if (check == BoolINT.True)
                {
                    MessageBox.Show(point_number + " [ " + Data["point_number"] + " ] " + program_number + " [ " + Data["programming_number"] + "] " + exist, information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                string Fields = "";

                string Values = "";

                int count = Data.Count();
                int i = 0;
                // Fields and Values come from the same dictionary in one pass, so each column name
                // stays in the same position as its value.
                foreach (var item in Data)
                {
                    i++;
                    Fields += item.Key;

                    Values += "'" + EscapeSql(item.Value) + "'";

                    if (i < count)
                    {
                        Fields += ",";

                        Values += ",";
                    }
                }

                string Query = "INSERT INTO " + DataBaseTablePoints + " ( " + Fields + " )VALUES(" + Values + ")";

                int ret = SQLiteDBC.Insert(Query);
                if (ret <= 0)
                {
                    MessageBox.Show(refuse_data);
                    return false;
                }

                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, SQLiteDBC.Tables.Points);

                if (GlobalVariables.Form.PointSettings != null && !GlobalVariables.Form.PointSettings.IsDisposed)
                {
                    GlobalVariables.Form.PointSettings.ShowAsView(SQLiteDBC.Tables.Points);
                }

                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);

                if (GlobalVariables.Form.RelaySettings != null && !GlobalVariables.Form.RelaySettings.IsDisposed)
                {
                    GlobalVariables.Form.RelaySettings.ShowAsView(SQLiteDBC.Tables.Relays);
                }

                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Zones, SQLiteDBC.Tables.Zones);

                if (GlobalVariables.Form.ZoneSettings != null && !GlobalVariables.Form.ZoneSettings.IsDisposed)
                {
                    GlobalVariables.Form.ZoneSettings.ShowAsView(SQLiteDBC.Tables.Zones);
                }

                RefreshTree();

                ProgrammingNumber_Input.Text = "";
                ProgrammingNumber_Input.Focus();

                // Auto-increment runs only after a successful insert, which lets the next point be
                // entered straight away.
                if (AutoPoint_075.Checked)
                {
                    AutoIncrementPoints();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FCS-MR 0x00000001: " + ex.Message);
            }

            return false;
        }

        //--------------------------------------------------------------- 

        private bool modify_row()
        {
            try
            {
                #region Preview
                if (string.IsNullOrEmpty(ID_Row_In_Database))
                {
                    MessageBox.Show(select_point);
                    return false;
                }

                Dictionary<string, string> Data = Build_Data(0);
                if (Data == null)
                {
                    return false;
                }

                //--------------------------------------------------------------- 

                string DataBaseTablePoints = SQLiteDBC.Tables.Name.Points;

                //--------------------------------------------------------------- 

                string QueryCheckExist = "SELECT count(*) FROM " + DataBaseTablePoints + " WHERE user_id='" + EscapeSql(GlobalVariables.UserID) + "' AND (central_number='" + EscapeSql(Data["central_number"]) + "' AND loop_number='" + EscapeSql(Data["loop_number"]) + "') AND (point_number='" + EscapeSql(Data["point_number"]) + "' OR programming_number='" + EscapeSql(Data["programming_number"]) + "' ) AND NOT(id=" + long.Parse(ID_Row_In_Database) + ")";

                int check = SQLiteDBC.IsExists(QueryCheckExist);
                if (check == BoolINT.True)
                {
                    MessageBox.Show(point_number + " [ " + Data["point_number"] + " ] " + program_number + " [ " + Data["programming_number"] + "] " + exist, information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                GlobalFunctions.OnDebug("GetPointNumber: " + GetPointNumber + " | Data[point_number]: " + Data["point_number"], true);

                // Loop of the row as stored before this change: point numbers repeat on every loop.
                string GetLoopNumber = SQLiteDBC.Tables.Points.Select("id=" + long.Parse(ID_Row_In_Database)).Select(r => r["loop_number"].ToString()).FirstOrDefault();

                //--------------------------------------------------------------- 

                bool is_Renaming = false;
                // GetPointNumber holds the point number of the row picked in the grid, so a
                // difference here means the user is renumbering the point. Answering No cancels
                // the whole change before anything is written.
                if (GetPointNumber != Data["point_number"])
                {
                    DialogResult dresults = MessageBox.Show(modify_point + " " + GetPointNumber + " " + to + " " + Data["point_number"] + " ?" + Environment.NewLine + change_inrelays, confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dresults == DialogResult.Yes)
                    {
                        is_Renaming = true;
                    }
                    else if (dresults == DialogResult.No)
                    {
                        return false;
                    }
                }

                //--------------------------------------------------------------- 

                string Fields = "";

                int count = Data.Count();

                int i = 0;
                foreach (var item in Data)
                {
                    i++;

                    Fields += item.Key + "='" + EscapeSql(item.Value) + "'";
                    if (i < count)
                    {
                        Fields += ",";
                    }
                }

                string Query = "UPDATE " + DataBaseTablePoints + " SET " + Fields + " WHERE id=" + long.Parse(ID_Row_In_Database) + "";

                bool check1 = SQLiteDBC.Update(Query);
                GlobalFunctions.OnDebug("check :" + check1.ToString(), true);
                if (!check1)
                {
                    MessageBox.Show(refuse_data);
                    return false;
                }
                // From here on the relay update below runs after every successful save, not only
                // after a confirmed renumber, so the relay type is also rewritten when only the
                // point type changed.
                is_Renaming = true;
                //--------------------------------------------------------------- 
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, SQLiteDBC.Tables.Points);

                ShowAsView(SQLiteDBC.Tables.Points);

                //--------------------------------------------------------------- 
                #endregion

                #region Update Relaies
                if (is_Renaming && (SQLiteDBC.Tables.Relays != null && SQLiteDBC.Tables.Relays.Rows.Count > 0))
                {
                    // Relays are matched on user, panel and the old point number, with no loop
                    // condition. The new point number and the point type are copied into each
                    // matched relay as its relay_type.
                    string query_relay = "UPDATE " + SQLiteDBC.Tables.Name.Relays + " SET point_number='" + EscapeSql(Data["point_number"]) + "', relay_type='" + EscapeSql(Data["points_type"]) + "' WHERE user_id='" + EscapeSql(GlobalVariables.UserID) + "' AND central_number='" + EscapeSql(Data["central_number"]) + "' AND loop_number='" + EscapeSql(GetLoopNumber) + "' AND point_number='" + EscapeSql(GetPointNumber) + "'";

                    GlobalFunctions.OnDebug("query_relay: " + query_relay, true);

                    SQLiteDBC.Update(query_relay);
                }
                #endregion

                #region Update Points
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, SQLiteDBC.Tables.Points);

                if (GlobalVariables.Form.PointSettings != null && !GlobalVariables.Form.PointSettings.IsDisposed)
                {
                    GlobalVariables.Form.PointSettings.ShowAsView(SQLiteDBC.Tables.Points);
                }
                #endregion

                #region Update Relaies
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);

                if (GlobalVariables.Form.RelaySettings != null && !GlobalVariables.Form.RelaySettings.IsDisposed)
                {
                    GlobalVariables.Form.RelaySettings.ShowAsView(SQLiteDBC.Tables.Relays);
                }
                #endregion

                #region ZONE
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Zones, SQLiteDBC.Tables.Zones);

                if (GlobalVariables.Form.ZoneSettings != null && !GlobalVariables.Form.ZoneSettings.IsDisposed)
                {
                    GlobalVariables.Form.ZoneSettings.ShowAsView(SQLiteDBC.Tables.Zones);
                }
                #endregion

                #region TreeView
                RefreshTree();
                #endregion


                // Clearing the stored selection forces the user to pick a row again before a
                // second modify or delete. Both methods refuse to run while ID_Row_In_Database is
                // empty.
                ID_Row_In_Database = "";
                GetPointNumber = "";
                GetCentralNumber = "";

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-UDB 0x00000001: " + ex.Message);
            }
            return false;
        }

        //--------------------------------------------------------------- 

        private bool delete_row()
        {
            try
            {
                #region Preview
                if (string.IsNullOrEmpty(ID_Row_In_Database)
                    || string.IsNullOrEmpty(GetPointNumber) || string.IsNullOrEmpty(GetCentralNumber))
                {
                    MessageBox.Show(select_point);
                    return false;
                }

                bool check = false;
                DialogResult dresult = MessageBox.Show(delete_point + " " + GetPointNumber + " ?" + Environment.NewLine + delete_relays, confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dresult == DialogResult.Yes)
                {
                    #region Preview
                    //---------------------------------------------------------------

                    string DataBaseTablePoints = SQLiteDBC.Tables.Name.Points;

                    string DataBaseTableRelaies = SQLiteDBC.Tables.Name.Relays;

                    //--------------------------------------------------------------- 

                    string query1 = "DELETE FROM " + DataBaseTablePoints + " WHERE id=" + long.Parse(ID_Row_In_Database) + "";

                    string GetLoopNumber = SQLiteDBC.Tables.Points.Select("id=" + long.Parse(ID_Row_In_Database)).Select(r => r["loop_number"].ToString()).FirstOrDefault();

                    string query2 = "DELETE FROM " + DataBaseTableRelaies + " WHERE user_id='" + EscapeSql(GlobalVariables.UserID) + "' AND central_number='" + EscapeSql(GetCentralNumber) + "' AND loop_number='" + EscapeSql(GetLoopNumber) + "' AND point_number='" + EscapeSql(GetPointNumber) + "'";

                    //--------------------------------------------------------------- 

                    check = SQLiteDBC.Delete(query1);
                    if (!check)
                    {
                        return false;
                    }
                    //--------------------------------------------------------------- 

                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, SQLiteDBC.Tables.Points);

                    // The grid is refreshed between the two deletes so the removed point
                    // disappears even when the relay delete fails.
                    ShowAsView(SQLiteDBC.Tables.Points);

                    RefreshTree();

                    //--------------------------------------------------------------- 

                    check = SQLiteDBC.Delete(query2);
                    if (!check)
                    {
                        return false;
                    }
                    //--------------------------------------------------------------- 
                    #endregion

                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Points, SQLiteDBC.Tables.Points);

                    if (GlobalVariables.Form.PointSettings != null && !GlobalVariables.Form.PointSettings.IsDisposed)
                    {
                        GlobalVariables.Form.PointSettings.ShowAsView(SQLiteDBC.Tables.Points);
                    }

                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);

                    if (GlobalVariables.Form.RelaySettings != null && !GlobalVariables.Form.RelaySettings.IsDisposed)
                    {
                        GlobalVariables.Form.RelaySettings.ShowAsView(SQLiteDBC.Tables.Relays);
                    }

                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Zones, SQLiteDBC.Tables.Zones);

                    if (GlobalVariables.Form.ZoneSettings != null && !GlobalVariables.Form.ZoneSettings.IsDisposed)
                    {
                        GlobalVariables.Form.ZoneSettings.ShowAsView(SQLiteDBC.Tables.Zones);
                    }

                    RefreshTree();

                    ID_Row_In_Database = "";
                    GetPointNumber = "";
                    GetCentralNumber = "";
                }
                #endregion
                //--------------------------------------------------------------- 
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-DDB 0x00000001: " + ex.Message);
            }

            return false;
        }

        //--------------------------------------------------------------- 
        private void DO()
        {
            try
            {
                if ((!RadioButton_ADD_033.Checked) && (!RadioButton_Modify_034.Checked) && (!RadioButton_Delete_035.Checked))
                {
                    MessageBox.Show(select_action);
                    return;
                }

                //--------------------------------------------------------------- 

                if (RadioButton_ADD_033.Checked)
                {
                    insert_new();

                    ShowBy(true);
                }

                if (RadioButton_Modify_034.Checked)
                {
                    modify_row();

                    ShowBy(true);

                    ShowInDataGridView.ClearSelection();
                }

                if (RadioButton_Delete_035.Checked)
                {
                    delete_row();

                    ShowBy(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-ARM 0x00000001: " + ex.Message);
            }
        }

        private void ButtonAction_Click(object sender, EventArgs e)
        {
            DO();
        }

        /// <summary>
        /// Runs on a worker thread. It reads the cached points table and touches the grid only
        /// through Invoke.
        /// </summary>
        private void DataBaseGetAllRows(string CentralNumber, string LoopNumber, string Field, string SearchValue)
        {
            try
            {
                DataTable dT = null;

                string Query = "central_number='" + EscapeSql(CentralNumber) + "' AND loop_number='" + EscapeSql(LoopNumber) + "'";

                DataRow[] rowsDetail = SQLiteDBC.Tables.Points.Select(Query);

                if (rowsDetail == null || rowsDetail.Count() <= 0)
                {
                    MessageBox.Show("Not Found!");
                    return;
                }

                // Always true at this point, because an empty result returned above.
                if (rowsDetail.Any())
                {
                    dT = rowsDetail.CopyToDataTable();
                }

                ShowInDataGridView.Invoke(new Action(() =>
                {
                    #region ShowInDataGridView

                    ShowInDataGridView.SuspendLayout();
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    ShowInDataGridView.ColumnHeadersVisible = false;
                    ShowInDataGridView.DataSource = null;
                    ShowInDataGridView.DataSource = dT;

                    foreach (DataGridViewColumn column in ShowInDataGridView.Columns)
                    {
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    for (int i = 0; i < ShowInDataGridView.ColumnCount; i++)
                    {
                        var H = ShowInDataGridView.Columns[i];
                        H.HeaderText = GlobalFunctions.CapitalizeEachWord(GlobalFunctions.JustAlphabet(H.HeaderText));

                    }

                    ShowInDataGridView.ColumnHeadersVisible = true;
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    ShowInDataGridView.ResumeLayout();
                    #endregion
                }));
                // Called outside the Invoke, so it still runs on the worker thread.
                SelectDataInView(CentralNumber, Field, SearchValue);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-GAR 0x00000004: " + ex.Message);
            }
        }

        /// <summary>
        /// Starts the lookup on a new thread. Exceptions inside that thread are caught there,
        /// because the outer catch only sees failures that happen while the thread is being
        /// started.
        /// </summary>
        public void DoDataBaseGetAllRows(string CentralNumber, string LoopNumber, string Field, string SearchValue)
        {
            try
            {
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        DataBaseGetAllRows(CentralNumber, LoopNumber, Field, SearchValue);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show("Exception FPS-GAR 0x00000003: " + ex1.Message);
                    }
                });
                thread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-GAR 0x00000002: " + ex.Message);
            }
        }

        private void ShowByCentralAndLoop()
        {
            try
            {
                string ZeroCentral = GlobalFunctions.GetComboBoxSelectedText(CenterNumber_Input);
                string ZeroLoop = GlobalFunctions.GetComboBoxSelectedText(NumberOfLoops_Input);

                #region Preview
                // Nothing is shown until both a panel and a loop are selected.
                if (string.IsNullOrEmpty(ZeroCentral) || string.IsNullOrEmpty(ZeroLoop))
                {
                    return;
                }


                #endregion

                #region Find in Data
                string Query = "central_number='" + EscapeSql(ZeroCentral) + "' AND loop_number='" + EscapeSql(ZeroLoop) + "'";

                DataTable dataTable = new DataTable();

                DataRow[] rowsDetail = SQLiteDBC.Tables.Points.Select(Query);

                if (rowsDetail.Any())
                {
                    dataTable = rowsDetail.CopyToDataTable();
                }
                else
                {
                    ShowInDataGridView.DataSource = null;
                    return;
                }

                ShowInDataGridView.SuspendLayout();
                ShowInDataGridView.DataSource = null;
                ShowInDataGridView.DataSource = dataTable;
                foreach (DataGridViewColumn column in ShowInDataGridView.Columns)
                {
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }

                ShowInDataGridView.ResumeLayout();


                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SBCAL 0x00000001: " + ex.Message);
            }
        }

        private void ShowBy(bool after = false)
        {
            try
            {
                string SelectedText_SearchByCentralNumber = GlobalFunctions.GetComboBoxSelectedText(SearchByCentralNumber);
                string SelectedText_SearchByLoopNumber = GlobalFunctions.GetComboBoxSelectedText(SearchByLoopNumber);
                string SelectedText_SearchByPointNumber = GlobalFunctions.GetComboBoxSelectedText(SearchByPointNumber);
                string SelectedText_SearchByLabel = SearchByLabel.Text;


                if (string.IsNullOrEmpty(SelectedText_SearchByCentralNumber) && string.IsNullOrEmpty(SelectedText_SearchByLoopNumber) && string.IsNullOrEmpty(SelectedText_SearchByPointNumber))
                {

                    // After an add, modify or delete, ShowBy is called with after = true, so a
                    // missing filter returns quietly instead of showing a prompt.
                    if (!after)
                    {
                        MessageBox.Show(filter_param);
                        return;
                    }
                    else
                    {
                        return;
                    }
                }

                // The panel is blanked here, so the check further down that compares it with "MAX"
                // can never match. An all-MAX selection still ends in an empty filter, which
                // Select treats as "every row".
                if (SelectedText_SearchByCentralNumber == "MAX")
                {
                    SelectedText_SearchByCentralNumber = "";
                }


                // Builds a DataTable.Select filter from the search combos, where "MAX" stands for
                // "any" on each level. Example: panel 2, loop MAX, point 7 gives
                // "central_number='2' AND point_number='7'". Panel MAX with loop 3 gives
                // "loop_number='3'".
                string Query = (string.IsNullOrEmpty(SelectedText_SearchByCentralNumber)
                    ? ""
                    : "central_number='" + EscapeSql(SelectedText_SearchByCentralNumber) + "'") +
                (!string.IsNullOrEmpty(SelectedText_SearchByCentralNumber) && !string.IsNullOrEmpty(SelectedText_SearchByLoopNumber)
                && SelectedText_SearchByLoopNumber != "MAX"
                    ? " AND "
                    : "") + (!string.IsNullOrEmpty(SelectedText_SearchByLoopNumber) && SelectedText_SearchByLoopNumber != "MAX"
                    ? "loop_number='" + EscapeSql(SelectedText_SearchByLoopNumber) + "'"
                    : "") +

                (!string.IsNullOrEmpty(SelectedText_SearchByLoopNumber) && !string.IsNullOrEmpty(SelectedText_SearchByPointNumber)
                 && SelectedText_SearchByPointNumber != "MAX"
                     ? " AND "
                     : "") + (!string.IsNullOrEmpty(SelectedText_SearchByCentralNumber) && !string.IsNullOrEmpty(SelectedText_SearchByPointNumber)
                         && SelectedText_SearchByPointNumber != "MAX" && string.IsNullOrEmpty(SelectedText_SearchByLoopNumber)
                     ? " AND "
                     : "") + (!string.IsNullOrEmpty(SelectedText_SearchByPointNumber) && SelectedText_SearchByPointNumber != "MAX"
                     ? "point_number='" + EscapeSql(SelectedText_SearchByPointNumber) + "'"
                     : "") +

                (!string.IsNullOrEmpty(SelectedText_SearchByLabel) && (!string.IsNullOrEmpty(SelectedText_SearchByCentralNumber)
                 && SelectedText_SearchByCentralNumber != "MAX" || !string.IsNullOrEmpty(SelectedText_SearchByLoopNumber)
                 && SelectedText_SearchByLoopNumber != "MAX")
                     ? " AND label_name=" + SQLiteDBCUtilities.ToStringDB(SelectedText_SearchByLabel, "")
                     : "");

                if (SelectedText_SearchByCentralNumber == "MAX" && string.IsNullOrEmpty(SelectedText_SearchByLoopNumber) && string.IsNullOrEmpty(SelectedText_SearchByPointNumber))
                {
                    Query = "";
                }

                // Central and loop both "MAX" with a point chosen leave nothing before the first " AND ".
                if (Query.StartsWith(" AND "))
                {
                    Query = Query.Substring(5);
                }


                try
                {
                    DataTable dataTable = new DataTable();

                    DataRow[] rowsDetail = SQLiteDBC.Tables.Points.Select(Query);

                    // With no match the grid is emptied here on the calling thread. A match is
                    // handed to a worker thread that marshals ShowAsView back onto the UI thread
                    // through ThreadingHandle.Invokes.
                    if (rowsDetail.Any())
                    {
                        dataTable = rowsDetail.CopyToDataTable();
                    }
                    else
                    {
                        ShowInDataGridView.DataSource = null;
                        return;
                    }

                    Thread thread = new Thread(delegate ()
                    {
                        try
                        {
                            ThreadingHandle.Invokes(this, new Action(() =>
                            {
                                #region ShowInDataGridView
                                ShowAsView(dataTable);
                                #endregion

                            }), "");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Exception FPS-SB 0x00000003: " + ex.Message);
                        }

                    });
                    thread.Start();

                }
                catch (Exception error2)
                {
                    MessageBox.Show("Exception FPS-SB 0x00000002: " + error2.Message);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SB 0x00000001: " + ex.Message);
            }
        }

        #region Point Settings
        private void GetAllRowsFromDB_Click(object sender, EventArgs e)
        {
            ShowBy();
        }
        #endregion

        private void UpdateTV(int cid, int loop, int point, string label_name, string programming_number)
        {
            // Node text pads the point to three digits. Example: point 7 with label Hall becomes
            // "Point-007 Hall".
            string NodeTextView = "Point-" + point.ToString("000") + " " + label_name;
            FormMain.AddToTreeView.PointInfo PI = new FormMain.AddToTreeView.PointInfo
            {
                control_panel = cid,
                loop = loop,
                point = point,
                point_label = label_name,
                programming_pumber = programming_number,
                text = NodeTextView
            };

            if (GlobalVariables.Form.Main != null && !GlobalVariables.Form.Main.IsDisposed)
            {
                GlobalVariables.Form.Main.FindTreeNodePoint(cid.ToString(), loop.ToString(), point.ToString(), PI, loop, false);
            }



        }

        /// <summary>
        /// Returns -1 when no cell is selected or the read fails.
        /// </summary>
        private int GetCIDIntoRow() {
            int cid = -1;
            try
            {
                int count_of_selected_row = ShowInDataGridView.SelectedCells.Count;
                if (count_of_selected_row > 0)
                {
                    int rowIndex = ShowInDataGridView.CurrentCell.RowIndex;
                    DataGridViewRow row = ShowInDataGridView.Rows[rowIndex];
                    cid = row.Cells["central_number"].Value.ToINT();
                }
            }
            catch (Exception)
            {
            }
            return cid;
        }

        /// <summary>
        /// Returns the named cell of the current row, or null when nothing is selected or the
        /// column is missing.
        /// </summary>
        private object GetCellsSelected(string column_name)
        {
            try
            {
                int count_of_selected_row = ShowInDataGridView.SelectedCells.Count;
                if (count_of_selected_row > 0)
                {
                    int rowIndex = ShowInDataGridView.CurrentCell.RowIndex;
                    DataGridViewRow row = ShowInDataGridView.Rows[rowIndex];
                    return row.Cells[column_name].Value;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
