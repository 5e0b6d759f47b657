namespace SeltaRa.Printer
{
    using System.Drawing;

    public class PrintClass
    {
        /// <summary>
        /// One line of a report: a section header (TextLikeHeader), or a line of a record of PerLines
        /// lines (TextLines); BGInfo is the colour of its band.
        /// </summary>
        public class PrintInfo
        {
            public string TextLikeHeader { get; set; }
            public string TextLines { get; set; }
            public int PerLines { get; set; }
            public Color BGInfo { get; set; }
        }
    }
}
