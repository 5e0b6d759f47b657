using System;

namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Chooses the class of events the online list shows first: all (in arrival order), alarms,
    /// faults, cancelled, in test or activations, as the list's Filter menu does.
    /// </summary>
    public partial class FormEventFilters : SeltaRa.Themes.FormStyle
    {
        public FormEventFilters()
        {
            InitializeComponent();

            // Each ID matches the numeric suffix of its control's name.
            RBSB_01_10229.Text = GlobalFunctions.GetByID(10229, "");
            RBSB_02_10230.Text = GlobalFunctions.GetByID(10230, "");
            RBSB_03_10231.Text = GlobalFunctions.GetByID(10231, "");
            RBSB_04_10232.Text = GlobalFunctions.GetByID(10232, "");
            RBSB_05_10233.Text = GlobalFunctions.GetByID(10233, "");
            RBSB_06_10234.Text = GlobalFunctions.GetByID(10234, "");
            groupBoxModern1_10226.Text = GlobalFunctions.GetByID(10226, "");
            ButtonCancel_10079.Text = GlobalFunctions.GetByID(10079, "");
            button_filter_by_10235.Text = GlobalFunctions.GetByID(10235, "");
            this.Text = GlobalFunctions.GetByID(10235, "");
        }

        /// <summary>
        /// The online window sets TopLevel before ShowDialog; Mono shows a form when TopLevel is set
        /// to true, and ShowDialog then refuses it, so only a change is passed on.
        /// </summary>
        public new bool TopLevel
        {
            get { return base.TopLevel; }
            set { if (value != base.TopLevel) base.TopLevel = value; }
        }

        /// <summary>The class number of the checked choice (GetClassName; 100 for all).</summary>
        private int GetClass()
        {
            if (RBSB_02_10230.Checked) return Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES;
            if (RBSB_03_10231.Checked) return Classes.Communications.Online.GetClassName.GLB_CLASSE_AVERIES;
            if (RBSB_04_10232.Checked) return Classes.Communications.Online.GetClassName.GLB_CLASSE_ANULADES;
            if (RBSB_05_10233.Checked) return Classes.Communications.Online.GetClassName.GLB_CLASSE_EN_PROVES;
            if (RBSB_06_10234.Checked) return Classes.Communications.Online.GetClassName.GLB_CLASSE_DISPAROS;
            return Classes.Communications.Online.GetClassName.GLB_CLASS_ALL;
        }

        private void button_filter_by_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.Form.OnlineMode != null && !GlobalVariables.Form.OnlineMode.IsDisposed)
            {
                GlobalVariables.Form.OnlineMode.OnlineEventsList.EventListSortBy(GetClass(), -1);
            }
            Close();
        }

        private void ButtonCancel_10079_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
