namespace SeltaRa.Forms.Online
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Log window of the frames received in online mode. Declared with the member the event
    /// reader uses; the window belongs to the online issue.
    /// </summary>
    public partial class FormOnlineDebug : Form
    {
        private readonly List<string> log = new List<string>();

        /// <summary>Each value set is appended to the log as a line.</summary>
        public string TextLog
        {
            get { return string.Join("\r\n", log); }
            set { log.Add(value); }
        }
    }
}
