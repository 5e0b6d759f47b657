namespace SeltaRa.Forms.Camera
{
    using System.Windows.Forms;

    /// <summary>
    /// Panel that shows the stream of an IP camera. Declared with the members the event reader
    /// uses; the stream belongs to the camera issue.
    /// </summary>
    public class CameraPanelViewer : Panel
    {
        public string IP { get; set; }

        /// <summary>Stops showing the camera.</summary>
        public void StopNow()
        {
            BackgroundImage = null;
        }
    }
}
