namespace SeltaRa.Forms
{
    using System.Windows.Forms;
    using SeltaRa.Forms.Camera;
    using SeltaRa.Forms.Online;

    /// <summary>
    /// TEMPORARY stand-in: the members of the online window (FormOnline*.cs) that the event reader
    /// (Classes/Communications/Online.cs) uses, so that it compiles while FormOnline*.cs are not in
    /// the build yet. Delete this file when FormOnline*.cs come into the build: they declare all
    /// of these.
    /// </summary>
    public partial class FormOnline : Form
    {
        public PictureBox PictureBoxBatteryState;
        public PictureBox PictureBoxShowEvent;
        public Label LabelLastEvent;
        public Label LabelFirstEvent;
        public Label LabelGetTotalEvents;
        public ListBox ListLogger;
        public OnlineEvents OnlineEventsList;
        public CameraPanelViewer CameraPanelViewer;
        /// <summary>FormMain sets it before closing the window (issue 6).</summary>
        public bool CloseAnyWhere { get; set; }

        public void OpenMap(string ID, int class_name) { }

        public void RemoveIntoMapAt(string ID) { }

        public void AddState(int key, int cid, bool on) { }

        public int wait_sleep;
    }
}
