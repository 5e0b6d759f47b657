using System.Collections.Generic;
using System.Drawing.Text;
using System.IO.Ports;
using System.ServiceModel;
using System.Windows.Forms;


namespace SeltaRa.Forms
{
    public partial class FormOnline : SeltaRa.Themes.FormStyle
    {
        /// <summary>
        /// Shared by every FormOnline instance because it is static; it starts null and nothing in
        /// this file assigns it.
        /// </summary>
        private static ContextMenuStrip max_manual_on_off = null;
        private static ContextMenuStrip max_evacuation_on_off = null;
        private static ContextMenuStrip max_silence_on_off = null;
        private static ContextMenuStrip max_delay_on_off = null;

        private static List<string> MapsID = new List<string>();
        private class IconInfo
        {
            /// <summary>
            /// These properties are static, so IconInfo holds a single ID, MapID and MapPath for
            /// the whole process, not one set per icon.
            /// </summary>
            public static string ID { get; set; }
            public static string MapID { get; set; }
            public static string MapPath { get; set; }
        }

        public class LanguageSet
        {
            public LanguageSet()
            {

            }
            /// <summary>
            /// Only sets text from GlobalFunctions.GetByID, so SetLanguage must run after
            /// GlobalVariables.Form.OnlineMode exists, or every line here reaches into an unset
            /// form.
            /// </summary>
            public static void SetLanguage()
            {
                GlobalVariables.Form.OnlineMode.Text = GlobalFunctions.GetByID(10236, "");
                GlobalVariables.Form.OnlineMode.label6_10237.Text = GlobalFunctions.GetByID(10237, "");
                GlobalVariables.Form.OnlineMode.label1_10157.Text = GlobalFunctions.GetByID(10157, "");
                GlobalVariables.Form.OnlineMode.label2_10165.Text = GlobalFunctions.GetByID(10165, "");
                GlobalVariables.Form.OnlineMode.label_show_event_line_info_10112.Text = GlobalFunctions.GetByID(10112, "");
                GlobalVariables.Form.OnlineMode.label9_10238.Text = GlobalFunctions.GetByID(10238, "");

                // Replaces the English defaults declared below; once this has run, the outer
                // class's command labels hold the translated text from GetByID.
                no_delay = GlobalFunctions.GetByID(10348, "");
                silence_sounders = GlobalFunctions.GetByID(10349, "");
                evacuate = GlobalFunctions.GetByID(10350, "");
                manual_mode = GlobalFunctions.GetByID(10354, "");
                buzzer = GlobalFunctions.GetByID(10351, "");
                general_reset = GlobalFunctions.GetByID(10352, "");
                system_test = GlobalFunctions.GetByID(10353, "");
                test_mode = GlobalFunctions.GetByID(10280, "");
                enable_point = GlobalFunctions.GetByID(10272, "");
                general_relays = GlobalFunctions.GetByID(10275, "");
                monitor = GlobalFunctions.GetByID(10271, "");

                camera1_available = GlobalFunctions.GetByID(10452, "");
                camera2_available = GlobalFunctions.GetByID(10453, "");
                camera3_available = GlobalFunctions.GetByID(10454, "");
                cid_valid = GlobalFunctions.GetByID(10456, "");
                evacuation_msg = GlobalFunctions.GetByID(10478, "");
                confirmation = GlobalFunctions.GetByID(10331, "");
                close_online = GlobalFunctions.GetByID(10531, "");
            }
        }
        private static ContextMenuStrip max_on_off = new ContextMenuStrip();


        /// <summary>
        /// Stays empty until SetLanguage fills it, so any use before then shows blank text.
        /// </summary>
        private static string close_online = "";
        /// <summary>
        /// Holds the English fallback until SetLanguage overwrites it with the text for ID 10348.
        /// </summary>
        public static string no_delay = "no delay";
        public static string silence_sounders = "silence sounders";
        public static string evacuate = "evacuate";
        public static string manual_mode = "manual mode";
        public static string buzzer = "buzzer";
        public static string general_reset = "general reset";
        public static string system_test = "system test";
        public static string test_mode = "test mode";
        public static string enable_point = "enable_point";
        public static string general_relays = "activate general relays";
        public static string monitor = "monitor";
        /// <summary>
        /// CID pairs with On, so one entry records whether one command button is switched on and
        /// under which Name.
        /// </summary>
        public class ButtonState
        {
            public int CID { get; set; }
            public bool On { get; set; }
            public string Name { get; set; }
        }
        private static string evacuation_msg = "";
        public class ButtonsName
        {
            public ButtonsName() { }
            /// <summary>
            /// These are identifier strings, not labels, so SetLanguage leaves them unchanged.
            /// </summary>
            public static string NoDelay = "ButtonNoDelay";
            public static string SilenceSounders = "ButtonSilenceSounders";
            public static string Evacuate = "ButtonEvacuation";
            public static string ManualMode = "ButtonManualMode";
        }

        public class MAXButtonsName
        {
            /// <summary>
            /// Static flags, one per command, shared by every form instance; each starts false.
            /// </summary>
            public static bool NoDelay { get; set; }
            public static bool SilenceSounders { get; set; }
            public static bool Evacuate { get; set; }
            public static bool ManualMode { get; set; }
        }
        private static string confirmation = "";
        private delegate void ApplicationOnlineMessageEventsDelegate();
        /// <summary>
        /// Static list, so its contents persist across FormOnline instances until something clears
        /// it.
        /// </summary>
        private static List<SeltaRa.Themes.IconPoints> ListIconPoints = new List<Themes.IconPoints>();
    }
}
