namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Test mode dialog of the online window for the selected panel (CID). Declared with what its
    /// callers use; a later issue gives it its work.
    /// </summary>
    public class FormTestMode : System.Windows.Forms.Form
    {
        public int CID { get; set; }
    }
}
