namespace SeltaRa.Forms
{
    /// <summary>
    /// Updates the program. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormApplicationUpdate : System.Windows.Forms.Form
    {
        /// <summary>
        /// True when the user asked for the update.
        /// </summary>
        public bool IsManual { get; set; }
    }
}
