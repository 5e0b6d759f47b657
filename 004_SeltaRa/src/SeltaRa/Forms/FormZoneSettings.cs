using SeltaRa.Classes;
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
    public partial class FormZoneSettings : Form
    {
        /// <summary>
        /// Rebinds the grid to a zone table and turns raw column names into short headers:
        /// loop_number_3 becomes "LN3", start_point_number_3 becomes "SPN3" and end_point_number_3
        /// becomes "EPN3". A null table leaves the grid empty.
        /// </summary>
        public void ShowAsView(DataTable table)
        {
            ShowInDataGridView.SuspendLayout();
            // Setting the source to null first makes the grid regenerate its columns, even when
            // the new table has the same shape as the old one.
            ShowInDataGridView.DataSource = null;
            ShowInDataGridView.DataSource = table;
            // Auto-sizing is switched off while headers are renamed, so each rename does not
            // trigger a remeasure. It is switched back on once all names are final.
            ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            ShowInDataGridView.ColumnHeadersVisible = false;
            foreach (DataGridViewColumn Column in ShowInDataGridView.Columns)
            {
                Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            for (int ColumnIndex = 0; ColumnIndex < ShowInDataGridView.ColumnCount; ColumnIndex++)
            {
                var loop_number_ = "loop_number_";
                var start_point_number_ = "start_point_number_";
                var end_point_number_ = "end_point_number_";

                var Column = ShowInDataGridView.Columns[ColumnIndex];

                // The id, user_id and date_of_creation columns stay bound but hidden. Later code
                // can still read them from the row while the user never sees them.
                if (Column.HeaderText == "id")
                {
                    Column.Visible = false;
                }
                else if (Column.HeaderText == "user_id")
                {
                    Column.Visible = false;
                }
                else if (Column.HeaderText == "date_of_creation")
                {
                    Column.Visible = false;
                }
                else if (Column.HeaderText.Contains(loop_number_))
                {
                    Column.HeaderText = "LN" + Column.HeaderText.Replace(loop_number_, "");
                }
                else if (Column.HeaderText.Contains(start_point_number_))
                {
                    Column.HeaderText = "SPN" + Column.HeaderText.Replace(start_point_number_, "");
                }
                else if (Column.HeaderText.Contains(end_point_number_))
                {
                    Column.HeaderText = "EPN" + Column.HeaderText.Replace(end_point_number_, "");
                }
                else
                {
                    // Any other column gets a readable title, built from its letters only with
                    // each word capitalised.
                    Column.HeaderText = GlobalFunctions.CapitalizeEachWord(GlobalFunctions.JustAlphabet(Column.HeaderText));
                }
            }

            ShowInDataGridView.ColumnHeadersVisible = true;
            // Widths are measured only now, against the final short headers. Measuring earlier
            // would size the columns to the long raw names.
            ShowInDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ShowInDataGridView.ClearSelection();
            ShowInDataGridView.ResumeLayout();
        }
        /// <summary>
        /// Runs when the panel number changes. In add or modify mode it reloads the loop choices,
        /// and in add mode it can also propose a zone number. In every mode it then lists the zones
        /// already stored for this user and panel.
        /// </summary>
        private void CentralNumber_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While a grid row is being loaded into the inputs, this handler must not rebuild
                // the combos it is filling.
                if (BoolSelectedCell)
                {
                    return;
                }

                if (!RadioButton_View_036.Checked)
                    is_exists_status();

                var number = CentralNumber_Input.GetText(-1);
                GlobalFunctions.OnDebug("number: " + number);

                if (RadioButton_ADD_033.Checked || RadioButton_Modify_034.Checked)
                {
                    GetLoopList(number);

                    // With no loops for the panel, both loop and point inputs are emptied, so no
                    // stale values from the previous panel can be saved.
                    if (LoopList != null && LoopList.Count > 0)
                        GetSetLoops();
                    else
                    {
                        CleanUpLoops(); CleanUpPoints();
                    }
                }

                if (RadioButton_ADD_033.Checked)
                { 
                    if (AutoZone_075.Checked)
                        AutoIncrementZones();
                }

                DataTable copyToDataTable = null;
                // The filter is built by joining the raw combo text into the string, so the panel
                // text must not contain a single quote.
                string filter_zone = "user_id='" + GlobalVariables.UserID + "' AND central_number='" + number + "'";
                var zones = SQLiteDBC.Tables.Zones.Select(filter_zone);
                // In add mode an empty result is expected, because the first zone for a panel is
                // about to be created. Only view and modify report "not found".
                if (zones == null || zones.Count() <= 0)
                {
                    if (!RadioButton_ADD_033.Checked)
                    {
                        MessageBox.Show(NotFound);
                        ShowInDataGridView.DataSource = null;
                        ShowInDataGridView.Rows.Clear();
                        return;
                    }
                }

                if (zones.Any())
                {
                    // CopyToDataTable throws on an empty sequence, so it is only reached when rows
                    // exist. Otherwise ShowAsView gets null.
                    copyToDataTable = zones.CopyToDataTable();
                }
                ShowAsView(copyToDataTable);
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("exception: " + ex);
            }
        }
        /// <summary>
        /// Clearing a loop combo also empties its start and end point combos. Choosing a loop loads
        /// the points for that panel and loop into both.
        /// </summary>
        private void BySender(object sender, FlatCombo[] controls)
        {
            FlatCombo combo = (FlatCombo)sender;
            if (combo.GetIndex() == -1)
            {
                foreach (var item in controls)
                {
                    item.ClearAll();
                }
            }
            else
            {
                var a = CentralNumber_Input.GetText(-1);
                var b = combo.GetText(-1);
                GetPointList(a, b, controls);
            }
        }
        private void Loop_Input1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input1, EndPoint_Input1 });
        }
        private void Loop_Input2_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input2, EndPoint_Input2 });
        }
        private void Loop_Input3_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input3, EndPoint_Input3 });
        }
        private void Loop_Input4_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input4, EndPoint_Input4 });
        }
        private void Loop_Input5_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input5, EndPoint_Input5 });
        }
        private void Loop_Input6_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input6, EndPoint_Input6 });
        }
        private void Loop_Input7_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input7, EndPoint_Input7 });
        }
        private void Loop_Input8_SelectedIndexChanged(object sender, EventArgs e)
        {
            BySender(sender, new FlatCombo[] { StartPoint_Input8, EndPoint_Input8 });
        }
        private void GreaterMSG()
        {
            MessageBox.Show(greater_point);
        }
        private void SmallerMSG()
        {
            MessageBox.Show(less_point);
        }
        /// <summary>
        /// Returns true when start point a is past end point b; it then clears the combo that
        /// raised the event. An end point of 0 means none is chosen yet, so nothing is checked. The
        /// check is also skipped while a row is being loaded.
        /// </summary>
        private bool CheckGreater(Object sender, int a, int b)
        {
            if (b == 0)
            {
                return false;
            }
            if (BoolSelectedCell)
            {
                return false;
            }
            FlatCombo cb = (FlatCombo)sender;
            if (a > b)
            {
                cb.Clear();
                return true;
            }
            return false;
        }
        /// <summary>
        /// The mirror check for an end point below its start point. For example, end 5 with start
        /// 12 clears the end combo. A 0 on either side means no choice has been made, so nothing is
        /// checked.
        /// </summary>
        private bool CheckSmaller(Object sender, int a, int b)
        {
            if (a == 0 || b == 0)
            {
                return false;
            }
            if (BoolSelectedCell)
            {
                return false;
            }
            FlatCombo cb = (FlatCombo)sender;
            if (a < b)
            {
                cb.Clear();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the point number of the selected item. It returns 0 when nothing is selected or
        /// the item is not a point item, and the range checks treat 0 as "unset".
        /// </summary>
        private int GetPointNumber(FlatCombo combo)
        {
            var selectedIndex = combo.SelectedIndex;
            if (selectedIndex < 0)
            {
                return 0;
            }
            if (combo.Items[selectedIndex] is FlatCombo.ComboBoxItemsInfo)
            {
                var items = combo.Items[selectedIndex] as FlatCombo.ComboBoxItemsInfo;
                if (items != null)
                {
                    return kernel.ToINT(items.PointNumber);
                }
            }

            return 0;
        }

        private void StartPoint_Input1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input1), GetPointNumber(EndPoint_Input1)))
            {
                GreaterMSG();
            }
        }
        private void StartPoint_Input2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input2), GetPointNumber(EndPoint_Input2)))
            {
                GreaterMSG();
            }
        }
        private void StartPoint_Input3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input3), GetPointNumber(EndPoint_Input3)))
            {
                GreaterMSG();
            }
        }
        private void StartPoint_Input4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input4), GetPointNumber(EndPoint_Input4)))
            {
                GreaterMSG();
            }
        }
        private void StartPoint_Input5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input5), GetPointNumber(EndPoint_Input5)))
            {
                GreaterMSG();
            }
        }
        private void StartPoint_Input6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input6), GetPointNumber(EndPoint_Input6)))
            {
                GreaterMSG();
            }
        }
        private void StartPoint_Input7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input7), GetPointNumber(EndPoint_Input7)))
            {
                GreaterMSG();
            }
        }
        private void StartPoint_Input8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckGreater(sender, GetPointNumber(StartPoint_Input8), GetPointNumber(EndPoint_Input8)))
            {
                GreaterMSG();
            }
        }


        private void EndPoint_Input1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input1), GetPointNumber(StartPoint_Input1)))
            {
                SmallerMSG();
            }

        }

        private void EndPoint_Input2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input2), GetPointNumber(StartPoint_Input2)))
            {
                SmallerMSG();
            }
        }

        private void EndPoint_Input3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input3), GetPointNumber(StartPoint_Input3)))
            {
                SmallerMSG();
            }
        }

        private void EndPoint_Input4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input4), GetPointNumber(StartPoint_Input4)))
            {
                SmallerMSG();
            }
        }
        private void EndPoint_Input5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input5), GetPointNumber(StartPoint_Input5)))
            {
                SmallerMSG();
            }
        }
        private void EndPoint_Input6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input6), GetPointNumber(StartPoint_Input6)))
            {
                SmallerMSG();
            }
        }
        private void EndPoint_Input7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input7), GetPointNumber(StartPoint_Input7)))
            {
                SmallerMSG();
            }
        }
        private void EndPoint_Input8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CheckSmaller(sender, GetPointNumber(EndPoint_Input8), GetPointNumber(StartPoint_Input8)))
            {
                SmallerMSG();
            }
        }
        /// <summary>
        /// Gathers every input into column/value pairs, with keys matching the Zones column names.
        /// It returns the map only when the zone is complete; otherwise it warns with a message
        /// chosen by Mode and returns null.
        /// </summary>
        private Dictionary<Object, Object> Build_Data(int Mode = 0)
        {
            Dictionary<Object, Object> NewValues;
            try
            {
                var User_ID = GlobalVariables.UserID;
                var Zone_Number = kernel.GetComboBoxSelected(ZoneNumber_Input);
                var Central_Number = CentralNumber_Input.GetText(-1);
                var Label_Name = Label_Input.Text;
                //
                var Loop_1 = Loop_Input1.GetText(ComboGetTextBy.Loop);
                var Loop_2 = Loop_Input2.GetText(ComboGetTextBy.Loop);
                var Loop_3 = Loop_Input3.GetText(ComboGetTextBy.Loop);
                var Loop_4 = Loop_Input4.GetText(ComboGetTextBy.Loop);
                var Loop_5 = Loop_Input5.GetText(ComboGetTextBy.Loop);
                var Loop_6 = Loop_Input6.GetText(ComboGetTextBy.Loop);
                var Loop_7 = Loop_Input7.GetText(ComboGetTextBy.Loop);
                var Loop_8 = Loop_Input8.GetText(ComboGetTextBy.Loop);
                //
                var StartPoint_1 = StartPoint_Input1.GetText(ComboGetTextBy.Point);
                var StartPoint_2 = StartPoint_Input2.GetText(ComboGetTextBy.Point);
                var StartPoint_3 = StartPoint_Input3.GetText(ComboGetTextBy.Point);
                var StartPoint_4 = StartPoint_Input4.GetText(ComboGetTextBy.Point);
                var StartPoint_5 = StartPoint_Input5.GetText(ComboGetTextBy.Point);
                var StartPoint_6 = StartPoint_Input6.GetText(ComboGetTextBy.Point);
                var StartPoint_7 = StartPoint_Input7.GetText(ComboGetTextBy.Point);
                var StartPoint_8 = StartPoint_Input8.GetText(ComboGetTextBy.Point);
                //
                var EndPoint_1 = EndPoint_Input1.GetText(ComboGetTextBy.Point);
                var EndPoint_2 = EndPoint_Input2.GetText(ComboGetTextBy.Point);
                var EndPoint_3 = EndPoint_Input3.GetText(ComboGetTextBy.Point);
                var EndPoint_4 = EndPoint_Input4.GetText(ComboGetTextBy.Point);
                var EndPoint_5 = EndPoint_Input5.GetText(ComboGetTextBy.Point);
                var EndPoint_6 = EndPoint_Input6.GetText(ComboGetTextBy.Point);
                var EndPoint_7 = EndPoint_Input7.GetText(ComboGetTextBy.Point);
                var EndPoint_8 = EndPoint_Input8.GetText(ComboGetTextBy.Point);

                // The insertion order here is relied on: modify_row skips the first four pairs
                // (user_id, zone_number, central_number, label_name) when it copies the loop and
                // point columns to relays.
                NewValues = new Dictionary<Object, Object>();
                NewValues.Add("user_id", GlobalVariables.UserID);
                NewValues.Add("zone_number", Zone_Number);
                NewValues.Add("central_number", Central_Number);
                NewValues.Add("label_name", Label_Name);
                //
                NewValues.Add("loop_number_1", Loop_1);
                NewValues.Add("loop_number_2", Loop_2);
                NewValues.Add("loop_number_3", Loop_3);
                NewValues.Add("loop_number_4", Loop_4);
                NewValues.Add("loop_number_5", Loop_5);
                NewValues.Add("loop_number_6", Loop_6);
                NewValues.Add("loop_number_7", Loop_7);
                NewValues.Add("loop_number_8", Loop_8);
                //
                NewValues.Add("start_point_number_1", StartPoint_1);
                NewValues.Add("start_point_number_2", StartPoint_2);
                NewValues.Add("start_point_number_3", StartPoint_3);
                NewValues.Add("start_point_number_4", StartPoint_4);
                NewValues.Add("start_point_number_5", StartPoint_5);
                NewValues.Add("start_point_number_6", StartPoint_6);
                NewValues.Add("start_point_number_7", StartPoint_7);
                NewValues.Add("start_point_number_8", StartPoint_8);
                //
                NewValues.Add("end_point_number_1", EndPoint_1);
                NewValues.Add("end_point_number_2", EndPoint_2);
                NewValues.Add("end_point_number_3", EndPoint_3);
                NewValues.Add("end_point_number_4", EndPoint_4);
                NewValues.Add("end_point_number_5", EndPoint_5);
                NewValues.Add("end_point_number_6", EndPoint_6);
                NewValues.Add("end_point_number_7", EndPoint_7);
                NewValues.Add("end_point_number_8", EndPoint_8);

                if (!string.IsNullOrEmpty(User_ID))
                {
                    if (!string.IsNullOrEmpty(Zone_Number))
                    {
                        if (!string.IsNullOrEmpty(Central_Number))
                        {
                            // At least one loop must be fully filled, meaning it has a loop, a
                            // start point and an end point.
                            if ((!string.IsNullOrEmpty(Loop_1) && !string.IsNullOrEmpty(StartPoint_1) && !string.IsNullOrEmpty(EndPoint_1)) ||
                                (!string.IsNullOrEmpty(Loop_2) && !string.IsNullOrEmpty(StartPoint_2) && !string.IsNullOrEmpty(EndPoint_2)) ||
                                (!string.IsNullOrEmpty(Loop_3) && !string.IsNullOrEmpty(StartPoint_3) && !string.IsNullOrEmpty(EndPoint_3)) ||
                                (!string.IsNullOrEmpty(Loop_4) && !string.IsNullOrEmpty(StartPoint_4) && !string.IsNullOrEmpty(EndPoint_4)) ||
                                (!string.IsNullOrEmpty(Loop_5) && !string.IsNullOrEmpty(StartPoint_5) && !string.IsNullOrEmpty(EndPoint_5)) ||
                                (!string.IsNullOrEmpty(Loop_6) && !string.IsNullOrEmpty(StartPoint_6) && !string.IsNullOrEmpty(EndPoint_6)) ||
                                (!string.IsNullOrEmpty(Loop_7) && !string.IsNullOrEmpty(StartPoint_7) && !string.IsNullOrEmpty(EndPoint_7)) ||
                                (!string.IsNullOrEmpty(Loop_8) && !string.IsNullOrEmpty(StartPoint_8) && !string.IsNullOrEmpty(EndPoint_8)))
                            {
                                // Every loop that is chosen must also have both points. A chosen
                                // loop with a missing point rejects the whole zone.
                                if (
                                    (string.IsNullOrEmpty(Loop_1) || !string.IsNullOrEmpty(StartPoint_1) && !string.IsNullOrEmpty(EndPoint_1)) &&
                                    (string.IsNullOrEmpty(Loop_2) || !string.IsNullOrEmpty(StartPoint_2) && !string.IsNullOrEmpty(EndPoint_2)) &&
                                    (string.IsNullOrEmpty(Loop_3) || !string.IsNullOrEmpty(StartPoint_3) && !string.IsNullOrEmpty(EndPoint_3)) &&
                                    (string.IsNullOrEmpty(Loop_4) || !string.IsNullOrEmpty(StartPoint_4) && !string.IsNullOrEmpty(EndPoint_4)) &&
                                    (string.IsNullOrEmpty(Loop_5) || !string.IsNullOrEmpty(StartPoint_5) && !string.IsNullOrEmpty(EndPoint_5)) &&
                                    (string.IsNullOrEmpty(Loop_6) || !string.IsNullOrEmpty(StartPoint_6) && !string.IsNullOrEmpty(EndPoint_6)) &&
                                    (string.IsNullOrEmpty(Loop_7) || !string.IsNullOrEmpty(StartPoint_7) && !string.IsNullOrEmpty(EndPoint_7)) &&
                                    (string.IsNullOrEmpty(Loop_8) || !string.IsNullOrEmpty(StartPoint_8) && !string.IsNullOrEmpty(EndPoint_8)))
                                {
                                    return NewValues;
                                }
                            }
                        }
                    }
                }

                if (Mode == 0)
                {
                    MessageBox.Show(fields_incomplete, fields_incomplete1,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                else
                if (Mode == 1)
                {
                    MessageBox.Show(data_no_update, fields_incomplete1,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                else
                if (Mode == 2)
                {
                    MessageBox.Show(data_no_update, fields_incomplete1,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                // Reached only when Mode is not 0, 1 or 2. In that case incomplete data is
                // returned without a warning.
                return NewValues;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FZS-BD 0x00000000: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Proposes the lowest zone number not yet used for this user and panel, capped at 99. For
        /// example, stored zones 1, 2 and 4 give 3, and stored zones 1, 2 and 3 give 4.
        /// </summary>
        private void AutoIncrementZones()
        {
            if (AutoZone_075.Checked)
            {
                try
                {
                    var CentralNumber = CentralNumber_Input.GetText(-1);
                    var Zone_text = GlobalFunctions.GetComboBoxSelectedText(ZoneNumber_Input);
                    // With no panel chosen there is nothing to compare against, so the full list
                    // of zone choices is restored instead.
                    if (string.IsNullOrEmpty(CentralNumber))
                    {
                        ZoneNumber_Input.CleanUP();
                        ZoneNumber_Input.Items.AddRange(ProductsItemsList.Zones.ToArray());
                        return;
                    }

                    // int.Parse in the orderby throws on a zone_number that is not numeric; the
                    // catch below then shows the error. The numbers are sorted again after
                    // conversion, so this ordering is not the one used.
                    var query = (from ROW in SQLiteDBC.Tables.Zones.AsEnumerable()
                                 orderby int.Parse(ROW["zone_number"].ToString())
                                 where ROW.Field<string>("user_id") == GlobalVariables.UserID
                                 && ROW.Field<string>("central_number") == CentralNumber
                                 select ROW["zone_number"].ToString());

                    if (query == null)
                    {
                        return;
                    }


                    var NumberSum = 1;
                    var items = new List<int>();
                    foreach (var item in query)
                    {
                        items.Add(kernel.ToINT(item));
                    }
                    items.Sort();

                    foreach (var item in items)

                    {
                        // The list is sorted, so the first stored number above the running count
                        // marks a gap. Duplicate numbers would push the count past a free value.
                        if (NumberSum < item)
                        {
                            break;
                        }

                        NumberSum++;
                    }

                    // A full panel still yields 99, which the duplicate check on save then
                    // rejects.
                    if (NumberSum > 99)
                    {
                        NumberSum = 99;
                    }

                    var NumberString = NumberSum.ToString();
                    ZoneNumber_Input.CleanUP();
                    ZoneNumber_Input.Items.Add(NumberString);
                    GlobalFunctions.FoundSelectIndexComboBox(ZoneNumber_Input, NumberString.ToString(), true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception FZS-AIZ 0x00000001: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL string literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Inserts a new zone once the panel/zone pair is known to be free. It then reloads the
        /// cached table, refreshes the list, the relay screen and the tree, and switches to view
        /// mode.
        /// </summary>
        private bool insert_new()
        {

            try
            {
                var dictionary = Build_Data();
                if (dictionary == null)
                {
                    return false;
                }

                string tableName = SQLiteDBC.Tables.Name.Zones;
                string DateSave = DateTime.Now.ToString("dd/MM/yyyy H:mm:ss");

                // This uniqueness check spans all users. modify_row's check, by contrast, also
                // filters by user_id.
                var text = "SELECT count(*) FROM "
                + tableName
                + " WHERE zone_number='" + EscapeSql(dictionary["zone_number"]) + "'" 
                + " AND central_number='" + EscapeSql(dictionary["central_number"]) + "'" ;

                var DataExist = SQLiteDBC.IsExists(text);
                if (DataExist == BoolINT.True)
                {
                    MessageBox.Show(zone_number + " [ " + dictionary["zone_number"] + " ] " + exist,
                                    information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return false;
                }

                // Columns and values are built in the same dictionary order, so each value stays
                // aligned with its column.
                string columns = "";
                string values = "";
                int pairSize = dictionary.Count();
                int pairCount = 0;
                foreach (var pair in dictionary)
                {
                    pairCount++;
                    columns += pair.Key;
                    values += "'" + EscapeSql(pair.Value) + "'";

                    if (pairCount < pairSize)
                    {
                        columns += ",";
                        values += ",";
                    }
                }
                // date_of_creation is not in the map and is appended last, so the trailing comma
                // logic above does not apply to it.
                columns += ",date_of_creation";
                values += ",'" + DateSave + "'";

                var insertData = "INSERT INTO " + tableName + " ( "
                               + columns + " )"
                               + "VALUES"
                               + "(" + values + ")";

                var res1 = SQLiteDBC.Insert(insertData);
                if (res1 > 0)
                {
                    // The in-memory Zones table is reloaded from the database before filtering, so
                    // the new row appears in the list.
                    SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Zones, SQLiteDBC.Tables.Zones);

                    DataTable copyToDataTable = new DataTable();
                    var zones = SQLiteDBC.Tables.Zones.Select("central_number='" + dictionary["central_number"] + "'");
                    if (zones.Any())
                    {
                        copyToDataTable = zones.CopyToDataTable();
                    }

                    ShowAsView(copyToDataTable);
                    DoCleanUp();
                    if (GlobalVariables.Form.RelaySettings != null &&
                        !GlobalVariables.Form.RelaySettings.IsDisposed)
                    {
                        GlobalVariables.Form.RelaySettings.RefreshByZone();
                    }

                    RadioButton_View_036.Checked = true;
                    RefreshTree(); // refresh every time in new zone is inserted.
                }
                else
                {
                    MessageBox.Show(data_refused);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FZS-IDB 0x00000001: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Updates the zone held in ID_Row_In_Database and copies its loop and point columns to the
        /// relays activated by that zone number.
        /// </summary>
        private bool modify_row()
        {
            try
            {
                if (string.IsNullOrEmpty(ID_Row_In_Database))
                {
                    return false;
                }

                var dictionary = Build_Data();
                if (dictionary == null)
                {
                    return false;
                }

                string tableName = SQLiteDBC.Tables.Name.Zones;
                string DateSave = DateTime.Now.ToString("dd/MM/yyyy H:mm:ss");

                // The NOT(id=...) clause excludes the row being edited, so saving a zone under its
                // own unchanged number is not reported as a duplicate.
                var text = "SELECT count(*) FROM "
                         + tableName
                         + " WHERE user_id='" + EscapeSql(GlobalVariables.UserID) + "'"
                         + " AND central_number='" + EscapeSql(dictionary["central_number"]) + "'"
                         + " AND zone_number='" + EscapeSql(dictionary["zone_number"]) + "'"
                         + " AND NOT(id=" + ID_Row_In_Database + ")";

                var DataExist = SQLiteDBC.IsExists(text);
                if (DataExist == BoolINT.True)
                {
                    MessageBox.Show(zone_number + " [ " + dictionary["zone_number"] + " ] " + exist,
                                    information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return false;
                }

                string whereID = "";
                int pairSize = dictionary.Count();
                int pairCount = 0;
                foreach (var pair in dictionary)
                {
                    pairCount++;
                    whereID += pair.Key + "='" + EscapeSql(pair.Value) + "'";

                    if (pairCount < pairSize)
                    {
                        whereID += ",";
                    }
                }
                whereID += ",date_of_creation='" + DateSave + "'";

                var UpdateData = "UPDATE " + tableName + " SET "
                               + whereID + " WHERE id=" + ID_Row_In_Database + "";

                var res = SQLiteDBC.Update(UpdateData, "");
                if (!res)
                {
                    MessageBox.Show(GlobalFunctions.GetByID(10508, ""));
                    return false;
                }

                // Update relay table
                string where =
                "central_number=" + SQLiteDBCUtilities.ToStringDB(dictionary["central_number"]) +
                " and activation_id=" + SQLiteDBCUtilities.ToStringDB(dictionary["zone_number"]);

                var record = SQLiteDBC.Tables.Relays.Select(where);
                foreach (var row in record)
                {
                    pairCount = 0;
                    UpdateData = "";
                    whereID = "";

                    // Only pairs past the fourth are written, which covers the loop, start point
                    // and end point columns. The last pair gets no trailing comma because pairSize
                    // still counts all pairs.
                    foreach (var pair in dictionary)
                    {
                        pairCount++;
                        if (pairCount > 4) // is a quick fix using hard number...
                        {
                            whereID += pair.Key + "='" + EscapeSql(pair.Value) + "'";

                            if (pairCount < pairSize)
                            {
                                whereID += ",";
                            }
                        }
                    }
                    whereID += ",date_of_creation='" + DateSave + "'";

                    UpdateData = "UPDATE " + SQLiteDBC.Tables.Name.Relays + " SET "
                               + whereID + " WHERE activation_id=" + dictionary["zone_number"] + " AND central_number=" + dictionary["central_number"] + "";

                     res = SQLiteDBC.Update(UpdateData, "");
                }

                // Both cached tables are reloaded, so the zone list and the relay screen show the
                // values just written.
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Zones, SQLiteDBC.Tables.Zones);
                SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.Tables.Relays);

                DataTable copyToDataTable = new DataTable();
                var zones = SQLiteDBC.Tables.Zones.Select("central_number='" + dictionary["central_number"] + "'");
                if (zones.Any())
                {
                    copyToDataTable = zones.CopyToDataTable();
                }

                ShowAsView(copyToDataTable);
                DoCleanUp();
                RadioButton_View_036.Checked = true;
                RefreshTree(); // refresh every time in new zone is modify.

                if (GlobalVariables.Form.RelaySettings != null &&
                    !GlobalVariables.Form.RelaySettings.IsDisposed)
                {
                    GlobalVariables.Form.RelaySettings.RefreshByZone();
                    GlobalVariables.Form.RelaySettings.ShowAsView(SQLiteDBC.Tables.Relays);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FZS-MDB 0x00000001: " + ex.Message);
            }

            return false;
        }
    }
}
