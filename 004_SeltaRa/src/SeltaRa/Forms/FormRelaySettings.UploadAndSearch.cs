/*
 * Uploads relay settings to central panels, opens the zone and download forms, and fills and
 * searches the relay grid. Both upload handlers check the port and the target central before work
 * starts, then show a modal FormBeginEndUpload. The single upload first places its built message
 * in the shared GlobalVariables.upload_relays list; the upload-all handler opens the dialog only
 * when GetMessages returns true. A search starts in DoDataBaseGetAllRows on a worker thread.
 * DataBaseGetAllRows binds the matching relay rows to the grid through Invoke, then
 * SelectDataInView finds one row and SelectRowIndex selects and scrolls to it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using SeltaRa.Forms.Receive;
using ModernFramework.Controls;

namespace SeltaRa.Forms
{
    public partial class FormRelaySettings : Form
    {
        #region "Upload"
        /// <summary>
        /// Checks run in a fixed order: port, a positive central number, the online test, a live
        /// connection, then a grid selection. The first check that fails ends the handler, and only
        /// the central and connection checks show a message here.
        /// </summary>
        private void ButtonUploadToCentral_Click(object sender, EventArgs e)
        {
            if (!GlobalFunctions.CheckPort())
            {
                return;
            }
            int central_number = kernel.ToINT(kernel.GetComboBoxSelected(CentralNumber_Input));
            if (central_number <= 0)
            {
                MessageBox.Show(select_cp);
                return;
            }
            if (GlobalFunctions.IsOnline(central_number))
            {
                return;
            }
            if (!CommunicationManager.IsExistCID(central_number))
            {
                MessageBox.Show(cp_number + central_number + not_connected);
                return;
            }
            // The localized texts are copied into locals before the try block, and the messages
            // inside it show these copies.
            string list_empty_ = list_empty;
            string select_row_ = select_row;
            try
            {
                if (index_selected == -1)
                {
                    MessageBox.Show(list_empty_);
                    return;
                }
                else if (index_selected < 0)
                {
                    MessageBox.Show(select_row_);
                    return;
                }
                // The single relay message is built from the form's current inputs for the chosen
                // central.
                byte[] msg = BuildRelayConfig(central_number);
                if (GlobalVariables.upload_relays == null)
                {
                    GlobalVariables.upload_relays = new List<byte[]>();
                }

                // The shared list is cleared before the add, so when the dialog opens it holds
                // only this message and nothing from an earlier upload.
                GlobalVariables.upload_relays.Clear();
                GlobalVariables.upload_relays.Add(msg);

                if (msg != null && GlobalVariables.upload_relays != null)
                {
                    // The dialog is shown modally and is disposed when the using block ends.
                    // GlobalVariables.Form.BeginEndUpload still refers to it afterwards.
                    using (GlobalVariables.Form.BeginEndUpload = new FormBeginEndUpload())
                    {
                        GlobalVariables.Form.BeginEndUpload.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in building or uploading is sent to the debug log instead of being
                // shown.
                GlobalFunctions.OnDebug("Exception FRS-UO 0x00000001: " + ex, true);
            }
        }
        /// <summary>
        /// The target comes from SearchByCentralNumber rather than CentralNumber_Input. "MAX" means
        /// every central that appears in the grid.
        /// </summary>
        private void ButtonUploadALLToCentral_Click(object sender, EventArgs e)
        {
            if (!GlobalFunctions.CheckPort())
            {
                return;
            }
            int central_number = 0;
            if (kernel.GetComboBoxSelected(SearchByCentralNumber) == "MAX")
            {
                DataGridViewRowCollection drc = ShowInDataGridView.Rows;
                if (drc == null || !(drc.Count > 0))
                {
                    MessageBox.Show(list_empty);
                    return;
                }
                // Each row's central must be offline and connected, and the first one that fails
                // stops the whole upload. After the loop, central_number holds the last row's
                // value, which is the value later passed to GetMessages.
                foreach (DataGridViewRow dr in drc)
                {
                    central_number = kernel.ToINT(dr.Cells["central_number"].Value);
                    if (GlobalFunctions.IsOnline(central_number))
                    {
                        return;
                    }
                    if (!CommunicationManager.IsExistCID(central_number))
                    {
                        MessageBox.Show(cp_number + central_number + not_connected);
                        return;
                    }
                }
            }
            else
            {
                central_number = kernel.ToINT(kernel.GetComboBoxSelected(SearchByCentralNumber));
                // Only zero is rejected here, unlike the single upload, which rejects any value of
                // zero or less.
                if (central_number == 0)
                {
                    MessageBox.Show(select_cp);
                    return;
                }
                if (GlobalFunctions.IsOnline(central_number))
                {
                    return;
                }
                if (!CommunicationManager.IsExistCID(central_number))
                {
                    MessageBox.Show(cp_number + central_number + not_connected);
                    return;
                }
            }

            string list_empty_ = list_empty;
            try
            {
                DataGridViewRowCollection drc = ShowInDataGridView.Rows;
                if (drc == null || !(drc.Count > 0))
                {
                    MessageBox.Show(list_empty_);
                    return;
                }
                // GetMessages receives the central number and 0, and its boolean result decides
                // whether the upload dialog opens.
                if (this.GetMessages(central_number, 0))
                {
                    using (GlobalVariables.Form.BeginEndUpload = new FormBeginEndUpload())
                    {
                        GlobalVariables.Form.BeginEndUpload.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception FRS-UA 0x00000001: " + ex, true);
            }
        }
        #endregion "Upload"
        #region "Show In DataView"
        /// <summary>
        /// The zone form cannot open until the Points table has rows. An existing zone form is
        /// reused unless it has been disposed, and it is loaded into the main MDI window with its
        /// radio button checked to match.
        /// </summary>
        private void ButtonByZone_Click(object sender, EventArgs e)
        {
            var Points = SQLiteDBC.Tables.Points;
            if (Points == null || Points.Rows.Count == 0)
            {
                MessageBox.Show(this, add_points);
                return;
            }
            if (GlobalVariables.Form.ZoneSettings == null || GlobalVariables.Form.ZoneSettings.IsDisposed)
            {
                GlobalVariables.Form.ZoneSettings = new FormZoneSettings();
            }
            GlobalVariables.Form.Main.LoadIntoMainMDI(GlobalVariables.Form.ZoneSettings);
            GlobalVariables.Form.Main.RadioZonesSetting.Checked = true;
        }
        /// <summary>
        /// The label has the form "L:&lt;loop&gt; P:&lt;point&gt; R:&lt;relays&gt;". For example,
        /// loop 2, point 15 and 1 relay give "L:2 P:15 R:1". The central selection is read but does
        /// not appear in the text.
        /// </summary>
        private void auto_label()
        {
            string central_inp = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);
            string loop_inp = GlobalFunctions.GetComboBoxSelectedText(NumberOfLoops_Input);
            string point_inp = GlobalFunctions.GetComboBoxSelectedText(PointNumber_Input);
            string number_of_relays_inp = GlobalFunctions.GetComboBoxSelectedText(NumberOfRelays_Input);
            Label_Input.Text = "L:" + loop_inp + " P:" + point_inp + " R:" + number_of_relays_inp;
        }
        private void AutoLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoLabel_049.Checked)
            {
                auto_label();
            }
            else
            {
                // Unticking auto-label clears the label only when not in modify mode, so a label
                // being edited keeps its text.
                if(!RadioButton_Modify_034.Checked)
                {
                    Label_Input.Text = "";
                }             
            }
        }
        private void ButtonDownload_Click(object sender, EventArgs e)
        {
            if (!GlobalFunctions.CheckPort())
            {
                return;
            }
            // A new receive form is made whenever none exists or the old one was disposed.
            if (GlobalVariables.Form.ReceiveRelaySettings == null || GlobalVariables.Form.ReceiveRelaySettings.IsDisposed)
            {
                GlobalVariables.Form.ReceiveRelaySettings = new FormReceiveRelaySettings();
            }
            GlobalVariables.Form.ReceiveRelaySettings.ShowDialog();
            // After the modal dialog closes, the form is disposed and the global reference is set
            // to null, so the next click always builds a fresh instance.
            GlobalVariables.Form.ReceiveRelaySettings.Dispose();
            GlobalVariables.Form.ReceiveRelaySettings = null;
        }
        private void RelayNumber_Input_TextChanged(object sender, EventArgs e)
        {
            // The second relay option is available only when the relay count text is exactly "2".
            // Any other value disables it and checks the first option, so the selection never
            // stays on a disabled choice.
            if (RelayNumber_Input.Text == "2")
            {
                relay_02.Enabled = true;
            }
            else
            {
                relay_02.Enabled = false;
                relay_01.Checked = true;
            }
        }
        #endregion "Show In DataView"
        #region "Search"
        /// <summary>
        /// Any exception, such as an index outside the grid's rows, is shown in a message box.
        /// </summary>
        public void SelectRowIndex(int index)
        {
            try
            {
                // The selection change happens inside a suspended layout. The scroll to put the
                // row at the top comes after layout resumes, and SelectedCell is called last.
                ShowInDataGridView.SuspendLayout();
                ShowInDataGridView.Rows[index].Selected = true;
                ShowInDataGridView.ResumeLayout();
                ShowInDataGridView.FirstDisplayedScrollingRowIndex = index;
                SelectedCell();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SRI 0x00000001: " + ex.Message);
            }
        }
        /// <summary>
        /// Returns -1 when the grid is empty and the found row's index on a match. When nothing
        /// matches or an exception occurs, it returns 0.
        /// </summary>
        public int SelectDataInView(String Central, String Field, String SearchValue)  // SELECT DATA-GRID VIEW
        {
            try
            {
                // The search arguments are logged before the search runs.
                GlobalFunctions.OnDebug("Central: " + Central + " | " + Field + " | " + SearchValue, true);
                if (!(ShowInDataGridView.Rows != null && ShowInDataGridView.Rows.Count > 0))
                {
                    return -1;
                }
                int _Index_ = -1;
                // Rows are matched by comparing the string form of the central_number cell and of
                // the Field cell with the arguments. For example, Central "3", Field
                // "point_number" and SearchValue "12" find rows of central 3 whose point_number
                // reads "12". A null cell value throws here and ends up in the catch block.
                IEnumerable<DataGridViewRow> findRow = ShowInDataGridView.Rows.Cast<DataGridViewRow>().Where(_row_ => _row_.Cells["central_number"].Value.ToString().Equals(Central)).Where(_row_ => _row_.Cells[Field].Value.ToString().Equals(SearchValue));
                if (findRow.Count() > 0)
                {
                    int index = findRow.FirstOrDefault().Index;
                    _Index_ = index;
                    // This method is reached from the worker thread, so the row selection is
                    // marshalled to the grid's UI thread.
                    ShowInDataGridView.Invoke(new Action(() =>
                    {
                        SelectRowIndex(index);
                    }));
                    return _Index_;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SDV 0x00000001: " + ex.Message);
            }
            return 0;
        }
        /// <summary>
        /// Runs on the worker thread started by DoDataBaseGetAllRows. The DataTable query runs on
        /// that thread, and every grid change goes through Invoke.
        /// </summary>
        private void DataBaseGetAllRows(String CentralNumber, String Field, String SearchValue)
        {
            try
            {
                DataTable _dataTable_ = null;
                // The filter matches the Relays table's central_number column against the central
                // value formatted by ToStringDB.
                String _Command_ = "central_number=" + SQLiteDBCUtilities.ToStringDB(CentralNumber, "");
                DataRow[] rows = SQLiteDBC.Tables.Relays.Select(_Command_);
                if (rows == null || !(rows.Count() > 0))
                {
                    MessageBox.Show("Not Found!");
                    return;
                }
                if (rows.Any())
                {
                    // The matching rows are copied into a new table, so the grid shows that copy
                    // rather than the Relays table itself.
                    _dataTable_ = rows.CopyToDataTable();
                }
                ShowInDataGridView.Invoke(new Action(() =>
                {
                    ShowInDataGridView.SuspendLayout();
                    // Auto-sizing is turned off and headers are hidden while the data source is
                    // swapped. This keeps the grid from re-measuring during rebinding. Both are
                    // restored after the header texts are rewritten.
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    ShowInDataGridView.ColumnHeadersVisible = false;
                    // Setting DataSource to null first makes the grid drop its old columns before
                    // the new table is bound.
                    ShowInDataGridView.DataSource = null;
                    ShowInDataGridView.DataSource = _dataTable_;
                    foreach (DataGridViewColumn dgc in ShowInDataGridView.Columns)
                    {
                        dgc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    for (int intCount = 0; intCount < ShowInDataGridView.ColumnCount; intCount++)
                    {
                        DataGridViewColumn tmpdgvc = ShowInDataGridView.Columns[intCount];
                        // Each header is reduced by JustAlphabet and then passed to
                        // CapitalizeEachWord.
                        tmpdgvc.HeaderText = GlobalFunctions.CapitalizeEachWord(GlobalFunctions.JustAlphabet(tmpdgvc.HeaderText));
                    }
                    ShowInDataGridView.ColumnHeadersVisible = true;
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    ShowInDataGridView.ResumeLayout();
                }));
                // The row search runs only after the Invoke above returns, so it searches the
                // newly bound rows.
                this.SelectDataInView(CentralNumber, Field, SearchValue); // SELECT DATA-GRID VIEW
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception FPS-GAR 0x00000004: " + Ex.Message);
            }

        }
        public void DoDataBaseGetAllRows(String CentralNumber, String Field, String SearchValue)
        {
            try
            {
                // The query and binding run on a new thread so the UI thread is not blocked.
                // Failures inside the thread are caught there and shown as messages.
                System.Threading.Thread thread = new System.Threading.Thread(delegate()
                {
                    try
                    {
                        DataBaseGetAllRows(CentralNumber, Field, SearchValue);
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show("Exception FPS-GAR 0x00000003: " + Ex.Message);
                    }
                });
                thread.Start();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Exception FPS-GAR 0x00000002: " + Ex.Message);
            }
        }
        /// <summary>
        /// Runs on the calling thread without Invoke, so it must be called from the UI thread. It
        /// returns without changes unless both a central and a loop are selected.
        /// </summary>
        private void ShowByCentralAndLoop()
        {
            try
            {
                string central_inp = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);
                string loop_inp = GlobalFunctions.GetComboBoxSelectedText(NumberOfLoops_Input);

                if (String.IsNullOrEmpty(central_inp) || String.IsNullOrEmpty(loop_inp))
                {
                    return;
                }
                // The filter requires an exact text match on both the central_number and
                // loop_number columns of the Points table.
                string Command_ = "central_number='" + central_inp + "' AND loop_number='" + loop_inp + "'";

                DataTable pointData = new DataTable();
                DataRow[] rows = SQLiteDBC.Tables.Points.Select(Command_);
                if (rows.Any())
                {
                    pointData = rows.CopyToDataTable();
                }
                else
                {
                    // When no point matches, the grid is emptied so rows from an earlier search
                    // are not left showing.
                    ShowInDataGridView.DataSource = null;
                    return;
                }
                ShowInDataGridView.SuspendLayout();
                ShowInDataGridView.DataSource = null;
                ShowInDataGridView.DataSource = pointData;
                foreach (DataGridViewColumn dgc in ShowInDataGridView.Columns)
                {
                    dgc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
                ShowInDataGridView.ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SBCAL 0x00000001: " + ex.Message);
            }
        }
        #endregion "Search"
        #region "CellDoubleClick"
        private void SearchByLoopNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The upload-all button is enabled only while "MAX" is selected in SearchByLoopNumber.
            if (kernel.GetComboBoxSelected(SearchByLoopNumber) == "MAX")
            {
                ButtonUploadALLToCentral_030.Enabled = true;
            }
            else
            {
                ButtonUploadALLToCentral_030.Enabled = false;
            }
        }

        private void ByZone_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While BoolSelectedCell is true, changes to this combo are ignored.
            if (BoolSelectedCell)
            {
                return;
            }
            string pz_ = kernel.GetComboBoxSelected(ByZone_Input);
            // The "Imported" entry cannot stay selected, because choosing it clears the selection.
            if (pz_ == "Imported")
            {
                ByZone_Input.ClearSelection();
                return;
            }
        }
        #endregion "CellDoubleClick"

        protected override void Dispose(bool disposing)
        {
            // This follows the standard Windows Forms pattern: designer components are disposed
            // only on explicit disposal, and the base form always releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
