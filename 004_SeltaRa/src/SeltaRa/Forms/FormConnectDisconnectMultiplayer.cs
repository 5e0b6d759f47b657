namespace SeltaRa.Forms
{
    /// <summary>
    /// The Ethernet connection to the panels. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormConnectDisconnectMultiplayer : System.Windows.Forms.Form
    {
        /// <summary>
        /// While true, closing the window only hides it.
        /// </summary>
        public bool OnlyHide { get; set; }
    }
}
