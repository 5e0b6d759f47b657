using SeltaRa;
namespace SeltaRa.Forms
{
    //Todos los textos 
    public partial class FormPointSettings
    {
        /// <summary>
        /// These static fields are shared by every instance of the form; each holds a translated
        /// message text and stays empty until SetLanguage has run once, so any message shown before
        /// that shows an empty string.
        /// </summary>
        static string select_id_point = "";
        static string select_cp = "";
        static string select_loop = "";
        static string select_point = "";
        static string insert_np = "";
        static string list_empty = "";
        static string update_list = "";
        static string confirmation = "";
        static string fill_fields = "";
        static string program_number_max = "";
        static string miss_info = "";
        static string refuse_data = "";
        static string information = "";
        static string max_points = "";
        static string point_number = "";
        static string program_number = "";
        static string exist = "";
        static string modify_point = "";
        static string to = "";
        static string change_inrelays = "";
        static string delete_point = "";
        static string delete_relays = "";
        static string select_action = "";
        static string filter_param = "";
        static string CP_number = "";
        static string cp_number = "";
        static string not_connect = "";


        public class LanguageCentral
        {

            public LanguageCentral()
            {
            }

            /// <summary>
            /// Reads every caption through the single form instance held in
            /// GlobalVariables.Form.PointSettings, so that instance must exist and have its
            /// controls created before this is called, or the first assignment fails.
            /// </summary>
            public static void SetLanguage()
            {
                // Each control name ends with the numeric text ID it is filled from, so a renamed
                // control or changed ID should keep the suffix matching the argument.
                GlobalVariables.Form.PointSettings.GroupConfiguration_070.Text = GlobalFunctions.GetByID(70, "");
                GlobalVariables.Form.PointSettings.label_038.Text = GlobalFunctions.GetByID(38, "");
                GlobalVariables.Form.PointSettings.label_004.Text = GlobalFunctions.GetByID(4, "");
                GlobalVariables.Form.PointSettings.AutoPoint_075.Text = GlobalFunctions.GetByID(75, "");
                GlobalVariables.Form.PointSettings.label_10110.Text = GlobalFunctions.GetByID(10110, "");
                GlobalVariables.Form.PointSettings.AutoLabel_049.Text = GlobalFunctions.GetByID(49, "");
                GlobalVariables.Form.PointSettings.GroupBoxPointsType_048.Text = GlobalFunctions.GetByID(48, "");
                // The same ID can serve several controls: 48 fills both the group box and this
                // label.
                GlobalVariables.Form.PointSettings.label_048.Text = GlobalFunctions.GetByID(48, "");
                GlobalVariables.Form.PointSettings.GroupOtherSettings_025.Text = GlobalFunctions.GetByID(25, "");
                GlobalVariables.Form.PointSettings.label_047.Text = GlobalFunctions.GetByID(47, "");
                GlobalVariables.Form.PointSettings.gb_label_028.Text = GlobalFunctions.GetByID(28, "");
                GlobalVariables.Form.PointSettings.ButtonUploadToCentral_029.Text = GlobalFunctions.GetByID(29, "");
                GlobalVariables.Form.PointSettings.ButtonUploadALLToCentral_030.Text = GlobalFunctions.GetByID(30, "");
                GlobalVariables.Form.PointSettings.gb_label_031.Text = GlobalFunctions.GetByID(31, "");
                // The group label and the download button share text 31; changing the ID for one
                // leaves the other unchanged.
                GlobalVariables.Form.PointSettings.ButtonDownload_031.Text = GlobalFunctions.GetByID(31, "");
                GlobalVariables.Form.PointSettings.gb_label_032.Text = GlobalFunctions.GetByID(32, "");
                // The action button takes its caption from ID 36, the same text as the View radio
                // button and its group label.
                GlobalVariables.Form.PointSettings.ButtonAction_036.Text = GlobalFunctions.GetByID(36, "");
                GlobalVariables.Form.PointSettings.RadioButton_ADD_033.Text = GlobalFunctions.GetByID(33, "");
                GlobalVariables.Form.PointSettings.RadioButton_Modify_034.Text = GlobalFunctions.GetByID(34, "");
                GlobalVariables.Form.PointSettings.RadioButton_Delete_035.Text = GlobalFunctions.GetByID(35, "");
                GlobalVariables.Form.PointSettings.RadioButton_View_036.Text = GlobalFunctions.GetByID(36, "");
                GlobalVariables.Form.PointSettings.gb_label_036.Text = GlobalFunctions.GetByID(36, "");
                GlobalVariables.Form.PointSettings.s_label_038.Text = GlobalFunctions.GetByID(38, "");
                GlobalVariables.Form.PointSettings.s_label_004.Text = GlobalFunctions.GetByID(4, "");
                GlobalVariables.Form.PointSettings.s_label_039.Text = GlobalFunctions.GetByID(39, "");
                GlobalVariables.Form.PointSettings.s_label_072.Text = GlobalFunctions.GetByID(72, "");
                GlobalVariables.Form.PointSettings.GetAllRowsFromDB_037.Text = GlobalFunctions.GetByID(37, "");

                // From here on, message texts are cached for dialogs instead of being set on
                // controls, so a language change only reaches them when this method runs again.
                select_id_point = GlobalFunctions.GetByID(10486, "");
                select_cp = GlobalFunctions.GetByID(10469, "");
                select_loop = GlobalFunctions.GetByID(10455, "");
                select_point = GlobalFunctions.GetByID(10474, "");
                insert_np = GlobalFunctions.GetByID(10487, "");
                list_empty = GlobalFunctions.GetByID(10222, "");
                update_list = GlobalFunctions.GetByID(10488, "");
                // Assignment order does not match field declaration order; each field is set
                // exactly once, so order here has no effect.
                not_connect = GlobalFunctions.GetByID(10415, "");
                fill_fields = GlobalFunctions.GetByID(10482, "");
                program_number_max = GlobalFunctions.GetByID(10489, "");
                // cp_number and CP_number differ only in case and come from different IDs, 10411
                // and 10456.
                cp_number = GlobalFunctions.GetByID(10411, "");
                miss_info = GlobalFunctions.GetByID(10483, "");
                refuse_data = GlobalFunctions.GetByID(10404, "");
                select_action = GlobalFunctions.GetByID(10485, "");
                filter_param = GlobalFunctions.GetByID(10490, "");
                max_points = GlobalFunctions.GetByID(10497, "");
                CP_number = GlobalFunctions.GetByID(10456, "");
                information = GlobalFunctions.GetByID(10511, "");
                point_number = GlobalFunctions.GetByID(10512, "");
                program_number = GlobalFunctions.GetByID(10513, "");
                exist = GlobalFunctions.GetByID(10426, "");
                // confirmation is read from ID 10331, outside the 10400 to 10536 span used by the
                // other messages.
                confirmation = GlobalFunctions.GetByID(10331, "");
                modify_point = GlobalFunctions.GetByID(10532, "");
                to = GlobalFunctions.GetByID(10536, "");
                change_inrelays = GlobalFunctions.GetByID(10533, "");
                delete_point = GlobalFunctions.GetByID(10534, "");
                delete_relays = GlobalFunctions.GetByID(10535, "");
            }

        }

    }
}
