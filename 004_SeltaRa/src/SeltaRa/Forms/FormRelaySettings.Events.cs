using ModernFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SeltaRa.Classes;

namespace SeltaRa.Forms
{
    public partial class FormRelaySettings : Form
    {
        /// <summary>
        /// Copies the selected grid row into the form controls and into the static Upload fields.
        /// Each selected cell is matched by its column name, so the column order in the grid does
        /// not matter. A column whose name matches no branch is skipped.
        /// </summary>
        private void SelectedCell()
        {
            try
            {
                ShowInDataGridView.SuspendLayout();
                // Nothing is loaded unless at least one row is selected. Reading SelectedRows[0]
                // on an empty selection would throw.
                int Get_Rows_Count = ShowInDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
                if (Get_Rows_Count <= 0)
                    return;

                //Get select row
                var row = ShowInDataGridView.SelectedRows[0];
                if (row == null)
                    return;

                //Get row index
                int row_index = row.Index;
                if (row_index < 0)
                    return;

                //Save index row
                index_selected = row_index;

                //Get the current selected cell rows count
                int cell_count = ShowInDataGridView.SelectedCells.Count;
                // The loop walks every selected cell, not only the cells of the first row. If
                // several rows are selected, later cells overwrite the values written by earlier
                // ones. The cells are read in column order, so central_number comes before
                // relay_number and activation_type before activation_id, whatever order the grid
                // lists them in.
                DataGridViewCell[] cells = ShowInDataGridView.SelectedCells.Cast<DataGridViewCell>().OrderBy(cell => cell.ColumnIndex).ToArray();
                for (int a = 0; a < cell_count; a++)
                {
                    DataGridViewCell item = cells[a];
                    string column_name = item.OwningColumn.Name;
                    // A cell holding null has no ToString, so this line throws. The exception is
                    // reported by the catch below, and any columns after that cell are not loaded.
                    string column_value = item.Value.ToString();

                    if (column_name == "id")
                    {
                        // An empty id leaves ID_Row_In_Database as it was, so it still holds the
                        // value from the previous row.
                        if (!String.IsNullOrEmpty(column_value))
                            ID_Row_In_Database = column_value;
                    }
                    else if (column_name == "central_number")
                    {
                        Upload.central_number = kernel.ToINT(column_value);

                        //1 => 1
                        GlobalFunctions.ChangeText_ComboBox(CentralNumber_Input, column_value);
                    }
                    else if (column_name == "loop_number")
                    {
                        Upload.loop_number = kernel.ToINT(column_value);

                        //1 => 1
                        GlobalFunctions.ChangeText_ComboBox(NumberOfLoops_Input, column_value);
                    }
                    else if (column_name == "relay_number")
                    {
                        // The relay list is refilled for this row's central_number, read from its
                        // earlier column, before the relay text is set.
                        Upload.relay_number = kernel.ToINT(column_value);
                        // to populate NumberOfRelays_Input
                        FillRelaysCombo(((FormRelaySettings.Upload.central_number.ToString())));

                        //1 => 1
                        GlobalFunctions.ChangeText_ComboBox(NumberOfRelays_Input, column_value);
                    }
                    else if (column_name == "point_number")
                    {
                        Upload.point_number = kernel.ToINT(column_value);

                        GlobalFunctions.ChangeText_ComboBox(PointNumber_Input, column_value);
                    }
                    else if (column_name == "label_name")
                    {
                        Upload.label_name = column_value;

                        Label_Input.Text = column_value;
                    }
                    else if (column_name == "relay_type")
                    {
                        // A relay type not listed here changes neither Upload.relay_type nor the
                        // picture. Both keep the values of the previously loaded row.
                        switch (column_value)
                        {
                            case "MDA1Y":
                                {
                                    Upload.relay_type = (int)RELAY_TYPE.MDA1Y;
                                    SetPicturePointType(Picture_Point_MDA1Y, "MDA1Y");
                                    break;
                                }
                            case "MDA2Y":
                                {
                                    Upload.relay_type = (int)RELAY_TYPE.MDA2Y;
                                    // Only the two MDA2Y variants set the relay_01/relay_02
                                    // choice. The other types leave that choice as it was.
                                    relay_01.Checked = true;
                                    SetPicturePointType(Picture_Point_MDA2Y, "MDA2Y");
                                    break;
                                }
                            case "MDA2YB":
                                {
                                    Upload.relay_type = (int)RELAY_TYPE.MDA2YB;
                                    relay_02.Checked = true;
                                    // MDA2YB shares the MDA2Y picture and differs only by the
                                    // label and by the relay_02 choice.
                                    SetPicturePointType(Picture_Point_MDA2Y, "MDA2YB");
                                    break;
                                }
                            case "MYOA":
                                {
                                    Upload.relay_type = (int)RELAY_TYPE.MYOA;
                                    SetPicturePointType(Picture_Point_MYOA, "MYOA");
                                    break;
                                }
                            case "SIRAY":
                                {
                                    Upload.relay_type = (int)RELAY_TYPE.SIRAY;
                                    SetPicturePointType(Picture_Point_SIRAY, "SIRAY");
                                    break;
                                }
                        }
                    }
                    else if (column_name == "delay_operation")
                    {
                        //"23:22" => MM = 23, SS = 22

                        string mm = GlobalFunctions.GetStringByChar(column_value, ':', 0);
                        // The text is split on ':' as "MM:SS". Example: "05:30" gives 5 minutes
                        // and 30 seconds.
                        string ss = GlobalFunctions.GetStringByChar(column_value, ':', 1);

                        // The numbers parsed above are formatted as "00" below, so "5" selects the
                        // item "05" in the combo box.
                        Upload.delay_operation_mm = kernel.ToINT(mm);
                        Upload.delay_operation_ss = kernel.ToINT(ss);

                        //23
                        GlobalFunctions.FoundSelectIndexComboBox(DelayOperationMM_Input, kernel.ToINT(mm).ToString("00"), true);

                        //22
                        GlobalFunctions.FoundSelectIndexComboBox(DelayOperationSS_Input, kernel.ToINT(ss).ToString("00"), true);
                    }
                    else if (column_name == "day_detector")
                    {
                        // The detector and switch values are stored as raw strings. Only "0", "1"
                        // and "2" check a radio button; any other value leaves the previous check
                        // in place.
                        Upload.day_detector = column_value;
                        switch (column_value)
                        {
                            case "0":
                                {
                                    Day_Detector_Input_1_056.Checked = true;
                                    break;
                                }

                            case "1":
                                {
                                    Day_Detector_Input_2_057.Checked = true;
                                    break;
                                }

                            case "2":
                                {
                                    Day_Detector_Input_3_058.Checked = true;
                                    break;
                                }
                        }
                    }
                    else if (column_name == "night_detector")
                    {
                        Upload.night_detector = column_value;
                        switch (column_value)
                        {
                            case "0":
                                {
                                    Night_Detector_Input_1_056.Checked = true;
                                    break;
                                }

                            case "1":
                                {
                                    Night_Detector_Input_2_057.Checked = true;
                                    break;
                                }

                            case "2":
                                {
                                    Night_Detector_Input_3_058.Checked = true;
                                    break;
                                }
                        }
                    }
                    else if (column_name == "switch_day")
                    {
                        Upload.switch_day = column_value;
                        switch (column_value)
                        {
                            case "0":
                                {
                                    Switch_Day_Input_1_056.Checked = true;
                                    break;
                                }

                            case "1":
                                {
                                    Switch_Day_Input_2_057.Checked = true;
                                    break;
                                }

                            case "2":
                                {
                                    Switch_Day_Input_3_058.Checked = true;
                                    break;
                                }
                        }
                    }
                    else if (column_name == "switch_night")
                    {
                        Upload.switch_night = column_value;
                        switch (column_value)
                        {
                            case "0":
                                {
                                    Switch_Night_Input_1_056.Checked = true;
                                    break;
                                }

                            case "1":
                                {
                                    Switch_Night_Input_2_057.Checked = true;
                                    break;
                                }

                            case "2":
                                {
                                    Switch_Night_Input_3_058.Checked = true;
                                    break;
                                }
                        }
                    }
                    else if (column_name == "action_type")
                    {
                        // A database value of "0" and any unknown text both map to NONE. Unlike
                        // the other switches, this one always checks a radio button.
                        switch (column_value)
                        {
                            case "0":
                                {
                                    Relay_Input_None_066.Checked = true;
                                    Upload.action_type = (int)ACTION_TYPE.NONE;
                                    break;
                                }
                            case "Sounder":
                                {
                                    Sounder_Input_061.Checked = true;
                                    Upload.action_type = (int)ACTION_TYPE.SOUNDER;
                                    break;
                                }

                            case "Maneuver":
                                {
                                    Operati_Input_062.Checked = true;
                                    Upload.action_type = (int)ACTION_TYPE.OPERATING;
                                    break;
                                }

                            case "Crossed L":
                                {
                                    Crossed_L_Input_063.Checked = true;
                                    Upload.action_type = (int)ACTION_TYPE.CROSS_ZONE;
                                    break;
                                }

                            case "Crossed S":
                                {
                                    Crossed_S_Input_064.Checked = true;
                                    Upload.action_type = (int)ACTION_TYPE.CROSS_SOUNDER;
                                    break;
                                }

                            case "Relay":
                                {
                                    Relay_Input_065.Checked = true;
                                    Upload.action_type = (int)ACTION_TYPE.RELAY;
                                    break;
                                }
                            default:
                                {
                                    Upload.action_type = (int)ACTION_TYPE.NONE;
                                    Relay_Input_None_066.Checked = true;
                                    break;
                                }
                        }
                    }
                    else if (column_name == "activation_type")
                    {
                        // "1" checks RB1_068 and "0" checks RB3_069. The activation_id branch
                        // below depends on that check; this column comes first in the table.
                        Upload.activation_type = kernel.ToINT(column_value);
                        switch (column_value)
                        {
                            case "1":
                                {
                                    RB1_068.Checked = true;
                                    break;
                                }
                            case "0":
                                {
                                    RB3_069.Checked = true;
                                    break;
                                }
                        }
                    }
                    else if (column_name == "activation_id")
                    {
                        // When RB1_068 is checked, the zone combo is always cleared and disabled,
                        // whatever activation_id holds.
                        if (RB1_068.Checked)
                            ByZone_Input.ClearSelection();
                        else if (RB3_069.Checked)
                        {
                            GlobalFunctions.ChangeText_ComboBox(ByZone_Input, column_value.ToString());
                        }
                        // An id below 1 counts as no zone. In that case the zone combo is enabled
                        // only while Modify mode is selected.
                        if (kernel.ToINT(column_value) < 1)
                        {
                            if (RadioButton_Modify_034.Checked)
                                ByZone_Input.Enabled = true;
                            else
                                ByZone_Input.Enabled = false;
                        }
                        else
                            ByZone_Input.Enabled = true;

                        if (RB1_068.Checked)
                        {
                            ByZone_Input.Enabled = false;
                            ByZone_Input.ClearSelection();
                        }
                    }
                    else if (column_name == "loop_number_1")
                    {
                        // ToINT_Special is given 99 for the sub-list loop fields and 255 for the
                        // start and end point fields. The result is cast to byte, so any value
                        // above 255 would wrap around.
                        Upload.sub_list_1_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_1")
                    {
                        Upload.sub_list_1_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_1")
                    {
                        Upload.sub_list_1_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "loop_number_2")
                    {
                        Upload.sub_list_2_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_2")
                    {
                        Upload.sub_list_2_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_2")
                    {
                        Upload.sub_list_2_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "loop_number_3")
                    {
                        Upload.sub_list_3_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_3")
                    {
                        Upload.sub_list_3_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_3")
                    {
                        Upload.sub_list_3_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "loop_number_4")
                    {
                        Upload.sub_list_4_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_4")
                    {
                        Upload.sub_list_4_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_4")
                    {
                        Upload.sub_list_4_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "loop_number_5")
                    {
                        Upload.sub_list_5_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_5")
                    {
                        Upload.sub_list_5_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_5")
                    {
                        Upload.sub_list_5_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "loop_number_6")
                    {
                        Upload.sub_list_6_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_6")
                    {
                        Upload.sub_list_6_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_6")
                    {
                        Upload.sub_list_6_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "loop_number_7")
                    {
                        Upload.sub_list_7_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_7")
                    {
                        Upload.sub_list_7_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_7")
                    {
                        Upload.sub_list_7_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "loop_number_8")
                    {
                        Upload.sub_list_8_loop = (byte)kernel.ToINT_Special(column_value, 99);
                    }
                    else if (column_name == "start_point_number_8")
                    {
                        Upload.sub_list_8_ps = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                    else if (column_name == "end_point_number_8")
                    {
                        Upload.sub_list_8_pe = (byte)kernel.ToINT_Special(column_value, 255);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception stops the loop. Fields read before the exception keep their new
                // values, and fields after it keep their old ones.
                MessageBox.Show("Exception FRS-SC 0x00000002: " + e.Message);
            }
            finally
            {
                // This runs even on the early returns above, so the SuspendLayout call at the top
                // is always matched.
                ShowInDataGridView.ResumeLayout();
            }
        }

        private void ShowInDataGridView_Click(object sender, EventArgs e)
        {
            try
            {
                // While this flag is set, FillRelaysCombo does nothing unless it is given an
                // explicit central number.
                BoolSelectedCell = true;
                SelectedCell();
                BoolSelectedCell = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FRS-SC 0x00000001: " + ex.Message);
            }
        }

        private void ChangeColorCase(object sender, int status)
        {
            // This assumes the form is hosted two levels inside a FormSkins. Otherwise f is null
            // and setting the title bar color below throws.
            Themes.FormSkins f = Parent.Parent as Themes.FormSkins;
            Color red = Color.FromArgb(223, 34, 0);
            Color blue = Color.FromArgb(26, 65, 117);

            Color calculate = blue;
            // Only the NoFound status turns the bars red. Every other status shows blue.
            if (status == SQLiteDBC.BoolINT.NoFound)
                calculate = red;
            else
                calculate = blue;

            f.TitleBarColor = calculate;
            f.BottomBarColor = calculate;
            // Only the direct children of the skin with these two names are recolored. Nested
            // controls are not searched.
            foreach (Control c in f.Controls)
            {
                if (c.Name == "PictureBoxShowDataTime")
                {
                    c.BackColor = calculate;
                }

                if (c.Name == "LabelDateTime")
                {
                    c.BackColor = calculate;
                }

            }
        }

        /// <summary>
        /// Refills the relay list for the central given by CID, or for the selected central when
        /// CID is empty. It returns that central's row, or null when the row is missing. The rows
        /// are filtered by the current UserID.
        /// </summary>
        private DataRow FillRelaysCombo(string CID = "")
        {
            // During a grid click without an explicit CID, this returns null and leaves the relay
            // list untouched.
            if (BoolSelectedCell && CID == "")
                return null;
            if (String.IsNullOrEmpty(CID))
                CID = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);

            DataRow row = SQLiteDBC.Tables.Centrals.AsEnumerable()
              .Where(x => x.Field<string>("user_id") == GlobalVariables.UserID)
              .Where(x => x.Field<string>("central_number") == CID).FirstOrDefault();

            string central_name = "";
            if (row == null)
            {
                NumberOfLoops_Input.Enabled = false;
                MessageBox.Show(found_relays);
                return null;
            }

            central_name = row["central_name"].ToString().ToLower();
            // The central name is matched without regard to case. A name not listed here leaves
            // the relay list as it was.
            if (central_name == "ZAFIR".ToLower())
            {
                NumberOfRelays_Input.CleanUP();
                NumberOfRelays_Input.Items.AddRange(ProductsItemsList.Relays_ZAFIR.ToArray());
            }
            else if (central_name == "COMPACT LYON".ToLower())
            {
                NumberOfRelays_Input.CleanUP();
                NumberOfRelays_Input.Items.AddRange(ProductsItemsList.Relays_Clyon.ToArray());
            }
            else if (central_name == "LYON".ToLower())
            {
                NumberOfRelays_Input.CleanUP();
                NumberOfRelays_Input.Items.AddRange(ProductsItemsList.Relays_LYON.ToArray());
            }
            return row;
        }

        private void CenterNumber_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            string GetCentralText = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);
            DataRow row = FillRelaysCombo();
            if (row == null)
                return;

            // Loop numbers 1 through the central's loop_number are listed. Example: a value of 4
            // gives "1".."4".
            int Loop = row["loop_number"].ToString().string_to_int();
            NumberOfLoops_Input.CleanUP();
            // The items are added on the UI thread inside the loading wrapper, so the placeholder
            // is shown while the list is refilled.
            ThreadingHandle.OnLoading(sender, NumberOfLoops_Input, () =>
            {
                ThreadingHandle.Invokes(NumberOfLoops_Input, () =>
                {
                    for(int i = 1; i < Loop + 1; i++)
                    {
                        NumberOfLoops_Input.Items.Add(i.ToString());
                    }
                    NumberOfLoops_Input.Enabled = true;
                });
            });
            // These two calls run straight away, before the threaded refill of the loop list has
            // finished.
            auto_label();
            RefreshByZone();
        }

        /// <summary>
        /// Reloads the central list and then clears the loop, point and relay lists. Each of these
        /// runs in its own loading wrapper.
        /// </summary>
        private void ReloadCenterNumberInput()
        {
            ModernComboBox control = CentralNumber_Input;

            bool ret_bool = false;
            OnLoading(control, control, () =>
            {
                ret_bool = ReloadIntoDB(control);
            });
            // OnLoading returns before its action runs, so ret_bool is still false when it is read
            // here. The edit image is therefore set every time.
            if (!ret_bool)
            {
                PictureCenterNumberInput.Image = ImagesList.Images.Edit24;
            }

            ModernComboBox LN = NumberOfLoops_Input;
            ModernComboBox PN = PointNumber_Input;
            ModernComboBox RN = NumberOfRelays_Input;
            OnLoading(LN, LN, () =>
            {
                ThreadingHandle.Invokes(this, () =>
                {
                    LN.CleanUP();
                });
            });
            OnLoading(PN, PN, () =>
            {
                ThreadingHandle.Invokes(this, () =>
                {
                    PN.CleanUP();
                });
            });
            OnLoading(RN, RN, () =>
            {
                ThreadingHandle.Invokes(this, () =>
                {
                    RN.CleanUP();
                });
            });
        }

        private void LoadSleep()
        {
            Thread.Sleep(10);
        }

        /// <summary>
        /// Hides the control and disables both it and the sender. Three threads are then started:
        /// the first shows a loading picture in the control's place, the second waits for the first
        /// and then runs the action, and the third waits for the second and then restores both
        /// controls. This method returns at once, without waiting for the action.
        /// </summary>
        private void OnLoading(object sender, Control control, Action action)
        {
            try
            {
                // If sender is not a Control, this cast throws and the exception is caught below.
                // A null sender returns early and leaves both controls unchanged.
                Control Sender = (Control)sender;
                if (Sender == null)
                    return;

                control.Enabled = false;
                Sender.Enabled = false;
                control.Visible = false;

                PictureBox PicLoading = new PictureBox();

                Thread FirstThread = new Thread(delegate ()
                {
                    ThreadingHandle.Invokes(this, () =>
                    {
                        PicLoading.Size = control.Size;
                        PicLoading.Location = control.Location;
                        PicLoading.Image = ImagesList.Images.LoadingArrow16;
                        PicLoading.BorderStyle = BorderStyle.FixedSingle;
                        PicLoading.SizeMode = PictureBoxSizeMode.CenterImage;
                        PicLoading.Click += CloseByClick;
                        // The loading picture is given the control's size and location and added
                        // to the same parent, so it takes the hidden control's place.
                        control.Parent.Controls.Add(PicLoading);
                    });
                });

                Thread SecondThread = new Thread(delegate ()
                {
                    while (true)
                    {
                        // Polling every 10 ms makes sure the action runs only after the
                        // placeholder has been added.
                        if (FirstThread.ThreadState == ThreadState.Stopped)
                        {
                            break;
                        }
                        LoadSleep();
                    }
                    // The action runs on this worker thread, so any code that touches UI controls
                    // inside it must marshal its calls.
                    action.Invoke();
                });

                Thread LastThread = new Thread(delegate ()
                {
                    while (true)
                    {
                        if (SecondThread.ThreadState == ThreadState.Stopped)
                        {
                            ThreadingHandle.Invokes(this, () =>
                            {
                                control.Visible = true;
                                control.Enabled = true;
                                Sender.Enabled = true;
                                // Disposing the picture also removes it from its parent's
                                // controls.
                                PicLoading.Dispose();
                            });
                            return;
                        }
                        LoadSleep();
                    }
                });

                FirstThread.Start();
                SecondThread.Start();
                LastThread.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception FRS-TOL 0x00000001: " + e.Message);
                // Because the control was hidden before the exception, it stays hidden here even
                // though it is enabled again.
                control.Enabled = true;
                ((Control)sender).Enabled = true;
            }
            finally
            {
            }
        }

        private void CloseByClick(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FRS-CBC 0x00000001: " + ex.Message);
            }
        }

        int i = 0;
        /// <summary>
        /// Draws a light blue background and the text "Loading n", where n is the number of paint
        /// calls so far. It then invalidates the control, which asks for another paint, so each
        /// call schedules the next.
        /// </summary>
        private void CCC(Control control, PaintEventArgs e)
        {
            i++;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Rectangle rect = new Rectangle(0, 0, PicturePointType.Width, PicturePointType.Height);
            g.FillRectangle(new SolidBrush(Color.LightSkyBlue), rect);
            using (Font font1 = new Font("Calibri", 16, FontStyle.Regular, GraphicsUnit.Pixel))
            {
                using (SolidBrush red_brush = new SolidBrush(Color.Red))
                {
                    StringFormat sf1 = new StringFormat();
                    sf1.LineAlignment = StringAlignment.Far;
                    sf1.Alignment = StringAlignment.Center;
                    g.DrawString("Loading " + i, font1, red_brush,
                       new RectangleF(0, 0, 100, 20),
                       StringFormat.GenericDefault);
                }
            }
            g.Flush();
            control.Invalidate();
        }

        private void PicturePointType_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Returns the found or not-found image for the selected central and recolors the form bars
        /// to match. It returns null when the check is switched off, when the text is empty, or
        /// when the result is neither True nor False.
        /// </summary>
        private Image CheckExists(object sender)
        {
            if (!Permission_Check_Exists)
                return null;

            Image ret_img = null;

            try
            {
                // The dynamic conversion throws if sender is not a ComboBox, and that exception is
                // caught below.
                ComboBox cb = (dynamic)sender;
                if (cb == null || String.IsNullOrEmpty(cb.Text))
                    return null;

                // The combo box is disabled here, and no path in this method enables it again.
                cb.Enabled = false;

                Dictionary<string, string> wHERE = new Dictionary<string, string>();
                wHERE.Add("central_number", GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input));
                int IsExists = SQLiteDBC.IsExistsByUserID(SQLiteDBC.Tables.Name.Centrals, wHERE);

                //Exists
                if (IsExists == SQLiteDBC.BoolINT.True)
                {
                    ChangeColorCase(sender, SQLiteDBC.BoolINT.Available);

                    ret_img = ImagesList.Images.Found24;
                }
                //Not Exists
                else if (IsExists == SQLiteDBC.BoolINT.False)
                {
                    ret_img = ImagesList.Images.NotFound24;
                    ChangeColorCase(sender, SQLiteDBC.BoolINT.NoFound);

                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception FRS-CE 0x00000001: " + e.Message);
            }
            return ret_img;
        }

        /// <summary>
        /// Fills the combo box with the distinct loop numbers that have at least one point of a
        /// relay type on the given central, sorted numerically in ascending order. When nothing
        /// matches, the point and relay lists are cleared as well.
        /// </summary>
        private bool GetLoopByCentralNumber(ModernComboBox combo, string number)
        {
            try
            {
                string Field_Loop_Number = "loop_number";
                string Field_Points_Type = "points_type";
                GlobalFunctions.Start();
                List<string> Columns = new List<string>() { Field_Loop_Number };
                Dictionary<string, string> wHERE = new Dictionary<string, string>();
                wHERE.Add("central_number", number);

                // These are OR conditions on the point type. MDA2YB is not listed here.
                List<Tuple<string, string>> OR = new List<Tuple<string, string>>() {
                    new Tuple<string, string>(Field_Points_Type, "MDA1Y"),
                    new Tuple<string, string>(Field_Points_Type, "MDA2Y"),
                    new Tuple<string, string>(Field_Points_Type, "MYOA"),
                    new Tuple<string, string>(Field_Points_Type, "SIRAY")
                };

                List<string> DISTINCT = new List<string>() { Field_Loop_Number };

                DataTable _Table = SQLiteDBC.SelectRowsDB(SQLiteDBC.Tables.Name.Points, SQLiteDBC.SelectRows.GetMax, SQLiteDBC.OrderBY.ABS_Ascending, Columns, Field_Loop_Number, wHERE, OR, DISTINCT);

                // The null check on Rows comes after Rows.Count has already been read, so it never
                // guards anything.
                if (_Table != null && _Table.Rows.Count > 0 && _Table.Rows != null)
                {
                    combo.SuspendLayout();
                    ThreadingHandle.Invokes(this, () =>
                    {
                        combo.CleanUP();
                        foreach (DataRow dr in _Table.Rows)
                            combo.Items.Add(dr["loop_number"]);
                    });
                    combo.ResumeLayout();
                    return true;
                }

                ThreadingHandle.Invokes(this, () =>
                {
                    combo.CleanUP();
                    PointNumber_Input.CleanUP();
                    NumberOfRelays_Input.CleanUP();
                });
            }
            catch (Exception E)
            {
                MessageBox.Show("Exception FRS-GLBCN 0x00000001: " + E.Message);
            }
            return false;
        }

        /// <summary>
        /// Fills the combo box with central numbers sorted numerically in ascending order. When the
        /// table has rows, the existence check is switched off.
        /// </summary>
        private bool ReloadIntoDB(ModernComboBox combo)
        {
            string Field_Central_Number = "central_number";
            try
            {
                GlobalFunctions.Start();

                List<string> Columns = new List<string>() {
                     Field_Central_Number
                };
                DataTable _Table = SQLiteDBC.SelectRowsDB(SQLiteDBC.Tables.Name.Centrals, SQLiteDBC.SelectRows.GetMax, SQLiteDBC.OrderBY.ABS_Ascending, Columns, Field_Central_Number);
                if (_Table != null && _Table.Rows.Count > 0 && _Table.Rows != null)
                {
                    combo.SuspendLayout();
                    ThreadingHandle.Invokes(this, () =>
                    {
                        // This flag is turned off whenever the list loads, so the CheckExists
                        // calls that follow return null.
                        Permission_Check_Exists = false;
                        combo.CleanUP();
                        foreach (DataRow dr in _Table.Rows)
                            combo.Items.Add(dr["central_number"]);
                    });
                    combo.ResumeLayout();
                    return true;
                }

                ThreadingHandle.Invokes(this, () =>
                {
                    combo.CleanUP();
                });
            }
            catch (Exception E)
            {
                MessageBox.Show("Exception FRS-RIDB 0x00000001: " + E.Message);
            }
            return false;
        }

        /// <summary>
        /// Lists the relay numbers that are still free on the selected loop. It starts from the
        /// full relay list and removes each relay number already stored for that loop.
        /// </summary>
        private bool GetRelayNumber(ModernComboBox combo)
        {
            try
            {
                string Field_Loop_Number = "relay_number";
                GlobalFunctions.Start();

                List<string> Columns = new List<string>() {
                     Field_Loop_Number
                };
                Dictionary<string, string> wHERE = new Dictionary<string, string>();                

                string GetNumber = "";
                // The combo box is read on the UI thread, because this method runs on an OnLoading
                // worker thread.
                ThreadingHandle.Invokes(this, () =>
                {
                   GetNumber = GlobalFunctions.GetModernComboBoxSelectedText(NumberOfLoops_Input);
                });

                if (String.IsNullOrEmpty(GetNumber))
                    return false;

                wHERE.Add("loop_number", GetNumber);

                DataTable _Table = SQLiteDBC.SelectRowsDB(SQLiteDBC.Tables.Name.Relays, SQLiteDBC.SelectRows.GetMax, SQLiteDBC.OrderBY.ABS_Ascending, Columns, Field_Loop_Number, wHERE);

                if (_Table != null && _Table.Rows.Count > 0 && _Table.Rows != null)
                {
                    combo.SuspendLayout();
                    ThreadingHandle.Invokes(this, () =>
                    {
                        combo.CleanUP();
                        // The full list is added to NumberOfRelays_Input, but the removals are
                        // made from combo. These are the same list only when the caller passes
                        // NumberOfRelays_Input.
                        NumberOfRelays_Input.Items.AddRange(ProductsItemsList.Relays.ToArray());
                        foreach (DataRow dr in _Table.Rows)
                            combo.Items.Remove(dr[Field_Loop_Number]);
                    });
                    combo.ResumeLayout();
                    return true;
                }
                // When the loop has no relays stored yet, the list is filled with every relay
                // number.
                ThreadingHandle.Invokes(this, () =>
                {
                    combo.CleanUP();
                    combo.Items.AddRange(ProductsItemsList.Relays.ToArray());
                });
            }
            catch (Exception E)
            {
                MessageBox.Show("Exception FRS-GRN 0x00000001: " + E.Message);
            }
            return false;
        }

        private void GetRelayAvailableNumber()
        {
            ModernComboBox Relay = NumberOfRelays_Input;
            OnLoading(Relay, Relay, () =>
            {
                GetRelayNumber(Relay);
            });
        }

        /// <summary>
        /// Lists the relay-type points on the selected loop and keeps the query result in
        /// table_GetPointType. The number argument is ignored and replaced with the selected loop.
        /// </summary>
        private bool GetPointType(ModernComboBox combo, string number)
        {
            try
            {
                string Field_Loop_Number = "point_number";
                string Field_Points_Type = "points_type";
                GlobalFunctions.Start();
                List<string> Columns = new List<string>() {
                     Field_Loop_Number,
                     Field_Points_Type
                };

                List<Tuple<string, string>> OR = new List<Tuple<string, string>>() {
                    new Tuple<string, string>(Field_Points_Type, "MDA1Y"),
                    new Tuple<string, string>(Field_Points_Type, "MDA2Y"),
                    new Tuple<string, string>(Field_Points_Type, "MYOA"),
                    new Tuple<string, string>(Field_Points_Type, "SIRAY"),
                };
                Dictionary<string, string> wHERE = new Dictionary<string, string>();

                number = "";
                ThreadingHandle.Invokes(this, () =>
                {
                    number = GlobalFunctions.GetModernComboBoxSelectedText(NumberOfLoops_Input);
                });

                if (String.IsNullOrEmpty(number))
                    return false;

                wHERE.Add("loop_number", number);

                DataTable _Table = SQLiteDBC.SelectRowsDB(SQLiteDBC.Tables.Name.Points, SQLiteDBC.SelectRows.GetMax, SQLiteDBC.OrderBY.ABS_Ascending, Columns, Field_Loop_Number, wHERE, OR);

                if (_Table != null && _Table.Rows.Count > 0 && _Table.Rows != null)
                {
                    // The table is replaced only when the query returns rows. After an empty
                    // result, the table from the previous loop stays.
                    table_GetPointType = null;
                    table_GetPointType = _Table;

                    combo.SuspendLayout();
                    ThreadingHandle.Invokes(this, () =>
                    {
                        combo.CleanUP();
                        foreach (DataRow dr in _Table.Rows)
                            combo.Items.Add(dr[Field_Loop_Number]);
                    });
                    combo.ResumeLayout();
                    return true;
                }
                ThreadingHandle.Invokes(this, () =>
                {
                    combo.CleanUP();
                });
            }
            catch (Exception E)
            {
                MessageBox.Show("Exception FRS-GPT 0x00000001: " + E.Message);
            }
            return false;
        }

    }
}
