namespace SeltaRa.Forms
{
    /// <summary>
    /// Exports the open data file. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormExportSaveDatabase : System.Windows.Forms.Form
    {
    }
}
