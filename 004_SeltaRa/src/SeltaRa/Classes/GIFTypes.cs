namespace SeltaRa
{
    using System.Drawing;
    using SeltaRa.Properties;

    /// <summary>
    /// The pictures a point icon on the online map shows around itself for the class of its event.
    /// </summary>
    public static class GIFTypes
    {
        public static Image Alarm { get { return Resources.fire.ToBitmap(); } }
        public static Image Fault { get { return Resources.caution_24; } }
        public static Image Cancelled { get { return Resources.zone_has_cancelled; } }
        public static Image TestMode { get { return Resources.led36x36; } }
    }
}
