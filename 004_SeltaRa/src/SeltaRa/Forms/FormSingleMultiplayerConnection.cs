namespace SeltaRa.Forms
{
    /// <summary>
    /// Picks a single or a multiple panel connection. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormSingleMultiplayerConnection : System.Windows.Forms.Form
    {
    }
}
