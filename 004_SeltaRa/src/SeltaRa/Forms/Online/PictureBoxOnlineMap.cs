using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Thumbnail of one floor plan in the online window's map list. It keeps the plan (MapMap,
    /// MapPath, MapID) and the zoom state the plan was last shown with: its size, location, the net
    /// zoom steps (level) and the factor the icon positions are scaled by.
    /// </summary>
    public class PictureBoxOnlineMap : PictureBox
    {
        public double zoom_ratio = 1.0;
        public int level = 0;
        public double icons_zoom_factor = 1.0;
        public Size size;
        public Point location;
        public string MapID { get; set; }
        public string MapPath { get; set; }
        public Image MapMap { get; set; }

        /// <summary>Shows this plan again, as a click on the thumbnail does.</summary>
        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }
    }
}
