namespace SeltaRa
{
    using System.Drawing;

    /// <summary>
    /// The colours shared by the windows: bars, LEDs of the panels and the event classes of the online list.
    /// </summary>
    public static class ColorList
    {
        // Bars: the brand blue, the colour while a file loads and the colour when the connection is lost.
        public static Color Zallavan = Color.FromArgb(26, 65, 117);
        public static Color Default = Color.FromArgb(26, 65, 117);
        public static Color Loading = Color.FromArgb(202, 81, 0);
        public static Color Disconnected = Color.FromArgb(64, 64, 64);

        // LEDs: off, connected, online, busy, error.
        public static Color Led_Default = Color.FromArgb(160, 160, 160);
        public static Color Led_Green = Color.FromArgb(0, 192, 0);
        public static Color Led_Blue = Color.FromArgb(30, 144, 255);
        public static Color Led_Orange = Color.FromArgb(255, 140, 0);
        public static Color Led_Red = Color.FromArgb(220, 0, 0);

        // Event classes (all, alarms, faults, cancelled, in test, shots).
        public static Color GLB_CLASS_ALL = Color.White;
        public static Color GLB_CLASSE_ALARMES = Color.FromArgb(255, 110, 110);
        public static Color GLB_CLASSE_AVERIES = Color.FromArgb(255, 230, 100);
        public static Color GLB_CLASSE_ANULADES = Color.FromArgb(200, 200, 200);
        public static Color GLB_CLASSE_EN_PROVES = Color.FromArgb(140, 190, 255);
        public static Color GLB_CLASSE_DISPAROS = Color.FromArgb(255, 170, 80);
    }
}
