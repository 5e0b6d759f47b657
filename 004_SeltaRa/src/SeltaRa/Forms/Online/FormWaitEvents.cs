namespace SeltaRa.Forms.Online
{
    using System.Windows.Forms;

    /// <summary>
    /// Shown while the events stored in a panel are downloaded. Declared with the members the
    /// event reader sets; the window belongs to the online issue.
    /// </summary>
    public partial class FormWaitEvents : Form
    {
        public int CID { get; set; }
        /// <summary>Events the panel announced.</summary>
        public int GetCount { get; set; }
        /// <summary>Events received so far.</summary>
        public int GetDone { get; set; }
    }
}
