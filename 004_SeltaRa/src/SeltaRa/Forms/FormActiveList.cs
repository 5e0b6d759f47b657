namespace SeltaRa.Forms
{
    /// <summary>
    /// The activation list page, shown in the main window. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormActiveList : System.Windows.Forms.Form
    {
        public FormActiveList()
        {
            Name = "FormActiveList";
        }
    }
}
