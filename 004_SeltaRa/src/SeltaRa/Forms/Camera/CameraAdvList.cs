#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using SeltaRa.Properties;

#endregion Using Directives

namespace SeltaRa.Forms.Camera
{
    /// <summary>
    /// Extended listbox class for images and columns.
    /// </summary>
    internal class CameraAdvList : ListBox
    {
        /// <summary>
        /// Default row height in pixels. Every row uses it because MeasureItem always returns it.
        /// </summary>
        private int set_item_heigh = 64;

        public CameraAdvList()
        {
            this.DoubleBuffered = true;
            // OwnerDrawVariable makes the list box raise MeasureItem for each entry, which applies
            // SetItemHeight to every row.
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>
        /// Takes effect for rows measured after the change.
        /// </summary>
        public int SetItemHeight
        {
            get { return set_item_heigh; }
            set { set_item_heigh = value; }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = set_item_heigh;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // Skipped in the designer, where the items and the default picture are not available.
            if (this.DesignMode)
            {
                return;
            }

            // An index of -1 means the list has no entry to draw.
            if (e == null || e.Index == -1)
            {
                return;
            }

            // Get the corresponding item
            int itemIndex = e.Index;
            ItemsInfo item = this.Items[itemIndex] as ItemsInfo;

            // Draw the background
            e.DrawBackground();

            // Draw the item
            item.DrawItem(e.Graphics, e.Bounds, this.Font, false);
        }
    }

    /// <summary>
    /// One camera entry for CameraAdvList. ToString supplies the name for name-only drawing.
    /// </summary>
    public class ItemsInfo
    {
        public Image ItemImage { get; set; }
        public string ItemLabel { get; set; }
        public string ItemIP { get; set; }
        public string ItemPort { get; set; }
        public string ItemFPS { get; set; }
        public string ItemUsername { get; set; }
        public string ItemPassword { get; set; }
        public string ItemDBID { get; set; }
        public string ItemSnapshot { get; set; }
        public string ItemAutoPlay { get; set; }

        public ItemsInfo(Image image, string label, string ip, string port, string fps, string user, string pass,
                            string snapshot, string auto_play, string db_id = "")
        {
            this.ItemImage = image;
            this.ItemLabel = label;
            this.ItemIP = ip;
            this.ItemPort = port;
            this.ItemFPS = fps;
            this.ItemUsername = user;
            this.ItemPassword = pass;
            this.ItemSnapshot = snapshot;
            this.ItemAutoPlay = auto_play;
            this.ItemDBID = db_id;
        }

        public override string ToString()
        {
            return ItemLabel;
        }

        public string TextData()
        {
            return ItemLabel + "\n" + ItemIP + "\n" + ItemPort + "\n";
        }

        /// <summary>
        /// This version has no exception handling. A null graphics or a failed draw reaches the
        /// caller.
        /// </summary>
        public void DrawItem(Graphics graphics, Rectangle bounds, Font font, bool showNameOnly)
        {
            /* Draw image on bounds */
            int pixels = (int)(bounds.Height * 0.05);
            int imageBounds = bounds.Height - 2 * pixels;
            Rectangle rectSrc = new Rectangle(0, 0, 0, 0);

            Rectangle rectDest = new Rectangle(bounds.Left + pixels, bounds.Top + pixels,
                                               imageBounds, imageBounds);

            // The default picture is stored in the item, so later draws reuse it.
            if (ItemImage == null)
            {
                ItemImage = Resources.noimage_cam;
            }

            // The whole source image is scaled into the square, so pictures that are not square
            // get stretched.
            rectSrc = new Rectangle(0, 0, ItemImage.Width, ItemImage.Height);
            graphics.DrawImage(ItemImage, rectDest, rectSrc, GraphicsUnit.Pixel);

            /* Draw the text to the right of the image*/
            int textLeft = rectDest.Right + pixels;
            int textWidth = bounds.Width - textLeft;

            Rectangle textBounds = new Rectangle(textLeft, bounds.Top, textWidth, bounds.Height);

            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.LineAlignment = StringAlignment.Center;
                if (showNameOnly)
                {
                    graphics.DrawString(this.ToString(), font, Brushes.Black, textBounds, stringFormat);
                }
                else
                {
                    graphics.DrawString(this.TextData(), font, Brushes.Black, textBounds, stringFormat);
                }
            }
        }
    }
}
