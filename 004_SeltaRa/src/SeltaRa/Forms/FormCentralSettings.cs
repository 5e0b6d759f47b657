namespace SeltaRa.Forms
{
    /// <summary>
    /// The control panel settings page, shown in the main window. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormCentralSettings : System.Windows.Forms.Form
    {
        public FormCentralSettings()
        {
            Name = "FormCentralSettings";
        }
    }
}
