namespace SeltaRa.Forms
{
    #region Using
        using System;
        using System.Data;
        using System.Linq;
        using System.Windows.Forms;
        using System.Drawing;

        using SeltaRa.Properties;
        using SeltaRa.Classes;

        using SeltaRa.Themes;

        using ModernFramework.Controls;

        using System.Collections.Generic;
    #endregion

    public partial class FormZoneSettings : Form
    {
        #region Delete
        /// <summary>
        /// Deletes the selected zone after confirmation, unlinks every relay activated by that zone
        /// on the same central, then refreshes the grids, the trees and the relay form.
        /// </summary>
        private void delete_row()
        {
            // Both the row id and the zone number come from a grid selection. Without them there
            // is nothing to delete and nothing to unlink.
            if (string.IsNullOrEmpty(ID_Row_In_Database) || string.IsNullOrEmpty(GetZoneNumber))
            {
                MessageBox.Show(select_zone);
                return;
            }

            DialogResult result = MessageBox.Show(delete_zone + GetZoneNumber  + " ?"
                                                , confirmation
                                                , MessageBoxButtons.YesNo
                                                , MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // The delete is limited to rows owned by the current user as well as by the
                // selected row id, so a matching id under another user is left alone.
                string sql = "DELETE FROM " + SQLiteDBC.Tables.Name.Zones + " WHERE user_id=" + GlobalVariables.UserID + " AND id=" + ID_Row_In_Database.ToINT();
                // Relays are only cleared after the zone row is really deleted. If the delete
                // fails, the screen is still reloaded below.
                bool delete_is_done = SQLiteDBC.Delete(sql, "");
                if (delete_is_done)
                {
                    // This filter runs against the in-memory relay table, so it uses the
                    // DataTable.Select form of the values. It only finds relays present when that
                    // table was last loaded.
                    string condition = "central_number=" + GetIDCentralNumber.ToStringDB("") + " and activation_id=" + GetZoneNumber.ToStringDB("");
                    // Relays point to a zone through activation_id, which holds the zone number
                    // and not the zone row id.
                    DataRow[] rows_to_update = SQLiteDBC.Tables.Relays.Select(condition); //Se utilizan los "Datatable" "Datarow" y "DataSet" que se encuentra en el ns "System.Data".
                    foreach(DataRow relay_row in rows_to_update)
                    {
                        // Clears all eight loop, start point and end point ranges and sets
                        // activation_id to 0, so the relay is no longer triggered by any zone. The
                        // WHERE clause matches on the central number and zone number pair, not on
                        // the single relay row from the loop.
                        sql = "UPDATE " + SQLiteDBC.Tables.Name.Relays + " SET loop_number_1=0,loop_number_2=0,loop_number_3=0,loop_number_4=0,loop_number_5=0,loop_number_6=0,loop_number_7=0,loop_number_8=0," +
                                "start_point_number_1=0,start_point_number_2=0,start_point_number_3=0,start_point_number_4=0,start_point_number_5=0,start_point_number_6=0,start_point_number_7=0,start_point_number_8=0," +
                                "end_point_number_1=0,end_point_number_2=0,end_point_number_3=0,end_point_number_4=0,end_point_number_5=0,end_point_number_6=0,end_point_number_7=0,end_point_number_8=0," +
                                "activation_id=0 " +
                              "WHERE central_number=" + GetIDCentralNumber.ToINT() + " and activation_id=" + GetZoneNumber.ToINT();
                        bool is_updated = SQLiteDBC.Update(sql, "", false);
                    }
                }
                
                //Recarga la BSE de datos de las zonas para actualizar el datagridView
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Zones, SQLiteDBC.Tables.Zones, "");
                ShowAsView(SQLiteDBC.Tables.Zones);
                // Clearing both keys forces a new grid selection before the next delete, because
                // the guard at the top rejects empty values.
                ID_Row_In_Database = "";
                GetZoneNumber = "";

                //Actualizar el Datagridview de las relaciones, si se borro una zona
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays, "");
                DataTable dtDest = new DataTable();
                // The grid is narrowed to the central number currently typed or picked in the
                // input, not to the central of the deleted row.
                DataRow[] row = SQLiteDBC.Tables.Zones.Select("central_number='" + CentralNumber_Input.GetText(-1) + "'");
                // CopyToDataTable throws on an empty sequence, so an empty DataTable is kept when
                // the central has no zones left.
                if (row.Any())
                {
                    dtDest = row.CopyToDataTable();
                }
                // This replaces the full zone list shown just above with only the zones of the
                // central picked in the input.
                ShowAsView(dtDest);

                RefreshTree();
                // The relay settings form may never have been opened or may already be closed.
                // Only a live instance is refreshed, after the relay table has been reloaded.
                if (GlobalVariables.Form.RelaySettings != null && !GlobalVariables.Form.RelaySettings.IsDisposed)
                {
                    GlobalVariables.Form.RelaySettings.RefreshByZone();
                    GlobalVariables.Form.RelaySettings.ShowAsView(SQLiteDBC.Tables.Relays);
                }

                DoCleanUp();
            }
            // This runs whether the user answered Yes or No. Checking View fires its
            // CheckedChanged handler, which disables the inputs and the action button.
            RadioButton_View_036.Checked = true;
        }
        #endregion

        #region DO Section
        private void ButtonAction_033_Click(object sender, EventArgs e)
        {
            DO();
        }

        /// <summary>
        /// Runs the action of the checked mode. Any exception is shown to the user instead of
        /// closing the form.
        /// </summary>
        private void DO()
        {
            try
            {
                // Only one radio button of the group can be checked, so at most one of the
                // branches below runs.
                if (!RadioButton_ADD_033.Checked && !RadioButton_Modify_034.Checked && !RadioButton_Delete_035.Checked)
                {
                    MessageBox.Show(select_actions);
                    return;
                }

                if (RadioButton_ADD_033.Checked)
                {
                    insert_new();
                }

                if (RadioButton_Modify_034.Checked)
                {
                    modify_row();
                    // The selection is cleared after a modify, so the next click has to pick a row
                    // again.
                    ShowInDataGridView.ClearSelection();
                }

                if (RadioButton_Delete_035.Checked)
                {
                    delete_row();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Exception FZS-ARM 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// Puts the input area back to its empty state: the zone number selection, all 24 range
        /// inputs, the label and the group title color.
        /// </summary>
        private void DoCleanUp()
        {
            PictureZoneNumberInput.Image = ImagesList.Images.Edit24;

            ZoneNumber_Input.ClearSelection();        
            Loop_Input1.Clear();
            Loop_Input2.Clear();
            Loop_Input3.Clear();
            Loop_Input4.Clear();
            Loop_Input5.Clear();
            Loop_Input6.Clear();
            Loop_Input7.Clear();
            Loop_Input8.Clear();
            StartPoint_Input1.Clear();
            StartPoint_Input2.Clear();
            StartPoint_Input3.Clear();
            StartPoint_Input4.Clear();
            StartPoint_Input5.Clear();
            StartPoint_Input6.Clear();
            StartPoint_Input7.Clear();
            StartPoint_Input8.Clear();
            EndPoint_Input1.Clear();
            EndPoint_Input2.Clear();
            EndPoint_Input3.Clear();
            EndPoint_Input4.Clear();
            EndPoint_Input5.Clear();
            EndPoint_Input6.Clear();
            EndPoint_Input7.Clear();
            EndPoint_Input8.Clear();
            Label_Input.Text = "";
            GroupBoxZonesConfiguration_071.TitleBackColor = ColorList.Default;
        }
        #endregion

        #region RadioButton Section
        /// <summary>
        /// Sets the action button's image, text and style and the input state to match the checked
        /// mode. Add mode also empties the inputs.
        /// </summary>
        private void GetCheckedType()
        {
            if (RadioButton_ADD_033.Checked)
            {
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = Resources.add_7x24;
                ButtonAction_036.Text = RadioButton_ADD_033.Text;
                // The inputs are cleared before auto-numbering, so the suggested zone number is
                // not wiped straight away.
                DoCleanUp();
                enable();
                if (AutoZone_075.Checked)
                {
                    AutoIncrementZones();
                }
                // The grid selection is dropped so a row chosen in an earlier mode does not look
                // like the target of the add.
                ShowInDataGridView.ClearSelection();

                ButtonAction_036.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = System.Drawing.Color.MidnightBlue;
            }
            else if (RadioButton_Modify_034.Checked)
            {
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = Resources.edit_clear_22x22;
                ButtonAction_036.Text = RadioButton_Modify_034.Text;
                enable();

                ButtonAction_036.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = System.Drawing.Color.MidnightBlue;
            }
            else if (RadioButton_Delete_035.Checked)
            {
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = Resources.delete_24x24;
                ButtonAction_036.Text = RadioButton_Delete_035.Text;
                disable();
                ButtonAction_036.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = System.Drawing.Color.MidnightBlue;
            }
            else if (RadioButton_View_036.Checked)
            {
                // View mode is read-only, so the action button is disabled. This is the state the
                // form returns to after a delete.
                ButtonAction_036.Enabled = false;
                ButtonAction_036.Image = Resources.list_32x32;
                ButtonAction_036.Text = RadioButton_View_036.Text;
                disable();
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button turned off as well as the one turned on.
        /// GetCheckedType reads the current state, so both calls end in the same layout.
        /// </summary>
        private void RadioButton_ADD_033_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }

        private void RadioButton_Modify_034_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }

        private void RadioButton_Delete_035_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }

        private void RadioButton_View_036_CheckedChanged(object sender, EventArgs e)
        {
            GetCheckedType();
        }
        #endregion

        #region Auto Checked Section
        private void AutoZone_075_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is raised while a grid click fills the inputs. It keeps auto-numbering or a
            // list reset from overwriting the zone number that was just taken from the grid.
            if (BoolSelectedCell == true)
            {
                return;
            }

            if (AutoZone_075.Checked)
            {
                AutoIncrementZones();
            }
            else
            {
                ZoneNumber_Input.CleanUP();
                // Turning auto-numbering off puts back the full list of zone numbers.
                ZoneNumber_Input.Items.AddRange(ProductsItemsList.Zones.ToArray());
            }
        }
        #endregion

        #region Section Selected / DoubleCLick/ TextChanged per GridView / TextBox
        /// <summary>
        /// Copies the values of the selected grid cells into Upload and into the inputs, matching
        /// each cell by its column name. With just_id_and_zone_number set, only the row id and the
        /// zone number are taken, and no input except the key fields is touched.
        /// </summary>
        private void SelectedByIndex(Boolean just_id_and_zone_number = false)
        {
            try
            {
                GlobalFunctions.OnDebug("Entra111", true);
                ShowInDataGridView.SuspendLayout();

                int SelectCountRows = ShowInDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
                // A click on the header or on empty space leaves nothing selected, so the current
                // values stay as they are.
                if (SelectCountRows <= 0)
                {
                    return;
                }

                DataGridViewRow SelectRow = ShowInDataGridView.SelectedRows[0];
                if (SelectRow == null)
                {
                    return;
                }

                int Current_Row_GetIndex = SelectRow.Index;
                if (Current_Row_GetIndex < 0)
                {
                    return;
                }

                index_selected = Current_Row_GetIndex;

                int SelectCountCells = ShowInDataGridView.SelectedCells.Count;
                if (SelectCountCells > 0)
                {
                    for (int i = 0; i < SelectCountCells; i++)
                    {
                        DataGridViewCell SelectCell = ShowInDataGridView.SelectedCells[i];
                        if (SelectCell == null)
                        {
                            return;
                        }

                        object O_Value = SelectCell.Value;
                        if (O_Value == null)
                        {
                            return;
                        }

                        string Name_Of_Column = SelectCell.OwningColumn.Name;
                        string Cell_Value = O_Value.ToString();

                        if (Cell_Value == null)
                        {
                            return;
                        }

                        if (Name_Of_Column == null || string.IsNullOrEmpty(Name_Of_Column))
                        {
                            return;
                        }

                        // Each selected cell is handled on its own, so the result depends on which
                        // cells of the row are selected. Normally the whole row is selected.
                        if (just_id_and_zone_number == true)
                        {
                            if (Name_Of_Column == "id")
                            {
                                GlobalFunctions.OnDebug("Value: " + Cell_Value, true);
                                if (!string.IsNullOrEmpty(Cell_Value))
                                {
                                    ID_Row_In_Database = Cell_Value;
                                    GlobalFunctions.OnDebug("ID_Row_In_Database: " + ID_Row_In_Database, true);
                                }
                            }
                            if (Name_Of_Column == "zone_number")
                            {
                                // The cast to byte wraps values above 255, so a stored value of
                                // 300 becomes 44.
                                Upload.zone_number = (byte)Cell_Value.ToINT();
                                GetZoneNumber = Cell_Value;
                            }
                        }
                        else
                        {
                            if (Name_Of_Column == "id")
                            {
                                if (!string.IsNullOrEmpty(Cell_Value))
                                {
                                    ID_Row_In_Database = Cell_Value;
                                }
                            }
                            else if (Name_Of_Column == "central_number")
                            {
                                Upload.central_number = Cell_Value.ToINT();
                                GetIDCentralNumber = Cell_Value.ToString();
                                // The central combo only follows the grid in View mode. In Modify
                                // mode the typed central is kept.
                                if (RadioButton_View_036.Checked == true)
                                {
                                    CentralNumber_Input.ChangeText(Cell_Value, ComboSearchType.ControlPanel);
                                }
                            }
                            else if (Name_Of_Column == "zone_number")
                            {
                                Upload.zone_number = (byte)Cell_Value.ToINT();
                                GetZoneNumber = Cell_Value;

                                GlobalFunctions.ChangeText_ComboBox(ZoneNumber_Input, Cell_Value);
                            }
                            else if (Name_Of_Column == "label_name")
                            {
                                Upload.label_name = Cell_Value;
                                Label_Input.Text = Cell_Value;
                            }
                            else if (Name_Of_Column == "loop_number_1")
                            {
                                Upload.list_1_loop = (byte)Cell_Value.ToINT();

                                // Loops are only shown in the range 1 to 20. Anything else,
                                // including the 0 written when a relay is unlinked, leaves the
                                // combo empty while Upload still keeps the raw value.
                                if (Upload.list_1_loop >= 1 && Upload.list_1_loop <= 20)
                                {
                                    Loop_Input1.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input1.Clear();
                            }
                            else if (Name_Of_Column == "loop_number_2")
                            {
                                Upload.list_2_loop = (byte)Cell_Value.ToINT();

                                if (Upload.list_2_loop >= 1 && Upload.list_2_loop <= 20)
                                {
                                    Loop_Input2.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input2.Clear();
                            }
                            else if (Name_Of_Column == "loop_number_3")
                            {
                                Upload.list_3_loop = (byte)Cell_Value.ToINT();

                                if (Upload.list_3_loop >= 1 && Upload.list_3_loop <= 20)
                                {
                                    Loop_Input3.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input3.Clear();
                            }
                            else if (Name_Of_Column == "loop_number_4")
                            {
                                Upload.list_4_loop = (byte)Cell_Value.ToINT();

                                if (Upload.list_4_loop >= 1 && Upload.list_4_loop <= 20)
                                {
                                    Loop_Input4.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input4.Clear();
                            }
                            else if (Name_Of_Column == "loop_number_5")
                            {
                                Upload.list_5_loop = (byte)Cell_Value.ToINT();

                                if (Upload.list_5_loop >= 1 && Upload.list_5_loop <= 20)
                                {
                                    Loop_Input5.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input5.Clear();
                            }
                            else if (Name_Of_Column == "loop_number_6")
                            {
                                Upload.list_6_loop = (byte)Cell_Value.ToINT();

                                if (Upload.list_6_loop >= 1 && Upload.list_6_loop <= 20)
                                {
                                    Loop_Input6.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input6.Clear();
                            }
                            else if (Name_Of_Column == "loop_number_7")
                            {
                                Upload.list_7_loop = (byte)Cell_Value.ToINT();

                                if (Upload.list_7_loop >= 1 && Upload.list_7_loop <= 20)
                                {
                                    Loop_Input7.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input7.Clear();
                            }
                            else if (Name_Of_Column == "loop_number_8")
                            {
                                Upload.list_8_loop = (byte)Cell_Value.ToINT();

                                if (Upload.list_8_loop >= 1 && Upload.list_8_loop <= 20)
                                {
                                    Loop_Input8.ChangeText(Cell_Value, ComboSearchType.Loop);
                                }
                                else Loop_Input8.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_1")
                            {
                                Upload.list_1_ps = (byte)Cell_Value.ToINT();

                                // Points are only shown in the range 1 to 199, with the same rule
                                // as loops: 0 or an out-of-range value clears the input.
                                if (Upload.list_1_ps >= 1 && Upload.list_1_ps <= 199)
                                {
                                    StartPoint_Input1.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input1.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_2")
                            {
                                Upload.list_2_ps = (byte)Cell_Value.ToINT();

                                if (Upload.list_2_ps >= 1 && Upload.list_2_ps <= 199)
                                {
                                    StartPoint_Input2.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input2.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_3")
                            {
                                Upload.list_3_ps = (byte)Cell_Value.ToINT();

                                if (Upload.list_3_ps >= 1 && Upload.list_3_ps <= 199)
                                {
                                    StartPoint_Input3.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input3.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_4")
                            {
                                Upload.list_4_ps = (byte)Cell_Value.ToINT();
                            
                                if (Upload.list_4_ps >= 1 && Upload.list_4_ps <= 199)
                                {
                                    StartPoint_Input4.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input4.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_5")
                            {
                                Upload.list_5_ps = (byte)Cell_Value.ToINT();

                                if (Upload.list_5_ps >= 1 && Upload.list_5_ps <= 199)
                                {
                                    StartPoint_Input5.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input5.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_6")
                            {
                                Upload.list_6_ps = (byte)Cell_Value.ToINT();

                                if (Upload.list_6_ps >= 1 && Upload.list_6_ps <= 199)
                                {
                                    StartPoint_Input6.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input6.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_7")
                            {
                                Upload.list_7_ps = (byte)Cell_Value.ToINT();

                                if (Upload.list_7_ps >= 1 && Upload.list_7_ps <= 199)
                                {
                                    StartPoint_Input7.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input7.Clear();
                            }
                            else if (Name_Of_Column == "start_point_number_8")
                            {
                                Upload.list_8_ps = (byte)Cell_Value.ToINT();

                                if (Upload.list_8_ps >= 1 && Upload.list_8_ps <= 199)
                                {
                                    StartPoint_Input8.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else StartPoint_Input8.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_1")
                            {
                                Upload.list_1_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_1_pe >= 1 && Upload.list_1_pe <= 199)
                                {
                                    EndPoint_Input1.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input1.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_2")
                            {
                                Upload.list_2_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_2_pe >= 1 && Upload.list_2_pe <= 199)
                                {
                                    EndPoint_Input2.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input2.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_3")
                            {
                                Upload.list_3_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_3_pe >= 1 && Upload.list_3_pe <= 199)
                                {
                                    EndPoint_Input3.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input3.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_4")
                            {
                                Upload.list_4_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_4_pe >= 1 && Upload.list_4_pe <= 199)
                                {
                                    EndPoint_Input4.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input4.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_5")
                            {
                                Upload.list_5_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_5_pe >= 1 && Upload.list_5_pe <= 199)
                                {
                                    EndPoint_Input5.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input5.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_6")
                            {
                                Upload.list_6_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_6_pe >= 1 && Upload.list_6_pe <= 199)
                                {
                                    EndPoint_Input6.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input6.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_7")
                            {
                                Upload.list_7_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_7_pe >= 1 && Upload.list_7_pe <= 199)
                                {
                                    EndPoint_Input7.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input7.Clear();
                            }
                            else if (Name_Of_Column == "end_point_number_8")
                            {
                                Upload.list_8_pe = (byte)Cell_Value.ToINT();

                                if (Upload.list_8_pe >= 1 && Upload.list_8_pe <= 199)
                                {
                                    EndPoint_Input8.ChangeText(Cell_Value, ComboSearchType.Point);
                                }
                                else EndPoint_Input8.Clear();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Exception FZS-SC 0x00000002: " + ex.Message);
            }
            finally
            {
                ShowInDataGridView.ResumeLayout();
            }
        }
        
        /// <summary>
        /// Loads the clicked row into the inputs when viewing or modifying.
        /// </summary>
        private void ShowInDataGridView_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before the selection and cleared after it. Any handler fired by the input
                // changes in between can check this flag.
                BoolSelectedCell = true;
                // Clicks only load the row in View and Modify modes. In Add and Delete modes the
                // inputs are left as the user set them.
                if(RadioButton_View_036.Checked == true)
                {
                    GlobalFunctions.OnDebug("Entra", true);
                    SelectedByIndex(false);          
                }
                else if (RadioButton_Modify_034.Checked == true || RadioButton_Delete_035.Checked == true)
                {
                    SelectedByIndex(false);
                }
                BoolSelectedCell = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FZS-SDV 0x00000001: " + ex.Message);
            }
        }

        private void Label_Input_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Botones para expandir y comprimir la lista del datagridview

        /// <summary>
        /// Makes the data view taller by one default height each time it is called. The grid
        /// argument is not used.
        /// </summary>
        private void ResizeUpThisList(DataGridView ListContorl)
        {
            // The bottom anchor is dropped first, otherwise the next layout pass would size the
            // box back to the panel and undo the new height.
            GroupBoxDataView_036.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            Int32 Get_Height = Default_Size_GroupBoxDataView.Height;
            // Grows by one default height at a time. With a default of 200, the box goes 200, 400,
            // 600.
            GroupBoxDataView_036.Height = GroupBoxDataView_036.Height + Get_Height;
            // Scrolls to the bottom so the larger list stays in view.
            MainPanel.VerticalScroll.Value = MainPanel.VerticalScroll.Maximum;
            MainPanel.PerformLayout();
        }

        private void ResizeDownThisList(DataGridView ListContorl)
        {
            Int32 Get_Height = Default_Size_GroupBoxDataView.Height;
            // The box never shrinks below its default height. At the default it is anchored to the
            // bottom again and follows the panel.
            if (GroupBoxDataView_036.Height <= Default_Size_GroupBoxDataView.Height)
            {
                GroupBoxDataView_036.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            }
            else
            {
                GroupBoxDataView_036.Height = GroupBoxDataView_036.Height - Get_Height;
                MainPanel.VerticalScroll.Value = MainPanel.VerticalScroll.Maximum;
                MainPanel.PerformLayout();
            }
        }

        private void DefaultThisList(DataGridView ListContorl)
        {
            // The form is hosted two parents down, and that container is treated as the MDI parent
            // window.
            Form Get_MDIParent = this.Parent.Parent as Form;
            if (Get_MDIParent.WindowState == FormWindowState.Maximized)
            {
                // A maximized window does not take a new Size, so it is restored first.
                Get_MDIParent.WindowState = FormWindowState.Normal;
            }

            // The host window goes back to a fixed 1024 by 768.
            Parent.Parent.Size = new Size(1024, 768);

            MainPanel.Height = Default_MainPanel_Height;
            // Scrolls back to the top, matching the default panel height set just above.
            MainPanel.VerticalScroll.Value = MainPanel.VerticalScroll.Minimum;

            MainPanel.PerformLayout();

            // The bottom anchor is restored so the list follows the panel size again.
            GroupBoxDataView_036.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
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
        #endregion
    }
}
