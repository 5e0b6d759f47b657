namespace SeltaRa.Forms
{
    /// <summary>
    /// Searches points, relays and zones of the open data file. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormSearchInAll : System.Windows.Forms.Form
    {
    }
}
