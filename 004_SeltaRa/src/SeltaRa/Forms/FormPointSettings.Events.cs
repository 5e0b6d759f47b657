/*
 * Provides the event handlers of the point settings form, which move point data between a grid of
 * point records, the input controls and the main form's tree. Clicking a grid row copies its cells
 * into the inputs while BoolSelectedCell is true, and the combo box and text change handlers
 * return early during that copy so they don't rebuild the point list or the label. The mode radio
 * buttons all go through GetCheckedType, which reconfigures the single action button and clears or
 * locks the inputs. Choosing a central rebuilds the loop and point lists from the Centrals table,
 * and AutoIncrementPoints proposes the lowest free point number from the Points table. The upload
 * buttons check the port and the central connections, then set single_upload before calling
 * Upload.
 */
using SeltaRa.Classes;
using SeltaRa.Forms.QRCode;
using SeltaRa.Forms.Receive;
using SeltaRa.Properties;
using SeltaRa.Themes;
using ModernFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace SeltaRa.Forms
{
    public partial class FormPointSettings : Form
    {
        // Seleccionar por Indice
        private void SelectedByIndex()
        {
            // The finally block resumes grid layout even when copying a cell throws, so the grid
            // is never left suspended.
            try
            {
                ShowInDataGridView.SuspendLayout();
                // Only the first selected row is used; with no selected row nothing is copied and
                // the tree lookup below is skipped.
                int RowsSelected = ShowInDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
                if (RowsSelected > 0)
                {
                    DataGridViewRow SelectRow = ShowInDataGridView.SelectedRows[0];
                    if (SelectRow != null)
                    {
                        int SelectedIndex = SelectRow.Index;
                        // Variables
                        string getCentralNumber = "";
                        // These stay empty when the matching column isn't among the selected
                        // cells, and are passed empty to the tree lookup.
                        string getLoopNumber = "";
                        string getPointNumber = "";
                        if (SelectedIndex >= 0)
                        {
                            // Colums Selected
                            int ColumsSelected = ShowInDataGridView.SelectedCells.Count;
                            // The row of the current cell is kept in a shared field for use by
                            // other form code.
                            RowIndex = ShowInDataGridView.CurrentCell.RowIndex;
                            if (ColumsSelected > 0)
                            {
                                // Each selected cell's column name picks the input it fills, and
                                // cells of other columns are ignored; a null cell or a null value
                                // ends the loop, so cells after it are not copied.
                                for (int i = 0; i < ColumsSelected; i++)
                                {
                                    DataGridViewCell GetSelected = ShowInDataGridView.SelectedCells[i];
                                    if (GetSelected != null)
                                    {
                                        object GetValue = GetSelected.Value;
                                        if (GetValue != null)
                                        {
                                            string getColumName = GetSelected.OwningColumn.Name;
                                            string Value = GetValue.ToString();
                                            if (Value != null)
                                            {
                                                // The id is stored only when non-empty, so an empty
                                                // id keeps the previously stored row id.
                                                if (getColumName == "id")
                                                {
                                                    if (!string.IsNullOrEmpty(Value))
                                                    {
                                                        ID_Row_In_Database = Value;
                                                    }
                                                }
                                                else
                                                if (getColumName == "central_number")
                                                {
                                                    // The central number goes to the local used for the
                                                    // tree lookup, the combo box and the shared
                                                    // GetCentralNumber field.
                                                    getCentralNumber = Value.ToString();
                                                    GlobalFunctions.ChangeText_ModernComboBox_Invoke(CenterNumber_Input, Value);
                                                    GetCentralNumber = Value;
                                                }
                                                else
                                                if (getColumName == "loop_number")
                                                {
                                                    getLoopNumber = Value.ToString();
                                                    GlobalFunctions.ChangeText_ModernComboBox_Invoke(NumberOfLoops_Input, Value);
                                                }
                                                else
                                                if (getColumName == "point_number")
                                                {
                                                    getPointNumber = Value.ToString();

                                                    GlobalFunctions.ChangeText_ModernComboBox_Invoke(PointNumber_Input, Value);
                                                    GetPointNumber = Value;
                                                }
                                                else
                                                if (getColumName == "programming_number")
                                                {
                                                    ThreadingHandle.SafeInvoke(ProgrammingNumber_Input, () => ProgrammingNumber_Input.Text = Value);
                                                }
                                                else
                                                if (getColumName == "label_name")
                                                {
                                                    ThreadingHandle.SafeInvoke(LabelName_Input_049, () => LabelName_Input_049.Text = Value);
                                                }
                                                else
                                                if (getColumName == "points_type")
                                                {
                                                    // The points type string is handed to SetRadioCheck,
                                                    // which picks the radio button inside the points
                                                    // type group box.
                                                    GlobalFunctions.SetRadioCheck(GroupBoxPointsType_048, Value);
                                                }
                                                else
                                                if (getColumName == "comment")
                                                {
                                                    ThreadingHandle.SafeInvoke(Comment_Input, () => Comment_Input.Text = Value);
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // The main form's tree is asked for the node of the copied central, loop
                        // and point, and only when that form exists and is not disposed.
                        if (GlobalVariables.Form.Main != null && !GlobalVariables.Form.Main.IsDisposed)
                        {
                            GlobalVariables.Form.Main.FindTreeNodePoint(getCentralNumber, getLoopNumber, getPointNumber, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the debug log instead of a message box, so a failed copy does
                // not interrupt the user.
                GlobalFunctions.OnDebug("Exception FPS-SC 0x00000002: " + ex.Message, true);
            }
            finally
            {
                ShowInDataGridView.ResumeLayout();
            }
        }
        // CLICK ON TABLE
        private void ShowInDataGridView_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set around the copy so the change events that the copy fires skip
                // auto labelling and list rebuilding; SelectedByIndex catches its own errors, so
                // the flag is reset.
                BoolSelectedCell = true;
                SelectedByIndex(); // Selected By Row Index;
                BoolSelectedCell = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-SDV 0x00000001: " + ex.Message);
            }
        }
        // AUTO LABEL
        private void auto_label()
        {
            // Builds the label only when auto label is checked and loop, point and programming
            // number are all non-empty; for loop 2, point 15 and programming number 7 the label
            // becomes "L:2 P:15 N:7". Otherwise the label is left unchanged.
            if (AutoLabel_049.Checked)
            {
                string getLoopNumber = GlobalFunctions.GetComboBoxSelectedText(NumberOfLoops_Input);
                string getPointNumber = GlobalFunctions.GetComboBoxSelectedText(PointNumber_Input);
                string getProgrammingNumber = ProgrammingNumber_Input.Text;
                if (!string.IsNullOrEmpty(getLoopNumber) && !string.IsNullOrEmpty(getPointNumber) && !string.IsNullOrEmpty(getProgrammingNumber))
                {
                    LabelName_Input_049.Text = "L:" + getLoopNumber + " P:" + getPointNumber + " N:" + getProgrammingNumber;
                    getLoopNumber = null; getPointNumber = null; getProgrammingNumber = null;
                }
            }
        }
        // TEXTBOX : ONLY NUMBER
        private void ProgrammingNumber_Input_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled drops it, so only digits and control keys such as
            // Backspace reach the box.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
        /// <summary>
        /// Recolours the skin's title and bottom bars red for NoFound and blue for any other
        /// status; the form must sit two parents below a FormSkins for the bars to be set.
        /// </summary>
        private void ChangeColorCase(object sender, int status)
        {
            int AlreadyExists = SQLiteDBC.BoolINT.AlreadyExists;
            FormSkins fs = this.Parent.Parent as FormSkins;
            Color StatusNotFound = Color.FromArgb(223, 34, 0);
            Color TitleBarColor_Normal = Color.FromArgb(26, 65, 117);
            Color changecolor = TitleBarColor_Normal;
            if (status == SQLiteDBC.BoolINT.NoFound)
            {
                changecolor = StatusNotFound;
            }
            else
            {
                changecolor = TitleBarColor_Normal;
            }
            fs.TitleBarColor = changecolor;
            fs.BottomBarColor = changecolor;
            // GroupBox
            Control c = (Control)sender;
            // The group box title is set for AlreadyExists, which at this point is always the
            // normal blue; for Available a red title fades back to blue, and NoFound leaves the
            // title as it is.
            if (c.Parent is GroupBoxModern)
            {
                GroupBoxModern g = (GroupBoxModern)c.Parent;
                if (status == SQLiteDBC.BoolINT.AlreadyExists)
                {
                    g.TitleBackColor = changecolor;
                }
                if (status == SQLiteDBC.BoolINT.Available)
                {
                    if (g.TitleBackColor == StatusNotFound)
                    {
                        ColorFader.ChangeGroupBoxModernColour(g, StatusNotFound, TitleBarColor_Normal);
                    }
                }
            }
            // Change Picture Time
            foreach (Control obj in fs.Controls)
            {
                if (obj.Name == "PictureBoxShowDataTime")
                {
                    obj.BackColor = changecolor;
                }
                if (obj.Name == "LabelDateTime")
                {
                    obj.BackColor = changecolor;
                }
            }
        }
        // CHECK IF NOT EXISTS CENTRAL NUMBER -> FALSE
        private Image CheckNotExists(object sender)
        {
            // Returns null when the check is switched off, when the box text is empty, or when the
            // lookup gives neither True nor False; otherwise it returns the found or not-found
            // icon.
            if (Permission_Check_Exists == false) { return null; }
            Image IMAGE = null;
            ComboBox combobox = null;
            try
            {
                // A sender that can't be converted to a ComboBox throws here, the catch shows a
                // message, and null is returned.
                combobox = (dynamic)sender;
                if (combobox != null)
                {
                    if (string.IsNullOrEmpty(combobox.Text)) { return null; }
                    combobox.Enabled = false;
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    // The lookup always uses the central number from CenterNumber_Input, whichever
                    // combo box raised the event.
                    dict.Add("central_number", GlobalFunctions.GetComboBoxSelectedText(CenterNumber_Input));

                    int statusAction = SQLiteDBC.IsExistsByUserID(
                                    SQLiteDBC.Tables.Name.Centrals,
                                    dict
                                    );
                    // A found central fades the caller's group box back to normal; a missing one
                    // turns the bars red and shows the message text.
                    if (statusAction == SQLiteDBC.BoolINT.True)
                    {
                        IMAGE = ImagesList.Images.Found24;
                        ChangeColorCase(sender, SQLiteDBC.BoolINT.Available);
                    }
                    else if (statusAction == SQLiteDBC.BoolINT.False)
                    {
                        IMAGE = ImagesList.Images.NotFound24;
                        ChangeColorCase(sender, SQLiteDBC.BoolINT.NoFound);
                        MessageBox.Show(CP_number);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-CNE 0x00000001: " + ex.Message);
            }
            return IMAGE;
        }
        private void FillPointList(string cid)
        {
            // Clears the point combo box before adding the list for the given central, so entries
            // from the previous central don't remain.
            PointNumber_Input.CleanUP();
            PointNumber_Input.Items.AddRange(GlobalFunctions.GetPointList(cid).ToArray());
        }
        //SELECT CENTRAL NUMBER.
        private void CenterNumber_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during a grid row copy so the copied loop and point values are not replaced.
            if (BoolSelectedCell) { return; }
            if (AutoPoint_075.Checked)
            {
                AutoIncrementPoints();
            }
            ShowByCentralAndLoop();
            // Auto Label
            auto_label();
            // END Auto Label
            string CenterNumber = GlobalFunctions.GetComboBoxSelectedText(CenterNumber_Input);
            // GET NUMBER OF LOOPS
            var GetRow = SQLiteDBC.Tables.Centrals.AsEnumerable().Where(x => x.Field<string>("user_id") == GlobalVariables.UserID).Where(x => x.Field<string>("central_number") == CenterNumber).Distinct().FirstOrDefault();
            // The list was emptied (CleanUp): no central is chosen.
            if (GetRow == null) { return; }
            string loop_number = GetRow["loop_number"].ToString();
            // For a loop_number of "4" the loop list gets "1" to "4"; a count of 0 or less leaves
            // the list empty.
            int Loop = GlobalFunctions.string_to_int(loop_number);
            NumberOfLoops_Input.CleanUP();
            // Loop from onload
            ThreadingHandle.OnLoading(sender, NumberOfLoops_Input, () =>
            ThreadingHandle.Invokes(NumberOfLoops_Input, () =>
            {
                for (int i = 1; i < Loop + 1; i++)
                {
                    NumberOfLoops_Input.Items.Add(i.ToString());
                }
            })
            );
            // The point list is rebuilt from the chosen central after the loop list.
            FillPointList(CenterNumber);
        }
        /// <summary>
        /// Walks the control tree recursively, with each child's descendants placed before the
        /// direct children; the exact type check excludes subclasses, so a control derived from
        /// RadioButton is not returned.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls
                .SelectMany(ctrls => GetAll(ctrls, type))
                .Concat(controls)
                .Where(c => c.GetType() == type);
        }
        /// <summary>
        /// Clears every input and unchecks each RadioButton at any depth inside the points type
        /// group box, so no previous type stays selected.
        /// </summary>
        private void CleanUp()
        {
            PicturePointType.Image = null;
            CenterNumber_Input.CleanUP();
            NumberOfLoops_Input.CleanUP();
            PointNumber_Input.CleanUP();
            ProgrammingNumber_Input.Text = "";
            LabelName_Input_049.Text = "";
            Comment_Input.Text = "";
            Label_Point_Type.Text = "";
            GroupBoxPointsType_048.ResetText();
            var cc = GetAll(GroupBoxPointsType_048, typeof(RadioButton));
            foreach (Control c in cc)
            {
                RadioButton r = (RadioButton)c;
                if (r.Checked)
                {
                    r.Checked = false;
                }
            }
        }
        /// <summary>
        /// Each mode radio's CheckedChanged calls this on both checking and unchecking, and it acts
        /// on whichever button is checked at that moment.
        /// </summary>
        private void GetCheckedType()
        {
            // Add mode clears the form, refills the combo boxes, enables the inputs, proposes a
            // point number when auto point is on, and clears the grid selection so no old row is
            // tied to the new record.
            if (RadioButton_ADD_033.Checked)
            {
                AutoLabel_049.Checked = true;
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = Resources.add_7x24;
                ButtonAction_036.Text = RadioButton_ADD_033.Text;
                CleanUp();
                FillCombobox();
                enable();
                if (AutoPoint_075.Checked)
                {
                    AutoIncrementPoints();
                }
                ShowInDataGridView.ClearSelection();
                ButtonAction_036.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = Color.MidnightBlue;

            }
            // Modify mode keeps the inputs as they are, so values copied from a grid row can be
            // edited; auto label is turned off so the copied label isn't overwritten.
            if (RadioButton_Modify_034.Checked)
            {
                AutoLabel_049.Checked = false;
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = Resources.edit_clear_22x22;
                ButtonAction_036.Text = RadioButton_Modify_034.Text;
                enable();
                ButtonAction_036.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = Color.MidnightBlue;
            }
            // Delete mode locks the inputs but keeps the button enabled, and it leaves the auto
            // label setting unchanged.
            if (RadioButton_Delete_035.Checked)
            {
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = Resources.delete_24x24;
                ButtonAction_036.Text = RadioButton_Delete_035.Text;
                disable();
                ButtonAction_036.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = Color.MidnightBlue;
            }
            // View mode disables both the inputs and the action button.
            if (RadioButton_View_036.Checked)
            {
                AutoLabel_049.Checked = false;
                ButtonAction_036.Enabled = false;
                ButtonAction_036.Image = Resources.list_32x32;
                ButtonAction_036.Text = RadioButton_View_036.Text;
                disable();
            }
        }
        private void RadioButton_Delete_035_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }

        private void RadioButton_Modify_034_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }

        private void RadioButton_ADD_033_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }

        private void RadioButton_View_036_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }
        private void ButtonUploadToCentral_029_Click(object sender, EventArgs e)
        {
            if (!GlobalFunctions.CheckPort()) { return; }
            try
            {
                // The central comes from the selected grid cell; the online check runs first, and
                // a result of 0 means no point is selected.
                int GetCID = kernel.ToINT(GetCellsSelected("central_number"));
                if (GlobalFunctions.IsOnline(GetCID)) { return; }
                if (GetCID == 0) { MessageBox.Show(select_point); return; }
                // Uploading stops with a message when no connection exists for this central
                // number.
                if (CommunicationManager.IsExistCID(GetCID) == false)
                {
                    MessageBox.Show(cp_number + " " + GetCID + " " + not_connect);
                    return;
                }
                // single_upload tells Upload that only the selected point is sent.
                single_upload = true;
                Upload();
            }
            catch (Exception ex)
            {
                // On failure the central check permission flag is set back to true before the
                // message is shown.
                GlobalVariables.PermissionAnyCheckAtCentral = true;
                MessageBox.Show("Exception FPS-BUC 0x00000001: " + ex.Message);
            }
        }
        private void ButtonUploadALLToCentral_030_Click(object sender, EventArgs e)
        {
            if (!GlobalFunctions.CheckPort()) { return; }
            try
            {
                int GetCID = 0;
                // "MAX" means every row in the grid; each row's central must be offline and
                // connected, and the first failure ends the whole upload.
                if (kernel.GetComboBoxSelected(SearchByCentralNumber) == "MAX")
                {
                    DataGridViewRowCollection rows = ShowInDataGridView.Rows; // Get Row By Index
                    if (rows != null && rows.Count > 0)
                    {
                        foreach (DataGridViewRow Row in rows)
                        {
                            GetCID = kernel.ToINT(Row.Cells["central_number"].Value);
                            if (GlobalFunctions.IsOnline(GetCID)) { return; }
                            if (CommunicationManager.IsExistCID(GetCID) == false)
                            {
                                MessageBox.Show(cp_number + " " + GetCID + " " + not_connect);
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(update_list);
                        return;
                    }
                }
                else
                {
                    // Otherwise the central chosen in the search box is used, and 0 means none was
                    // chosen.
                    GetCID = kernel.ToINT(kernel.GetComboBoxSelected(SearchByCentralNumber));
                    if (GetCID == 0) { MessageBox.Show(cp_number); return; }
                    if (GlobalFunctions.IsOnline(GetCID)) { return; }
                    if (CommunicationManager.IsExistCID(GetCID) == false)
                    {
                        MessageBox.Show(cp_number + " " + GetCID + " " + not_connect);
                        return;
                    }
                }
                // single_upload false tells Upload to send the whole list, not only the selected
                // point.
                single_upload = false;
                Upload();
            }
            catch (Exception ex)
            {
                GlobalVariables.PermissionAnyCheckAtCentral = true;
                MessageBox.Show("Exception FPS-BUATC 0x00000001: " + ex.Message);
            }
        }
        private void Export_To_Excel_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid must be bound to a DataTable; any other data source makes the cast
                // throw, and the catch shows a message.
                SQLiteDBC.ExportToExcel((DataTable)ShowInDataGridView.DataSource, "Points");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FPS-ETE 0x00000001: " + ex.Message);
            }
        }
        // AUTO POINT
        private void AutoIncrementPoints()
        {
            if (AutoPoint_075.Checked)
            {
                try
                {
                    string CentralNumber = GlobalFunctions.GetComboBoxSelectedText(CenterNumber_Input);
                    string LoopNumber = GlobalFunctions.GetComboBoxSelectedText(NumberOfLoops_Input);
                    string PointNumber = GlobalFunctions.GetComboBoxSelectedText(PointNumber_Input);
                    // Without both a central and a loop no number can be proposed, so the full
                    // point list of the central is restored.
                    if (string.IsNullOrEmpty(CentralNumber) || string.IsNullOrEmpty(LoopNumber))
                    {
                        string center = GlobalFunctions.GetComboBoxSelectedText(CenterNumber_Input);
                        FillPointList(center);
                        return;
                    }
                    // The orderings have no effect on the result, because the numbers are sorted
                    // as integers below; only the user, central and loop filters matter.
                    var MAXPOINT = SQLiteDBC.Tables.Points.AsEnumerable().OrderBy(c => c["point_number"]).ThenBy(c => 199).Where(ROW => ROW.Field<string>("user_id") == GlobalVariables.UserID && ROW.Field<string>("central_number") == CentralNumber && ROW.Field<string>("loop_number") == LoopNumber).OrderBy(ROW => ROW.Field<string>("loop_number")).Select(ROW => ROW["point_number"].ToString());
                    int newPointValue = 1;
                    List<int> Points = new List<int>();
                    foreach (string point in MAXPOINT)
                    {
                        Points.Add(kernel.ToINT(point));
                    }
                    Points.Sort();
                    // Finds the first gap counting from 1: points 1, 2 and 4 give 3, and points 1,
                    // 2 and 3 give 4. A duplicate also advances the count, so 1, 1 and 2 give 4.
                    foreach (int point in Points)
                    {
                        if (newPointValue < point)
                        {
                            break;
                        }
                        newPointValue++;
                    }
                    // The proposal is clamped to 199, even when 199 is already used.
                    if (newPointValue > 199)
                        newPointValue = 199;
                    string number = newPointValue.ToString();
                    // The point list is replaced by the single proposed number, which is then
                    // selected.
                    PointNumber_Input.CleanUP();
                    PointNumber_Input.Items.Add(number);
                    GlobalFunctions.FoundSelectIndexComboBox(PointNumber_Input, number);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception FPS-AIP 0x00000001: " + ex.Message);
                }
            }
        }
        private void ProgrammingNumber_Input_TextChanged(object sender, EventArgs e)
        {
            // Regenerates the label while typing, but not during a grid row copy.
            if (BoolSelectedCell == false)
            {
                auto_label();
            }
        }
        private void NumberOfLoops_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs in add mode only, and like the other change handlers it skips a row copy, so
            // the point and label read from the row stay.
            if (RadioButton_ADD_033.Checked && !BoolSelectedCell)
            {
                if (AutoPoint_075.Checked)
                {
                    AutoIncrementPoints();
                }
                //Auto Label
                auto_label();
            }
        }
        private void PointNumber_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BoolSelectedCell == false)
            {
                auto_label();
            }
        }
        private void Comment_Input_TextChanged(object sender, EventArgs e)
        {
            if (BoolSelectedCell == false)
            {
                auto_label();
            }
        }
        private void ProgrammingNumber_Input_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter proposes a point, calls DO, then proposes again from the updated data, and
            // clears and refocuses the programming number box for the next entry.
            if (e.KeyCode == Keys.Return)
            {
                if (AutoPoint_075.Checked)
                {
                    AutoIncrementPoints();
                }
                DO();
                if (AutoPoint_075.Checked)
                {
                    AutoIncrementPoints();
                }
                ProgrammingNumber_Input.Text = "";
                ProgrammingNumber_Input.Focus();
            }
        }
        private void AutoPoint_CheckedChanged(object sender, EventArgs e)
        {
            // Checking auto point proposes the next free number; unchecking restores the full
            // point list of the chosen central.
            if (AutoPoint_075.Checked)
            {
                AutoIncrementPoints();
            }
            else
            {
                string center = GlobalFunctions.GetComboBoxSelectedText(CenterNumber_Input);
                FillPointList(center);
            }
        }
        private void ButtonDownload_Click(object sender, EventArgs e)
        {
            if (!GlobalFunctions.CheckPort()) { return; }
            // Creates the receive form when it is missing or disposed; after the modal dialog
            // closes it is disposed and the field cleared, so each click opens a new form.
            if (
                    GlobalVariables.Form.ReceivePointSettings == null
                    ||
                    GlobalVariables.Form.ReceivePointSettings.IsDisposed
                )
            {
                GlobalVariables.Form.ReceivePointSettings = new FormReceivePointSettings();
            }
            GlobalVariables.Form.ReceivePointSettings.ShowDialog();
            GlobalVariables.Form.ReceivePointSettings.Dispose();
            GlobalVariables.Form.ReceivePointSettings = null;

        }
        private void ShowHideInfo_Click(object sender, EventArgs e)
        {
            // Toggles the info panel between collapsed (28) and expanded (794); any other width is
            // left unchanged.
            if (Panel_Info.Width == 28)
            {
                Panel_Info.Width = 794;
            }
            else
            if (Panel_Info.Width == 794)
            {
                Panel_Info.Width = 28;
            }
        }
        private void SearchByCentralNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        // Auto Label
        private void AutoLabel_049_CheckedChanged(object sender, EventArgs e)
        {
            // Checking auto label rebuilds the label at once from the current inputs.
            if (AutoLabel_049.Checked)
            {
                auto_label();
            }
        }
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            // Opens the QR reader as a modal dialog.
            FormQRRead QR_READ = new FormQRRead();
            QR_READ.ShowDialog();
        }

        private void label_10110_Click(object sender, EventArgs e)
        {

        }
        #region --Dispose--
        protected override void Dispose(bool disposing)
        {
            // The designer pattern: managed components are disposed only on an explicit Dispose
            // call, then the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
