using System.Windows.Forms;
using SeltaRa.Forms;

namespace SeltaRa.Forms
{
    public partial class FormZoneSettings : Form
    { 
        #region Language

        public class LanguageCentral
        {
            public LanguageCentral(){}
            /// <summary>
            /// Reads from the GlobalVariables.Form.ZoneSettings instance rather than this, so that
            /// instance must exist with its controls created before the call. Call it again after a
            /// language change to refresh the captions.
            /// </summary>
            public static void SetLanguage()
            {
                GlobalVariables.Form.ZoneSettings.GroupBoxZonesConfiguration_071.Text = GlobalFunctions.GetByID(71);
                GlobalVariables.Form.ZoneSettings.label_038.Text = GlobalFunctions.GetByID(38);
                GlobalVariables.Form.ZoneSettings.label_044.Text = GlobalFunctions.GetByID(44);
                GlobalVariables.Form.ZoneSettings.AutoZone_075.Text = GlobalFunctions.GetByID(75);
                GlobalVariables.Form.ZoneSettings.label_072.Text = GlobalFunctions.GetByID(72);

                // Reuses text 44, the same as label_044, so both always show the same caption.
                GlobalVariables.Form.ZoneSettings.GroupBoxSubzone_044.Text = GlobalFunctions.GetByID(44);
                // The a and b rows share IDs 4, 73 and 74, so both subzone blocks always show
                // identical captions.
                GlobalVariables.Form.ZoneSettings.label_a_004.Text = GlobalFunctions.GetByID(4);
                GlobalVariables.Form.ZoneSettings.label_a_073.Text = GlobalFunctions.GetByID(73);
                GlobalVariables.Form.ZoneSettings.label_a_074.Text = GlobalFunctions.GetByID(74);
                GlobalVariables.Form.ZoneSettings.label_b_004.Text = GlobalFunctions.GetByID(4);
                GlobalVariables.Form.ZoneSettings.label_b_073.Text = GlobalFunctions.GetByID(73);
                GlobalVariables.Form.ZoneSettings.label_b_074.Text = GlobalFunctions.GetByID(74);

                GlobalVariables.Form.ZoneSettings.gb_label_028.Text = GlobalFunctions.GetByID(28);
                GlobalVariables.Form.ZoneSettings.ButtonUploadToCentral_029.Text = GlobalFunctions.GetByID(29);
                GlobalVariables.Form.ZoneSettings.ButtonUploadALLToCentral_030.Text = GlobalFunctions.GetByID(30);
                GlobalVariables.Form.ZoneSettings.gb_label_031.Text = GlobalFunctions.GetByID(31);
                // The download group box and its button share ID 31 and always show the same text.
                GlobalVariables.Form.ZoneSettings.ButtonDownload_031.Text = GlobalFunctions.GetByID(31);

                GlobalVariables.Form.ZoneSettings.gb_label_032.Text = GlobalFunctions.GetByID(32);
                // The action button, the View option and the data view group box all share ID 36.
                GlobalVariables.Form.ZoneSettings.ButtonAction_036.Text = GlobalFunctions.GetByID(36);
                GlobalVariables.Form.ZoneSettings.RadioButton_ADD_033.Text = GlobalFunctions.GetByID(33);
                GlobalVariables.Form.ZoneSettings.RadioButton_Modify_034.Text = GlobalFunctions.GetByID(34);
                GlobalVariables.Form.ZoneSettings.RadioButton_Delete_035.Text = GlobalFunctions.GetByID(35);
                GlobalVariables.Form.ZoneSettings.RadioButton_View_036.Text = GlobalFunctions.GetByID(36);

                GlobalVariables.Form.ZoneSettings.GroupBoxDataView_036.Text = GlobalFunctions.GetByID(36);

                // These messages are static, so every instance of the form shares whatever
                // language was loaded last.
                FormZoneSettings.information = GlobalFunctions.GetByID(10511);
                FormZoneSettings.NotFound = GlobalFunctions.GetByID(10338);
                FormZoneSettings.zone_number = GlobalFunctions.GetByID(10514);
                FormZoneSettings.exist = GlobalFunctions.GetByID(10426);
                FormZoneSettings.greater_point = GlobalFunctions.GetByID(10524);
                // Uses the same text ID as greater_point, so both messages always show the same
                // wording.
                FormZoneSettings.less_point = GlobalFunctions.GetByID(10524);
                FormZoneSettings.fields_incomplete = GlobalFunctions.GetByID(10482);
                FormZoneSettings.fields_incomplete1 = GlobalFunctions.GetByID(10507);
                FormZoneSettings.data_no_update = GlobalFunctions.GetByID(10508);
                FormZoneSettings.data_refused = GlobalFunctions.GetByID(10404);
                FormZoneSettings.select_zone = GlobalFunctions.GetByID(10443);
                FormZoneSettings.delete_zone = GlobalFunctions.GetByID(10525);
                FormZoneSettings.confirmation = GlobalFunctions.GetByID(10331);
                FormZoneSettings.select_actions = GlobalFunctions.GetByID(10485);
                FormZoneSettings.list_empty = GlobalFunctions.GetByID(10222);
                FormZoneSettings.cp_number = GlobalFunctions.GetByID(10411);
                FormZoneSettings.not_connected = GlobalFunctions.GetByID(10415);
                FormZoneSettings.select_row = GlobalFunctions.GetByID(10521);
            }

        }

        /// <summary>
        /// Only NotFound has a built-in fallback; the other messages stay empty until SetLanguage
        /// runs, so a message shown before then has no text.
        /// </summary>
        private static string NotFound = "not found!";
        private static string greater_point = "";
        private static string less_point = "";
        private static string fields_incomplete = "";
        private static string fields_incomplete1 = "";
        private static string data_no_update = "";
        private static string information = "";
        private static string zone_number = "";
        private static string exist = "";
        private static string data_refused = "";
        private static string select_zone = "";
        private static string delete_zone = "";
        private static string confirmation = "";
        private static string select_actions = "";
        private static string list_empty = "";
        private static string cp_number = "";
        private static string not_connected = "";
        private static string select_row = "";

        #endregion

        #region Upload

        /// <summary>
        /// Holds one zone upload in static members, so there is only ever one pending upload per
        /// process. Values persist between uploads until overwritten, and list entries left at 0
        /// from a previous zone are kept unless reset.
        /// </summary>
        private class Upload
        {
            public static int central_number { get; set; }
            public static int zone_number { get; set; }
            public static string label_name { get; set; }
            /// <summary>
            /// Entries 1 to 8 each hold a loop and a point range (ps and pe). As bytes, each value
            /// is limited to 0–255, and 0 is the starting value of every entry.
            /// </summary>
            public static byte list_1_loop = 0;
            public static byte list_1_ps = 0;
            public static byte list_1_pe = 0;
            public static byte list_2_loop = 0;
            public static byte list_2_ps = 0;
            public static byte list_2_pe = 0;
            public static byte list_3_loop = 0;
            public static byte list_3_ps = 0;
            public static byte list_3_pe = 0;
            public static byte list_4_loop = 0;
            public static byte list_4_ps = 0;
            public static byte list_4_pe = 0;
            public static byte list_5_loop = 0;
            public static byte list_5_ps = 0;
            public static byte list_5_pe = 0;
            public static byte list_6_loop = 0;
            public static byte list_6_ps = 0;
            public static byte list_6_pe = 0;
            public static byte list_7_loop = 0;
            public static byte list_7_ps = 0;
            public static byte list_7_pe = 0;
            public static byte list_8_loop = 0;
            public static byte list_8_ps = 0;
            public static byte list_8_pe = 0;
        }

        #endregion

    }


}
