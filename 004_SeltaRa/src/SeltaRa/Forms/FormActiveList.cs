namespace SeltaRa.Forms
{
    /// <summary>
    /// The activation list page, shown in the main window. It holds only what its callers use.
    /// </summary>
    public class FormActiveList : System.Windows.Forms.Form
    {
        public FormActiveList()
        {
            Name = "FormActiveList";
        }
    }
}
