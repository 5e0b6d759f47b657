namespace SeltaRa.Forms.Online
{
    using System;

    /// <summary>
    /// Shown while a panel that was switched online sends the events it holds (the initial
    /// burst). It counts them (GetCount announced, GetDone received) and is closed by the panel's
    /// end-of-burst order; closing it gives the online window back to the user.
    /// </summary>
    public partial class FormWaitEvents : SeltaRa.Themes.FormStyle
    {
        private int cid = 0;
        private int get_count = 0;
        private int get_done = 0;

        public FormWaitEvents()
        {
            InitializeComponent();
            ShowState();
        }

        public int CID
        {
            get { return cid; }
            set { cid = value; ShowState(); }
        }

        /// <summary>Events the panel announced.</summary>
        public int GetCount
        {
            get { return get_count; }
            set { get_count = value; ShowState(); }
        }

        /// <summary>Events received so far.</summary>
        public int GetDone
        {
            get { return get_done; }
            set { get_done = value; ShowState(); }
        }

        private void ShowState()
        {
            this.Text = GlobalFunctions.GetByID(10236, "") + " - " + GlobalFunctions.GetByID(10411, "") + cid.ToString("00");
            LabelEvents.Text = GlobalFunctions.GetByID(10237, "") + ": " + get_done + " / " + get_count;
            ProgressBarEvents.Maximum = Math.Max(get_count, 1);
            ProgressBarEvents.Value = Math.Min(get_done, ProgressBarEvents.Maximum);
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (GlobalVariables.Form.OnlineMode != null && !GlobalVariables.Form.OnlineMode.IsDisposed)
            {
                GlobalVariables.Form.OnlineMode.Enabled = true;
            }
        }
    }
}
