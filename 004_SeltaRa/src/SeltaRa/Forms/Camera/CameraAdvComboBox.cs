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
    internal class CameraAdvComboBox : ComboBox
    {
        /// <summary>
        /// Default row size for the drop-down entries, in pixels. MeasureItem and the drop-down
        /// size both read these.
        /// </summary>
        private int set_item_width = 300;
        private int set_item_heigh = 75;

        public CameraAdvComboBox()
        {
            this.DoubleBuffered = true;
            // DropDownList keeps the text portion read-only, so the box can only show one of the
            // listed cameras.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // OwnerDrawVariable makes the control raise MeasureItem for each entry, so every row
            // gets the height and width set below.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            // Mono sizes the open list by ItemHeight, not by the measured rows.
            this.ItemHeight = set_item_heigh;
            // Sized to show three full rows plus a 5 pixel margin, e.g. 3 * 75 + 5 = 230. This is
            // computed once here, so a later change to SetItemHeight does not resize the
            // drop-down.
            this.DropDownHeight = 3 * set_item_heigh + 5;
            // Set once at construction, so changing SetItemWidth later does not widen the
            // drop-down.
            this.DropDownWidth = set_item_width;
        }

        public int SetItemWidth
        {
            get { return set_item_width; }
            set { set_item_width = value; }
        }

        /// <summary>
        /// Takes effect for rows measured after the change. DropDownHeight keeps the value computed
        /// in the constructor.
        /// </summary>
        public int SetItemHeight
        {
            get { return set_item_heigh; }
            set { set_item_heigh = value; }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Every entry gets the same size whatever the base handler chose.
            e.ItemHeight = set_item_heigh;
            e.ItemWidth = set_item_width;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            try
            {
                // Skipped in the designer, where the items and the default picture are not
                // available.
                if (this.DesignMode)
                {
                    return;
                }

                // An index of -1 means there is no entry to draw, for example when nothing is
                // selected.
                if (e == null || e.Index == -1)
                {
                    return;
                }

                // Get the corresponding item
                int itemIndex = e.Index;
                CameraAdvComboBoxItemsInfo item =
                                    this.Items[itemIndex] as CameraAdvComboBoxItemsInfo;

                // Draw the background
                e.DrawBackground();

                // Draw the item
                if (e.Bounds.Height < this.ItemHeight)
                {
                    item.DrawItem(e.Graphics, e.Bounds, this.Font, true);
                }
                else
                {
                    item.DrawItem(e.Graphics, e.Bounds, this.Font, false);
                }
            }
            catch (FormatException) { }
        }

        #region CameraAdvComboBoxItemsInfo class

        /// <summary>
        /// One camera entry. ToString supplies the name for the text portion and for name-only
        /// rows.
        /// </summary>
        public class CameraAdvComboBoxItemsInfo
        {
            public Image ItemImage { get; set; }
            public string ItemLabel { get; set; }
            public string ItemIP { get; set; }
            public string ItemPort { get; set; }
            public string ItemFPS { get; set; }
            public string ItemUsername { get; set; }
            public string ItemPassword { get; set; }
            public string ItemDBID { get; set; }
            public CameraAdvComboBoxItemsInfo(Image image, string label, string ip, string port, string fps, string user, string pass, string db_id = "")
            {
                this.ItemImage = image;
                this.ItemLabel = label;
                this.ItemIP = ip;
                this.ItemPort = port;
                this.ItemFPS = fps;
                this.ItemUsername = user;
                this.ItemPassword = pass;
                this.ItemDBID = db_id;
            }

            public override string ToString()
            {
                return ItemLabel;
            }

            public string TextData()
            {
                // The name, address and port on three lines, drawn centred beside the picture.
                return ItemLabel + "\n" + ItemIP + "\n" + ItemPort + "\n";
            }

            /// <summary>
            /// Draws a square picture at the left of the bounds and the camera text to its right.
            /// Any failure is reported in a message box and not rethrown.
            /// </summary>
            public void DrawItem(Graphics graphics, Rectangle bounds, Font font, bool show_name_only)
            {
                try
                {
                    if (graphics == null)
                    {
                        return;
                    }

                    /* Draw image on bounds */
                    int pixels = (int)(bounds.Height * 0.05);
                    int imageBounds = bounds.Height - 2 * pixels;
                    Rectangle rectSrc = new Rectangle(0, 0, 0, 0);

                    Rectangle rectDest = new Rectangle(bounds.Left + pixels, bounds.Top + pixels,
                                                       imageBounds, imageBounds);

                    // The default picture is stored in the item, so later draws reuse it and
                    // ItemImage is never null after the first draw.
                    if (ItemImage == null)
                    {
                        ItemImage = Resources.noimage_cam;
                    }

                    // The whole source image is scaled into the square, so pictures that are not
                    // square get stretched.
                    rectSrc = new Rectangle(0, 0, ItemImage.Width, ItemImage.Height);
                    graphics.DrawImage(ItemImage, rectDest, rectSrc, GraphicsUnit.Pixel);

                    /* Draw the text to the right of the image*/
                    int textLeft = rectDest.Right + pixels;
                    int textWidth = bounds.Width - textLeft;

                    Rectangle textBounds = new Rectangle(textLeft, bounds.Top, textWidth, bounds.Height);

                    using (StringFormat stringFormat = new StringFormat())
                    {
                        // Centres the text block vertically in the row. It is not centred
                        // horizontally.
                        stringFormat.LineAlignment = StringAlignment.Center;
                        if (show_name_only)
                        {
                            graphics.DrawString(this.ToString(), font, Brushes.Black, textBounds, stringFormat);
                        }
                        else
                        {
                            graphics.DrawString(this.TextData(), font, Brushes.Black, textBounds, stringFormat);
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Exception: CACB-DI: " + e.Message);
                }
            }
        }

        #endregion
    }
}
