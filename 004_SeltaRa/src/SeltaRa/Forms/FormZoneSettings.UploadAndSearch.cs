/*
 * Turns rows of the zone settings grid into framed command byte arrays for upload, opens the
 * upload and download dialogs, and finds and selects rows by search. GetMessages copies each row's
 * cells into the static Upload fields, then BuildZoneConfig reads those fields back, so the fields
 * must be filled before each build. The frames are collected in the shared list
 * GlobalVariables.upload_zones before FormBeginEndUpload is shown. DoDataBaseGetAllRows starts a
 * worker thread that filters SQLiteDBC.Tables.Zones by central number, rebinds the grid through
 * Invoke, and then selects the matching row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SeltaRa.Forms {
    public partial class FormZoneSettings : Form {
        /// <summary>
        /// Reads only the static Upload fields, never the grid. The payload is 29 fixed bytes
        /// followed by the label bytes; if the label conversion returns 20 bytes, the array is 49
        /// bytes long.
        /// </summary>
        private byte[] BuildZoneConfig() {
            byte zone_number = (byte)Upload.zone_number;
            string label_name = Upload.label_name;
            // Whatever length this conversion returns sets the array size, and all of it is copied
            // from index 29.
            byte[] _bytes_label_name = label_name.StringToHexBytesAddWSpace(20);
            int _bytes_label_name_length = _bytes_label_name.Length;
            byte[] _bytes_ = new byte[29 + _bytes_label_name_length];

            // Configure Zone Message (Flag + 0x9B + Command: 0x30 + Zone Number + ...
            _bytes_[0] = 0x52; //Flag: Command
            _bytes_[1] = 0x9B;
            _bytes_[2] = 0x30;
            _bytes_[3] = zone_number; //Zone Number
            // The eight lists take three bytes each (loop, start point, end point) at index 4 +
            // 3*(n-1). For example, list 5's loop number lands at 4 + 12 = 16, and list 8's end
            // point at 27.
            _bytes_[4] = Upload.list_1_loop;   //List 1: LoopNumber
            _bytes_[5] = Upload.list_1_ps;     //List 1: StartPoint
            _bytes_[6] = Upload.list_1_pe;     //List 1: EndPoint
            _bytes_[7] = Upload.list_2_loop;   //List 2: LoopNumber
            _bytes_[8] = Upload.list_2_ps;     //List 2: StartPoint
            _bytes_[9] = Upload.list_2_pe;     //List 2: EndPoint
            _bytes_[10] = Upload.list_3_loop;
            _bytes_[11] = Upload.list_3_ps;
            _bytes_[12] = Upload.list_3_pe;
            _bytes_[13] = Upload.list_4_loop;
            _bytes_[14] = Upload.list_4_ps;
            _bytes_[15] = Upload.list_4_pe;
            _bytes_[16] = Upload.list_5_loop;
            _bytes_[17] = Upload.list_5_ps;
            _bytes_[18] = Upload.list_5_pe;
            _bytes_[19] = Upload.list_6_loop;
            _bytes_[20] = Upload.list_6_ps;
            _bytes_[21] = Upload.list_6_pe;
            _bytes_[22] = Upload.list_7_loop;
            _bytes_[23] = Upload.list_7_ps;
            _bytes_[24] = Upload.list_7_pe;
            _bytes_[25] = Upload.list_8_loop;
            _bytes_[26] = Upload.list_8_ps;
            _bytes_[27] = Upload.list_8_pe;
            // The label length is offset by 48: a 20-byte label gives 68. The cast keeps only the
            // low 8 bits, so lengths above 207 wrap.
            _bytes_[28] = (byte)(_bytes_label_name_length + 48);
            for (int i = 0; i < _bytes_label_name_length; i++) {
                _bytes_[29 + i] = _bytes_label_name[i];
            }

            // The result of this framing call is returned as is, and callers add it to the upload
            // list only when it is not null.
            return CommunicationManager.BuildCommandByCID(_bytes_, Upload.central_number, true);
        }

        private bool GetMessages(int rows = 0) {
            try {
                // A fresh list replaces any frames left over from an earlier upload.
                GlobalVariables.upload_zones = new List<byte[]>();
                GlobalVariables.upload_zones.Clear();

                var rows_in_grid = ShowInDataGridView.Rows;
                // An empty grid shows the list-empty message and returns false, leaving the new
                // list empty.
                if (rows_in_grid == null || rows_in_grid.Count <= 0) {
                    MessageBox.Show(list_empty);
                    return false;
                }

                foreach (DataGridViewRow row in rows_in_grid) {
                    if (row == null) {
                        continue;
                    }

                    // The central number is parsed first because the online check needs it before
                    // the rest of the row is read.
                    Upload.central_number = row.Cells["central_number"].Value.ToString().ToINT();
                    // Returns false as soon as any row's central is reported online. Frames for
                    // earlier rows stay in the list, but the caller opens the dialog only on true.
                    if (GlobalFunctions.IsOnline(Upload.central_number)) {
                        return false;
                    }

                    Upload.zone_number = row.Cells["zone_number"].Value.ToString().ToINT();
                    Upload.label_name = row.Cells["label_name"].Value.ToString();
                    // Each cell's text is parsed to an int and cast to a byte, so 300 becomes 44.
                    // A cell whose Value is null throws, which is caught below.
                    Upload.list_1_loop = (byte)row.Cells["loop_number_1"].Value.ToString().ToINT();
                    Upload.list_1_ps = (byte)row.Cells["start_point_number_1"].Value.ToString().ToINT();
                    Upload.list_1_pe = (byte)row.Cells["end_point_number_1"].Value.ToString().ToINT();
                    Upload.list_2_loop = (byte)row.Cells["loop_number_2"].Value.ToString().ToINT();
                    Upload.list_2_ps = (byte)row.Cells["start_point_number_2"].Value.ToString().ToINT();
                    Upload.list_2_pe = (byte)row.Cells["end_point_number_2"].Value.ToString().ToINT();
                    Upload.list_3_loop = (byte)row.Cells["loop_number_3"].Value.ToString().ToINT();
                    Upload.list_3_ps = (byte)row.Cells["start_point_number_3"].Value.ToString().ToINT();
                    Upload.list_3_pe = (byte)row.Cells["end_point_number_3"].Value.ToString().ToINT();
                    Upload.list_4_loop = (byte)row.Cells["loop_number_4"].Value.ToString().ToINT();
                    Upload.list_4_ps = (byte)row.Cells["start_point_number_4"].Value.ToString().ToINT();
                    Upload.list_4_pe = (byte)row.Cells["end_point_number_4"].Value.ToString().ToINT();
                    Upload.list_5_loop = (byte)row.Cells["loop_number_5"].Value.ToString().ToINT();
                    Upload.list_5_ps = (byte)row.Cells["start_point_number_5"].Value.ToString().ToINT();
                    Upload.list_5_pe = (byte)row.Cells["end_point_number_5"].Value.ToString().ToINT();
                    Upload.list_6_loop = (byte)row.Cells["loop_number_6"].Value.ToString().ToINT();
                    Upload.list_6_ps = (byte)row.Cells["start_point_number_6"].Value.ToString().ToINT();
                    Upload.list_6_pe = (byte)row.Cells["end_point_number_6"].Value.ToString().ToINT();
                    Upload.list_7_loop = (byte)row.Cells["loop_number_7"].Value.ToString().ToINT();
                    Upload.list_7_ps = (byte)row.Cells["start_point_number_7"].Value.ToString().ToINT();
                    Upload.list_7_pe = (byte)row.Cells["end_point_number_7"].Value.ToString().ToINT();
                    Upload.list_8_loop = (byte)row.Cells["loop_number_8"].Value.ToString().ToINT();
                    Upload.list_8_ps = (byte)row.Cells["start_point_number_8"].Value.ToString().ToINT();
                    Upload.list_8_pe = (byte)row.Cells["end_point_number_8"].Value.ToString().ToINT();

                    // Must come after all the Upload assignments above, since BuildZoneConfig
                    // reads them.
                    byte[] bytes = BuildZoneConfig();
                    if (bytes != null) {
                        GlobalVariables.upload_zones.Add(bytes);
                    }
                }

                return true;
            } catch (Exception e) {
                // Any exception is shown to the user, and control falls through to return false.
                MessageBox.Show("Exception FPS-UGM 0x00000001: " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// The zones given framed into GlobalVariables.upload_zones (the general upload): the grid
        /// shows them, then GetMessages frames its rows.
        /// </summary>
        internal bool GetAllMessages(DataTable zones) {
            // The table is bound first because GetMessages reads only from the grid rows.
            ShowAsView(zones);
            return GetMessages();
        }

        /// <summary>
        /// Returns the named column's value from the current cell's row when any cell is selected.
        /// It returns null when nothing is selected or on any exception, such as an unknown column
        /// or no current cell.
        /// </summary>
        private object GetCellsSelected(string column_name) {
            try {
                int _SelectedCellCount_ = ShowInDataGridView.SelectedCells.Count;
                if (_SelectedCellCount_ > 0) {
                    int _CurrentIndex_ = ShowInDataGridView.CurrentCell.RowIndex;
                    DataGridViewRow _GridViewRow_ = ShowInDataGridView.Rows[_CurrentIndex_];
                    return _GridViewRow_.Cells[column_name].Value;
                }
            } catch (Exception) {
            }

            return null;
        }

        /// <summary>
        /// Uploads one zone only after the port check passes and the selected row's central is not
        /// online and has a known CID.
        /// </summary>
        private void ButtonUploadToCentral_029_Click(object sender, EventArgs e) {
            if (!GlobalFunctions.CheckPort()) {
                return;
            }

            int central_number = GetCellsSelected("central_number").ToINT();
            if (GlobalFunctions.IsOnline(central_number)) {
                return;
            }

            if (!CommunicationManager.IsExistCID(central_number)) {
                MessageBox.Show(cp_number + central_number + not_connected);
                return;
            }

            string _list_null_ = list_empty;
            string _select_row_ = select_row;

            try {
                // A value of -1 means the list is empty; any other negative value asks the user to
                // select a row (for example, -2).
                if (index_selected == -1) {
                    MessageBox.Show(_list_null_);
                    return;
                }

                if (index_selected < 0) {
                    MessageBox.Show(_select_row_);
                    return;
                }

                // The shared list is reused, so it holds exactly one frame when the dialog opens.
                GlobalVariables.upload_zones.Clear();

                // The frame reflects whatever values the static Upload fields hold when this runs.
                byte[] _message_ = BuildZoneConfig();
                if (_message_ != null) {
                    GlobalVariables.upload_zones.Add(_message_);

                    // The dialog is stored in GlobalVariables.Form so other code can reach it, and
                    // using disposes it after the modal dialog closes.
                    using (GlobalVariables.Form.BeginEndUpload = new FormBeginEndUpload()) {
                        GlobalVariables.Form.BeginEndUpload.ShowDialog();
                    }
                }
            } catch (Exception ex) {
                // Failures here are logged through OnDebug instead of being shown in a message
                // box.
                GlobalFunctions.OnDebug("Exception FZS-UO 0x00000001: " + ex, true);
            }
        }

        private void ButtonUploadALLToCentral_030_Click(object sender, EventArgs e) {
            if (!GlobalFunctions.CheckPort()) {
                return;
            }

            // The && short-circuits, so the dialog opens only when every grid row was framed.
            if (GetMessages() && GlobalVariables.upload_zones != null) {
                using (GlobalVariables.Form.BeginEndUpload = new FormBeginEndUpload()) {
                    // IsZoneList is set only when exactly one frame was built.
                    if (GlobalVariables.upload_zones.Count == 1) {
                        GlobalVariables.Form.BeginEndUpload.IsZoneList = true;
                    }
                    GlobalVariables.Form.BeginEndUpload.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The receive dialog opens modally only after the port check passes, and it is disposed
        /// when closed.
        /// </summary>
        private void ButtonDownload_031_Click(object sender, EventArgs e) {
            if (!GlobalFunctions.CheckPort()) {
                return;
            }

            using (GlobalVariables.Form.ReceiveZoneSettings = new SeltaRa.Forms.Receive_Settings.FormReceiveZoneSettings()) {
                GlobalVariables.Form.ReceiveZoneSettings.ShowDialog();
            }
        }

        /// <summary>
        /// Selects the row and scrolls it to the top. BoolSelectedCell is true only during the
        /// SelectedByIndex call. An out-of-range index throws, and the error is shown in a message
        /// box.
        /// </summary>
        public void SelectRowIndex(int index) {
            try {
                ShowInDataGridView.SuspendLayout();
                ShowInDataGridView.Rows[index].Selected = true;
                ShowInDataGridView.ResumeLayout();

                ShowInDataGridView.FirstDisplayedScrollingRowIndex = index;
                BoolSelectedCell = true;
                SelectedByIndex(false);
                BoolSelectedCell = false;
            } catch (Exception SRIe) {
                MessageBox.Show("Exception FZS-SRI 0x00000001: " + SRIe.Message);
            }
        }

        /// <summary>
        /// Returns the index of the first row whose central_number and Field cells match, or -1
        /// when the grid has no rows. It returns 0 when nothing matches or an exception occurs.
        /// </summary>
        public int SelectDataInView(string Central, string Field, string SearchValue) {
            try {
                GlobalFunctions.OnDebug("Central: " + Central + " | " + Field + " | " + SearchValue, true);

                if (ShowInDataGridView.Rows == null || !(ShowInDataGridView.Rows.Count > 0)) {
                    return -1;
                }

                int index_ = -1;
                // Matching compares the cell text with exact ordinal string equality, and a cell
                // with a null Value throws.
                var _select_ = from _row_ in ShowInDataGridView.Rows.Cast<DataGridViewRow>().Where(_row_ => _row_.Cells["central_number"].Value.ToString().Equals(Central)).Where(_row_ => _row_.Cells[Field].Value.ToString().Equals(SearchValue)) select _row_;
                // Count runs the query once and FirstOrDefault runs it again.
                if (_select_.Count() > 0) {
                    int index = _select_.FirstOrDefault().Index;
                    index_ = index;

                    // Invoke runs the selection on the UI thread and blocks the worker thread
                    // until it finishes.
                    ShowInDataGridView.Invoke((Action)(() => {
                        SelectRowIndex(index);
                    }));

                    return index_;
                }
            } catch (Exception SDVe) {
                MessageBox.Show("Exception FZS-SDV 0x00000001: " + SDVe.Message);
            }

            return 0;
        }

        /// <summary>
        /// Runs on the worker thread started by DoDataBaseGetAllRows.
        /// </summary>
        private void DataBaseGetAllRows(string CentralNumber, string Field, string SearchValue) {
            try {
                DataTable _table_ = null;

                // Builds a DataTable.Select filter on central_number.
                string _expression_ = "central_number=" + SQLiteDBCUtilities.ToStringDB(CentralNumber);
                DataRow[] _select_ = SQLiteDBC.Tables.Zones.Select(_expression_);
                // When no rows match, shows "Not Found!" and leaves the grid unchanged.
                if (_select_ == null || !(_select_.Count() > 0)) {
                    MessageBox.Show("Not Found!");
                    return;
                }

                if (_select_.Any()) {
                    // CopyToDataTable copies the matching rows into a new table, so the grid is
                    // bound to that copy rather than to the zones table.
                    _table_ = _select_.CopyToDataTable();
                }

                // All grid changes are marshalled onto the UI thread.
                ShowInDataGridView.Invoke((Action)(() => {
                    ShowInDataGridView.SuspendLayout();

                    // Autosizing is off and headers are hidden while the grid is rebound and
                    // renamed, then both are restored so columns are sized once.
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    ShowInDataGridView.ColumnHeadersVisible = false;

                    // Setting the source to null first makes the grid regenerate its columns from
                    // the new table.
                    ShowInDataGridView.DataSource = null;
                    ShowInDataGridView.DataSource = _table_;

                    foreach (DataGridViewColumn _column_ in ShowInDataGridView.Columns) {
                        _column_.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    for (int i = 0; i < ShowInDataGridView.ColumnCount; i++) {
                        DataGridViewColumn column = ShowInDataGridView.Columns[i];
                        // Each header passes through JustAlphabet and then CapitalizeEachWord.
                        column.HeaderText = column.HeaderText.JustAlphabet().CapitalizeEachWord();
                    }

                    ShowInDataGridView.ColumnHeadersVisible = true;
                    ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                    ShowInDataGridView.ResumeLayout();
                }));

                // Called from the worker thread after rebinding; SelectDataInView marshals its own
                // selection.
                SelectDataInView(CentralNumber, Field, SearchValue);
            } catch (Exception ex) {
                MessageBox.Show("Exception FZS-GAR 0x00000004: " + ex.Message);
            } finally {
            }
        }

        /// <summary>
        /// Each call starts a new thread and returns at once without waiting. Exceptions inside the
        /// thread are shown from that thread.
        /// </summary>
        public void DoDataBaseGetAllRows(string CentralNumber, string Field, string SearchValue) {
            try {
                Thread _thread_DRA = new Thread(() => {
                    try {
                        DataBaseGetAllRows(CentralNumber, Field, SearchValue);
                    } catch (Exception e) {
                        MessageBox.Show("Exception FZS-GAR 0x00000003: " + e.Message);
                    }
                });
                _thread_DRA.Start();
            } catch (Exception e) {
                MessageBox.Show("Exception FZS-GAR 0x00000002: " + e.Message);
            }
        }

        /// <summary>
        /// Disposes the designer components container only when disposing, then calls the base
        /// form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
