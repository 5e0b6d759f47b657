namespace SeltaRa.Forms
{
    /// <summary>
    /// The application options (settings.config application_options), opened from Edition. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormOptions : System.Windows.Forms.Form
    {
    }
}
