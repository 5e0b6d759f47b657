namespace SeltaRa.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using SeltaRa.Classes;

    public partial class FormRelaySettings : Form
    {
        #region Members
        private string ID_Row_In_Database = "";
        private string GetSetPointNumber = "";
        private string GetSetCentralNumber = "";
        private bool BoolSelectedCell = false;
        private bool Permission_Check_Exists = false;
        /// <summary>Row picked in the grid: -1 when the list is empty, -2 when no row is picked yet.</summary>
        private int index_selected = -2;
        /// <summary>Point number to point type of the points listed for the chosen loop.</summary>
        private Dictionary<string, string> PoinType = new Dictionary<string, string>();
        private DataTable table_GetPointType = null;

        /// <summary>
        /// Each point type's picture is read once, when the form is built. SetPicturePointType
        /// shows one of them.
        /// </summary>
        private Image Picture_Point_MDA1Y = RelaysList.RelayImage.MDA1Y;
        private Image Picture_Point_MDA2Y = RelaysList.RelayImage.MDA2Y;
        private Image Picture_Point_MYOA = RelaysList.RelayImage.MYOA;
        private Image Picture_Point_SIRAY = RelaysList.RelayImage.SIRAY;

        private delegate void ShowAsViewDelegate(DataTable table);

        /// <summary>Relay model as the panel numbers it (the byte sent is value + '0').</summary>
        private enum RELAY_TYPE { MDA1Y = 0, MDA2Y = 1, MDA2YB = 2, SIRAY = 3, MYOA = 4 }
        /// <summary>
        /// Same numbering as RELAY_TYPE, value for value; a change to one enum must be made to the
        /// other.
        /// </summary>
        private enum RelayTypes { MDA1Y = 0, MDA2Y = 1, MDA2YB = 2, SIRAY = 3, MYOA = 4 }

        /// <summary>Type of action as the panel numbers it; the stored "0" is NONE.</summary>
        private enum ACTION_TYPE { NONE = 0, SOUNDER = 1, OPERATING = 2, CROSS_ZONE = 3, CROSS_SOUNDER = 4, RELAY = 5 }
        /// <summary>
        /// Same numbering as ACTION_TYPE under other names: Maneuver is OPERATING, Crossed_L is
        /// CROSS_ZONE and Crossed_S is CROSS_SOUNDER.
        /// </summary>
        private enum ActionTypes { None = 0, Sounder = 1, Maneuver = 2, Crossed_L = 3, Crossed_S = 4, Relay = 5 }
        #endregion

        #region Language
        /// <summary>
        /// These texts are static, so every open instance shares them and the last SetLanguage call
        /// sets them. They stay empty until SetLanguage has run.
        /// </summary>
        private static string fields_incomplete = "";
        private static string fields_incomplete1 = "";
        private static string data_no_update = "";
        private static string max_relays_by_loop = "";
        private static string max_relays_by_cp = "";
        private static string relay_number = "";
        private static string exists = "";
        private static string information = "";
        private static string data_refused = "";
        private static string select_relay = "";
        private static string modify_relay = "";
        private static string delete_relay = "";
        private static string confirmation = "";
        private static string filter_param = "";
        private static string select_cp = "";
        private static string cp_number = "";
        private static string not_connected = "";
        private static string list_empty = "";
        private static string select_row = "";
        private static string add_points = "";
        private static string found_relays = "";
        private static string select_loop = "";
        private static string select_items = "";
        private static string select_actions = "";

        /// <summary>Captions and messages from the language table; each control name ends with its text id.</summary>
        private void SetLanguage()
        {
            GroupRelayConfiguration_10099.Text = GlobalFunctions.GetByID(10099);
            label_038.Text = GlobalFunctions.GetByID(38);
            label_004.Text = GlobalFunctions.GetByID(4);
            label_039.Text = GlobalFunctions.GetByID(39);
            label_10100.Text = GlobalFunctions.GetByID(10100);
            label_072.Text = GlobalFunctions.GetByID(72);
            AutoLabel_049.Text = GlobalFunctions.GetByID(49);
            label_048.Text = GlobalFunctions.GetByID(48);
            label_058.Text = GlobalFunctions.GetByID(58);
            GroupConditions_014.Text = GlobalFunctions.GetByID(14);
            // All four radio buttons of a condition row take the same caption: input 1 takes text
            // 56, input 2 takes 57 and input 3 takes 58.
            foreach (RadioButton r in new RadioButton[] { Day_Detector_Input_1_056, Night_Detector_Input_1_056, Switch_Day_Input_1_056, Switch_Night_Input_1_056 })
                r.Text = GlobalFunctions.GetByID(56);
            foreach (RadioButton r in new RadioButton[] { Day_Detector_Input_2_057, Night_Detector_Input_2_057, Switch_Day_Input_2_057, Switch_Night_Input_2_057 })
                r.Text = GlobalFunctions.GetByID(57);
            foreach (RadioButton r in new RadioButton[] { Day_Detector_Input_3_058, Night_Detector_Input_3_058, Switch_Day_Input_3_058, Switch_Night_Input_3_058 })
                r.Text = GlobalFunctions.GetByID(58);
            GroupTypeOfAction_060.Text = GlobalFunctions.GetByID(60);
            Sounder_Input_061.Text = GlobalFunctions.GetByID(61);
            Operati_Input_062.Text = GlobalFunctions.GetByID(62);
            Crossed_L_Input_063.Text = GlobalFunctions.GetByID(63);
            Crossed_S_Input_064.Text = GlobalFunctions.GetByID(64);
            Relay_Input_065.Text = GlobalFunctions.GetByID(65);
            Relay_Input_None_066.Text = GlobalFunctions.GetByID(66);
            GroupRelayActivation_067.Text = GlobalFunctions.GetByID(67);
            RB1_068.Text = GlobalFunctions.GetByID(68);
            RB3_069.Text = GlobalFunctions.GetByID(69);
            ButtonByZone_070.Text = GlobalFunctions.GetByID(70);
            gb_label_028.Text = GlobalFunctions.GetByID(28);
            ButtonUploadToCentral_029.Text = GlobalFunctions.GetByID(29);
            ButtonUploadALLToCentral_030.Text = GlobalFunctions.GetByID(30);
            gb_label_031.Text = GlobalFunctions.GetByID(31);
            ButtonDownload_031.Text = GlobalFunctions.GetByID(31);
            gb_label_032.Text = GlobalFunctions.GetByID(32);
            ButtonAction_036.Text = GlobalFunctions.GetByID(36);
            RadioButton_ADD_033.Text = GlobalFunctions.GetByID(33);
            RadioButton_Modify_034.Text = GlobalFunctions.GetByID(34);
            RadioButton_Delete_035.Text = GlobalFunctions.GetByID(35);
            RadioButton_View_036.Text = GlobalFunctions.GetByID(36);
            GroupBoxDataView_036.Text = GlobalFunctions.GetByID(36);
            s_label_038.Text = GlobalFunctions.GetByID(38);
            s_label_004.Text = GlobalFunctions.GetByID(4);
            s_label_10100.Text = GlobalFunctions.GetByID(10100);
            s_label_072.Text = GlobalFunctions.GetByID(72);
            GetAllRowsFromDB_037.Text = GlobalFunctions.GetByID(37);
            Export_To_Excel_10284.Text = GlobalFunctions.GetByID(10284);

            fields_incomplete = GlobalFunctions.GetByID(10482);
            fields_incomplete1 = GlobalFunctions.GetByID(10507);
            data_no_update = GlobalFunctions.GetByID(10508);
            max_relays_by_loop = GlobalFunctions.GetByID(10498);
            max_relays_by_cp = GlobalFunctions.GetByID(10499);
            // Reuses text 10100, which is also the caption of label_10100. Upload has a property
            // with this same name, and inside Upload the name means that property.
            relay_number = GlobalFunctions.GetByID(10100);
            exists = GlobalFunctions.GetByID(10426);
            information = GlobalFunctions.GetByID(10511);
            data_refused = GlobalFunctions.GetByID(10404);
            select_relay = GlobalFunctions.GetByID(10500);
            modify_relay = GlobalFunctions.GetByID(10501);
            delete_relay = GlobalFunctions.GetByID(10502);
            confirmation = GlobalFunctions.GetByID(10331);
            filter_param = GlobalFunctions.GetByID(10490);
            select_cp = GlobalFunctions.GetByID(10469);
            cp_number = GlobalFunctions.GetByID(10411);
            not_connected = GlobalFunctions.GetByID(10415);
            list_empty = GlobalFunctions.GetByID(10222);
            select_row = GlobalFunctions.GetByID(10521);
            add_points = GlobalFunctions.GetByID(10503);
            found_relays = GlobalFunctions.GetByID(10338);
            select_loop = GlobalFunctions.GetByID(10455);
            // Text 10529 is the same message the search window shows when its search text is
            // empty.
            select_items = GlobalFunctions.GetByID(10529);
            select_actions = GlobalFunctions.GetByID(10485);
        }
        #endregion

        #region Upload
        /// <summary>
        /// The relay being uploaded, as BuildRelayConfig reads it: one pending relay per process,
        /// filled from the picked grid row or from each row by GetMessages.
        /// </summary>
        private class Upload
        {
            /// <summary>
            /// These are static, so one relay is pending per process. Every form instance reads and
            /// writes the same values. The ints start at 0 and the strings at null until first set.
            /// </summary>
            public static int central_number { get; set; }
            public static int loop_number { get; set; }
            public static int relay_number { get; set; }
            public static int point_number { get; set; }
            public static int relay_type { get; set; }
            public static int delay_operation_mm { get; set; }
            public static int delay_operation_ss { get; set; }
            public static int action_type { get; set; }
            public static int activation_type { get; set; }
            public static string label_name { get; set; }
            /// <summary>"0", "1" or "2", as stored.</summary>
            public static string day_detector { get; set; }
            public static string night_detector { get; set; }
            public static string switch_day { get; set; }
            public static string switch_night { get; set; }
            /// <summary>The eight activation ranges (loop, start point, end point) of a relay activated by zone.</summary>
            public static byte sub_list_1_loop = 0;
            public static byte sub_list_1_ps = 0;
            public static byte sub_list_1_pe = 0;
            public static byte sub_list_2_loop = 0;
            public static byte sub_list_2_ps = 0;
            public static byte sub_list_2_pe = 0;
            public static byte sub_list_3_loop = 0;
            public static byte sub_list_3_ps = 0;
            public static byte sub_list_3_pe = 0;
            public static byte sub_list_4_loop = 0;
            public static byte sub_list_4_ps = 0;
            public static byte sub_list_4_pe = 0;
            public static byte sub_list_5_loop = 0;
            public static byte sub_list_5_ps = 0;
            public static byte sub_list_5_pe = 0;
            public static byte sub_list_6_loop = 0;
            public static byte sub_list_6_ps = 0;
            public static byte sub_list_6_pe = 0;
            public static byte sub_list_7_loop = 0;
            public static byte sub_list_7_ps = 0;
            public static byte sub_list_7_pe = 0;
            public static byte sub_list_8_loop = 0;
            public static byte sub_list_8_ps = 0;
            public static byte sub_list_8_pe = 0;
        }
        #endregion

        public FormRelaySettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions in the user's language, the delay and search lists, every relay in the list; the
        /// page opens in View mode.
        /// </summary>
        private void FormRelaySettings_Load(object sender, EventArgs e)
        {
            // Any failure here only shows its message. The form still opens, with whatever was
            // filled before the failure.
            try
            {
                SetLanguage();

                // Gives items "00" to "59" in each list, so an item's index equals its value; for
                // example, index 5 is "05".
                for (int i = 0; i < 60; i++)
                {
                    DelayOperationMM_Input.Items.Add(i.ToString("00"));
                    DelayOperationSS_Input.Items.Add(i.ToString("00"));
                }

                // "MAX" is item 0, so the real entries in each search list start at index 1.
                SearchByCentralNumber.Items.Add("MAX");
                SearchByCentralNumber.Items.AddRange(UserCentrals().ToArray());
                SearchByLoopNumber.Items.Add("MAX");
                // Loop n lands at index n, right after "MAX".
                for (int i = 1; i <= ProductsItemsList.MaxLoops; i++)
                {
                    SearchByLoopNumber.Items.Add(i.ToString());
                }
                SearchByRelayNumber.Items.Add("MAX");
                SearchByRelayNumber.Items.AddRange(ProductsItemsList.Relays.ToArray());

                ShowAsView(SQLiteDBC.Tables.Relays);
                // Must come after ShowAsView, since it reads the grid that ShowAsView fills. An
                // empty grid gives -1; otherwise -2 means no row is picked yet.
                index_selected = ShowInDataGridView.Rows.Count > 0 ? -2 : -1;

                RadioButton_View_036.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FRS-L 0x00000001: " + ex.Message);
            }
        }

        /// <summary>The user's central numbers, in numeric order.</summary>
        private List<string> UserCentrals()
        {
            // Keeps only the current user's centrals and lists each number once. The sort is
            // numeric, so "2", "10", "9" come out as "2", "9", "10", which text order would not
            // give.
            return SQLiteDBC.Tables.Centrals.AsEnumerable()
                .Where(x => x.Field<string>("user_id") == GlobalVariables.UserID)
                .Select(x => x.Field<string>("central_number"))
                .Distinct()
                .OrderBy(x => kernel.ToINT(x))
                .ToList();
        }

        /// <summary>Shows the picture of the point type, the relay type it gives and its relay count (2 for MDA2Y).</summary>
        private void SetPicturePointType(Image picture, string type)
        {
            PicturePointType.Image = picture;
            Label_Relay_Type.Text = type;
            // The match is exact and case-sensitive. MDA2Y and MDA2YB give 2 relays, and every
            // other type gives 1.
            RelayNumber_Input.Text = (type == "MDA2Y" || type == "MDA2YB") ? "2" : "1";
        }

        /// <summary>The user's centrals in the central list, none chosen.</summary>
        private void GetCentralNumber()
        {
            // Cleared first, so that filling the list again does not add the same centrals twice.
            CentralNumber_Input.CleanUP();
            CentralNumber_Input.Items.AddRange(UserCentrals().ToArray());
        }

        /// <summary>Loops 1 to loop_number of the chosen central; no central leaves the list empty.</summary>
        private void GetLoops()
        {
            NumberOfLoops_Input.CleanUP();
            string central = GlobalFunctions.GetComboBoxSelectedText(CentralNumber_Input);
            // Takes the first row of this user with the picked number. No central picked, or no
            // such row, leaves the loop list empty.
            DataRow row = SQLiteDBC.Tables.Centrals.AsEnumerable()
                .Where(x => x.Field<string>("user_id") == GlobalVariables.UserID)
                .FirstOrDefault(x => x.Field<string>("central_number") == central);
            if (row == null)
                return;
            // For example, a central with loop_number 4 lists "1" to "4"; a value of 0 or less
            // lists nothing.
            int loops = kernel.ToINT(row["loop_number"]);
            for (int i = 1; i <= loops; i++)
            {
                NumberOfLoops_Input.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Every central, loop and point number in the lists, so that a row picked in the grid shows
        /// in them (Modify, Delete and View).
        /// </summary>
        private void FillRowLists()
        {
            GetCentralNumber();
            // Lists loops 1 to MaxLoops whatever the central is, so any loop a stored row holds
            // can be shown.
            NumberOfLoops_Input.CleanUP();
            for (int i = 1; i <= ProductsItemsList.MaxLoops; i++)
            {
                NumberOfLoops_Input.Items.Add(i.ToString());
            }
            PointNumber_Input.CleanUP();
            PointNumber_Input.Items.AddRange(GlobalFunctions.GetPointList("").ToArray());
        }

        /// <summary>Add (0) and Modify (1): every input can be changed; Modify first lists every number a row can hold.</summary>
        private void enable(int mode)
        {
            // Only mode 1 refills the lists; Add, or any other value, keeps them as they are.
            if (mode == 1)
            {
                FillRowLists();
            }
            SetInputsEnabled(true);
        }

        /// <summary>Delete and View: the inputs only show the picked relay.</summary>
        private void disable()
        {
            FillRowLists();
            SetInputsEnabled(false);
        }

        /// <summary>
        /// Add/Modify and Delete/View switch this same set of inputs, so an input added to the form
        /// belongs here.
        /// </summary>
        private void SetInputsEnabled(bool enabled)
        {
            CentralNumber_Input.Enabled = enabled;
            NumberOfLoops_Input.Enabled = enabled;
            PointNumber_Input.Enabled = enabled;
            NumberOfRelays_Input.Enabled = enabled;
            Label_Input.Enabled = enabled;
            AutoLabel_049.Enabled = enabled;
            DelayOperationMM_Input.Enabled = enabled;
            DelayOperationSS_Input.Enabled = enabled;
            PanelRelayAB.Enabled = enabled;
            GroupConditions_014.Enabled = enabled;
            GroupTypeOfAction_060.Enabled = enabled;
            GroupRelayActivation_067.Enabled = enabled;
        }
    }
}
