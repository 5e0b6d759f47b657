/*
 * Turns the relay settings entered on this form into a dictionary of relays-table column values,
 * checks it, and writes it to the database as an insert, an update or a delete. After each write
 * the cached relays table is reloaded from the database, shown again in the grid, and the main
 * form's tree is rebuilt on a background thread. Build_Data is the only source of row values for
 * insert_new and modify_row. ID_Row_In_Database links modify and delete to one chosen row. ShowBy
 * filters the cached relays table with the search combo boxes, and the activation radio buttons
 * enable the zone controls and refill the zone list from the cached zones table.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SeltaRa.Forms
{
    public partial class FormRelaySettings : Form
    {
        #region -- Build Data --
        /// <summary>
        /// Returns a dictionary keyed by relays-table column names, or null when an exception is
        /// caught or a required value is empty. Mode only chooses the warning text: 0 shows
        /// fields_incomplete, and 1 and 2 show data_no_update. For any other Mode the switch
        /// matches nothing and execution reaches the return of the dictionary. insert_new and
        /// modify_row both call it without an argument, so both get Mode 0.
        /// </summary>
        Dictionary<string, string> Build_Data(int Mode = 0)
        {
            try
            {
                #region -- Data Collecting --
                #region -- Data Collecting : General Params --
                // user_id is used only in the validation below; the dictionary reads
                // GlobalVariables.UserID again when it is built.
                string user_id = GlobalVariables.UserID;
                string central_number = kernel.GetComboBoxSelected(CentralNumber_Input);
                string loop_number = kernel.GetComboBoxSelected(NumberOfLoops_Input);
                string relay_number = kernel.GetComboBoxSelected(NumberOfRelays_Input);
                string point_number = kernel.GetComboBoxSelected(PointNumber_Input);
                string label_name = Label_Input.Text;
                // relay_type starts as the label's text. Only the MDA2Y and MDA2YB values are
                // derived again from the radio buttons below; any other label text is stored
                // unchanged.
                string relay_type = Label_Relay_Type.Text;
                #endregion
                #region -- Data Collecting : Relay Type --
                // In both branches relay_02 is tested last, so it wins if both are checked. If
                // neither is checked, the label's value is kept.
                if (relay_type == "MDA2Y")
                {
                    if (relay_01.Checked) relay_type = "MDA2Y";
                    if (relay_02.Checked) relay_type = "MDA2YB";
                }
                else if (relay_type == "MDA2YB")
                {
                    if (relay_01.Checked) relay_type = "MDA2Y";
                    if (relay_02.Checked) relay_type = "MDA2YB";
                }
                #endregion
                #region -- Data Collecting : Condition --
                // An empty string means nothing was picked, and that fails validation. In each
                // group the three inputs map to "0", "1" and "2", and later tests overwrite
                // earlier ones. Example: if inputs 1 and 3 are both checked, the value is "2".
                string day_detector = "";
                string night_detector = "";
                string switch_day = "";
                string switch_night = "";
                if (Day_Detector_Input_1_056.Checked) day_detector = "0";
                if (Day_Detector_Input_2_057.Checked) day_detector = "1";
                if (Day_Detector_Input_3_058.Checked) day_detector = "2";
                if (Night_Detector_Input_1_056.Checked) night_detector = "0";
                if (Night_Detector_Input_2_057.Checked) night_detector = "1";
                if (Night_Detector_Input_3_058.Checked) night_detector = "2";
                if (Switch_Day_Input_1_056.Checked) switch_day = "0";
                if (Switch_Day_Input_2_057.Checked) switch_day = "1";
                if (Switch_Day_Input_3_058.Checked) switch_day = "2";
                if (Switch_Night_Input_1_056.Checked) switch_night = "0";
                if (Switch_Night_Input_2_057.Checked) switch_night = "1";
                if (Switch_Night_Input_3_058.Checked) switch_night = "2";
                #endregion
                #region -- Data Collecting : Action Px --
                bool byzone = false;
                // type_action is checked for emptiness below but is never added to the dictionary.
                string type_action = GlobalFunctions.GetTextRadioChecked(PanelTypeAction);
                string activation_type = "";
                string activation_id = "";
                // RB1_068 gives activation type "1" with id "0". RB2 gives type "0" and leaves the
                // id empty. RB3_069 gives type "0" with the selected zone as id and turns on
                // byzone. If no radio name matches, activation_type stays empty and validation
                // fails.
                switch (GlobalFunctions.GetNameRadioChecked(PanelRelayActivation))
                {
                    case "RB1_068":
                        activation_type = "1";
                        activation_id = "0";
                        break;
                    case "RB2":
                        activation_type = "0";
                        break;
                    case "RB3_069":
                        activation_type = "0";
                        activation_id = kernel.GetComboBoxSelected(ByZone_Input);
                        byzone = true;
                        break;
                }
                #endregion
                #region -- Data Collecting : Action --
                // Later tests overwrite earlier ones, so Relay_Input_065 takes precedence over the
                // others. Relay_Input_None_066 maps to "0". If nothing is checked the value stays
                // empty, and action_type is not part of validation, so an empty value is stored.
                string actions = "";
                if (Relay_Input_None_066.Checked) actions = "0";
                if (Sounder_Input_061.Checked) actions = "Sounder";
                if (Operati_Input_062.Checked) actions = "Maneuver";
                if (Crossed_L_Input_063.Checked) actions = "Crossed L";
                if (Crossed_S_Input_064.Checked) actions = "Crossed S";
                if (Relay_Input_065.Checked) actions = "Relay";
                #endregion
                #region -- Data Collecting : Action Delay --
                // Minutes and seconds come from two combo boxes and are joined into one string by
                // MergeTimeFormat.
                string delay_operation = GlobalFunctions.MergeTimeFormat(kernel.GetComboBoxSelected(DelayOperationMM_Input), kernel.GetComboBoxSelected(DelayOperationSS_Input));
                #endregion
                #region ------ Variables Gloables ------
                #region ------ Activation Section ------
                // The 24 range values default to "0", but they reach the dictionary only in the
                // by-zone case tested at the Row Insert step, so the defaults are never stored.
                string loop_number_1 = "0";
                string start_point_number_1 = "0";
                string end_point_number_1 = "0";
                string loop_number_2 = "0";
                string start_point_number_2 = "0";
                string end_point_number_2 = "0";
                string loop_number_3 = "0";
                string start_point_number_3 = "0";
                string end_point_number_3 = "0";
                string loop_number_4 = "0";
                string start_point_number_4 = "0";
                string end_point_number_4 = "0";
                string loop_number_5 = "0";
                string start_point_number_5 = "0";
                string end_point_number_5 = "0";
                string loop_number_6 = "0";
                string start_point_number_6 = "0";
                string end_point_number_6 = "0";
                string loop_number_7 = "0";
                string start_point_number_7 = "0";
                string end_point_number_7 = "0";
                string loop_number_8 = "0";
                string start_point_number_8 = "0";
                string end_point_number_8 = "0";
                // The zone lookup runs whatever activation is chosen. It reads the in-memory zones
                // table, not the database, and matches both the zone number and the central
                // number.
                string byzone_number = kernel.GetComboBoxSelected(ByZone_Input);
                DataRow[] rows = SQLiteDBC.Tables.Zones.Select("zone_number='" + byzone_number + "' AND central_number='" + central_number + "'");
                // Both a match and by-zone activation are needed. Without by-zone activation, any
                // zone row that matches is ignored.
                if (rows.Any() && byzone)
                {
                    // If several cached rows share this zone and central number, only the first is
                    // used.
                    DataRow row = rows.FirstOrDefault();
                    loop_number_1 = kernel.ToStringZero(row["loop_number_1"]);
                    start_point_number_1 = kernel.ToStringZero(row["start_point_number_1"]);
                    end_point_number_1 = kernel.ToStringZero(row["end_point_number_1"]);
                    loop_number_2 = kernel.ToStringZero(row["loop_number_2"]);
                    start_point_number_2 = kernel.ToStringZero(row["start_point_number_2"]);
                    end_point_number_2 = kernel.ToStringZero(row["end_point_number_2"]);
                    loop_number_3 = kernel.ToStringZero(row["loop_number_3"]);
                    start_point_number_3 = kernel.ToStringZero(row["start_point_number_3"]);
                    end_point_number_3 = kernel.ToStringZero(row["end_point_number_3"]);
                    loop_number_4 = kernel.ToStringZero(row["loop_number_4"]);
                    start_point_number_4 = kernel.ToStringZero(row["start_point_number_4"]);
                    end_point_number_4 = kernel.ToStringZero(row["end_point_number_4"]);
                    loop_number_5 = kernel.ToStringZero(row["loop_number_5"]);
                    start_point_number_5 = kernel.ToStringZero(row["start_point_number_5"]);
                    end_point_number_5 = kernel.ToStringZero(row["end_point_number_5"]);
                    loop_number_6 = kernel.ToStringZero(row["loop_number_6"]);
                    start_point_number_6 = kernel.ToStringZero(row["start_point_number_6"]);
                    end_point_number_6 = kernel.ToStringZero(row["end_point_number_6"]);
                    loop_number_7 = kernel.ToStringZero(row["loop_number_7"]);
                    start_point_number_7 = kernel.ToStringZero(row["start_point_number_7"]);
                    end_point_number_7 = kernel.ToStringZero(row["end_point_number_7"]);
                    loop_number_8 = kernel.ToStringZero(row["loop_number_8"]);
                    start_point_number_8 = kernel.ToStringZero(row["start_point_number_8"]);
                    end_point_number_8 = kernel.ToStringZero(row["end_point_number_8"]);
                }
                #endregion
                #region ------ Row Insert ------
                // The keys are used directly as column names in the INSERT and UPDATE text, so
                // each must match a relays-table column. Dictionary.Add throws on a repeated key,
                // and each key here is added once.
                Dictionary<string, string> dictionaryDB = new Dictionary<string, string>();
                dictionaryDB.Add("user_id", GlobalVariables.UserID);
                dictionaryDB.Add("central_number", central_number);
                dictionaryDB.Add("loop_number", loop_number);
                dictionaryDB.Add("relay_number", relay_number);
                dictionaryDB.Add("point_number", point_number);
                dictionaryDB.Add("label_name", label_name);
                dictionaryDB.Add("relay_type", relay_type);
                dictionaryDB.Add("delay_operation", delay_operation);
                dictionaryDB.Add("day_detector", day_detector);
                dictionaryDB.Add("night_detector", night_detector);
                dictionaryDB.Add("switch_day", switch_day);
                dictionaryDB.Add("switch_night", switch_night);
                dictionaryDB.Add("action_type", actions);
                dictionaryDB.Add("activation_type", activation_type);
                dictionaryDB.Add("activation_id", activation_id);
                // The format is day first with a 24-hour hour that has no leading zero. Because
                // modify_row writes every key, an update also overwrites this column with the time
                // of the edit.
                dictionaryDB.Add("date_of_creation", DateTime.Now.ToString("dd/MM/yyyy H:mm:ss"));
                // When this branch is skipped, the 24 range columns are missing from the
                // dictionary. An UPDATE then leaves the row's stored ranges as they were, and an
                // INSERT leaves them to the column defaults.
                if (rows.Any() && byzone)
                {
                    dictionaryDB.Add("loop_number_1", loop_number_1);
                    dictionaryDB.Add("start_point_number_1", start_point_number_1);
                    dictionaryDB.Add("end_point_number_1", end_point_number_1);
                    dictionaryDB.Add("loop_number_2", loop_number_2);
                    dictionaryDB.Add("start_point_number_2", start_point_number_2);
                    dictionaryDB.Add("end_point_number_2", end_point_number_2);
                    dictionaryDB.Add("loop_number_3", loop_number_3);
                    dictionaryDB.Add("start_point_number_3", start_point_number_3);
                    dictionaryDB.Add("end_point_number_3", end_point_number_3);
                    dictionaryDB.Add("loop_number_4", loop_number_4);
                    dictionaryDB.Add("start_point_number_4", start_point_number_4);
                    dictionaryDB.Add("end_point_number_4", end_point_number_4);
                    dictionaryDB.Add("loop_number_5", loop_number_5);
                    dictionaryDB.Add("start_point_number_5", start_point_number_5);
                    dictionaryDB.Add("end_point_number_5", end_point_number_5);
                    dictionaryDB.Add("loop_number_6", loop_number_6);
                    dictionaryDB.Add("start_point_number_6", start_point_number_6);
                    dictionaryDB.Add("end_point_number_6", end_point_number_6);
                    dictionaryDB.Add("loop_number_7", loop_number_7);
                    dictionaryDB.Add("start_point_number_7", start_point_number_7);
                    dictionaryDB.Add("end_point_number_7", end_point_number_7);
                    dictionaryDB.Add("loop_number_8", loop_number_8);
                    dictionaryDB.Add("start_point_number_8", start_point_number_8);
                    dictionaryDB.Add("end_point_number_8", end_point_number_8);
                }
                #endregion
                #endregion
                #endregion

                #region -- Data Validating --
                // With activation by zone, an empty zone id is still accepted, and "RB2" stores
                // no id. Every other activation needs a non-empty id.
                if (
                    !string.IsNullOrEmpty(user_id) &&
                    !string.IsNullOrEmpty(central_number) &&
                    !string.IsNullOrEmpty(loop_number) &&
                    !string.IsNullOrEmpty(relay_number) &&
                    !string.IsNullOrEmpty(point_number) &&
                    !string.IsNullOrEmpty(delay_operation) &&
                    !string.IsNullOrEmpty(day_detector) &&
                    !string.IsNullOrEmpty(night_detector) &&
                    !string.IsNullOrEmpty(switch_day) &&
                    !string.IsNullOrEmpty(switch_night) &&
                    !string.IsNullOrEmpty(type_action) &&
                    !string.IsNullOrEmpty(activation_type) &&
                    ((!string.IsNullOrEmpty(activation_id)) || RB2.Checked || RB3_069.Checked)
                    )
                {
                    #region ------ Right Data -----
                    #endregion
                }
                else
                {
                    #region ------ Wrong Data ------
                    // Each listed case shows a warning and returns null, so the caller stops
                    // before touching the database.
                    switch (Mode)
                    {
                        case 0:
                            MessageBox.Show(fields_incomplete, fields_incomplete1, MessageBoxButtons.OK, MessageBoxIcon.Warning); return null;
                        case 1:
                            MessageBox.Show(data_no_update, fields_incomplete1, MessageBoxButtons.OK, MessageBoxIcon.Warning); return null;
                        case 2:
                            MessageBox.Show(data_no_update, fields_incomplete1, MessageBoxButtons.OK, MessageBoxIcon.Warning); return null;
                    }
                    #endregion
                }
                #endregion

                #region -- Data Return --
                // Reached when validation passes, or when Mode matched no case above.
                return dictionaryDB;
                #endregion
            }
            catch (Exception ex) { MessageBox.Show("Exception FRS-BD 0x00000001: " + ex.Message); }
            // Reached only after an exception has been caught and shown.
            return null;
        }
        #endregion

        #region -- Refresh Tree --
        /// <summary>
        /// Does nothing unless the main form exists and is not disposed. It starts a new thread
        /// that runs TestTree(true) between GlobalFunctions.Start and End, and passes the End
        /// result to OnDebuging. The thread is not joined, so the caller goes on at once, and two
        /// quick calls can run at the same time.
        /// </summary>
        private void RefreshTree()
        {
            if (GlobalVariables.Form.Main != null && !GlobalVariables.Form.Main.IsDisposed)
            {
                Thread thread_GetSetPanelInfo = new Thread(() =>
                {
                    #region ------ Thread In 1 ------
                    GlobalFunctions.Start();
                    GlobalVariables.Form.Main.TestTree(true);
                    GlobalFunctions.OnDebuging(GlobalFunctions.End());
                    #endregion
                });
                thread_GetSetPanelInfo.Start();
            }
        }
        #endregion

        #region -- Show Methods --
        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke, which blocks the
        /// caller until the grid is updated. On the UI thread it binds the table, hides the id,
        /// user_id and date_of_creation columns, and turns the other headers into display text.
        /// </summary>
        public void ShowAsView(DataTable table)
        {
            if (this.InvokeRequired)
            {
                object[] paramArray = new object[] { table };
                ShowAsViewDelegate method = new ShowAsViewDelegate(ShowAsView);
                Invoke(method, paramArray);
            }
            else
            {
                ShowInDataGridView.SuspendLayout();
                // Clearing DataSource first makes the grid drop the previous table's columns
                // before the new table binds.
                ShowInDataGridView.DataSource = null;
                // Auto-sizing and headers are off while columns are generated, so sizing happens
                // once, when AllCells is set again after the header loop.
                ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                ShowInDataGridView.ColumnHeadersVisible = false;
                ShowInDataGridView.DataSource = table;
                foreach (DataGridViewColumn c in ShowInDataGridView.Columns)
                {
                    c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
                for (int i = 0; i < ShowInDataGridView.ColumnCount; i++)
                {
                    DataGridViewColumn c = ShowInDataGridView.Columns[i];
                    var name = c.HeaderText;
                    // With generated columns, HeaderText still holds the raw column name here, so
                    // the tests compare database names before any renaming.
                    if (name == "id") c.Visible = false;
                    else if (name == "user_id") c.Visible = false;
                    else if (c.HeaderText == "date_of_creation") c.Visible = false;
                    else
                    {
                        c.HeaderText = name;
                        c.HeaderText = GlobalFunctions.JustAlphabet(c.HeaderText);
                        // Other headers keep only their letters through JustAlphabet and are then
                        // capitalized word by word.
                        c.HeaderText = GlobalFunctions.CapitalizeEachWord(c.HeaderText);
                    }
                }
                ShowInDataGridView.ColumnHeadersVisible = true;
                ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                // Clears selection so no row looks selected after a rebind.
                ShowInDataGridView.ClearSelection();
                ShowInDataGridView.ResumeLayout();
            }
        }
        #endregion
        #region -- Insert Data --
        /// <summary>
        /// Runs Build_Data, then two capacity checks, then a duplicate check. Only after all three
        /// pass is the row inserted and the cache, grid and tree refreshed. Each rejection shows a
        /// message and returns false.
        /// </summary>
        private bool insert_new()
        {
            try
            {
                var dictionaryDB = Build_Data();
                if (dictionaryDB == null) return false;

                #region -- Access And Write In Base Relays DB --
                string tableName = SQLiteDBC.Tables.Name.Relays;
                // The capacity checks take the central, loop and relay numbers as integers through
                // kernel.ToINT. A failure of the first check shows max_relays_by_loop, and a
                // failure of the second shows max_relays_by_cp.
                if (!GlobalFunctions.CheckBeforeAddRelay(kernel.ToINT(dictionaryDB["central_number"]), kernel.ToINT(dictionaryDB["loop_number"]), kernel.ToINT(dictionaryDB["relay_number"])))
                {
                    MessageBox.Show(max_relays_by_loop);
                    return false;
                }
                if (!GlobalFunctions.CheckBeforeMaxRelay(kernel.ToINT(dictionaryDB["central_number"]), kernel.ToINT(dictionaryDB["loop_number"]), kernel.ToINT(dictionaryDB["relay_number"])))
                {
                    MessageBox.Show(max_relays_by_cp);
                    return false;
                }
                // The duplicate test is per user and central number and does not include the loop.
                // Example: relay 5 on loop 1 blocks relay 5 on loop 2 within the same central.
                string sqlQuery_SearchIfExist = "SELECT count(*) FROM " + tableName + " WHERE user_id='" + GlobalVariables.UserID + "' AND (central_number='" + dictionaryDB["central_number"] + "' AND relay_number='" + dictionaryDB["relay_number"] + "')";

                int ret = SQLiteDBC.IsExists(sqlQuery_SearchIfExist);
                if (ret == BoolINT.True)
                {
                    MessageBox.Show(relay_number + " [ " + dictionaryDB["relay_number"] + " ] " + exists,
                        information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                #endregion

                #region -- Prepare Data And Insert Row To Base --
                // Builds matching column and value lists in the dictionary's enumeration order.
                // The test n < count puts a comma between items but not after the last one. Each
                // value is quoted, its single quotes are doubled, and null becomes empty. Example:
                // {a: "x", b: "it's"} gives the keys "a,b" and the values "'x','it''s'".
                string keys = "";
                string values = "";
                int count = dictionaryDB.Count();
                int n = 0;
                foreach (KeyValuePair<string, string> data in dictionaryDB)
                {
                    n++;
                    keys += data.Key;
                    values += "'" + (data.Value ?? "").Replace("'", "''") + "'";
                    if (n < count)
                    {
                        keys += ",";
                        values += ",";
                    }
                }
                string sqlQuery_InsertToBD = "INSERT INTO " + tableName + " ( " + keys + " )VALUES(" + values + ")";
                // A result of zero or less from Insert means the row was refused; it is not
                // treated as a row id.
                int lastRow = SQLiteDBC.Insert(sqlQuery_InsertToBD);
                if (lastRow <= 0)
                {
                    MessageBox.Show(data_refused);
                    return false;
                }

                // The cache must be reloaded before ShowAsView; otherwise the grid would show the
                // table without the new row.
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);
                ShowAsView(SQLiteDBC.Tables.Relays);
                RefreshTree();
                #endregion
                ByZone_Input.ClearSelection();
            }
            catch (Exception ex) { MessageBox.Show("Exception FRS-MR 0x00000001: " + ex.Message); }
            return false;
        }
        #endregion
        #region -- Modify Row --
        /// <summary>
        /// Needs a row id in ID_Row_In_Database, then the same Build_Data step and duplicate test
        /// as insert_new. Here the duplicate test leaves out the row being edited, so saving a
        /// relay under its own number passes.
        /// </summary>
        private bool modify_row()
        {
            try
            {
                #region -- Param Validating --
                if (string.IsNullOrEmpty(ID_Row_In_Database))
                {
                    MessageBox.Show(select_relay);
                    return false;
                }
                #endregion
                #region -- Data Filling And Validating --
                var dictionaryDB = Build_Data();
                if (dictionaryDB == null) return false;
                #endregion
                #region -- Access And Write In DataBase - Relays BD --
                #region -- Search If It Is A Duplicate Entry --
                string tableName = SQLiteDBC.Tables.Name.Relays;
                // NOT(id=...) removes the edited row from the count. Example: if row 12 holds
                // relay 5, editing row 12 and keeping relay 5 counts zero matches.
                string sqlQuery = "SELECT count(*) FROM " + tableName + " WHERE user_id='" + GlobalVariables.UserID + "' AND (central_number='" + dictionaryDB["central_number"] + "' AND relay_number='" + dictionaryDB["relay_number"] + "') AND NOT(id=" + ID_Row_In_Database + ")";
                int ret = SQLiteDBC.IsExists(sqlQuery);
                if (ret == BoolINT.True)
                {
                    MessageBox.Show(relay_number + " [ " + dictionaryDB["relay_number"] + " ] " + exists,
                        information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                #endregion
                #region -- Prepare Sql Sentence --
                // Builds one "column='value'" item per key, with commas between items. Example:
                // "label_name='A',relay_type='MDA2Y'". Quoting and null handling are the same as
                // in insert_new.
                string keyValueSet = "";
                int count = dictionaryDB.Count();
                int n = 0;
                foreach (KeyValuePair<string, string> data in dictionaryDB)
                {
                    n++;
                    keyValueSet += data.Key + "='" + (data.Value ?? "").Replace("'", "''") + "'";
                    if (n < count) keyValueSet += ",";
                }
                string sqlQuery_UpdateRow = "UPDATE " + tableName + " SET " + keyValueSet + " WHERE id=" + ID_Row_In_Database ?? "";
                bool successfully = SQLiteDBC.Update(sqlQuery_UpdateRow);
                if (!successfully)
                {
                    MessageBox.Show(modify_relay);
                    return false;
                }

                // Reloads the cache, then the grid and the tree, in the same order as after an
                // insert.
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);
                ShowAsView(SQLiteDBC.Tables.Relays);
                RefreshTree();
                // Clearing the stored id and both GetSet values means a further modify or delete
                // needs a new selection.
                ID_Row_In_Database = ""; GetSetPointNumber = ""; GetSetCentralNumber = "";
                #endregion
                #endregion
                ByZone_Input.ClearSelection();
            }
            catch (Exception ex) { MessageBox.Show("Exception FRS-MDB 0x00000001: " + ex.Message); }
            return false;
        }
        #endregion
        #region -- Delete Row --
        /// <summary>
        /// Needs a row id and a Yes answer in the confirmation box. The DELETE matches both the
        /// current user and the row id, so it cannot remove another user's row with the same id.
        /// </summary>
        private bool delete_row()
        {
            try
            {
                if (!string.IsNullOrEmpty(ID_Row_In_Database))
                {
                    var result = MessageBox.Show(delete_relay, confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        #region -- Search If It Is A Duplicate Entry --
                        string sqlSentence = "DELETE FROM " + SQLiteDBC.Tables.Name.Relays + " WHERE user_id='" + GlobalVariables.UserID + "' AND id=" + ID_Row_In_Database;
                        bool successfully = SQLiteDBC.Delete(sqlSentence);
                        // A failed delete returns without a message, unlike the insert and modify
                        // paths.
                        if (!successfully) return false;
                        // After reloading, the grid is refreshed both on the form registered as
                        // GlobalVariables.Form.RelaySettings, when it is alive, and on this form.
                        // When they are the same instance, ShowAsView runs twice.
                        SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays, "");
                        if (GlobalVariables.Form.RelaySettings != null && !GlobalVariables.Form.RelaySettings.IsDisposed)
                            GlobalVariables.Form.RelaySettings.ShowAsView(SQLiteDBC.Tables.Relays);
                        ShowAsView(SQLiteDBC.Tables.Relays);
                        RefreshTree();
                        ID_Row_In_Database = "";
                        #endregion
                    }
                    else if (result == DialogResult.No) { }
                }
                else
                {
                    MessageBox.Show(select_relay);
                }
            }
            catch (Exception ex) { MessageBox.Show("Exception FRS-DDB 0x00000001: " + ex.Message); }
            return false;
        }
        #endregion

        #region -- Form Events --
        #region -- Add Row To DB --
        /// <summary>
        /// insert_new runs inside the delegate handed to ThreadingHandle.Invokes from a new thread,
        /// and the click handler returns without waiting for it.
        /// </summary>
        private void AddTODB_Click(object sender, EventArgs e)
        {
            Thread thread_In1 = new Thread(() =>
            {
                #region -- Thread In 1 --
                ThreadingHandle.Invokes(this, () =>
                {
                    #region -- Thread Invocado --
                    insert_new();
                    #endregion
                });
                #endregion
            });
            thread_In1.Start();
        }
        #endregion
        #region -- Modify Row To DB --
        private void ModifyDB_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region -- Delete Row From DB --
        private void DeleteFromDB_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region -- Search --
        /// <summary>
        /// Filters the cached relays table, not the database. At least one of the central, loop or
        /// relay selections must be non-empty. Otherwise it warns with filter_param, unless after
        /// is true, and returns. "MAX" in any field means that field adds no condition.
        /// </summary>
        void ShowBy(bool after = false)
        {
            try
            {
                #region -- Arguments --
                string central_number = GlobalFunctions.GetComboBoxSelectedText(SearchByCentralNumber);
                string loop_number = GlobalFunctions.GetComboBoxSelectedText(SearchByLoopNumber);
                string relay_number = GlobalFunctions.GetComboBoxSelectedText(SearchByRelayNumber);
                string label_name = SearchByLabel.Text;
                if (string.IsNullOrEmpty(central_number) && string.IsNullOrEmpty(loop_number) && string.IsNullOrEmpty(relay_number))
                {
                    if (!after) MessageBox.Show(filter_param);
                    return;
                }
                // A central value of "MAX" is emptied here, so it adds no condition.
                if (central_number == "MAX") central_number = "";
                #endregion

                #region -- DB --
                // Worked example: central "2", loop "MAX", relay "7" gives "central_number='2'"
                // plus " AND " from the fourth part plus "relay_number='7'". Central "2", loop
                // empty, relay "7" reaches the same text through the fifth part. Central "MAX",
                // loop "MAX", relay "MAX" gives an empty string, and Select with an empty filter
                // returns every row. The label condition is added only when a central or loop
                // value other than "MAX" is set.
                string where = "" +
                    (!(string.IsNullOrEmpty(central_number)) ? "central_number='" + central_number + "'" : "") +
                    (!string.IsNullOrEmpty(central_number) && !string.IsNullOrEmpty(loop_number) && loop_number != "MAX" ? " AND " : "") +
                    ((!string.IsNullOrEmpty(loop_number) && loop_number != "MAX") ? "loop_number='" + loop_number + "'" : "") +
                    (!string.IsNullOrEmpty(loop_number) && (loop_number != "MAX" || !string.IsNullOrEmpty(central_number)) && !string.IsNullOrEmpty(relay_number) && relay_number != "MAX" ? " AND " : "") +
                    (!string.IsNullOrEmpty(central_number) && !string.IsNullOrEmpty(relay_number) && relay_number != "MAX"
                    && string.IsNullOrEmpty(loop_number)
                        ? " AND " : "") +
                    (!string.IsNullOrEmpty(relay_number) && relay_number != "MAX" ? "relay_number='" + relay_number + "'" : "") +
                    (!string.IsNullOrEmpty(label_name) && ((!string.IsNullOrEmpty(central_number) && central_number != "MAX")
                                                         || (!string.IsNullOrEmpty(loop_number) && loop_number != "MAX")) ? " AND label_name=" + label_name.ToStringDB() : "");

                #region -- Append Query --
                if (central_number == "MAX" && string.IsNullOrEmpty(loop_number) && string.IsNullOrEmpty(relay_number))
                {
                    where = "";
                }
                #endregion

                #region -- Show Data In DataGridView On The Main Thread --
                try
                {
                    DataTable dt = new DataTable();
                    // When no row matches, the grid is emptied and nothing else happens.
                    DataRow[] rows = SQLiteDBC.Tables.Relays.Select(where);
                    // CopyToDataTable makes a new table, so the grid is bound to the copy and not
                    // to the cached relays table.
                    if (rows.Any()) dt = rows.CopyToDataTable();
                    else { ShowInDataGridView.DataSource = null; return; }
                    // The new thread only passes ShowAsView to ThreadingHandle.Invokes. ShowAsView
                    // also moves itself onto the UI thread through InvokeRequired.
                    Thread bydb = new Thread(delegate ()
                    {
                        #region -- Thread --
                        try
                        {
                            ThreadingHandle.Invokes(this, () => { ShowAsView(dt); });
                        }
                        catch (Exception ex) { MessageBox.Show("Exception FRS-SB 0x00000003: " + ex.Message); }
                        #endregion
                    });
                    bydb.Start();
                }

                catch (Exception ex) { MessageBox.Show("Exception FRS-SB 0x00000002: " + ex.Message); }
                #endregion

                #endregion
            }
            catch (Exception ex) { MessageBox.Show("Exception FRS-SB 0x00000001: " + ex.Message); return; }
        }
        #endregion

        #region -- Get All Data From DB --
        /// <summary>
        /// Calls ShowBy with after set to false, so empty search fields show the filter_param
        /// warning. It does not call ThreadGetAllRows.
        /// </summary>
        private void GetAllRowsFromDB_Click(object sender, EventArgs e)
        {
            ShowBy(false);
        }

        /// <summary>
        /// Thread Get All Rows From DB [ Method ]
        /// </summary>
        private void ThreadGetAllRows()
        {
            // Unlike ShowBy, this reads straight from the database, in ascending order, with the
            // SelectRows.GetMax option. It hides no columns, so id, user_id and date_of_creation
            // stay visible with renamed headers.
            try
            {
                GlobalFunctions.Start();
                DataTable dt = SQLiteDBC.SelectRowsDB(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.SelectRows.GetMax, SQLiteDBC.OrderBY.Ascending);

                // The grid update is placed inside the delegate given to ThreadingHandle.Invokes,
                // so the database read happens before any grid change.
                ThreadingHandle.Invokes(this, () =>
                {
                    #region -- Buff --
                    ShowInDataGridView.SuspendLayout();
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    ShowInDataGridView.ColumnHeadersVisible = false;
                    ShowInDataGridView.DataSource = dt;
                    foreach (DataGridViewColumn c in ShowInDataGridView.Columns)
                    {
                        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    for (int i = 0; i < ShowInDataGridView.ColumnCount; i++)
                    {
                        DataGridViewColumn c = ShowInDataGridView.Columns[i];
                        var name = c.HeaderText;
                        c.HeaderText = name;
                        c.HeaderText = GlobalFunctions.JustAlphabet(c.HeaderText);
                        c.HeaderText = GlobalFunctions.CapitalizeEachWord(c.HeaderText);
                    }
                    ShowInDataGridView.ColumnHeadersVisible = true;
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    ShowInDataGridView.ResumeLayout();
                    #endregion
                });
            }
            catch (Exception ex) { MessageBox.Show("Exception FRS-TGAR 0x00000001: " + ex.Message); }
        }
        #endregion
        #endregion

        #region -- FreRelay Settings: Events --
        /// <summary>
        /// The selected central number must convert to a value from 1 to 35. Otherwise the zone
        /// list is left as it is. Within that range the list is cleared, then filled with the
        /// distinct zone numbers found in the cached zones table for that central.
        /// </summary>
        public void RefreshByZone()
        {
            int byzone_number = kernel.ToINT(kernel.GetComboBoxSelected(CentralNumber_Input));

            if (byzone_number < 1 || byzone_number > 35)
                return;

            ByZone_Input.CleanUP();

            // Field<string> needs zone_number to be stored as text in the DataTable; a value of
            // another type throws an InvalidCastException.
            var query = (SQLiteDBC.Tables.Zones.Select("central_number=" + byzone_number.ToStringDB()))
                .AsEnumerable().Select(s => s.Field<string>("zone_number")).Distinct();
            // The values are sorted as strings, so "10" comes before "2".
            ByZone_Input.Items.AddRange(query.OrderBy(item => item).ToArray());
        }

        #region -- Methods --
        /// <summary>
        /// Enables the zone selection according to the chosen activation
        /// </summary>
        private void DoRelayActivation()
        {
            // Only RB3_069 enables the zone button and combo box and reloads the zone list.
            // RB1_068 and RB2 disable both controls. Any other name changes nothing.
            switch (GlobalFunctions.GetNameRadioChecked(PanelRelayActivation))
            {
                case "RB1_068":
                    ButtonByZone_070.Enabled = false;
                    ByZone_Input.Enabled = false;
                    break;
                case "RB2":
                    ButtonByZone_070.Enabled = false;
                    ByZone_Input.Enabled = false;
                    break;
                case "RB3_069":
                    ButtonByZone_070.Enabled = true;
                    ByZone_Input.Enabled = true;
                    RefreshByZone();
                    break;
            }
        }
        #endregion

        #region -- Radio Buttons --
        /// <summary>
        /// All three handlers run the same method. CheckedChanged fires for the button that loses
        /// its check and for the one that gains it, so one switch can run DoRelayActivation twice.
        /// Each run reads the currently checked radio, so both runs reach the same state.
        /// </summary>
        private void RB1_CheckedChanged(object sender, EventArgs e)
        {
            DoRelayActivation();
        }

        private void RB2_CheckedChanged(object sender, EventArgs e)
        {
            DoRelayActivation();
        }

        private void RB3_CheckedChanged(object sender, EventArgs e)
        {
            DoRelayActivation();
        }
        #endregion
        #endregion
    }
}
