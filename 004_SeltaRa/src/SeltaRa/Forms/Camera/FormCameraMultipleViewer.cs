namespace SeltaRa.Forms.Camera
{
    /// <summary>
    /// Shows several cameras at once. Declared with what its callers use; a later issue gives it its work.
    /// </summary>
    public class FormCameraMultipleViewer : System.Windows.Forms.Form
    {
    }
}
