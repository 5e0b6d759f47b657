using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SeltaRa.Properties;

namespace SeltaRa.Forms
{
    /// <summary>
    /// The control panel (central) settings page shown in the main window: adds, modifies, deletes
    /// and views the central_settings rows of the logged-in user, as the point, zone and relay
    /// pages do for theirs.
    /// </summary>
    public partial class FormCentralSettings : Form
    {
        /// <summary>The central models the relay page knows (their relay counts).</summary>
        private static readonly string[] Models = { "ZAFIR", "COMPACT LYON", "LYON" };

        /// <summary>
        /// The id and number of the row picked in the list are set by the click and emptied by
        /// DoCleanUp. When the id is empty, Modify and Delete refuse.
        /// </summary>
        private string ID_Row_In_Database = "";
        private string GetCentralNumber = "";

        public FormCentralSettings()
        {
            InitializeComponent();
            Text = FormMain.CP_config;
        }

        /// <summary>
        /// Captions in the user's language, central numbers 1 to control_panels_total, the models,
        /// loops 1 to 8 and the user's centrals in the list; the page opens in View mode.
        /// </summary>
        private void FormCentralSettings_Load(object sender, EventArgs e)
        {
            try
            {
                SetLanguage();

                // The lists are emptied before filling, so loading the page again does not add the
                // items twice.
                CentralNumber_Input.CleanUP();
                for (int i = 1; i <= GlobalVariables.GlobalOptions.ControlPanelCount; i++)
                {
                    CentralNumber_Input.Items.Add(i.ToString());
                }
                CentralName_Input.CleanUP();
                CentralName_Input.Items.AddRange(Models);
                NumberOfLoops_Input.CleanUP();
                for (int i = 1; i <= ProductsItemsList.MaxLoops; i++)
                {
                    NumberOfLoops_Input.Items.Add(i.ToString());
                }

                ShowCentrals();
                DoCleanUp();
                RadioButton_View_036.Checked = true;
                GetCheckedType();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FCS-L 0x00000001: " + ex.Message);
            }
        }

        /// <summary>
        /// The user's centrals by number, with the id, user_id and date_of_creation columns hidden
        /// and the others titled from their names.
        /// </summary>
        private void ShowCentrals()
        {
            DataTable copyToDataTable = null;
            // Sorted through kernel.ToINT so that numbers order as numbers: 9 before 10, not "10"
            // before "9".
            var centrals = (from ROW in SQLiteDBC.Tables.Centrals.AsEnumerable()
                            where ROW.Field<string>("user_id") == GlobalVariables.UserID
                            orderby kernel.ToINT(ROW["central_number"])
                            select ROW).ToList();
            // CopyToDataTable throws on an empty sequence, so a user with no centrals leaves the
            // grid unbound.
            if (centrals.Any())
            {
                copyToDataTable = centrals.CopyToDataTable();
            }

            ShowInDataGridView.DataSource = null;
            ShowInDataGridView.DataSource = copyToDataTable;
            // Hiding matches the raw column names, so this loop runs right after binding, before
            // any header is renamed.
            foreach (DataGridViewColumn Column in ShowInDataGridView.Columns)
            {
                if (Column.HeaderText == "id" || Column.HeaderText == "user_id" || Column.HeaderText == "date_of_creation")
                {
                    Column.Visible = false;
                }
                else
                {
                    Column.HeaderText = GlobalFunctions.CapitalizeEachWord(GlobalFunctions.JustAlphabet(Column.HeaderText));
                }
            }
            ShowInDataGridView.ClearSelection();
        }

        /// <summary>
        /// The inputs as column/value parameters of central_settings; null, after a warning, when
        /// the central number, the model or the number of loops is missing.
        /// </summary>
        private List<SQLiteParameter> Build_Data()
        {
            var Central_Number = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);
            var Central_Name = GlobalFunctions.GetComboBoxSelectedText(CentralName_Input);
            var Loop_Number = GlobalFunctions.GetComboBoxSelectedText(NumberOfLoops_Input);

            // An empty UserID also stops here, so no row is saved without an owner.
            if (string.IsNullOrEmpty(GlobalVariables.UserID) || string.IsNullOrEmpty(Central_Number)
                || string.IsNullOrEmpty(Central_Name) || string.IsNullOrEmpty(Loop_Number))
            {
                MessageBox.Show(fields_incomplete, fields_incomplete1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            // Times are stored as the panel orders take them: "HH:mm" for the day/night start,
            // "mm:ss" for the delays; a weekday is "1" when on.
            var NewValues = new List<SQLiteParameter>();
            NewValues.Add(new SQLiteParameter("user_id", GlobalVariables.UserID));
            NewValues.Add(new SQLiteParameter("central_number", Central_Number));
            NewValues.Add(new SQLiteParameter("central_name", Central_Name));
            NewValues.Add(new SQLiteParameter("loop_number", Loop_Number));
            // The delays keep only the picker's minutes and seconds. A picker at 00:02:30 stores
            // "02:30", and any hours are lost.
            NewValues.Add(new SQLiteParameter("start_mode_day", StartModeDay_Input.Value.ToString("HH:mm")));
            NewValues.Add(new SQLiteParameter("start_night_mode", StartNightMode_Input.Value.ToString("HH:mm")));
            NewValues.Add(new SQLiteParameter("weekdays_monday", Weekdays_Monday_020.Checked ? "1" : "0"));
            NewValues.Add(new SQLiteParameter("weekdays_tuesday", Weekdays_Tuesday_021.Checked ? "1" : "0"));
            NewValues.Add(new SQLiteParameter("weekdays_wednesday", Weekdays_Wednesday_022.Checked ? "1" : "0"));
            NewValues.Add(new SQLiteParameter("weekdays_thursday", Weekdays_Thursday_023.Checked ? "1" : "0"));
            NewValues.Add(new SQLiteParameter("weekdays_friday", Weekdays_Friday_024.Checked ? "1" : "0"));
            NewValues.Add(new SQLiteParameter("weekdays_saturday", Weekdays_Saturday_018.Checked ? "1" : "0"));
            NewValues.Add(new SQLiteParameter("weekdays_sunday", Weekdays_Sunday_019.Checked ? "1" : "0"));
            NewValues.Add(new SQLiteParameter("general_active_siren", GeneralActiveSiren_Input.Value.ToString("mm:ss")));
            NewValues.Add(new SQLiteParameter("avers_active_output", AversActiveOutput_Input.Value.ToString("mm:ss")));
            NewValues.Add(new SQLiteParameter("active_self_assessment", ActiveSelfAssessment_Input.Value.ToString("mm:ss")));
            NewValues.Add(new SQLiteParameter("welcome_message", WelcomeMessage_Input.Text));
            // Build_Data also feeds modify_row, so a modify rewrites date_of_creation too.
            NewValues.Add(new SQLiteParameter("date_of_creation", DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")));
            return NewValues;
        }

        /// <summary>
        /// Inserts the central unless the user has one with that number already.
        /// </summary>
        private bool insert_new()
        {
            try
            {
                var parameters = Build_Data();
                if (parameters == null)
                {
                    return false;
                }

                var Central_Number = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);
                var NotExists = new Dictionary<string, string>();
                NotExists.Add("central_number", Central_Number);
                // The check is made only on insert and only among this user's centrals. Modify
                // cannot change the number because its input is disabled.
                if (SQLiteDBC.IsExistsByUserID(SQLiteDBC.Tables.Name.Centrals, NotExists) == SQLiteDBC.BoolINT.True)
                {
                    MessageBox.Show(central_number + " [ " + Central_Number + " ] " + exist,
                                    information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (SQLiteDBC.Insert_Special(parameters, SQLiteDBC.Tables.Name.Centrals, null) <= 0)
                {
                    MessageBox.Show(data_refused);
                    return false;
                }

                Reload();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FCS-IDB 0x00000001: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Updates the central picked in the list. Its number stays: the points, relays and zones
        /// of the central refer to it.
        /// </summary>
        private bool modify_row()
        {
            try
            {
                if (string.IsNullOrEmpty(ID_Row_In_Database))
                {
                    MessageBox.Show(select_row);
                    return false;
                }

                var parameters = Build_Data();
                if (parameters == null)
                {
                    return false;
                }

                // Success is this exact text. Any other return counts as not updated.
                if (SQLiteDBC.Update_Special(parameters, SQLiteDBC.Tables.Name.Centrals, ID_Row_In_Database, null) != "The Update Has Been Done")
                {
                    MessageBox.Show(data_no_update);
                    return false;
                }

                Reload();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FCS-MDB 0x00000001: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Deletes the central picked in the list after confirmation.
        /// </summary>
        private void delete_row()
        {
            if (string.IsNullOrEmpty(ID_Row_In_Database))
            {
                MessageBox.Show(select_row);
                return;
            }

            DialogResult result = MessageBox.Show(delete + " " + central_number + " " + GetCentralNumber + " ?"
                                                , confirmation
                                                , MessageBoxButtons.YesNo
                                                , MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                SQLiteDBC.DeleteByField(SQLiteDBC.Tables.Name.Centrals, "id", ID_Row_In_Database);
                Reload();
            }
            // Goes back to View whether or not the delete was confirmed. When it was not, the
            // picked id stays.
            RadioButton_View_036.Checked = true;
        }

        /// <summary>
        /// After a change: the cached centrals table, the list, the empty inputs in View mode, and
        /// the tree with its counters.
        /// </summary>
        private void Reload()
        {
            // The cached table is reloaded first, because ShowCentrals and the transfer buttons
            // read SQLiteDBC.Tables.Centrals.
            SQLiteDBC.LoadTableBD(SQLiteDBC.Tables.Name.Centrals, SQLiteDBC.Tables.Centrals);
            ShowCentrals();
            DoCleanUp();
            RadioButton_View_036.Checked = true;

            if (GlobalVariables.Form.Main != null && !GlobalVariables.Form.Main.IsDisposed)
            {
                // The tree is refreshed on its own thread, so this page does not wait for it.
                Thread RT = new Thread(() =>
                {
                    GlobalVariables.Form.Main.TestTree(true, false);
                });
                RT.Start();
            }
        }

        private void ButtonAction_036_Click(object sender, EventArgs e)
        {
            try
            {
                if (RadioButton_ADD_033.Checked)
                {
                    insert_new();
                }
                else if (RadioButton_Modify_034.Checked)
                {
                    modify_row();
                }
                else if (RadioButton_Delete_035.Checked)
                {
                    delete_row();
                }
                else
                {
                    MessageBox.Show(select_actions);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FCS-ARM 0x00000001: " + ex.Message);
            }
        }

        private void DoCleanUp()
        {
            ID_Row_In_Database = "";
            GetCentralNumber = "";
            CentralNumber_Input.ClearSelection();
            CentralName_Input.ClearSelection();
            NumberOfLoops_Input.ClearSelection();
            WelcomeMessage_Input.Text = "";
            foreach (var time in new[] { StartModeDay_Input, StartNightMode_Input, GeneralActiveSiren_Input, AversActiveOutput_Input, ActiveSelfAssessment_Input })
            {
                // DateTime.Today sets every time and delay to 00:00.
                time.Value = DateTime.Today;
            }
            foreach (var day in WeekDays())
            {
                day.Checked = false;
            }
        }

        /// <summary>
        /// Monday comes first here, unlike the Sunday-first order used on the wire. Only clearing
        /// uses this order.
        /// </summary>
        private CheckBox[] WeekDays()
        {
            return new CheckBox[] { Weekdays_Monday_020, Weekdays_Tuesday_021, Weekdays_Wednesday_022, Weekdays_Thursday_023,
                                    Weekdays_Friday_024, Weekdays_Saturday_018, Weekdays_Sunday_019 };
        }

        /// <summary>
        /// The action button and the inputs follow the checked mode: Add empties and opens every
        /// input; Modify opens all but the central number; Delete and View only show the row
        /// picked, and View has no action.
        /// </summary>
        private void GetCheckedType()
        {
            bool enabled = RadioButton_ADD_033.Checked || RadioButton_Modify_034.Checked;
            if (RadioButton_ADD_033.Checked)
            {
                ButtonAction_036.Image = Resources.add_7x24;
                ButtonAction_036.Text = RadioButton_ADD_033.Text;
                // Add empties the picked id too, so an earlier pick cannot be updated or deleted
                // by mistake.
                DoCleanUp();
                ShowInDataGridView.ClearSelection();
            }
            else if (RadioButton_Modify_034.Checked)
            {
                ButtonAction_036.Image = Resources.edit_clear_22x22;
                ButtonAction_036.Text = RadioButton_Modify_034.Text;
            }
            else if (RadioButton_Delete_035.Checked)
            {
                ButtonAction_036.Image = Resources.delete_24x24;
                ButtonAction_036.Text = RadioButton_Delete_035.Text;
            }
            else if (RadioButton_View_036.Checked)
            {
                ButtonAction_036.Image = Resources.list_32x32;
                ButtonAction_036.Text = RadioButton_View_036.Text;
            }
            ButtonAction_036.Enabled = !RadioButton_View_036.Checked;

            // The central number can be changed only in Add, because the rows of other pages refer
            // to it.
            CentralNumber_Input.Enabled = RadioButton_ADD_033.Checked;
            CentralName_Input.Enabled = enabled;
            NumberOfLoops_Input.Enabled = enabled;
            WelcomeMessage_Input.Enabled = enabled;
            gb_label_014.Enabled = enabled;
            gb_label_007.Enabled = enabled;
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button turned on does the work.
            if (((RadioButton)sender).Checked)
            {
                GetCheckedType();
            }
        }

        /// <summary>
        /// Shows the row clicked in the inputs (not in Add mode) and keeps its id for Modify and
        /// Delete.
        /// </summary>
        private void ShowInDataGridView_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks are ignored in Add mode so that inputs being filled are not overwritten.
                if (RadioButton_ADD_033.Checked || ShowInDataGridView.SelectedRows.Count <= 0)
                {
                    return;
                }
                // A grid row that is not bound to a DataRowView is skipped.
                var view = ShowInDataGridView.SelectedRows[0].DataBoundItem as DataRowView;
                if (view == null)
                {
                    return;
                }
                DataRow row = view.Row;

                ID_Row_In_Database = row["id"].ToString();
                GetCentralNumber = row["central_number"].ToString();
                GlobalFunctions.ChangeText_ComboBox(CentralNumber_Input, GetCentralNumber);
                GlobalFunctions.ChangeText_ComboBox(CentralName_Input, row["central_name"].ToString());
                GlobalFunctions.ChangeText_ComboBox(NumberOfLoops_Input, row["loop_number"].ToString());
                WelcomeMessage_Input.Text = row["welcome_message"].ToString();
                // The text is parsed with the same format Build_Data writes, so a saved row
                // round-trips.
                StartModeDay_Input.Value = ToTime(row["start_mode_day"], "HH:mm");
                StartNightMode_Input.Value = ToTime(row["start_night_mode"], "HH:mm");
                GeneralActiveSiren_Input.Value = ToTime(row["general_active_siren"], "mm:ss");
                AversActiveOutput_Input.Value = ToTime(row["avers_active_output"], "mm:ss");
                ActiveSelfAssessment_Input.Value = ToTime(row["active_self_assessment"], "mm:ss");
                Weekdays_Monday_020.Checked = kernel.ToINT(row["weekdays_monday"]) == 1;
                Weekdays_Tuesday_021.Checked = kernel.ToINT(row["weekdays_tuesday"]) == 1;
                Weekdays_Wednesday_022.Checked = kernel.ToINT(row["weekdays_wednesday"]) == 1;
                Weekdays_Thursday_023.Checked = kernel.ToINT(row["weekdays_thursday"]) == 1;
                Weekdays_Friday_024.Checked = kernel.ToINT(row["weekdays_friday"]) == 1;
                Weekdays_Saturday_018.Checked = kernel.ToINT(row["weekdays_saturday"]) == 1;
                Weekdays_Sunday_019.Checked = kernel.ToINT(row["weekdays_sunday"]) == 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FCS-SDV 0x00000001: " + ex.Message);
            }
        }

        /// <summary>Today at the stored time; today at 00:00 when the text is no such time.</summary>
        private static DateTime ToTime(object value, string format)
        {
            DateTime time;
            if (DateTime.TryParseExact(value.ToString(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                // "07:30" with "HH:mm" gives today at 07:30. "02:30" with "mm:ss" gives today at
                // 00:02:30. DBNull gives today at 00:00.
                return DateTime.Today + time.TimeOfDay;
            }
            return DateTime.Today;
        }

        #region Language

        private void SetLanguage()
        {
            GroupBoxCentralConfiguration_001.Text = GlobalFunctions.GetByID(1);
            label_002.Text = GlobalFunctions.GetByID(2);
            label_003.Text = GlobalFunctions.GetByID(3);
            label_10097.Text = GlobalFunctions.GetByID(10097);
            label_027.Text = GlobalFunctions.GetByID(27);
            gb_label_014.Text = GlobalFunctions.GetByID(14);
            label_015.Text = GlobalFunctions.GetByID(15);
            label_016.Text = GlobalFunctions.GetByID(16);
            Weekdays_Saturday_018.Text = GlobalFunctions.GetByID(18);
            Weekdays_Sunday_019.Text = GlobalFunctions.GetByID(19);
            Weekdays_Monday_020.Text = GlobalFunctions.GetByID(20);
            Weekdays_Tuesday_021.Text = GlobalFunctions.GetByID(21);
            Weekdays_Wednesday_022.Text = GlobalFunctions.GetByID(22);
            Weekdays_Thursday_023.Text = GlobalFunctions.GetByID(23);
            Weekdays_Friday_024.Text = GlobalFunctions.GetByID(24);
            gb_label_007.Text = GlobalFunctions.GetByID(7);
            label_008.Text = GlobalFunctions.GetByID(8);
            label_009.Text = GlobalFunctions.GetByID(9);
            label_010.Text = GlobalFunctions.GetByID(10);

            gb_label_032.Text = GlobalFunctions.GetByID(32);
            RadioButton_ADD_033.Text = GlobalFunctions.GetByID(33);
            RadioButton_Modify_034.Text = GlobalFunctions.GetByID(34);
            RadioButton_Delete_035.Text = GlobalFunctions.GetByID(35);
            RadioButton_View_036.Text = GlobalFunctions.GetByID(36);
            // This is the View caption that the page opens in. GetCheckedType replaces it to match
            // the mode.
            ButtonAction_036.Text = GlobalFunctions.GetByID(36);
            GroupBoxDataView_036.Text = GlobalFunctions.GetByID(36);

            information = GlobalFunctions.GetByID(10511);
            central_number = GlobalFunctions.GetByID(3);
            exist = GlobalFunctions.GetByID(10426);
            fields_incomplete = GlobalFunctions.GetByID(10482);
            fields_incomplete1 = GlobalFunctions.GetByID(10507);
            data_no_update = GlobalFunctions.GetByID(10508);
            data_refused = GlobalFunctions.GetByID(10404);
            select_row = GlobalFunctions.GetByID(10521);
            delete = GlobalFunctions.GetByID(35);
            confirmation = GlobalFunctions.GetByID(10331);
            select_actions = GlobalFunctions.GetByID(10485);
        }

        /// <summary>
        /// These are static, so every instance shares the captions set by the last SetLanguage.
        /// </summary>
        private static string information = "";
        private static string central_number = "";
        private static string exist = "";
        private static string fields_incomplete = "";
        private static string fields_incomplete1 = "";
        private static string data_no_update = "";
        private static string data_refused = "";
        private static string select_row = "";
        private static string delete = "";
        private static string confirmation = "";
        private static string select_actions = "";

        #endregion
    }
}
