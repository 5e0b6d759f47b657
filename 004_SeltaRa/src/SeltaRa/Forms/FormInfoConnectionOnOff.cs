namespace SeltaRa.Forms
{
    /// <summary>
    /// Tells that the panel link is being connected or disconnected. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormInfoConnectionOnOff : System.Windows.Forms.Form
    {
    }
}
