using System;
using System.Windows.Forms;
using System.Drawing;

namespace SeltaRa.Forms.Map
{
    /// <summary>
    /// List of floor plans drawn by their items; each entry is a MapItemsInfo.
    /// </summary>
    class MapItemsAdvList : ListBox
    {
        private int set_item_heigh = 64;
        public int SetItemHeight
        {
            get { return set_item_heigh; }
            set {  set_item_heigh = value; }
        }
        public MapItemsAdvList()
        {
            this.DoubleBuffered = true;
            // Variable draw mode lets OnMeasureItem apply SetItemHeight; the height is read when
            // items are measured, so changing it later does not resize items already added.
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = this.set_item_heigh;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            if(this.DesignMode)
            {
                return;
            }
            else
            {
                // Index -1 comes when the list is empty and there is no item to draw.
                if (e == null || e.Index == -1) { return; }
                int index = e.Index;
                MapItemsInfo MapItem = this.Items[index] as MapItemsInfo;
                e.DrawBackground();
                // The full three-line text with the point and camera counts is always shown here,
                // never the label alone.
                MapItem.DrawItem(e.Graphics, e.Bounds, this.Font, false);
            }
        }
        public class MapItemsInfo
        {
            public string ItemID { get; set; }
            public Image ItemImage { get; set; }
            public string ItemFilePath { get; set; }
            public string ItemLabel { get; set; }
            public string ItemImageSize { get; set; }
            public string ItemTotalPoints { get; set; }
            public string ItemTotalCameras { get; set; }
            public int ImageWidth { get; set; }
            public int ImageHeight { get; set; }

            /// <summary>
            /// Only the image, path, label, size and counts are required; the database ID defaults
            /// to an empty string and the pixel sizes to zero.
            /// </summary>
            public MapItemsInfo(Image image, string file_path, string label, string image_size 
                , string total_points, string total_cameras, string db_id = "", int image_width = 0 
                , int image_height = 0)
            {
                this.ItemImage = image;
                this.ItemFilePath = file_path;
                this.ItemLabel = label;
                this.ItemImageSize = image_size;
                this.ItemTotalPoints = total_points;
                this.ItemTotalCameras = total_cameras;
                this.ItemID = db_id;
                this.ImageWidth = image_width;
                this.ImageHeight = image_height;
            }

            public override string ToString()
            {
                return this.ItemLabel;
            }

            public string TextData()
            {
                // One line each for the label, point count and camera count, with a trailing
                // newline.
                return ItemLabel + "\n" + ItemTotalPoints + "\n" + ItemTotalCameras + "\n";
            }

            public void DrawItem(Graphics graphics, Rectangle bounds, Font font, bool showNameOnly)
            {
                // The margin is 5% of the row height; with the default 64 that is 3 pixels, so the
                // image is a 58x58 square.
                int imageSpace = (int)(bounds.Height * 0.05);
                int imageSize = bounds.Height - (2 * imageSpace);

                Rectangle imageSource = new Rectangle(0, 0, 0, 0); // orign o imagen full size
                Rectangle imageDest = new Rectangle(bounds.Left + imageSpace
                    , bounds.Top + imageSpace, imageSize, imageSize);

                // A plan without a picture gets a fallback image and keeps it on later draws.
                if(this.ItemImage == null)
                {
                    this.ItemImage = SeltaRa.Properties.Resources.no_photo_64;
                }

                // The whole source image is scaled into the square, so images that are not square
                // get stretched.
                imageSource = new Rectangle(0, 0, this.ItemImage.Width, this.ItemImage.Height);

                graphics.DrawImage(this.ItemImage, imageDest, imageSource, GraphicsUnit.Pixel);

                int left = imageDest.Right + imageSpace;
                int width = bounds.Width - left;

                Rectangle textDest = new Rectangle(left, bounds.Top, width, bounds.Height);

                using (StringFormat stringFormat = new StringFormat())
                {
                    stringFormat.LineAlignment = StringAlignment.Center;
                    if(showNameOnly)
                    {
                        graphics.DrawString(this.ToString(), font, Brushes.Black, textDest, stringFormat);
                    }
                    else
                    {
                        graphics.DrawString(this.TextData(), font, Brushes.Black, textDest, stringFormat);
                    }
                }
            }
        }
    }
}
