namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Dialog of the online window that activates the general relays of the selected panel (CID).
    /// Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormActivateRelay : System.Windows.Forms.Form
    {
        public int CID { get; set; }
    }
}
