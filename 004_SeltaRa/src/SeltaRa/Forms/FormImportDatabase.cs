namespace SeltaRa.Forms
{
    /// <summary>
    /// Imports a data file. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormImportDatabase : System.Windows.Forms.Form
    {
    }
}
