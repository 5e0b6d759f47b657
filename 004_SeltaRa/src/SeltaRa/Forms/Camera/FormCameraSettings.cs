namespace SeltaRa.Forms.Camera
{
    /// <summary>
    /// The camera settings. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormCameraSettings : System.Windows.Forms.Form
    {
    }
}
