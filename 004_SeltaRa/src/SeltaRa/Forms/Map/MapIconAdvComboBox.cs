using System;
using System.Windows.Forms;
using System.Drawing;

namespace SeltaRa.Forms.Map
{
    /// <summary>
    /// Drop-down list drawn by its items; each entry is a PointCamComboBoxItemsInfo, and any other
    /// item type makes the cast yield null.
    /// </summary>
    class MapIconAdvComboBox : ComboBox
    {
        private const int WM_PAINT = 0x000F;

        private int set_item_width = 300;
        public int SetItemWidth
        {
            get { return this.set_item_width; }
            set
            {
                this.set_item_width = value;
            }
        }

        private int set_item_heigh = 75;
        public int SetItemHeight
        {
            get { return this.set_item_heigh; }
            set
            {
                this.set_item_heigh = value;
                // Keeps the open list about three items tall: with the default 75 that is 3 * 75 +
                // 5 = 230 pixels.
                this.DropDownHeight = 3 * this.set_item_heigh + 5;
            }
        }

        private Color border_color = System.Drawing.Color.DarkGray;
        public Color BorderColor
        {
            get { return border_color; }
            set { border_color = value; }
        }

        /// <summary>
        /// The border line is drawn this far from the right edge, taken as the width of the
        /// drop-down arrow button.
        /// </summary>
        private int button_width = SystemInformation.HorizontalScrollBarArrowWidth;

        public MapIconAdvComboBox()
        {
            this.DoubleBuffered = true;
            this.FlatStyle = FlatStyle.Flat;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // Variable draw mode is needed so OnMeasureItem can set a custom item height and
            // width.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            // Mono sizes the open list by ItemHeight, not by the measured rows.
            this.ItemHeight = this.set_item_heigh;
            this.DropDownHeight = 3 * this.set_item_heigh + 5;
            // Only the constructor applies the width; changing SetItemWidth later does not update
            // DropDownWidth.
            this.DropDownWidth = set_item_width;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = this.set_item_heigh;
            e.ItemWidth = this.set_item_width;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            try
            {
                if (this.DesignMode)
                {
                    return;
                }
                // Index -1 arrives when the box has no selected item to draw, and there is nothing
                // to read from Items then.
                if (e == null || e.Index == -1) { return; }
                int index = e.Index;
                PointCamComboBoxItemsInfo UnitItem = this.Items[index] as PointCamComboBoxItemsInfo;
                // The edit area of the closed box is shorter than a list item, so there only the
                // label fits; inside the open list the full multi-line text is drawn.
                if (e.Bounds.Height < this.set_item_heigh)
                {
                    UnitItem.DrawItem(e, e.Bounds, this.Font, true);
                }
                else
                {
                    UnitItem.DrawItem(e, e.Bounds, this.Font, false);
                }
            }
            catch (System.FormatException)
            { }
        }

        protected override void WndProc(ref Message message)
        {
            // The border is drawn after the default paint so it stays on top of it; Flat style
            // alone does not use BorderColor.
            base.WndProc(ref message);
            if (message.Msg == MapIconAdvComboBox.WM_PAINT)
            {
                using (Graphics graphics = Graphics.FromHwnd(this.Handle))
                {
                    using (Pen borderPen = new Pen(this.border_color))
                    {
                        // Width - 1 and Height - 1 keep the right and bottom edges inside the
                        // window, since the rectangle outline covers one pixel past its size.
                        graphics.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
                        graphics.DrawLine(borderPen, this.Width - this.button_width, 
                            0, this.Width - this.button_width, this.Height);
                    }
                }
            }
        }

        public class PointCamComboBoxItemsInfo
        {
            public string ID { get; set; }
            public Image IconImage { get; set; }
            public Image MapID { get; set; }
            public string CentralNumber { get; set; }
            public string LoopNumber { get; set; }
            public string PointNumber { get; set; }
            public string ProgrammingNumber { get; set; }
            public string LabelName { get; set; }
            public string PointsType { get; set; }
            public bool Available { get; set; }

            public PointCamComboBoxItemsInfo()
            { }

            public override string ToString()
            {
                return LabelName;
            }

            /// <summary>
            /// Three lines: the label, then the programming number padded to five digits and the
            /// type, then central, loop and point numbers.
            /// </summary>
            public string TextData()
            {
                return LabelName + "\n"
                    + kernel.ToINT(ProgrammingNumber).ToString("00000") + " " + PointsType + "\n"
                    + "C:" + CentralNumber + " " + "B:" + LoopNumber + " " + "P:" + PointNumber;
            }

            public void DrawItem(DrawItemEventArgs e, Rectangle bounds, Font font, bool show_name_only)
            {
                try
                {
                    e.DrawBackground();
                    if(e == null)
                    {
                        return;
                    }

                    // The margin is 5% of the row height; with the default 75 that is 3 pixels, so
                    // the icon is a 69x69 square.
                    int imageSpace = (int)(bounds.Height * 0.05);
                    int imageSize = bounds.Height - (2 * imageSpace);

                    Rectangle imageSource = new Rectangle(0, 0, 0, 0); // orign o imagen full size
                    Rectangle imageDest = new Rectangle(bounds.Left + imageSpace
                        , bounds.Top + imageSpace, imageSize, imageSize);

                    // An item with no icon gets a fallback picture and keeps it for later draws.
                    if(this.IconImage == null)
                    {
                        this.IconImage = SeltaRa.Properties.Resources.noimage_cam;
                    }

                    imageSource = new Rectangle(0, 0, this.IconImage.Width, this.IconImage.Height);

                    // X e Y bounds, Width y Height para el texto
                    int textLeftBounds = imageDest.Right + imageSpace;
                    int textTopBounds = bounds.Top;
                    // Text width is measured from the item's left edge, so this assumes
                    // bounds.Left is zero.
                    int textWidthBounds = bounds.Width - textLeftBounds;
                    int textHeightBounds = bounds.Height;

                    Rectangle textDestination = new Rectangle(textLeftBounds, textTopBounds, textWidthBounds
                        , textHeightBounds);

                    // The background color marks availability: unavailable entries are filled red,
                    // and a darker red is used when selected.
                    if(this.Available)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke)
                            , new Rectangle(0, textTopBounds, e.Bounds.Width + 10, bounds.Height));
                    }
                    else
                    {
                        // Filling from x = 0 and 10 pixels past the width covers the whole row,
                        // including the margin.
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(254, 182, 182))
                            , new Rectangle(0, textTopBounds, e.Bounds.Width + 10, bounds.Height));
                    }

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        if (this.Available)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke)
                                , new Rectangle(0, textTopBounds, e.Bounds.Width + 10, bounds.Height));
                        }
                        else
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(254, 94, 94))
                                , new Rectangle(0, textTopBounds, e.Bounds.Width + 10, bounds.Height));
                        }
                    }

                    using (StringFormat stringFormat = new StringFormat())
                    {
                        stringFormat.LineAlignment = StringAlignment.Center;
                        if (show_name_only)
                        {
                            e.Graphics.DrawString(this.ToString(), font, Brushes.Black,
                                textDestination, stringFormat);
                        }
                        else
                        {
                            e.Graphics.DrawString(this.TextData(), font, Brushes.Black,
                                textDestination, stringFormat);
                        }
                    }

                    // The icon is drawn last so the background fills above do not cover it.
                    e.Graphics.DrawImage(this.IconImage, imageDest, imageSource, GraphicsUnit.Pixel);
                    
                }
                catch(Exception ex)
                {

                }
            }
        }
    }
}
