/*
 * Lets the user pick a control panel from the Centrals table and choose which of its points,
 * relays and zones to include, then turns the chosen rows into numbered, localized text lines and
 * hands them to FormPrint for preview. Choosing a central sets the shared cid, resets all four
 * line lists, and rebuilds the control panel lines and the loop list. Each tickbox then fills or
 * empties its own list. Each Get method writes a header line and then a fixed number of lines per
 * record, and print_it relies on those counts to place record numbers. SetLangauge must run before
 * any list is built, because the line tags and section titles come from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Themes;
using ModernFramework.Controls;

namespace SeltaRa.Printer
{
    /// <summary>
    /// Derives from FormStyle; the designer layout is inlined in this class, and
    /// InitializeComponent wires the combo, tickbox and button events to the handlers here.
    /// </summary>
    public class FormPrintConfiguration : FormStyle
    {
        /// <summary>
        /// Control panel lines for the selected central. Element 0 is a section header carrying the
        /// row count, and each central then adds three lines. GetCP fills the list, and it is
        /// emptied when a new central is chosen.
        /// </summary>
        private List<string> PrintListCID = new List<string>();
        /// <summary>
        /// Point lines: a header, then one line per point. Every GetPoints call rebuilds this list
        /// from scratch.
        /// </summary>
        private List<string> PrintListPoints = new List<string>();
        /// <summary>
        /// Relay lines: a header, then three lines per relay. GetRelays appends without clearing,
        /// so the list is emptied on untick and on central change before it is refilled.
        /// </summary>
        private List<string> PrintListRelays = new List<string>();
        /// <summary>
        /// Zone lines: a header, then two lines per zone. It is emptied the same way as the relay
        /// list.
        /// </summary>
        private List<string> PrintListZones = new List<string>();
        private int print_index = 0;
        /// <summary>
        /// Message shown by print_it when all four lists are empty. It is static, so each new
        /// form's SetLangauge call overwrites the value that every instance sees.
        /// </summary>
        static string list_empty = "";
        /// <summary>
        /// Title for the control panel section header; SetLangauge sets it.
        /// </summary>
        string CP = "";
        /// <summary>
        /// The section titles and line tags below hold fallback texts. SetLangauge, called from the
        /// constructor, replaces them with localized, upper-cased texts before any report line is
        /// built.
        /// </summary>
        string points = "points";
        string relays = "relays";
        string zones = "zones";
        string report_configuration = "report configuration";
        /// <summary>
        /// Tags that prefix fields in the report lines, as in "C:05" before a central number, or SP
        /// and EP before the start and end point numbers of a range.
        /// </summary>
        string C = "C";
        string B = "B";
        string P = "P";
        string EP = "EP";
        string SP = "SP";
        /// <summary>
        /// Prefixes the relay number in relay lines; SetLangauge replaces its default like the
        /// other tags.
        /// </summary>
        string R = "P";
        string Z = "Z";
        string L = "L";
        string SN = "SN";
        string D = "D";
        /// <summary>
        /// Action type labels. GetRelays maps the stored action_type text to one of these, and a
        /// stored "0" prints NO.
        /// </summary>
        string NO = "NO";
        string Sounder = "Sounder";
        string Maneuver = "Maneuver";
        string CrossedL = "CrossedL";
        string CrossedS = "CrossedS";
        string Relay = "Relay";
        /// <summary>
        /// Activation labels: an activation_type of 1 prints GeneralActivation, and any other value
        /// prints ByZone.
        /// </summary>
        string GeneralActivation = "General Activation";
        string ByZone = "By Zone";
        string RelayActivation = "Relay Activation";
        string TypeOfAction = "Type Of Action";
        string DelayOperation = "Delay Operation";
        /// <summary>
        /// Labels for the control panel lines built in GetCP. A weekday's text is chosen only when
        /// that day's column holds 1.
        /// </summary>
        string central_number = "central number";
        string activation_day_night = "activation day night";
        string start_mode_day = "start mode day";
        string start_night_mode = "start night mode";
        string weekdays_saturday = "saturday";
        string weekdays_sunday = "sunday";
        string weekdays_monday = "monday";
        string weekdays_tuesday = "tuesday";
        string weekdays_wednesday = "wednesday";
        string weekdays_thursday = "thursday";
        string weekdays_friday = "friday";
        string setting_delays = "setting delays";
        string general_active_siren = "general active siren";
        string avers_active_output = "avers active output";
        string active_self_assessment = "active self assessment";
        string update_dateTime = "update dateTime";
        string welcome_message = "welcome message";
        /// <summary>
        /// Designer container; Dispose releases it only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Texts are set before FillCombobox, so anything built while filling the combos already
        /// uses the localized labels. cid is still 0 here, so any Get method reached through the
        /// loop combo returns at its range check.
        /// </summary>
        public FormPrintConfiguration()
        {
            InitializeComponent();

            SetLangauge();
            FillCombobox();
        }

        /// <summary>
        /// Fills both combos at startup. Any exception is logged through OnDebug instead of
        /// stopping the form from opening.
        /// </summary>
        private void FillCombobox()
        {
            try
            {
                // The central list is filled first, then the loop list. With cid still 0, GetLoops
                // uses its default of two loops unless some central row matches 0.
                GetComboBoxCentralNumber();

                GetLoops();
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug("Exception FPS-FCB 0x00000001: " + exc.Message, true);
            }
        }

        /// <summary>
        /// The currently selected central number. Every Get method filters by it and returns early
        /// outside 1..MaxControlPanels, so until a valid entry is picked it stays 0 and has no
        /// effect. The row loops reassign it from each row, which holds the same value as the
        /// filter.
        /// </summary>
        private int cid { get; set; }
        /// <summary>
        /// Switching central resets the report. The lists are emptied, the control panel lines and
        /// the loop list are rebuilt, and the three tickboxes are cleared, so points, relays and
        /// zones must be ticked again for the new central.
        /// </summary>
        private void CentralNumber_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            cid = kernel.ToINT(kernel.GetComboBoxSelected(CentralNumber_Input));

            // An out-of-range or unreadable choice leaves the previous lists and enabled states
            // untouched.
            if (cid < 1 || cid > ProductsItemsList.MaxControlPanels)
            {
                return;
            }

            // These tickbox groups start disabled in the designer and become usable only once a
            // valid central is selected.
            GB02_040.Enabled = true;
            GB03_042.Enabled = true;
            GB04_044.Enabled = true;

            // Clearing must come before GetCP because GetCP, GetRelays and GetZones all append;
            // without it, lines from the previous central would also be printed.
            PrintListCID.Clear();
            PrintListPoints.Clear();
            PrintListRelays.Clear();
            PrintListZones.Clear();

            // GetCP reads the cid set above, so it must run after the clear and before any print.
            GetCP();

            // Rebuilds the loop entries from this central's loop count.
            GetLoops();

            // Setting Checked raises CheckedChanged only when the value changes. A box that was
            // ticked therefore runs its untick branch, which disables its group and zeroes its
            // count; its list is already empty from the clear above.
            check_point_settings_040.Checked = false;
            check_relay_settings_042.Checked = false;
            check_zone_settings_044.Checked = false;

            // GetLoops selected "MAX", which filled the points section; an unticked box has no
            // loop selected and no points, as its CheckedChanged leaves it.
            NumberOfLoops_Input.SelectedIndex = -1;
            label_points_count.Text = "0";

        }

        /// <summary>
        /// Lists each distinct central_number once, sorted as strings, so "10" sorts before "2".
        /// Returns without touching the combo when the Centrals table is not loaded.
        /// </summary>
        public void GetComboBoxCentralNumber()
        {
            if (SQLiteDBC.Tables.Centrals == null)
            {
                return;
            }

            CentralNumber_Input.CleanUP();

            var centrals = SQLiteDBC.Tables.Centrals.AsEnumerable().Select(s => s.Field<string>(SQLiteDBC.Tables.Centrals_Columns.central_number)).Distinct();
            CentralNumber_Input.Items.AddRange(centrals.OrderBy(c => c).ToArray());
        }

        /// <summary>
        /// Rebuilds the loop combo as "MAX" followed by 1..n. n is the loop_number of the first
        /// Centrals row for cid, or 2 when no row matches. For n = 4 the entries are MAX, 1, 2, 3,
        /// 4; for n of 0 or less only MAX appears.
        /// </summary>
        public void GetLoops()
        {
            if (SQLiteDBC.Tables.Centrals == null)
            {
                return;
            }

            int loop = 2;

            DataRow[] data_row_array = SQLiteDBC.Tables.Centrals.Select(SQLiteDBC.Tables.Centrals_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid));
            if (data_row_array.Any())
            {
                // Only the first matching row is read, even if several rows share the central
                // number.
                loop = kernel.ToINT(data_row_array.FirstOrDefault()[SQLiteDBC.Tables.Centrals_Columns.loop_number]);
            }


            NumberOfLoops_Input.CleanUP();

            NumberOfLoops_Input.Items.Add("MAX");

            for (int a = 1; a < loop + 1; a++)
            {
                NumberOfLoops_Input.Items.Add(a.ToString());
            }

            // Selecting MAX raises the combo's SelectedIndexChanged, which runs GetPoints and
            // fills the point list for all loops.
            GlobalFunctions.ChangeText_ModernComboBox_Invoke(NumberOfLoops_Input, "MAX");
        }



        /// <summary>
        /// Writes to the label the number of rows in dt that belong to cid. When tables_name is the
        /// Points table name, it also filters by the selected loop; for any other table it filters
        /// on the Zones central_number column name. When nothing matches, the label keeps its
        /// previous text.
        /// </summary>
        public void GetMax(DataTable dt, Label label, string tables_name = "")
        {
            try
            {
                if (SQLiteDBC.Tables.Centrals == null || dt == null)
                {
                    return;
                }

                string loop_str = kernel.GetComboBoxSelected(NumberOfLoops_Input);

                if (cid < 1 || cid > ProductsItemsList.MaxControlPanels)
                {
                    return;
                }

                string expression = "";
                if (tables_name == SQLiteDBC.Tables.Name.Points)
                {
                    if (loop_str == "MAX")
                    {
                        expression = SQLiteDBC.Tables.Points_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid);
                    }
                    else
                    {
                        int loop = kernel.ToINT(loop_str);
                        // A loop outside 1..35 returns here, leaving the label unchanged.
                        if (loop < 1 || loop > 35)
                        {
                            return;
                        }

                        expression = SQLiteDBC.Tables.Points_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid) + " and " + SQLiteDBC.Tables.Points_Columns.loop_number + "=" + SQLiteDBCUtilities.ToStringDB(loop);
                    }
                }
                else
                {
                    expression = SQLiteDBC.Tables.Zones_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid);
                }


                var raw = dt.Select(expression).AsEnumerable();
                if (raw.Any())
                {
                    label.Text = raw.Count().ToString();
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug(exc, true);
            }
        }

        /// <summary>
        /// Appends the control panel section for cid: a header with the row count as two digits,
        /// then three lines per matching Centrals row. print_it relies on the three-line record
        /// size to number records. Returns without adding anything when the table is not loaded,
        /// cid is out of range or no row matches.
        /// </summary>
        public void GetCP()
        {
            try
            {
                if (SQLiteDBC.Tables.Centrals == null)
                {
                    return;
                }

                if (cid < 1 || cid > ProductsItemsList.MaxControlPanels)
                {
                    return;
                }

                string expression = SQLiteDBC.Tables.Centrals_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid);
                DataRow[] DataRows = SQLiteDBC.Tables.Centrals.Select(expression);
                if (DataRows.Any())
                {
                    int raw = DataRows.Count();




                    // With two matching rows the header reads "-------<CP>-------(02)"; a count of
                    // 100 or more prints all its digits.
                    PrintListCID.Add("-------" + CP + "-------(" + raw.ToString("00") + ")");

                    foreach (DataRow dr in DataRows)
                    {
                        print_index++;
                        cid = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.central_number]);
                        string area_name = dr[SQLiteDBC.Tables.Centrals_Columns.central_name].ToString();
                        int loop = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.loop_number]);
                        string start_mode_day_ = dr[SQLiteDBC.Tables.Centrals_Columns.start_mode_day].ToString();
                        string start_night_mode_ = dr[SQLiteDBC.Tables.Centrals_Columns.start_night_mode].ToString();

                        GlobalFunctions.OnDebug(start_mode_day_, true);
                        GlobalFunctions.OnDebug(start_night_mode_, true);

                        // Each weekday column becomes that day's label when it holds 1, and an
                        // empty string otherwise.
                        string weekdays_saturday_ = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.weekdays_saturday]) == 1 ? weekdays_saturday : "";
                        string weekdays_sunday_ = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.weekdays_sunday]) == 1 ? weekdays_sunday : "";
                        string weekdays_monday_ = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.weekdays_monday]) == 1 ? weekdays_monday : "";
                        string weekdays_tuesday_ = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.weekdays_tuesday]) == 1 ? weekdays_tuesday : "";
                        string weekdays_wednesday_ = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.weekdays_wednesday]) == 1 ? weekdays_wednesday : "";
                        string weekdays_thursday_ = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.weekdays_thursday]) == 1 ? weekdays_thursday : "";
                        string weekdays_friday_ = kernel.ToINT(dr[SQLiteDBC.Tables.Centrals_Columns.weekdays_friday]) == 1 ? weekdays_friday : "";
                        string general_active_siren_ = dr[SQLiteDBC.Tables.Centrals_Columns.general_active_siren].ToString();
                        string avers_active_output_ = dr[SQLiteDBC.Tables.Centrals_Columns.avers_active_output].ToString();
                        string active_self_assessment_ = dr[SQLiteDBC.Tables.Centrals_Columns.active_self_assessment].ToString();
                        string welcome_message_ = dr[SQLiteDBC.Tables.Centrals_Columns.welcome_message].ToString();
                        string date_of_creation = dr[SQLiteDBC.Tables.Centrals_Columns.date_of_creation].ToString();

                        // First line of a record: the central and loop count as two digits each,
                        // then the day and night start modes in parentheses. For central 5 with 2
                        // loops it begins "C:05 B:02 | ". These three Add calls must stay three to
                        // match cid_lines in print_it.
                        PrintListCID.Add(C + ":" + cid.ToString("00") + " " + B + ":" + loop.ToString("00") + " | " + activation_day_night + ":("
                                    + start_mode_day + start_mode_day_
                                    + " | " + start_night_mode + start_night_mode_ + ")");

                        // The parenthesis opened here is closed at the start of the next line, so
                        // the delay settings span two printed lines.
                        PrintListCID.Add("     " + setting_delays + ":(" + general_active_siren + general_active_siren_
                            + " | " + avers_active_output + avers_active_output_ + " | ");

                        PrintListCID.Add("     " + active_self_assessment + active_self_assessment_ + ")" + welcome_message + ":" + welcome_message_ + " | " + date_of_creation);
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug(exc, true);
            }
        }

        /// <summary>
        /// Rebuilds the point section from scratch. The list is cleared, then the central's points
        /// are selected for all loops when the loop combo shows MAX, or for the one chosen loop
        /// otherwise. One line is written per point, matching point_lines in print_it. It runs on
        /// every change of the loop combo, so each change replaces the whole section.
        /// </summary>
        public void GetPoints()
        {
            try
            {
                if (SQLiteDBC.Tables.Centrals == null)
                {
                    return;
                }

                // The list is cleared before the guards, so a failed lookup or an empty loop
                // selection leaves no old point lines behind.
                PrintListPoints.Clear();

                string loop_str = kernel.GetComboBoxSelected(NumberOfLoops_Input);

                if (cid < 1 || cid > ProductsItemsList.MaxControlPanels)
                {
                    return;
                }

                string expression = "";

                if (loop_str == "MAX")
                {
                    expression = SQLiteDBC.Tables.Points_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid);
                }
                else
                {
                    int loop = kernel.ToINT(loop_str);
                    // A loop entry outside 1..35 returns after the list was already cleared, so no
                    // point lines are printed.
                    if (loop < 1 || loop > 35)
                    {
                        return;
                    }

                    expression = SQLiteDBC.Tables.Points_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid) + " and " + SQLiteDBC.Tables.Points_Columns.loop_number + "=" + SQLiteDBCUtilities.ToStringDB(loop);
                }
                DataRow[] DataRows = SQLiteDBC.Tables.Points.Select(expression);
                // When no point matches, the list stays empty and the count label keeps its old
                // value.
                if (DataRows.Any())
                {
                    int raw = DataRows.Count();
                    label_points_count.Text = raw.ToString();

                    // Point counts are padded to four digits; 37 points gives "(0037)".
                    PrintListPoints.Add("-------" + points + "-------(" + raw.ToString("0000") + ")");

                    foreach (DataRow dr in DataRows)
                    {
                        print_index++;
                        cid = kernel.ToINT(dr[SQLiteDBC.Tables.Points_Columns.central_number]);
                        int loop = kernel.ToINT(dr[SQLiteDBC.Tables.Points_Columns.loop_number]);
                        int point = kernel.ToINT(dr[SQLiteDBC.Tables.Points_Columns.point_number]);
                        int serial = kernel.ToINT(dr[SQLiteDBC.Tables.Points_Columns.programming_number]);
                        string area_name = dr[SQLiteDBC.Tables.Points_Columns.label_name].ToString();

                        string point_type = dr[SQLiteDBC.Tables.Points_Columns.points_type].ToString();
                        string date_of_creation = dr[SQLiteDBC.Tables.Points_Columns.date_of_creation].ToString();

                        // Line layout is "P:007 C:01 B:02 | L:<label> | SN:00042 | <date>". The
                        // label goes through FixWhiteSpace and FixLongText with a width of 20, and
                        // the programming number is padded to five digits.
                        PrintListPoints.Add(P + ":" + point.ToString("000") + " " + C + ":" + cid.ToString("00") + " "
                                    + B + ":" + loop.ToString("00") + " | " + L + ":"
                                    + kernel.FixLongText(kernel.FixWhiteSpace(area_name, 20), 20)
                                    + " | " + SN + ":" + serial.ToString("00000")
                                    + " | " + date_of_creation);
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug(exc, true);
            }
        }

        /// <summary>
        /// Appends the relay section for cid: a header with a three-digit count, then three lines
        /// per relay. It does not clear the list, so the callers clear it first (central change and
        /// untick both do). Relays have no loop filter.
        /// </summary>
        public void GetRelays()
        {
            try
            {
                if (SQLiteDBC.Tables.Centrals == null)
                {
                    return;
                }

                if (cid < 1 || cid > ProductsItemsList.MaxControlPanels)
                {
                    return;
                }

                string expression = SQLiteDBC.Tables.Relays_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid);
                DataRow[] DataRows = SQLiteDBC.Tables.Relays.Select(expression);
                if (DataRows.Any())
                {
                    int raw = DataRows.Count();
                    label_relays_count.Text = raw.ToString();

                    PrintListRelays.Add("-------" + relays + "-------(" + raw.ToString("000") + ")");

                    foreach (DataRow dr in DataRows)
                    {
                        print_index++;
                        cid = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.central_number]);
                        int loop = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number]);
                        int point = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.point_number]);
                        int relay = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.relay_number]);
                        string relay_type = dr[SQLiteDBC.Tables.Relays_Columns.relay_type].ToString();
                        string delay_operation = dr[SQLiteDBC.Tables.Relays_Columns.delay_operation].ToString();
                        // Each of these flag columns prints "OK" when it reads as 1 and "NO" for
                        // any other value.
                        string day_detector = (kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.day_detector].ToString()) == 1) ? "OK" : "NO";
                        string night_detector = (kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.night_detector].ToString()) == 1) ? "OK" : "NO";
                        string switch_day = (kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.switch_day].ToString()) == 1) ? "OK" : "NO";
                        string switch_night = (kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.switch_night].ToString()) == 1) ? "OK" : "NO";
                        string action_type = "";
                        // Maps the stored action text to a localized label. The stored values
                        // "Crossed L" and "Crossed S" contain a space, "0" maps to NO, and any
                        // value not listed maps to an empty string.
                        switch (dr[SQLiteDBC.Tables.Relays_Columns.action_type].ToString())
                        {
                            case "0": action_type = NO; break;
                            case "Sounder": action_type = Sounder; break;
                            case "Maneuver": action_type = Maneuver; break;
                            case "Crossed L": action_type = CrossedL; break;
                            case "Crossed S": action_type = CrossedS; break;
                            case "Relay": action_type = Relay; break;
                            default:
                                action_type = "";
                                break;
                        }
                        string activation_type = (kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.activation_type].ToString()) == 1) ? GeneralActivation : ByZone;
                        string activation_id = (kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.activation_id].ToString()) == 1) ? "OK" : "NO";
                        string label_name = dr[SQLiteDBC.Tables.Relays_Columns.label_name].ToString();
                        // Eight loop/start/end ranges are read per relay, and all eight are
                        // printed whatever the columns hold.
                        int loop_number_1 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_1]);
                        int start_point_number_1 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_1]);
                        int end_point_number_1 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_1]);
                        int loop_number_2 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_2]);
                        int start_point_number_2 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_2]);
                        int end_point_number_2 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_2]);
                        int loop_number_3 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_3]);
                        int start_point_number_3 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_3]);
                        int end_point_number_3 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_3]);
                        int loop_number_4 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_4]);
                        int start_point_number_4 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_4]);
                        int end_point_number_4 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_4]);
                        int loop_number_5 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_5]);
                        int start_point_number_5 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_5]);
                        int end_point_number_5 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_5]);
                        int loop_number_6 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_6]);
                        int start_point_number_6 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_6]);
                        int end_point_number_6 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_6]);
                        int loop_number_7 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_7]);
                        int start_point_number_7 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_7]);
                        int end_point_number_7 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_7]);
                        int loop_number_8 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.loop_number_8]);
                        int start_point_number_8 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.start_point_number_8]);
                        int end_point_number_8 = kernel.ToINT(dr[SQLiteDBC.Tables.Relays_Columns.end_point_number_8]);
                        string date_of_creation = dr[SQLiteDBC.Tables.Relays_Columns.date_of_creation].ToString();



                        // First line: relay, central, loop and point numbers, the padded label,
                        // the action type, the activation type and the delay.
                        PrintListRelays.Add(R + ":" + relay.ToString("000") + " " + C + ":" + cid.ToString("00") + " "
                            + B + ":" + loop.ToString("00") + " "
                            + P + ":" + point.ToString("000") + " | "
                            + L + ":" + kernel.FixLongText(kernel.FixWhiteSpace(label_name, 20), 20) + " | "
                            + TypeOfAction + ":" + action_type + " | "
                            + RelayActivation + ":" + activation_type + " | " + DelayOperation + ":" + delay_operation);
                        // The second and third lines hold ranges 1-4 and 5-8 in the form "B:01
                        // SP:001 EP:020", and the date ends the third line. Keep these three Add
                        // calls in step with relay_lines.
                        PrintListRelays.Add("     " + B + ":" + loop_number_1.ToString("00") + " " + SP + ":" + start_point_number_1.ToString("000") + " " + EP + ":" + end_point_number_1.ToString("000")
                                    + " | " + B + ":" + loop_number_2.ToString("00") + " " + SP + ":" + start_point_number_2.ToString("000") + " " + EP + ":" + end_point_number_2.ToString("000")
                                    + " | " + B + ":" + loop_number_3.ToString("00") + " " + SP + ":" + start_point_number_3.ToString("000") + " " + EP + ":" + end_point_number_3.ToString("000")
                                    + " | " + B + ":" + loop_number_4.ToString("00") + " " + SP + ":" + start_point_number_4.ToString("000") + " " + EP + ":" + end_point_number_4.ToString("000"));
                        PrintListRelays.Add("     " + B + ":" + loop_number_5.ToString("00") + " " + SP + ":" + start_point_number_5.ToString("000") + " " + EP + ":" + end_point_number_5.ToString("000")
                                    + " | " + B + ":" + loop_number_6.ToString("00") + " " + SP + ":" + start_point_number_6.ToString("000") + " " + EP + ":" + end_point_number_6.ToString("000")
                                    + " | " + B + ":" + loop_number_7.ToString("00") + " " + SP + ":" + start_point_number_7.ToString("000") + " " + EP + ":" + end_point_number_7.ToString("000")
                                    + " | " + B + ":" + loop_number_8.ToString("00") + " " + SP + ":" + start_point_number_8.ToString("000") + " " + EP + ":" + end_point_number_8.ToString("000") + " | " + date_of_creation);
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug(exc, true);
            }
        }

        /// <summary>
        /// Appends the zone section for cid: a header with a two-digit count, then two lines per
        /// zone, matching zone_lines in print_it. Like GetRelays, it relies on the caller to clear
        /// the list first.
        /// </summary>
        public void GetZones()
        {
            try
            {
                if (SQLiteDBC.Tables.Centrals == null)
                {
                    return;
                }

                if (cid < 1 || cid > ProductsItemsList.MaxControlPanels)
                {
                    return;
                }

                string expression = SQLiteDBC.Tables.Zones_Columns.central_number + "=" + SQLiteDBCUtilities.ToStringDB(cid);
                DataRow[] DataRows = SQLiteDBC.Tables.Zones.Select(expression);
                if (DataRows.Any())
                {
                    int raw = DataRows.Count();
                    label_zone_count.Text = raw.ToString();

                    PrintListZones.Add("-------" + zones + "-------(" + raw.ToString("00") + ")");

                    foreach (DataRow dr in DataRows)
                    {
                        print_index++;
                        cid = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.central_number]);
                        int zone = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.zone_number]);
                        string label_name = dr[SQLiteDBC.Tables.Zones_Columns.label_name].ToString();
                        int loop_number_1 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_1]);
                        int start_point_number_1 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_1]);
                        int end_point_number_1 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_1]);
                        int loop_number_2 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_2]);
                        int start_point_number_2 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_2]);
                        int end_point_number_2 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_2]);
                        int loop_number_3 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_3]);
                        int start_point_number_3 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_3]);
                        int end_point_number_3 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_3]);
                        int loop_number_4 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_4]);
                        int start_point_number_4 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_4]);
                        int end_point_number_4 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_4]);
                        int loop_number_5 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_5]);
                        int start_point_number_5 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_5]);
                        int end_point_number_5 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_5]);
                        int loop_number_6 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_6]);
                        int start_point_number_6 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_6]);
                        int end_point_number_6 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_6]);
                        int loop_number_7 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_7]);
                        int start_point_number_7 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_7]);
                        int end_point_number_7 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_7]);
                        int loop_number_8 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.loop_number_8]);
                        int start_point_number_8 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.start_point_number_8]);
                        int end_point_number_8 = kernel.ToINT(dr[SQLiteDBC.Tables.Zones_Columns.end_point_number_8]);
                        string date_of_creation = dr[SQLiteDBC.Tables.Zones_Columns.date_of_creation].ToString();



                        // First line: zone, central, the padded label and ranges 1-4. The second
                        // line holds ranges 5-8 and the date.
                        PrintListZones.Add(Z + ":" + zone.ToString("00") + " " + C + ":" + cid.ToString("00") + " "
                            + L + ":" + kernel.FixLongText(kernel.FixWhiteSpace(label_name, 20), 20) + " | "
                            + B + ":" + loop_number_1.ToString("00") + " " + SP + ":" + start_point_number_1.ToString("000") + " " + EP + ":" + end_point_number_1.ToString("000")
                            + " | " + B + ":" + loop_number_2.ToString("00") + " " + SP + ":" + start_point_number_2.ToString("000") + " " + EP + ":" + end_point_number_2.ToString("000")
                            + " | " + B + ":" + loop_number_3.ToString("00") + " " + SP + ":" + start_point_number_3.ToString("000") + " " + EP + ":" + end_point_number_3.ToString("000")
                            + " | " + B + ":" + loop_number_4.ToString("00") + " " + SP + ":" + start_point_number_4.ToString("000") + " " + EP + ":" + end_point_number_4.ToString("000"));
                        PrintListZones.Add("     " + B + ":" + loop_number_5.ToString("00") + " " + SP + ":" + start_point_number_5.ToString("000") + " " + EP + ":" + end_point_number_5.ToString("000")
                                    + " | " + B + ":" + loop_number_6.ToString("00") + " " + SP + ":" + start_point_number_6.ToString("000") + " " + EP + ":" + end_point_number_6.ToString("000")
                                    + " | " + B + ":" + loop_number_7.ToString("00") + " " + SP + ":" + start_point_number_7.ToString("000") + " " + EP + ":" + end_point_number_7.ToString("000")
                                    + " | " + B + ":" + loop_number_8.ToString("00") + " " + SP + ":" + start_point_number_8.ToString("000") + " " + EP + ":" + end_point_number_8.ToString("000") + " | " + date_of_creation);
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug(exc, true);
            }
        }

        /// <summary>
        /// Every change of loop selection rebuilds the point list, including the changes made by
        /// GetLoops and by the point tickbox.
        /// </summary>
        private void NumberOfLoops_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetPoints();
        }

        /// <summary>
        /// Loads every visible caption and every report tag by numeric text ID. Captions pass an
        /// empty language argument, while report tags pass GlobalVariables.LanguageGUI and are
        /// upper-cased. It must run before the Get methods, since they read these fields when
        /// building lines.
        /// </summary>
        private void SetLangauge()
        {
            this.Text = GlobalFunctions.GetByID(10339, "");

            groupBoxModern1_003.Text = GlobalFunctions.GetByID(3, "");



            // One ID supplies the outer box, the tickbox and the inner group titles here, and also
            // the point section header further down.
            GB02_040.Text = GlobalFunctions.GetByID(40, "");
            check_point_settings_040.Text = GlobalFunctions.GetByID(40, "");
            group_ps_040.Text = GlobalFunctions.GetByID(40, "");
            label10_10097.Text = GlobalFunctions.GetByID(10097, "");



            GB03_042.Text = GlobalFunctions.GetByID(42, "");
            check_relay_settings_042.Text = GlobalFunctions.GetByID(42, "");
            group_rs_042.Text = GlobalFunctions.GetByID(42, "");
            label2_10100.Text = GlobalFunctions.GetByID(10100, "");



            GB04_044.Text = GlobalFunctions.GetByID(44, "");
            check_zone_settings_044.Text = GlobalFunctions.GetByID(44, "");
            group_zs_044.Text = GlobalFunctions.GetByID(44, "");
            label4_10101.Text = GlobalFunctions.GetByID(10101, "");

            ButtonPrint_10091.Text = GlobalFunctions.GetByID(10091, "");

            // Handed to FormPrint as history_report when printing.
            report_configuration = GlobalFunctions.GetByID(10340, "");

            C = GlobalFunctions.GetByID(10127, GlobalVariables.LanguageGUI).ToUpper();
            B = GlobalFunctions.GetByID(10125, GlobalVariables.LanguageGUI).ToUpper();
            P = GlobalFunctions.GetByID(10126, GlobalVariables.LanguageGUI).ToUpper();
            R = GlobalFunctions.GetByID(10128, GlobalVariables.LanguageGUI).ToUpper();
            Z = GlobalFunctions.GetByID(10129, GlobalVariables.LanguageGUI).ToUpper();

            L = GlobalFunctions.GetByID(10224, GlobalVariables.LanguageGUI).ToUpper();
            SN = GlobalFunctions.GetByID(10225, GlobalVariables.LanguageGUI).ToUpper();
            D = GlobalFunctions.GetByID(10223, GlobalVariables.LanguageGUI).ToUpper();

            SP = GlobalFunctions.GetByID(10336, GlobalVariables.LanguageGUI).ToUpper();
            EP = GlobalFunctions.GetByID(10337, GlobalVariables.LanguageGUI).ToUpper();

            NO = GlobalFunctions.GetByID(66, GlobalVariables.LanguageGUI).ToUpper();
            Sounder = GlobalFunctions.GetByID(61, GlobalVariables.LanguageGUI).ToUpper();
            Maneuver = GlobalFunctions.GetByID(62, GlobalVariables.LanguageGUI).ToUpper();
            CrossedL = GlobalFunctions.GetByID(63, GlobalVariables.LanguageGUI).ToUpper();
            CrossedS = GlobalFunctions.GetByID(64, GlobalVariables.LanguageGUI).ToUpper();
            Relay = GlobalFunctions.GetByID(65, GlobalVariables.LanguageGUI).ToUpper();
            GeneralActivation = GlobalFunctions.GetByID(68, GlobalVariables.LanguageGUI).ToUpper();
            ByZone = GlobalFunctions.GetByID(69, GlobalVariables.LanguageGUI).ToUpper();

            RelayActivation = GlobalFunctions.GetByID(10335, GlobalVariables.LanguageGUI).ToUpper();
            TypeOfAction = GlobalFunctions.GetByID(48, GlobalVariables.LanguageGUI).ToUpper();
            DelayOperation = GlobalFunctions.GetByID(58, GlobalVariables.LanguageGUI).ToUpper();

            central_number = GlobalFunctions.GetByID(6, GlobalVariables.LanguageGUI).ToUpper();
            activation_day_night = GlobalFunctions.GetByID(14, GlobalVariables.LanguageGUI).ToUpper();
            start_mode_day = GlobalFunctions.GetByID(15, GlobalVariables.LanguageGUI).ToUpper();
            start_night_mode = GlobalFunctions.GetByID(16, GlobalVariables.LanguageGUI).ToUpper();

            weekdays_saturday = GlobalFunctions.GetByID(18, GlobalVariables.LanguageGUI).ToUpper();
            weekdays_sunday = GlobalFunctions.GetByID(19, GlobalVariables.LanguageGUI).ToUpper();
            weekdays_monday = GlobalFunctions.GetByID(20, GlobalVariables.LanguageGUI).ToUpper();
            weekdays_tuesday = GlobalFunctions.GetByID(21, GlobalVariables.LanguageGUI).ToUpper();
            weekdays_wednesday = GlobalFunctions.GetByID(22, GlobalVariables.LanguageGUI).ToUpper();
            weekdays_thursday = GlobalFunctions.GetByID(23, GlobalVariables.LanguageGUI).ToUpper();
            weekdays_friday = GlobalFunctions.GetByID(24, GlobalVariables.LanguageGUI).ToUpper();
            setting_delays = GlobalFunctions.GetByID(7, GlobalVariables.LanguageGUI).ToUpper();
            general_active_siren = GlobalFunctions.GetByID(8, GlobalVariables.LanguageGUI).ToUpper();
            avers_active_output = GlobalFunctions.GetByID(9, GlobalVariables.LanguageGUI).ToUpper();
            active_self_assessment = GlobalFunctions.GetByID(10, GlobalVariables.LanguageGUI).ToUpper();
            update_dateTime = GlobalFunctions.GetByID(26, GlobalVariables.LanguageGUI).ToUpper();
            welcome_message = GlobalFunctions.GetByID(27, GlobalVariables.LanguageGUI).ToUpper();


            // list_empty keeps its original case, while the section titles after it are
            // upper-cased.
            list_empty = GlobalFunctions.GetByID(10222, "");
            CP = GlobalFunctions.GetByID(38, GlobalVariables.LanguageGUI).ToUpper();
            points = GlobalFunctions.GetByID(40, GlobalVariables.LanguageGUI).ToUpper();
            relays = GlobalFunctions.GetByID(42, GlobalVariables.LanguageGUI).ToUpper();
            zones = GlobalFunctions.GetByID(44, GlobalVariables.LanguageGUI).ToUpper();
        }

        /// <summary>
        /// Copies the four lists into FormPrint in the order control panel, points, relays, zones,
        /// then builds the preview and shows it modally. Element 0 of each list becomes a header
        /// and later elements become body lines. The first line of each record gets a running
        /// four-digit number n shared across all sections.
        /// </summary>
        private void print_it()
        {
            // When all four lists are empty, it shows the localized empty-list message and opens
            // no preview.
            if (PrintListCID.Count <= 0 && PrintListPoints.Count <= 0 && PrintListRelays.Count <= 0 && PrintListZones.Count <= 0)
            {
                MessageBox.Show(list_empty);
                return;
            }

            // a counts lines within the current record and wraps at the section's lines per
            // record; n is the record number and carries on from one section to the next.
            int a = 0;
            string s = "";
            // Lines per record for each section. Each must equal the number of Add calls per row
            // in the matching Get method; otherwise numbers land on continuation lines, and since
            // a is not reset between the loops the offset carries into later sections.
            int point_lines = 1;
            int relay_lines = 3;
            int zone_lines = 2;
            int cid_lines = 3;
            int n = 0;

            // The form is stored in GlobalVariables.Form.FormPrint while open, and the using block
            // disposes it after ShowDialog returns.
            using (GlobalVariables.Form.FormPrint = new FormPrint())
            {

                GlobalVariables.Form.FormPrint.IsListLines = true;
                for (int i = 0; i < PrintListCID.Count; i++)
                {
                    if (i == 0)
                    {
                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo() { TextLikeHeader = PrintListCID[0], BGInfo = Color.FromArgb(238, 66, 14) });
                    }
                    else
                    {
                        // For a header plus three control panel lines, the first body line gets
                        // "0001 " and the next two get no number. a wraps to 0 after the third, so
                        // the first point line starts with "0002 ".
                        if (a == 0)
                        {
                            n++;
                            s = n.ToString("0000") + " ";
                        }
                        else
                        {
                            s = "";
                        }

                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo
                        {
                            TextLines = s + PrintListCID[i],
                            PerLines = cid_lines,
                            BGInfo = Color.FromArgb(238, 66, 14)
                        });
                        a += 1;
                        if (a == cid_lines)
                        {
                            a = 0;
                        }
                    }
                }


                for (int i = 0; i < PrintListPoints.Count; i++)
                {
                    if (i == 0)
                    {
                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo() { TextLikeHeader = PrintListPoints[0], BGInfo = Color.FromArgb(238, 66, 14) });
                    }
                    else
                    {
                        // Points take one line per record, so a returns to 0 after every line and
                        // each point line gets its own number.
                        if (a == 0)
                        {
                            n++;
                            s = n.ToString("0000") + " ";
                        }
                        else
                        {
                            s = "";
                        }

                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo
                        {
                            TextLines = s + PrintListPoints[i],
                            PerLines = point_lines,
                            BGInfo = Color.FromArgb(238, 66, 14)
                        });
                        a += 1;
                        if (a == point_lines)
                        {
                            a = 0;
                        }
                    }
                }
                for (int i = 0; i < PrintListRelays.Count; i++)
                {
                    if (i == 0)
                    {
                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo() { TextLikeHeader = PrintListRelays[0], BGInfo = Color.FromArgb(238, 66, 14) });
                    }
                    else
                    {
                        // Relays take three lines per record, so numbers appear on the 1st, 4th,
                        // 7th body lines and so on, continuing from the last n used.
                        if (a == 0)
                        {
                            n++;
                            s = n.ToString("0000") + " ";
                        }
                        else
                        {
                            s = "";
                        }

                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo
                        {
                            TextLines = s + PrintListRelays[i],
                            PerLines = relay_lines,
                            BGInfo = Color.FromArgb(238, 66, 14)
                        });
                        a += 1;
                        if (a == relay_lines)
                        {
                            a = 0;
                        }
                    }
                }
                for (int i = 0; i < PrintListZones.Count; i++)
                {
                    if (i == 0)
                    {
                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo() { TextLikeHeader = PrintListZones[0], BGInfo = Color.FromArgb(238, 66, 14) });
                    }
                    else
                    {
                        // Zones take two lines per record: the number goes on the first line and
                        // the second is left unnumbered.
                        if (a == 0)
                        {
                            n++;
                            s = n.ToString("0000") + " ";
                        }
                        else
                        {
                            s = "";
                        }

                        GlobalVariables.Form.FormPrint.ListLines.Add(new PrintClass.PrintInfo
                        {
                            TextLines = s + PrintListZones[i],
                            PerLines = zone_lines,
                            BGInfo = Color.FromArgb(238, 66, 14)
                        });
                        a += 1;
                        if (a == zone_lines)
                        {
                            a = 0;
                        }
                    }
                }

                // These settings are applied after all lines are added and before CreatePrint; the
                // modal preview follows.
                GlobalVariables.Form.FormPrint.custom_name = true;
                GlobalVariables.Form.FormPrint.history_report = report_configuration;
                GlobalVariables.Form.FormPrint.CreatePrint();
                GlobalVariables.Form.FormPrint.ShowDialog();
            }
        }

        private void ButtonPrint_10091_Click(object sender, EventArgs e)
        {
            print_it();
        }

        /// <summary>
        /// Ticking enables the point group and puts the loop combo on MAX, and that selection
        /// change runs GetPoints. Unticking first clears the selection, which itself runs
        /// GetPoints, and then empties the list and the count, so no point lines remain.
        /// </summary>
        private void check_point_settings_040_CheckedChanged(object sender, EventArgs e)
        {
            if (check_point_settings_040.Checked)
            {
                group_ps_040.Enabled = true;

                GlobalFunctions.ChangeTextIfExists_ComboBox(NumberOfLoops_Input, "MAX");
            }
            else
            {
                NumberOfLoops_Input.SelectedIndex = -1;
                group_ps_040.Enabled = false;
                label_points_count.Text = "0";
                PrintListPoints.Clear();
            }
        }

        /// <summary>
        /// Ticking builds the relay lines for the current cid; unticking empties them and resets
        /// the count to 0. Because the list is emptied on untick, ticking again starts from an
        /// empty list even though GetRelays appends.
        /// </summary>
        private void check_relay_settings_042_CheckedChanged(object sender, EventArgs e)
        {
            if (check_relay_settings_042.Checked)
            {
                group_rs_042.Enabled = true;

                GetRelays();
            }
            else
            {
                group_rs_042.Enabled = false;
                label_relays_count.Text = "0";
                PrintListRelays.Clear();
            }
        }

        /// <summary>
        /// Ticking builds the zone lines for the current cid; unticking empties them and resets the
        /// count to 0, so ticking again does not duplicate lines.
        /// </summary>
        private void check_zone_settings_044_CheckedChanged(object sender, EventArgs e)
        {
            if (check_zone_settings_044.Checked)
            {
                group_zs_044.Enabled = true;

                GetZones();
            }
            else
            {
                group_zs_044.Enabled = false;
                label_zone_count.Text = "0";
                PrintListZones.Clear();
            }
        }

        /// <summary>
        /// Releases the component container when it is set, then lets the FormStyle base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls and starts the three tickbox groups and the three
        /// detail groups disabled. It also wires the events handled above. The relay and zone "MAX"
        /// controls are plain labels, so those sections offer no narrowing choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonPrint_10091 = new System.Windows.Forms.Button();
            this.groupBoxModern1_003 = new GroupBoxModern();
            this.CentralNumber_Input = new ModernComboBox();
            this.GB04_044 = new GroupBoxModern();
            this.check_zone_settings_044 = new System.Windows.Forms.CheckBox();
            this.GB02_040 = new GroupBoxModern();
            this.check_point_settings_040 = new System.Windows.Forms.CheckBox();
            this.group_ps_040 = new GroupBoxModern();
            this.label_points_count = new System.Windows.Forms.Label();
            this.label10_10097 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.NumberOfLoops_Input = new ModernComboBox();
            this.group_rs_042 = new GroupBoxModern();
            this.label_relays_count = new System.Windows.Forms.Label();
            this.NumberOfRelays_Input = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label2_10100 = new System.Windows.Forms.Label();
            this.GB03_042 = new GroupBoxModern();
            this.check_relay_settings_042 = new System.Windows.Forms.CheckBox();
            this.group_zs_044 = new GroupBoxModern();
            this.label_zone_count = new System.Windows.Forms.Label();
            this.ZoneNumber_Input = new System.Windows.Forms.Label();
            this.PictureZoneNumberInput = new System.Windows.Forms.PictureBox();
            this.label4_10101 = new System.Windows.Forms.Label();
            this.groupBoxModern1_003.SuspendLayout();
            this.GB04_044.SuspendLayout();
            this.GB02_040.SuspendLayout();
            this.group_ps_040.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.group_rs_042.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.GB03_042.SuspendLayout();
            this.group_zs_044.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureZoneNumberInput)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPrint_10091
            // 
            this.ButtonPrint_10091.AutoSize = true;
            this.ButtonPrint_10091.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ButtonPrint_10091.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonPrint_10091.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ButtonPrint_10091.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonPrint_10091.ForeColor = System.Drawing.Color.Black;
            this.ButtonPrint_10091.Image = global::SeltaRa.Properties.Resources.print_24x24;
            this.ButtonPrint_10091.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonPrint_10091.Location = new System.Drawing.Point(211, 301);
            this.ButtonPrint_10091.Name = "ButtonPrint_10091";
            this.ButtonPrint_10091.Size = new System.Drawing.Size(161, 32);
            this.ButtonPrint_10091.TabIndex = 236;
            this.ButtonPrint_10091.Text = "Print Preview";
            this.ButtonPrint_10091.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonPrint_10091.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonPrint_10091.UseVisualStyleBackColor = false;
            this.ButtonPrint_10091.Click += new System.EventHandler(this.ButtonPrint_10091_Click);
            // 
            // groupBoxModern1_003
            // 
            this.groupBoxModern1_003.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxModern1_003.Controls.Add(this.CentralNumber_Input);
            this.groupBoxModern1_003.LightColor = false;
            this.groupBoxModern1_003.Location = new System.Drawing.Point(4, 33);
            this.groupBoxModern1_003.Name = "groupBoxModern1_003";
            this.groupBoxModern1_003.Radious = 1;
            this.groupBoxModern1_003.Size = new System.Drawing.Size(368, 64);
            this.groupBoxModern1_003.TabIndex = 245;
            this.groupBoxModern1_003.TabStop = false;
            this.groupBoxModern1_003.Text = "Control Panel Number";
            this.groupBoxModern1_003.TitleBackColor = System.Drawing.Color.FromArgb(26, 65, 117);
            this.groupBoxModern1_003.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupBoxModern1_003.TitleForeColor = System.Drawing.Color.White;
            this.groupBoxModern1_003.TitleHatchBrush = false;
            this.groupBoxModern1_003.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // CentralNumber_Input
            // 
            this.CentralNumber_Input.DropDownWidth = 25;
            this.CentralNumber_Input.FormattingEnabled = true;
            this.CentralNumber_Input.HoverBorderColor = System.Drawing.Color.LightBlue;
            this.CentralNumber_Input.ItemHeight = 19;
            this.CentralNumber_Input.Location = new System.Drawing.Point(7, 30);
            this.CentralNumber_Input.Name = "CentralNumber_Input";
            this.CentralNumber_Input.NormalBorderColor = System.Drawing.Color.SteelBlue;
            this.CentralNumber_Input.PressBorderColor = System.Drawing.Color.LightBlue;
            this.CentralNumber_Input.SelectBackColor = System.Drawing.Color.WhiteSmoke;
            this.CentralNumber_Input.Size = new System.Drawing.Size(355, 25);
            this.CentralNumber_Input.TabIndex = 230;
            this.CentralNumber_Input.VisualStyle = true;
            this.CentralNumber_Input.SelectedIndexChanged += new System.EventHandler(this.CentralNumber_Input_SelectedIndexChanged);
            // 
            // GB04_044
            // 
            this.GB04_044.BackColor = System.Drawing.Color.Transparent;
            this.GB04_044.Controls.Add(this.check_zone_settings_044);
            this.GB04_044.Enabled = false;
            this.GB04_044.LightColor = false;
            this.GB04_044.Location = new System.Drawing.Point(4, 231);
            this.GB04_044.Name = "GB04_044";
            this.GB04_044.Radious = 1;
            this.GB04_044.Size = new System.Drawing.Size(109, 64);
            this.GB04_044.TabIndex = 241;
            this.GB04_044.TabStop = false;
            this.GB04_044.Text = "Zone Settings";
            this.GB04_044.TitleBackColor = System.Drawing.Color.FromArgb(50, 67, 163);
            this.GB04_044.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.GB04_044.TitleForeColor = System.Drawing.Color.White;
            this.GB04_044.TitleHatchBrush = false;
            this.GB04_044.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // check_zone_settings_044
            // 
            this.check_zone_settings_044.AutoSize = true;
            this.check_zone_settings_044.Location = new System.Drawing.Point(7, 33);
            this.check_zone_settings_044.Name = "check_zone_settings_044";
            this.check_zone_settings_044.Size = new System.Drawing.Size(92, 17);
            this.check_zone_settings_044.TabIndex = 0;
            this.check_zone_settings_044.Text = "Zone Settings";
            this.check_zone_settings_044.UseVisualStyleBackColor = true;
            this.check_zone_settings_044.CheckedChanged += new System.EventHandler(this.check_zone_settings_044_CheckedChanged);
            // 
            // GB02_040
            // 
            this.GB02_040.BackColor = System.Drawing.Color.Transparent;
            this.GB02_040.Controls.Add(this.check_point_settings_040);
            this.GB02_040.Enabled = false;
            this.GB02_040.LightColor = false;
            this.GB02_040.Location = new System.Drawing.Point(4, 99);
            this.GB02_040.Name = "GB02_040";
            this.GB02_040.Radious = 1;
            this.GB02_040.Size = new System.Drawing.Size(109, 64);
            this.GB02_040.TabIndex = 244;
            this.GB02_040.TabStop = false;
            this.GB02_040.Text = "Point Settings";
            this.GB02_040.TitleBackColor = System.Drawing.Color.FromArgb(50, 67, 163);
            this.GB02_040.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.GB02_040.TitleForeColor = System.Drawing.Color.White;
            this.GB02_040.TitleHatchBrush = false;
            this.GB02_040.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // check_point_settings_040
            // 
            this.check_point_settings_040.AutoSize = true;
            this.check_point_settings_040.Location = new System.Drawing.Point(7, 33);
            this.check_point_settings_040.Name = "check_point_settings_040";
            this.check_point_settings_040.Size = new System.Drawing.Size(91, 17);
            this.check_point_settings_040.TabIndex = 0;
            this.check_point_settings_040.Text = "Point Settings";
            this.check_point_settings_040.UseVisualStyleBackColor = true;
            this.check_point_settings_040.CheckedChanged += new System.EventHandler(this.check_point_settings_040_CheckedChanged);
            // 
            // group_ps_040
            // 
            this.group_ps_040.BackColor = System.Drawing.Color.Transparent;
            this.group_ps_040.Controls.Add(this.label_points_count);
            this.group_ps_040.Controls.Add(this.label10_10097);
            this.group_ps_040.Controls.Add(this.pictureBox8);
            this.group_ps_040.Controls.Add(this.NumberOfLoops_Input);
            this.group_ps_040.Enabled = false;
            this.group_ps_040.LightColor = false;
            this.group_ps_040.Location = new System.Drawing.Point(117, 99);
            this.group_ps_040.Name = "group_ps_040";
            this.group_ps_040.Radious = 1;
            this.group_ps_040.Size = new System.Drawing.Size(255, 64);
            this.group_ps_040.TabIndex = 238;
            this.group_ps_040.TabStop = false;
            this.group_ps_040.Text = "Point Settings";
            this.group_ps_040.TitleBackColor = System.Drawing.Color.FromArgb(38, 96, 174);
            this.group_ps_040.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.group_ps_040.TitleForeColor = System.Drawing.Color.White;
            this.group_ps_040.TitleHatchBrush = false;
            this.group_ps_040.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // label_points_count
            // 
            this.label_points_count.AutoEllipsis = true;
            this.label_points_count.Location = new System.Drawing.Point(214, 30);
            this.label_points_count.Name = "label_points_count";
            this.label_points_count.Size = new System.Drawing.Size(34, 23);
            this.label_points_count.TabIndex = 159;
            this.label_points_count.Text = "0";
            this.label_points_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10_10097
            // 
            this.label10_10097.BackColor = System.Drawing.Color.Transparent;
            this.label10_10097.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label10_10097.Location = new System.Drawing.Point(37, 28);
            this.label10_10097.Name = "label10_10097";
            this.label10_10097.Size = new System.Drawing.Size(92, 25);
            this.label10_10097.TabIndex = 157;
            this.label10_10097.Text = "Number of Loops";
            this.label10_10097.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Image = global::SeltaRa.Properties.Resources.edit_24x24;
            this.pictureBox8.Location = new System.Drawing.Point(7, 30);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(24, 24);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox8.TabIndex = 158;
            this.pictureBox8.TabStop = false;
            // 
            // NumberOfLoops_Input
            // 
            this.NumberOfLoops_Input.DropDownWidth = 25;
            this.NumberOfLoops_Input.FormattingEnabled = true;
            this.NumberOfLoops_Input.HoverBorderColor = System.Drawing.Color.LightBlue;
            this.NumberOfLoops_Input.ItemHeight = 19;
            this.NumberOfLoops_Input.Location = new System.Drawing.Point(141, 28);
            this.NumberOfLoops_Input.Name = "NumberOfLoops_Input";
            this.NumberOfLoops_Input.NormalBorderColor = System.Drawing.Color.SteelBlue;
            this.NumberOfLoops_Input.PressBorderColor = System.Drawing.Color.LightBlue;
            this.NumberOfLoops_Input.SelectBackColor = System.Drawing.Color.WhiteSmoke;
            this.NumberOfLoops_Input.Size = new System.Drawing.Size(69, 25);
            this.NumberOfLoops_Input.TabIndex = 156;
            this.NumberOfLoops_Input.VisualStyle = true;
            this.NumberOfLoops_Input.SelectedIndexChanged += new System.EventHandler(this.NumberOfLoops_Input_SelectedIndexChanged);
            // 
            // group_rs_042
            // 
            this.group_rs_042.BackColor = System.Drawing.Color.Transparent;
            this.group_rs_042.Controls.Add(this.label_relays_count);
            this.group_rs_042.Controls.Add(this.NumberOfRelays_Input);
            this.group_rs_042.Controls.Add(this.pictureBox6);
            this.group_rs_042.Controls.Add(this.label2_10100);
            this.group_rs_042.Enabled = false;
            this.group_rs_042.LightColor = false;
            this.group_rs_042.Location = new System.Drawing.Point(117, 165);
            this.group_rs_042.Name = "group_rs_042";
            this.group_rs_042.Radious = 1;
            this.group_rs_042.Size = new System.Drawing.Size(255, 64);
            this.group_rs_042.TabIndex = 239;
            this.group_rs_042.TabStop = false;
            this.group_rs_042.Text = "Relay Settings";
            this.group_rs_042.TitleBackColor = System.Drawing.Color.FromArgb(38, 96, 174);
            this.group_rs_042.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.group_rs_042.TitleForeColor = System.Drawing.Color.White;
            this.group_rs_042.TitleHatchBrush = false;
            this.group_rs_042.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // label_relays_count
            // 
            this.label_relays_count.AutoEllipsis = true;
            this.label_relays_count.Location = new System.Drawing.Point(214, 31);
            this.label_relays_count.Name = "label_relays_count";
            this.label_relays_count.Size = new System.Drawing.Size(34, 23);
            this.label_relays_count.TabIndex = 138;
            this.label_relays_count.Text = "0";
            this.label_relays_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NumberOfRelays_Input
            // 
            this.NumberOfRelays_Input.BackColor = System.Drawing.Color.White;
            this.NumberOfRelays_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NumberOfRelays_Input.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NumberOfRelays_Input.Location = new System.Drawing.Point(141, 29);
            this.NumberOfRelays_Input.Name = "NumberOfRelays_Input";
            this.NumberOfRelays_Input.Size = new System.Drawing.Size(69, 25);
            this.NumberOfRelays_Input.TabIndex = 137;
            this.NumberOfRelays_Input.Text = "MAX";
            this.NumberOfRelays_Input.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::SeltaRa.Properties.Resources.edit_24x24;
            this.pictureBox6.Location = new System.Drawing.Point(7, 29);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox6.TabIndex = 128;
            this.pictureBox6.TabStop = false;
            // 
            // label2_10100
            // 
            this.label2_10100.BackColor = System.Drawing.Color.Transparent;
            this.label2_10100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2_10100.Location = new System.Drawing.Point(35, 28);
            this.label2_10100.Name = "label2_10100";
            this.label2_10100.Size = new System.Drawing.Size(92, 25);
            this.label2_10100.TabIndex = 126;
            this.label2_10100.Text = "Relay Number";
            this.label2_10100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GB03_042
            // 
            this.GB03_042.BackColor = System.Drawing.Color.Transparent;
            this.GB03_042.Controls.Add(this.check_relay_settings_042);
            this.GB03_042.Enabled = false;
            this.GB03_042.LightColor = false;
            this.GB03_042.Location = new System.Drawing.Point(4, 165);
            this.GB03_042.Name = "GB03_042";
            this.GB03_042.Radious = 1;
            this.GB03_042.Size = new System.Drawing.Size(109, 64);
            this.GB03_042.TabIndex = 243;
            this.GB03_042.TabStop = false;
            this.GB03_042.Text = "Relay Settings";
            this.GB03_042.TitleBackColor = System.Drawing.Color.FromArgb(50, 67, 163);
            this.GB03_042.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.GB03_042.TitleForeColor = System.Drawing.Color.White;
            this.GB03_042.TitleHatchBrush = false;
            this.GB03_042.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // check_relay_settings_042
            // 
            this.check_relay_settings_042.AutoSize = true;
            this.check_relay_settings_042.Location = new System.Drawing.Point(7, 33);
            this.check_relay_settings_042.Name = "check_relay_settings_042";
            this.check_relay_settings_042.Size = new System.Drawing.Size(94, 17);
            this.check_relay_settings_042.TabIndex = 0;
            this.check_relay_settings_042.Text = "Relay Settings";
            this.check_relay_settings_042.UseVisualStyleBackColor = true;
            this.check_relay_settings_042.CheckedChanged += new System.EventHandler(this.check_relay_settings_042_CheckedChanged);
            // 
            // group_zs_044
            // 
            this.group_zs_044.BackColor = System.Drawing.Color.Transparent;
            this.group_zs_044.Controls.Add(this.label_zone_count);
            this.group_zs_044.Controls.Add(this.ZoneNumber_Input);
            this.group_zs_044.Controls.Add(this.PictureZoneNumberInput);
            this.group_zs_044.Controls.Add(this.label4_10101);
            this.group_zs_044.Enabled = false;
            this.group_zs_044.LightColor = false;
            this.group_zs_044.Location = new System.Drawing.Point(117, 231);
            this.group_zs_044.Name = "group_zs_044";
            this.group_zs_044.Radious = 1;
            this.group_zs_044.Size = new System.Drawing.Size(255, 64);
            this.group_zs_044.TabIndex = 240;
            this.group_zs_044.TabStop = false;
            this.group_zs_044.Text = "Zone Settings";
            this.group_zs_044.TitleBackColor = System.Drawing.Color.FromArgb(38, 96, 174);
            this.group_zs_044.TitleFont = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.group_zs_044.TitleForeColor = System.Drawing.Color.White;
            this.group_zs_044.TitleHatchBrush = false;
            this.group_zs_044.TitleHatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent60;
            // 
            // label_zone_count
            // 
            this.label_zone_count.AutoEllipsis = true;
            this.label_zone_count.Location = new System.Drawing.Point(214, 32);
            this.label_zone_count.Name = "label_zone_count";
            this.label_zone_count.Size = new System.Drawing.Size(34, 23);
            this.label_zone_count.TabIndex = 137;
            this.label_zone_count.Text = "0";
            this.label_zone_count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ZoneNumber_Input
            // 
            this.ZoneNumber_Input.BackColor = System.Drawing.Color.White;
            this.ZoneNumber_Input.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ZoneNumber_Input.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ZoneNumber_Input.Location = new System.Drawing.Point(141, 29);
            this.ZoneNumber_Input.Name = "ZoneNumber_Input";
            this.ZoneNumber_Input.Size = new System.Drawing.Size(69, 25);
            this.ZoneNumber_Input.TabIndex = 136;
            this.ZoneNumber_Input.Text = "MAX";
            this.ZoneNumber_Input.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PictureZoneNumberInput
            // 
            this.PictureZoneNumberInput.BackColor = System.Drawing.Color.Transparent;
            this.PictureZoneNumberInput.Image = global::SeltaRa.Properties.Resources.edit_24x24;
            this.PictureZoneNumberInput.Location = new System.Drawing.Point(7, 29);
            this.PictureZoneNumberInput.Name = "PictureZoneNumberInput";
            this.PictureZoneNumberInput.Size = new System.Drawing.Size(24, 24);
            this.PictureZoneNumberInput.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureZoneNumberInput.TabIndex = 134;
            this.PictureZoneNumberInput.TabStop = false;
            // 
            // label4_10101
            // 
            this.label4_10101.BackColor = System.Drawing.Color.Transparent;
            this.label4_10101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4_10101.Location = new System.Drawing.Point(37, 28);
            this.label4_10101.Name = "label4_10101";
            this.label4_10101.Size = new System.Drawing.Size(92, 25);
            this.label4_10101.TabIndex = 132;
            this.label4_10101.Text = "Zone Number";
            this.label4_10101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormPrintConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 340);
            this.ControlMaximizeRestore = false;
            this.Controls.Add(this.groupBoxModern1_003);
            this.Controls.Add(this.GB04_044);
            this.Controls.Add(this.GB02_040);
            this.Controls.Add(this.group_ps_040);
            this.Controls.Add(this.group_rs_042);
            this.Controls.Add(this.GB03_042);
            this.Controls.Add(this.group_zs_044);
            this.Controls.Add(this.ButtonPrint_10091);
            this.Name = "FormPrintConfiguration";
            this.Text = "FormPrintConfiguration";
            this.groupBoxModern1_003.ResumeLayout(false);
            this.GB04_044.ResumeLayout(false);
            this.GB04_044.PerformLayout();
            this.GB02_040.ResumeLayout(false);
            this.GB02_040.PerformLayout();
            this.group_ps_040.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.group_rs_042.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.GB03_042.ResumeLayout(false);
            this.GB03_042.PerformLayout();
            this.group_zs_044.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureZoneNumberInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Declared public. Its SelectedIndexChanged drives the reset in
        /// CentralNumber_Input_SelectedIndexChanged.
        /// </summary>
        public ModernComboBox CentralNumber_Input;
        private Button ButtonPrint_10091;
        private GroupBoxModern groupBoxModern1_003;
        private GroupBoxModern GB04_044;
        private CheckBox check_zone_settings_044;
        private GroupBoxModern GB02_040;
        private CheckBox check_point_settings_040;
        private GroupBoxModern group_ps_040;
        /// <summary>
        /// Shows the count set by GetPoints; it is reset to 0 on untick and on central change.
        /// </summary>
        private Label label_points_count;
        private Label label10_10097;
        private PictureBox pictureBox8;
        /// <summary>
        /// Declared public. This is the point filter, holding MAX or a loop number added by
        /// GetLoops, and each selection change reruns GetPoints.
        /// </summary>
        public ModernComboBox NumberOfLoops_Input;
        private GroupBoxModern group_rs_042;
        private Label label_relays_count;
        /// <summary>
        /// A label with the fixed text MAX, not an input.
        /// </summary>
        private Label NumberOfRelays_Input;
        private PictureBox pictureBox6;
        private Label label2_10100;
        private GroupBoxModern GB03_042;
        private CheckBox check_relay_settings_042;
        private GroupBoxModern group_zs_044;
        private Label label_zone_count;
        /// <summary>
        /// A label with the fixed text MAX, not an input.
        /// </summary>
        private Label ZoneNumber_Input;
        private PictureBox PictureZoneNumberInput;
        private Label label4_10101;
    }
}
