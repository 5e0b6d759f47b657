namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Log window of the frames received in online mode: one hex line per frame the event reader
    /// handles, numbered.
    /// </summary>
    public partial class FormOnlineDebug : SeltaRa.Themes.FormStyle
    {
        public FormOnlineDebug()
        {
            InitializeComponent();
        }

        /// <summary>Each value set is appended to the log as a line.</summary>
        public string TextLog
        {
            get { return TextBoxLog.Text; }
            set { TextBoxLog.AppendText(value + "\r\n"); }
        }

        private void ButtonClear_Click(object sender, System.EventArgs e)
        {
            TextBoxLog.Clear();
        }
    }
}
