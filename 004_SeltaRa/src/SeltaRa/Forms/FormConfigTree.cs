namespace SeltaRa.Forms
{
    /// <summary>
    /// The configuration tree as a separate window. It holds only what its callers use.
    /// </summary>
    public class FormConfigTree : System.Windows.Forms.Form
    {
    }
}
