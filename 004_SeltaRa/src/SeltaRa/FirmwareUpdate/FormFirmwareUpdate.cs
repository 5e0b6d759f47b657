namespace SeltaRa.FirmwareUpdate
{
    /// <summary>
    /// Updates the panel firmware. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormFirmwareUpdate : System.Windows.Forms.Form
    {
    }
}
