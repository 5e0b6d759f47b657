namespace SeltaRa.Forms
{
    /// <summary>
    /// The configuration tree as a separate window. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormConfigTree : System.Windows.Forms.Form
    {
    }
}
