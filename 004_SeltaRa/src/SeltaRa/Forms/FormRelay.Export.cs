using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing;
using ModernFramework.Controls;
using System.Linq;
using System.Data;
using System.Net.NetworkInformation;
using System.Management;
using System.Management.Instrumentation;

namespace SeltaRa.Forms
{
	public partial class FormRelaySettings : Form
	{
        private void PointNumber_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the selection is being set in code, this handler does nothing, so the picture
            // and label are left untouched.
            if (BoolSelectedCell)
            {
                return;
            }

            try
            {
                string selected_point = kernel.GetComboBoxSelected(PointNumber_Input);

                // The point type picks the picture to show. A type outside the four cases shows no
                // new picture.
                foreach (KeyValuePair<string, string> point in PoinType)
                {
                    if (selected_point == point.Key)
                    {
                        switch (point.Value)
                        {
                            case "MDA1Y":
                                SetPicturePointType(Picture_Point_MDA1Y, "MDA1Y");
                                break;
                            case "MDA2Y":
                                SetPicturePointType(Picture_Point_MDA2Y, "MDA2Y");
                                break;
                            case "MYOA":
                                SetPicturePointType(Picture_Point_MYOA, "MYOA");
                                break;
                            case "SIRAY":
                                SetPicturePointType(Picture_Point_SIRAY, "SIRAY");
                                break;
                        }
                    }
                }

                auto_label();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception FRS-PNI 0x00000001: " + ex.Message);
            }
        }

        private void GetSetPointToComboBox()
        {
            string number = NumberOfLoops_Input.Text;

            // An empty or non-numeric loop text skips the reload completely.
            if (string.IsNullOrEmpty(number) || !GlobalFunctions.IsNumeric(number))
            {
                return;
            }

            ModernComboBox control = PointNumber_Input;
            // The point list is filled on the UI thread through ThreadingHandle.Invokes, because
            // it touches the combo box.
            OnLoading(control, control, new Action(() =>
            {
                ThreadingHandle.Invokes(this, new Action(() =>
                {
                    GetPointType(control, number);
                }), "");
            }));
        }

        private void NumberOfLoops_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (BoolSelectedCell)
                {
                    return;
                }

                string central = kernel.GetComboBoxSelected(CentralNumber_Input);
                string loop = kernel.GetComboBoxSelected(NumberOfLoops_Input);

                // Both panel and loop must be chosen before points can be listed.
                if (string.IsNullOrEmpty(central))
                {
                    System.Windows.Forms.MessageBox.Show(select_cp);
                    return;
                }

                if (string.IsNullOrEmpty(loop))
                {
                    System.Windows.Forms.MessageBox.Show(select_loop);
                    return;
                }

                // In view mode the point list is not reloaded.
                if (RadioButton_View_036.Checked)
                {
                    return;
                }

                GetPointList();
                auto_label();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception FRS-NON 0x00000001: " + ex.Message);
            }
        }

        private void GetPointList()
        {
            PointNumber_Input.CleanUP();

            string center_number = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);
            string loop_number = GlobalFunctions.GetComboBoxSelectedText(NumberOfLoops_Input);

            if (string.IsNullOrEmpty(center_number) || string.IsNullOrEmpty(loop_number))
            {
                System.Windows.Forms.MessageBox.Show(select_items);
                return;
            }

            // Only MDA1Y, MDA2Y, MYOA and SIRAY points on the chosen panel and loop can carry a
            // relay, so other point types are never offered.
            var points = SQLiteDBC.Tables.Points.AsEnumerable()
                .Where(data => data.Field<string>("central_number") == center_number
                            && data.Field<string>("loop_number") == loop_number
                            && (data.Field<string>("points_type") == "MDA1Y"
                             || data.Field<string>("points_type") == "MDA2Y"
                             || data.Field<string>("points_type") == "MYOA"
                             || data.Field<string>("points_type") == "SIRAY"))
                .Select(data => new
                {
                    PointNumber = data.Field<string>("point_number"),
                    PointsType = data.Field<string>("points_type")
                });

            // The point-to-type map is rebuilt together with the combo items, so the picture
            // lookup in PointNumber_Input_SelectedIndexChanged matches the current list.
            PoinType.Clear();

            if (points.Any())
            {
                foreach (var point in points)
                {
                    PoinType.Add(point.PointNumber, point.PointsType);
                    PointNumber_Input.Items.Add(point.PointNumber);
                    PointNumber_Input.Enabled = true;
                }

                PointNumber_Input.Enabled = true;
            }
            else
            {
                PointNumber_Input.Enabled = false;

                // BoolSelectedCell is raised while the indexes are reset, so the
                // SelectedIndexChanged handlers return early instead of reloading or prompting. It
                // must be lowered again afterwards.
                BoolSelectedCell = true;
                CentralNumber_Input.SelectedIndex = -1;
                NumberOfLoops_Input.SelectedIndex = -1;
                PointNumber_Input.SelectedIndex = -1;
                NumberOfRelays_Input.SelectedIndex = -1;
                Label_Input.Text = "";
                BoolSelectedCell = false;

                System.Windows.Forms.MessageBox.Show(select_items + ": (" + loop_number + ")");
            }
        }

        private void NumberOfRelays_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BoolSelectedCell)
            {
                return;
            }

            auto_label();
        }

        private void PointNumber_Input_Click(object sender, EventArgs e)
        {
        }

        private void ButtonAction_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode radios are mutually exclusive, so at most one of the branches below
                // runs. The grid is refreshed after each action.
                if (!RadioButton_ADD_033.Checked && !RadioButton_Modify_034.Checked && !RadioButton_Delete_035.Checked)
                {
                    System.Windows.Forms.MessageBox.Show(select_actions);
                    return;
                }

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
                System.Windows.Forms.MessageBox.Show("Exception FRS-ARM 0x00000001: " + ex.Message);
            }
        }

        private void CheckedFalse(Control control)
        {
            try
            {
                // Only radio buttons sitting directly inside panels of the given control are
                // cleared. Deeper nesting is not reached.
                foreach (object item in control.Controls)
                {
                    if (item is Panel)
                    {
                        Panel panel = (Panel)item;
                        foreach (object child in panel.Controls)
                        {
                            if (child is RadioButton)
                            {
                                ((RadioButton)child).Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception FRS-CF 0x00000001: " + ex.Message);
            }
        }

        private void CleanUp()
        {
            CentralNumber_Input.CleanUP();
            NumberOfLoops_Input.CleanUP();
            PointNumber_Input.CleanUP();
            NumberOfRelays_Input.CleanUP();
            Label_Input.Text = "";
            GlobalFunctions.FoundSelectIndexComboBox(DelayOperationMM_Input, "00", true);
            GlobalFunctions.FoundSelectIndexComboBox(DelayOperationSS_Input, "00", true);
            ByZone_Input.CleanUP();

            // The radios are cleared first, so that the defaults set below are the only ones
            // checked.
            CheckedFalse(GroupTypeOfAction_060);
            CheckedFalse(GroupRelayActivation_067);

            // Panel and loop lists are reloaded after the combos are cleared, so add mode starts
            // from fresh data.
            GetCentralNumber();
            GetLoops();

            Sounder_Input_061.Checked = true;
            RB1_068.Checked = true;
            Day_Detector_Input_2_057.Checked = true;
            Night_Detector_Input_2_057.Checked = true;
            Switch_Day_Input_2_057.Checked = true;
            Switch_Night_Input_2_057.Checked = true;
        }

        private void GetCheckedType()
        {
            if (RadioButton_ADD_033.Checked)
            {
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = SeltaRa.Properties.Resources.add_7x24;
                ButtonAction_036.Text = RadioButton_ADD_033.Text;
                enable(0);
                CleanUp();
                ShowInDataGridView.ClearSelection();
                ButtonAction_036.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = Color.MidnightBlue;
            }

            if (RadioButton_Modify_034.Checked)
            {
                AutoLabel_049.Checked = false;
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = SeltaRa.Properties.Resources.edit_clear_22x22;
                ButtonAction_036.Text = RadioButton_Modify_034.Text;
                enable(1);
                ButtonAction_036.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = Color.MidnightBlue;

                // In modify mode the zone list is active only for the RB3 activation choice. With
                // RB1 its selection is cleared.
                if (RB1_068.Checked)
                {
                    ByZone_Input.Enabled = false;
                    ByZone_Input.ClearSelection();
                }
                else if (RB3_069.Checked)
                {
                    ByZone_Input.Enabled = true;
                }
            }

            if (RadioButton_Delete_035.Checked)
            {
                ButtonAction_036.Enabled = true;
                ButtonAction_036.Image = SeltaRa.Properties.Resources.delete_24x24;
                ButtonAction_036.Text = RadioButton_Delete_035.Text;
                disable();
                ButtonAction_036.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
                ButtonAction_036.FlatAppearance.BorderSize = 1;
                ButtonAction_036.FlatAppearance.BorderColor = Color.MidnightBlue;
            }

            // View mode disables the action button and all inputs, so no change can be made from
            // it.
            if (RadioButton_View_036.Checked)
            {
                ButtonAction_036.Image = SeltaRa.Properties.Resources.list_32x32;
                ButtonAction_036.Text = RadioButton_View_036.Text;
                ButtonAction_036.Enabled = false;
                disable();
                ByZone_Input.Enabled = false;
            }
        }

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

        private void ShowHideInfo_Click(object sender, EventArgs e)
        {
            // Only the two known widths toggle. Any other width leaves the panel as it is.
            if (Panel_Info.Width == 28)
            {
                Panel_Info.Width = 794;
            }
            else if (Panel_Info.Width == 794)
            {
                Panel_Info.Width = 28;
            }
        }

        private void Export_To_Excel_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid must be bound to a DataTable. Any other data source fails the cast and
                // is reported by the catch.
                SQLiteDBC.ExportToExcel((DataTable)ShowInDataGridView.DataSource, "Relays");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception FRS-ETE 0x00000001: " + ex.Message);
            }
        }

        private void ButtonGetListOut_Click(object sender, EventArgs e)
        {
            FormSearchInAll search = new FormSearchInAll();
            search.Show();
        }

        /// <summary>
        /// This builds a short label-only command: a 5-byte header followed by the label bytes,
        /// with the CID not inverted.
        /// </summary>
        byte[] build_relay_label(int cid)
        {
            // The relay number is sent as an ASCII digit, so only 0 to 9 map to a digit character.
            byte _relay_number = (byte)(Upload.relay_number + '0');
            string _label_name = Upload.label_name;
            byte[] _label = kernel.StringToHexBytesAddWSpace(_label_name, 20);

            int length = _label.Length;

            byte[] msg = new byte[length + 5];

            msg[0] = (byte)82; // R
            msg[1] = (byte)56; // 8
            msg[2] = (byte)48; // 0
            msg[3] = _relay_number;
            msg[4] = (byte)(length + '0');

            for (int i = 0; i < length; i++)
            {
                msg[i + 5] = _label[i];
            }

            return CommunicationManager.BuildCommandByCID(msg, cid, false);
        }

        /// <returns>The day¦night options.</returns>
        byte GetDayNightOptions()
        {
            try
            {
               string _bits     = "";

					// These defaults are always overwritten below, so they never reach the result.
					string __bit7    = "0";
					string __bit6    = "0";

					string __bit5    = "1";
					string __bit4    = "0";

					string __bit3    = "1";
					string __bit2    = "0";

					string __bit1    = "1";
					string __bit0    = "1";

					// The high nibble flags which of the four inputs equal "2". The low nibble
					// carries the input's own value, or 1 when it is "2". For example, switch_day
					// "2" with the other three "0" gives 10001000, which is 136.
					__bit7 = Upload.switch_day   == "2"	?    "1" : "0"; 
					__bit6 = Upload.day_detector == "2"	?    "1" : "0";

					__bit5 = Upload.switch_night == "2"	?    "1" : "0";
					__bit4 = Upload.night_detector == "2"	?    "1" : "0";

					// The raw string is pasted into the bit pattern. Each input must be "0", "1"
					// or "2", or the pattern stops being 8 binary digits.
					__bit3 = Upload.switch_day   == "2"	?    "1" : Upload.switch_day;
					__bit2 = Upload.day_detector == "2"	?    "1" : Upload.day_detector;

					__bit1 = Upload.switch_night == "2"	?    "1" : Upload.switch_night;
					__bit0 = Upload.night_detector == "2"	?    "1" : Upload.night_detector;

               _bits+=__bit7+__bit6+__bit5+__bit4+__bit3+__bit2+__bit1+__bit0;

               byte _Byte	     = kernel.GetByteFromBinary(_bits); 

               return _Byte;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception FRS-GDNO 0x00000001: " + ex.Message);
            }

            // This is reached only after a failure has been reported. A zero byte then goes into
            // the command in place of real options.
            return 0;
        }
		  /// <returns>The relay config.</returns>
		  /// <param name="cid">Cid.</param>
		  byte[] BuildRelayConfig(int cid)
        {
            // Relay number, relay type, delays, action and activation are sent as ASCII digits by
            // adding '0'. For example, relay 3 becomes 51 ('3'). A value above 9 gives a character
            // that is not a digit.
            byte _relay_number = (byte)(Upload.relay_number + '0');
            byte _relay_type = (byte)(Upload.relay_type + '0');
            // Loop and point numbers go out as raw byte values, not ASCII digits, so a value over
            // 255 wraps.
            byte _loop_number = (byte)(Upload.loop_number);
            byte _point_number = (byte)(Upload.point_number);
            byte _delay_operation_mm = (byte)(Upload.delay_operation_mm + '0');
            byte _delay_operation_ss = (byte)(Upload.delay_operation_ss + '0');
            byte _action_type = (byte)(Upload.action_type + '0');
  			  // This reads Upload's switch and detector fields, so those must be set for the
  			  // current row before this method is called.
  			  byte _day_night = GetDayNightOptions();
            byte _activation_type = (byte)(Upload.activation_type + '0');

			   string _label_name = Upload.label_name;

            byte[] _label = kernel.StringToHexBytesAddWSpace(_label_name, 20);

            int length = _label.Length;

            // The buffer is a 13-byte header, then the label, then 24 bytes of sub-lists. With a
            // 20-byte label that is 13 + 20 + 24 = 57 bytes. The fixed sub-list offsets 33 to 56
            // hold only when the label fills exactly bytes 13 to 32.
            byte[] msg = new byte[13 + length + 24];

            msg[0] = (byte)82; // R
            msg[1] = (byte)56; // 8
            msg[2] = (byte)57; // 9

            msg[3] = _relay_number;
            msg[4] = _relay_type;
				msg[5] = _loop_number;
            msg[6] = _point_number;
            msg[7] = _delay_operation_mm;
            msg[8] = _delay_operation_ss;
            msg[9] = _action_type;
				msg[10] = _day_night;
            msg[11] = _activation_type;

            // The label length is also offset by '0'. For a 20-byte label that gives 20 + 48 = 68.
            msg[12] = (byte)(length + '0');

            for (int i = 0; i < length; i++)
            {
                msg[i + 13] = _label[i];
            }


            msg[33] = Upload.sub_list_1_loop;
            msg[34] = Upload.sub_list_1_ps;
            msg[35] = Upload.sub_list_1_pe;

            msg[36] = Upload.sub_list_2_loop;
            msg[37] = Upload.sub_list_2_ps;
            msg[38] = Upload.sub_list_2_pe;

            msg[39] = Upload.sub_list_3_loop;
            msg[40] = Upload.sub_list_3_ps;
            msg[41] = Upload.sub_list_3_pe;

            msg[42] = Upload.sub_list_4_loop;
            msg[43] = Upload.sub_list_4_ps;
            msg[44] = Upload.sub_list_4_pe;

            msg[45] = Upload.sub_list_5_loop;
            msg[46] = Upload.sub_list_5_ps;
            msg[47] = Upload.sub_list_5_pe;

            msg[48] = Upload.sub_list_6_loop;
            msg[49] = Upload.sub_list_6_ps;
            msg[50] = Upload.sub_list_6_pe;

            msg[51] = Upload.sub_list_7_loop;
            msg[52] = Upload.sub_list_7_ps;
            msg[53] = Upload.sub_list_7_pe;

            msg[54] = Upload.sub_list_8_loop;
            msg[55] = Upload.sub_list_8_ps;
            msg[56] = Upload.sub_list_8_pe;

				// The configuration command is built with the inverted-CID flag, while
				// build_relay_label passes false. The two commands differ in how the CID is
				// framed.
				bool Inverted_CID = true;                                        
            return  CommunicationManager.BuildCommandByCID(msg,cid,Inverted_CID);
        }

		  /// <summary>
		  /// The relays given framed into GlobalVariables.upload_relays (the general upload): the
		  /// grid shows them, then GetMessages frames its rows.
		  /// </summary>
		  internal bool GetAllMessages(DataTable relays)
		  {
		      ShowAsView(relays);
		      return GetMessages(0);
		  }

		  /// <summary>
		  /// Each row of the grid is turned into one configuration command, in row order. Returns
		  /// false if the grid is empty or any row fails.
		  /// </summary>
		  bool GetMessages(int cid, int rows = 0)
		  {
		      try
		      {


		          if (GlobalVariables.upload_relays == null)
		          {
		              GlobalVariables.upload_relays = new List<byte[]>();
		          }

		          // The upload list is rebuilt from scratch on every call, so commands from an
		          // earlier call never linger.
		          GlobalVariables.upload_relays.Clear();

		          DataGridViewRowCollection rc = ShowInDataGridView.Rows;

		          if (rc == null || rc.Count <= 0)
		          {
		              System.Windows.Forms.MessageBox.Show(list_empty);
		              return false;
		          }

		              foreach (DataGridViewRow row in rc)
		              {

		                  if (row != null)
		                  {
		                      // A relay_type text not listed below leaves the type at 0.
		                      int RelayType = 0;
		                      switch (row.Cells["relay_type"].Value.ToString())
		                      {
		                          case "MDA1Y":
		                              RelayType = (int) RelayTypes.MDA1Y;
		                              break;
		                          case "MDA2Y":
		                              RelayType = (int) RelayTypes.MDA2Y;
		                              break;
		                          case "MDA2YB":
		                              RelayType = (int) RelayTypes.MDA2YB;
		                              break;
		                          case "MYOA":
		                              RelayType = (int) RelayTypes.MYOA;
		                              break;
		                          case "SIRAY":
		                              RelayType = (int) RelayTypes.SIRAY;
		                              break;
		                      }


		                      // The delay is expected as "mm:ss". The part before the colon is
		                      // minutes and the part after is seconds.
		                      String delay_operation = row.Cells["delay_operation"].Value.ToString();

		                      string delay_operation_mm = GlobalFunctions.GetStringByChar(delay_operation, ':', 0);
		                      string delay_operation_ss = GlobalFunctions.GetStringByChar(delay_operation, ':', 1);

									 int ActionType = 0;
		                      switch (row.Cells["action_type"].Value.ToString())
		                      {
		                          // The stored text "0" means no action. Any unlisted text also
		                          // falls back to 0.
		                          case "0":
		                              ActionType = (int) ActionTypes.None;
		                              break;
		                          case "Sounder":
		                              ActionType = (int) ActionTypes.Sounder;
		                              break;
		                          case "Maneuver":
		                              ActionType = (int) ActionTypes.Maneuver;
		                              break;
		                          case "Crossed L":
		                              ActionType = (int) ActionTypes.Crossed_L;
		                              break;
		                          case "Crossed S":
		                              ActionType = (int) ActionTypes.Crossed_S;
		                              break;
		                          case "Relay":
		                              ActionType = (int) ActionTypes.Relay;
		                              break;
		                      }


		                      // Upload is shared state that BuildRelayConfig reads, so every field
		                      // must be assigned before the build call. The cid argument is
		                      // replaced per row by the row's panel number.
		                      Upload.central_number = kernel.ToINT(row.Cells["central_number"].Value.ToString());
		                    	cid =   Upload.central_number;
								GlobalFunctions.OnDebug("Upload: "+cid ,true);
		                      Upload.loop_number = kernel.ToINT(row.Cells["loop_number"].Value.ToString());
		                      Upload.relay_number = kernel.ToINT(row.Cells["relay_number"].Value.ToString());
		                      Upload.point_number = kernel.ToINT(row.Cells["point_number"].Value.ToString());
		                      Upload.label_name = row.Cells["label_name"].Value.ToString();
		                      Upload.relay_type = RelayType;
		                     	Upload.delay_operation_mm = kernel.ToINT(delay_operation_mm);
		                      Upload.delay_operation_ss = kernel.ToINT(delay_operation_ss);
			                   Upload.day_detector = row.Cells["day_detector"].Value.ToString();
			                   Upload.night_detector = row.Cells["night_detector"].Value.ToString();
			                   Upload.switch_day = row.Cells["switch_day"].Value.ToString();
			                   Upload.switch_night = row.Cells["switch_night"].Value.ToString();
		                      Upload.action_type = ActionType;
								    // A null cell Value makes ToString throw in this loop. The
								    // catch then returns false, leaving only the rows built so far
								    // in the list.
								    Upload.activation_type = kernel.ToINT(row.Cells["activation_type"].Value);

		                      // Each sub-list entry is a loop plus a start point and an end point,
		                      // truncated to a byte. Values over 255 wrap.
		                      Upload.sub_list_1_loop = (byte) kernel.ToINT(row.Cells["loop_number_1"].Value.ToString());
		                      Upload.sub_list_1_ps = (byte) kernel.ToINT(row.Cells["start_point_number_1"].Value.ToString());
		                      Upload.sub_list_1_pe = (byte) kernel.ToINT(row.Cells["end_point_number_1"].Value.ToString());

		                      Upload.sub_list_2_loop = (byte) kernel.ToINT(row.Cells["loop_number_2"].Value.ToString());
		                      Upload.sub_list_2_ps =
		                          (byte) kernel.ToINT(row.Cells["start_point_number_2"].Value.ToString());
		                      Upload.sub_list_2_pe =
		                          (byte) kernel.ToINT(row.Cells["end_point_number_2"].Value.ToString());

		                      Upload.sub_list_3_loop = (byte) kernel.ToINT(row.Cells["loop_number_3"].Value.ToString());
		                      Upload.sub_list_3_ps =
		                          (byte) kernel.ToINT(row.Cells["start_point_number_3"].Value.ToString());
		                      Upload.sub_list_3_pe =
		                          (byte) kernel.ToINT(row.Cells["end_point_number_3"].Value.ToString());

		                      Upload.sub_list_4_loop = (byte) kernel.ToINT(row.Cells["loop_number_4"].Value.ToString());
		                      Upload.sub_list_4_ps =
		                          (byte) kernel.ToINT(row.Cells["start_point_number_4"].Value.ToString());
		                      Upload.sub_list_4_pe =
		                          (byte) kernel.ToINT(row.Cells["end_point_number_4"].Value.ToString());

		                      Upload.sub_list_5_loop = (byte) kernel.ToINT(row.Cells["loop_number_5"].Value.ToString());
		                      Upload.sub_list_5_ps =
		                          (byte) kernel.ToINT(row.Cells["start_point_number_5"].Value.ToString());
		                      Upload.sub_list_5_pe =
		                          (byte) kernel.ToINT(row.Cells["end_point_number_5"].Value.ToString());

		                      Upload.sub_list_6_loop = (byte) kernel.ToINT(row.Cells["loop_number_6"].Value.ToString());
		                      Upload.sub_list_6_ps =
		                          (byte) kernel.ToINT(row.Cells["start_point_number_6"].Value.ToString());
		                      Upload.sub_list_6_pe =
		                          (byte) kernel.ToINT(row.Cells["end_point_number_6"].Value.ToString());

		                      Upload.sub_list_7_loop = (byte) kernel.ToINT(row.Cells["loop_number_7"].Value.ToString());
		                      Upload.sub_list_7_ps =
		                          (byte) kernel.ToINT(row.Cells["start_point_number_7"].Value.ToString());
		                      Upload.sub_list_7_pe =
		                          (byte) kernel.ToINT(row.Cells["end_point_number_7"].Value.ToString());

		                      Upload.sub_list_8_loop = (byte) kernel.ToINT(row.Cells["loop_number_8"].Value.ToString());
		                      Upload.sub_list_8_ps =
		                          (byte) kernel.ToINT(row.Cells["start_point_number_8"].Value.ToString());
		                      Upload.sub_list_8_pe =
		                          (byte) kernel.ToINT(row.Cells["end_point_number_8"].Value.ToString());

		                      byte[] Msg = BuildRelayConfig(cid);

		                   		if(Msg != null)
		                   		{
		                   		   GlobalVariables.upload_relays.Add(Msg);
		                   		}
		                  }
		              }

		          return true;
		      }
		      catch (Exception ex)
		      {
		      System.Windows.Forms.MessageBox.Show("Exception FPS-UGM 0x00000001: " + ex.Message);
		      }
		      return false;
		  }  
	}
}
