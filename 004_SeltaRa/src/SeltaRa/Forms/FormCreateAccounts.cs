namespace SeltaRa.Forms
{
    /// <summary>
    /// The user accounts of settings.config. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormCreateAccounts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Name of the window that opened it.
        /// </summary>
        public string InovedBy { get; set; }
    }
}
