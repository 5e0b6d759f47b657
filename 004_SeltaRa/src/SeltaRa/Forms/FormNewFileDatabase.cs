namespace SeltaRa.Forms
{
    /// <summary>
    /// Creates a new project data file. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormNewFileDatabase : System.Windows.Forms.Form
    {
    }
}
