using System;
using System.Windows.Forms;

namespace SeltaRa.Forms.Receive_Settings
{
    /// <summary>
    /// History filter form
    /// </summary>
    public partial class HistoryFilter : SeltaRa.Themes.FormStyle
    {
        /// <summary>
        /// Get search by date text
        /// </summary>
        public string get_search_by_date_text = "";

        /// <summary>
        /// Search by date checkbox value
        /// </summary>
        public bool class_search_by_date = false;

        /// <summary>
        /// All values
        /// </summary>
        public int class_all = -1;

        /// <summary>
        /// Alarm from dispositive
        /// </summary>
        public int class_alarm = -1;

        /// <summary>
        /// Fault
        /// </summary>
        public int class_fault = -1;

        /// <summary>
        /// Cancel
        /// </summary>
        public int class_canceled = -1;

        /// <summary>
        /// Triggered
        /// </summary>
        public int class_triggered = -1;

        /// <summary>
        /// Alarm N. C
        /// </summary>
        public int class_alarm_NC = -1;

        /// <summary>
        /// Alarm test
        /// </summary>
        public int class_alarm_test = -1;

        /// <summary>
        /// Alarm test N. C
        /// </summary>
        public int class_alarm_test_NC = -1;

        /// <summary>
        /// By date
        /// </summary>
        public int class_byDate = -1;

        /// <summary>
        /// Set language
        /// </summary>
        public void SetLanguage()
        {
            LanguageCentral.SetLanguage();
        }

        /// <summary>
        /// On load frm
        /// </summary>
        /// <param name="e">Args</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetLanguage();
        }

        /// <summary>
        /// HistoryFilter public 
        /// </summary>
        public HistoryFilter()
        {
            InitializeComponent();

            // These run after InitializeComponent so they replace the captions set by the
            // designer. Each ID matches the numeric suffix of its control's name.
            RBSB_01_10229.Text = GlobalFunctions.GetByID(10229, "");
            RBSB_02_10230.Text = GlobalFunctions.GetByID(10230, "");
            RBSB_03_10231.Text = GlobalFunctions.GetByID(10231, "");
            RBSB_04_10232.Text = GlobalFunctions.GetByID(10232, "");
            RBSB_05_10233.Text = GlobalFunctions.GetByID(10233, "");
            RBSB_06_10234.Text = GlobalFunctions.GetByID(10234, "");

            groupBoxModern1_10226.Text = GlobalFunctions.GetByID(10226, "");

            groupBoxModern2_10539.Text = GlobalFunctions.GetByID(10539, "");
            search_by_date_10540.Text = GlobalFunctions.GetByID(10540, "");
            ButtonCancel_10079.Text = GlobalFunctions.GetByID(10079, "");

            button_filter_by_10235.Text = GlobalFunctions.GetByID(10235, "");
            this.Text = GlobalFunctions.GetByID(10541, "");

        }

        /// <summary>
        /// Set filter method
        /// </summary>
        private void SetFilter()
        {
            // Each category is a separate check box, so several can be set at once. Every checked
            // box writes its own fixed value and every unchecked one leaves its field at -1.
            // Nothing is reset here, so a field set by an earlier call stays set on a later one.
            if (RBSB_01_10229.Checked) // All
            {
                class_all = 200;
            }

            if (RBSB_02_10230.Checked) // alarm
            {
                class_alarm = 0;
            }

            if (RBSB_03_10231.Checked) // fault
            {
                class_fault = 1;
            }

            if (RBSB_04_10232.Checked) // canceled
            {
                class_canceled = 2;
            }

            // The order of the tests does not follow the values. RBSB_06 gives 3, RBSB_08 gives 4,
            // RBSB_05 gives 5 and RBSB_07 gives 6.
            if (RBSB_06_10234.Checked) // trigged
            {
                class_triggered = 3;
            }

            if (RBSB_08_10230.Checked) // Alarm N.C
            {
                class_alarm_NC = 4;
            }

            if (RBSB_05_10233.Checked) // test
            {
                class_alarm_test = 5;
            }

            if (RBSB_07_10233.Checked) // test N.C
            {
                class_alarm_test_NC = 6;
            }

            // The date text is copied as typed, with no parsing, and only while the box is
            // checked.
            if(search_by_date_10540.Checked) // Search By Date
            {
                class_byDate = 100;
                class_search_by_date = true;

                get_search_by_date_text = searchByDate.Text;
            }
        }

        /// <summary>
        /// The choices are returned only through the public fields. No DialogResult is set, so
        /// Filter By and Cancel close the form the same way.
        /// </summary>
        private void button_filter_by_Click(object sender, EventArgs e)
        {
            SetFilter();
            Close();
        }

        /// <summary>
        /// Both branches clear the text, so the text preset in the designer never reaches
        /// get_search_by_date_text. The box starts disabled and is editable only while checked.
        /// </summary>
        private void search_by_date_10540_CheckedChanged(object sender, EventArgs e)
        {
            if (search_by_date_10540.Checked)
            {
                class_search_by_date = true;
                searchByDate.Enabled = true;
                searchByDate.Text = "";
            }
            else
            {
                class_search_by_date = false;
                searchByDate.Enabled = false;
                searchByDate.Text = "";
            }
        }

        /// <summary>
        /// SetFilter is skipped, so every class_ value keeps its previous value.
        /// class_search_by_date can still be true, because CheckedChanged writes it directly.
        /// </summary>
        private void ButtonCancel_10079_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Languaje Generate code

        /// <summary>
        /// Language generator
        /// </summary>
        public class LanguageCentral
        {
            /// <summary>
            /// Set language
            /// </summary>
            public static void SetLanguage()
            {
            }
        }

        #endregion
    }
}
