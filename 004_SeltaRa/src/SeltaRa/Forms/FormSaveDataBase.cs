namespace SeltaRa.Forms
{
    /// <summary>
    /// Saves the open data file under another name. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormSaveDataBase : System.Windows.Forms.Form
    {
    }
}
