using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SeltaRa.Properties;

namespace SeltaRa.Themes
{
    /// <summary>
    /// Owner-drawn combo box that lists ComboBoxItemsInfo entries and draws its own border, arrow
    /// button and selected text.
    /// </summary>
    public class FlatCombo : ComboBox
    {
        #region -- Variables --
        const int WM_PAINT = 0x000F;

        private int set_item_width = 340;
        private int set_item_heigh = 32;

        private Color border_color = Color.DarkGray;
        private Color SelectNormal_ForeColor = Color.Black;

        private int button_width = SystemInformation.HorizontalScrollBarArrowWidth;

        public void Initialization()
        {
            // The drop-down shows three rows plus 2 pixels; with the default row height of 32 that
            // is 3 * 32 + 2 = 98 pixels.
            DropDownHeight = 3 * set_item_heigh + 2;
            DropDownWidth = set_item_width;
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            // Delete clears the selection but leaves the entries in the list.
            if (e.KeyCode == Keys.Delete)
            {
                this.Clear();
            }
        }

        /// <summary>
        /// Changing DropDownStyle can reset the drop-down size, so it is set again here from the
        /// stored item width and height.
        /// </summary>
        protected override void OnDropDownStyleChanged(EventArgs e)
        {
            base.OnDropDownStyleChanged(e);
            this.Initialization();
        }

        #endregion -- Variables --

        #region -- Constructor --

        public FlatCombo()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // DropDownList keeps the edit area read-only, so the shown text always comes from
            // TextSelected and DrawStyle, never from typing.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // OwnerDrawVariable makes OnMeasureItem run for each entry, which is where
            // SetItemHeight and SetItemWidth take effect.
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        #endregion -- Constructor --

        #region -- Properties --

        public int SetItemWidth
        {
            get
            {
                return set_item_width;
            }
            set
            {
                set_item_width = value;
                DropDownWidth = set_item_width;
            }
        }

        public int SetItemHeight
        {
            get
            {
                return set_item_heigh;
            }
            set
            {
                // Only the stored value changes here; DropDownHeight and entries already measured
                // keep the old height until Initialization runs or entries are measured again.
                set_item_heigh = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return border_color;
            }
            set
            {
                border_color = value;
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);

            // Every entry gets the same height and width, regardless of how much text it draws.
            e.ItemHeight = set_item_heigh;
            e.ItemWidth = set_item_width;
        }

        public static Font FontDefault()
        {
            Font font_default;
            float font_size = 8.5f;

            font_default = new System.Drawing.Font("Microsoft Sans Serif", font_size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            return font_default;
        }

        #endregion -- Properties --

        #region -- Properties Category --

        public static class PropertyCategory
        {
            public const string Appearance = "ILink.Flat.Appearance";
        }

        [DefaultValue(typeof(Color), "Black"),
        Category(PropertyCategory.Appearance)]
        public Color SelectNormalForeColor
        {
            get
            {
                return SelectNormal_ForeColor;
            }
            set
            {
                SelectNormal_ForeColor = value;
            }
        }

        #endregion -- Properties Category --

        #region -- Events --

        #region -- Overrides --

        private string TextSelected { get; set; }

        #region -- Modified --

        /// <summary>
        /// Builds the fallback text used by GetText when the requested field is empty. A labelled
        /// point returns its point number with the label appended directly after it, while relays
        /// and zones return only the label.
        /// </summary>
        public string OnToString(ComboBoxItemsInfo items_info)
        {
            string result = "";
            if (items_info.IsCenteral)
            {
                result = items_info.CentralNumber;
            }
            else if (items_info.IsPoint)
            {
                if (string.IsNullOrEmpty(items_info.LabelName))
                {
                    // Numbers are zero-padded, so central 3, loop 1, point 7 gives "C:03 B:01
                    // P:007".
                    result = "C:" + kernel.ToINT(items_info.CentralNumber).ToString("00") + " B:" + kernel.ToINT(items_info.LoopNumber).ToString("00") + " P:" + kernel.ToINT(items_info.PointNumber).ToString("000");
                }
                else
                {
                    result = items_info.PointNumber + items_info.LabelName;
                }
            }
            else if (items_info.IsRelay)
            {
                if (string.IsNullOrEmpty(items_info.LabelName))
                {
                    result = "C:" + kernel.ToINT(items_info.CentralNumber).ToString("00") + " R:" + kernel.ToINT(items_info.RelayNumber).ToString("00");
                }
                else
                {
                    result = items_info.LabelName;
                }
            }
            else if (items_info.IsZone)
            {
                if (string.IsNullOrEmpty(items_info.LabelName))
                {
                    // Zones use "Z" with no colon here, so central 2, zone 5 gives "C:02 Z05".
                    result = "C:" + kernel.ToINT(items_info.CentralNumber).ToString("00") + " Z" + kernel.ToINT(items_info.ZoneNumber).ToString("00");
                }
                else
                {
                    result = items_info.LabelName;
                }
            }
            else if (items_info.IsLoop)
            {
                result = items_info.LoopNumber;
            }
            return result;
        }

        #endregion -- Modified --

        /// <summary>
        /// TextSelected must be refreshed before Invalidate so that the next WM_PAINT draws the new
        /// selection text.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            GetText();
            this.Invalidate();
        }

        #endregion -- Overrides --

        /// <summary>
        /// Selects the first entry whose field for the given search type equals the input exactly,
        /// as a case-sensitive string. Null input is matched as an empty string, and if nothing
        /// matches the current selection is left as it is.
        /// </summary>
        public void ChangeText(string input, int type)
        {
            try
            {
                int temp_i = 0;
                if (String.IsNullOrEmpty(input))
                {
                    input = "";
                }
                foreach (Object items in Items)
                {
                    if (items != null)
                    {
                        if (items is ComboBoxItemsInfo)
                        {
                            ComboBoxItemsInfo items_info = items as ComboBoxItemsInfo;
                            if (items_info != null)
                            {
                                if (type == ComboSearchType.ControlPanel)
                                {
                                    if (items_info.CentralNumber == input)
                                    {
                                        this.SelectedIndex = temp_i;
                                        break;
                                    }
                                }
                                else if (type == ComboSearchType.Point)
                                {
                                    if (items_info.PointNumber == input)
                                    {
                                        this.SelectedIndex = temp_i;
                                        break;
                                    }
                                }
                                else if (type == ComboSearchType.Relay)
                                {
                                    if (items_info.RelayNumber == input)
                                    {
                                        this.SelectedIndex = temp_i;
                                        break;
                                    }
                                }
                                else if (type == ComboSearchType.Zone)
                                {
                                    if (items_info.ZoneNumber == input)
                                    {
                                        this.SelectedIndex = temp_i;
                                        break;
                                    }
                                }
                                else if (type == ComboSearchType.Loop)
                                {
                                    if (items_info.LoopNumber == input)
                                    {
                                        this.SelectedIndex = temp_i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The counter goes up for every entry, including null and foreign objects, so
                    // it stays equal to the entry's index in Items.
                    temp_i++;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception FC-CT 0x00000001: " + ex.Message);
            }
        }

        public void Clear()
        {
            this.SelectedIndex = -1;
        }

        public void ClearAll()
        {
            Clear();
            Items.Clear();
        }

        /// <summary>
        /// Without an argument, or with an unknown type, the label is returned. An empty field
        /// falls back to OnToString, and with no selection the result is an empty string.
        /// </summary>
        public string GetText(int type = -1)
        {
            ComboBoxItemsInfo items_info = null;
            int selected_index = this.SelectedIndex;
            if (selected_index >= 0)
            {
                GlobalFunctions.OnDebug("type: " + type, true);
                // Entries that are not ComboBoxItemsInfo leave TextSelected holding the previous
                // entry's text.
                Object items = Items[selected_index];
                if (items is ComboBoxItemsInfo)
                {
                    items_info = items as ComboBoxItemsInfo;

                    if (type == ComboGetTextBy.Label)
                    {
                        TextSelected = items_info.LabelName;
                    }
                    else if (type == ComboGetTextBy.ControlPanel)
                    {
                        TextSelected = items_info.CentralNumber;
                    }
                    else if (type == ComboGetTextBy.Point)
                    {
                        TextSelected = items_info.PointNumber;
                    }
                    else if (type == ComboGetTextBy.Relay)
                    {
                        TextSelected = items_info.RelayNumber;
                    }
                    else if (type == ComboGetTextBy.Zone)
                    {
                        TextSelected = items_info.ZoneNumber;
                    }
                    else if (type == ComboGetTextBy.Loop)
                    {
                        TextSelected = items_info.LoopNumber;
                    }
                    else
                    {
                        TextSelected = items_info.LabelName;
                    }
                    if (string.IsNullOrEmpty(TextSelected))
                    {
                        TextSelected = OnToString(items_info);
                    }
                }
            }
            else
            {
                TextSelected = "";
            }
            
            return TextSelected;
        }

        public int GetIndex()
        {
            return this.SelectedIndex;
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
                // An index of -1 is what Windows sends when there is no entry to draw, for example
                // an empty list or no selection.
                if ((e == null) || (e.Index == -1))
                {
                    return;
                }
                int index = e.Index;
                Object items = this.Items[index];
                if (items is ComboBoxItemsInfo)
                {
                    ComboBoxItemsInfo items_info = this.Items[index] as ComboBoxItemsInfo;
                    // With OwnerDrawVariable, the closed edit portion is drawn with bounds shorter
                    // than a list row (SetItemHeight), so that case gets the one-line ToString text while list
                    // rows get the longer TextData text.
                    if (e.Bounds.Height < this.set_item_heigh)
                    {
                        items_info.DrawItem(e, e.Bounds, true);
                    }
                    else
                    {
                        items_info.DrawItem(e, e.Bounds, false);
                    }
                }
                
            }
            catch (FormatException ex)
            {
                GlobalFunctions.OnDebug("Exception: CACB-ODI: " + ex.Message, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception: CACB-ODI: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Paints straight onto the window handle after the native paint, so it has to run again on
        /// every WM_PAINT.
        /// </summary>
        private void DrawStyle()
        {
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                Color color = ColorList.Zallavan;
                if (!this.Enabled)
                {
                    color = Color.Gray;
                }
                using (Pen pen = new Pen(color))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                    // The arrow button is the system scroll-arrow width plus 4 pixels, filled in
                    // the border colour and placed against the right edge inside the 1-pixel
                    // border.
                    g.FillRectangle(new SolidBrush(color), this.Width - button_width - 4, 1, button_width - 1 + 4, this.Height - 2);
                    g.DrawLine(pen, this.Width - button_width - 4, 0, this.Width - button_width - 4, this.Height);
                }

                using (SolidBrush sb = new SolidBrush(Color.WhiteSmoke))
                {
                    // A small downward triangle, centred vertically, drawn roughly 5 to 16 pixels
                    // in from the right edge.
                    g.FillPolygon(sb, new Point[]{
                            new Point( this.Width - 16,this.Height/2-2 ),
                            new Point( this.Width - 5, this.Height/2-2 ),
                            new Point( this.Width -11, this.Height/2+4 )
                        });
                }

                Rectangle rect = new Rectangle(5, 0, this.Width, this.Height);

                using (StringFormat sf = new StringFormat())
                {
                    sf.LineAlignment = StringAlignment.Center;

                    int x;
                    int y;
                    // The out values give the characters and lines that fit in the control's size;
                    // the character count less 5 is then used as the length passed when shortening
                    // text that is as wide as the control or wider.
                    SizeF sizeF = g.MeasureString(this.TextSelected, this.Font, this.Size, sf, out x, out y);
                    if (sizeF.Width >= this.Width)
                    {
                        if (!string.IsNullOrEmpty(this.TextSelected))
                        {
                            string short_text = kernel.FixLongText(this.TextSelected, x - 5);
                            g.DrawString(short_text, this.Font, Brushes.Black, rect, sf);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.TextSelected))
                        {
                            g.DrawString(this.TextSelected, this.Font, Brushes.Black, rect, sf);
                        }
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The control's own paint only clears to BackColor; borders and text come later from
            // DrawStyle.
            e.Graphics.Clear(this.BackColor);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            pevent.Graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// The base handler paints first and DrawStyle then draws the border, arrow button and
        /// selected text over it on the same window, so the custom look only shows if it runs after
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT)
            {
                DrawStyle();
            }
        }

        #endregion -- Events --

        #region -- ComboBoxItemsInfo --

        /// <summary>
        /// One entry in the list. The Is* flags choose the text format, and they are checked in the
        /// order central, point, relay, zone, loop; with no flag set the text is empty.
        /// </summary>
        public class ComboBoxItemsInfo
        {
            #region -- Properties --

            public string ID { get; set; }
            public Image IconImage { get; set; }
            public Image MapID { get; set; }
            public string CentralNumber { get; set; }
            public string CentralName { get; set; }
            public string LoopNumber { get; set; }
            public string PointNumber { get; set; }
            public string RelayNumber { get; set; }
            public string ZoneNumber { get; set; }
            public string ProgrammingNumber { get; set; }
            public string LabelName { get; set; }
            public string PointType { get; set; }
            public string RelayType { get; set; }
            public bool Available { get; set; }
            public bool IsNoImage { get; set; }
            public bool IsCenteral { get; set; }
            public bool IsPoint { get; set; }
            public bool IsRelay { get; set; }
            public bool IsZone { get; set; }
            public bool IsLoop { get; set; }

            #endregion -- Properties --

            public ComboBoxItemsInfo()
            { }

            public override string ToString()
            {
                string result = "";
                if (this.IsCenteral)
                {
                    result = this.CentralNumber + Environment.NewLine + this.CentralName;
                }
                else if (this.IsPoint)
                {
                    if (string.IsNullOrEmpty(this.LabelName))
                    {
                        result = "C:" + kernel.ToINT(this.CentralNumber).ToString("00") + " B:" + kernel.ToINT(this.LoopNumber).ToString("00") + " P:" + kernel.ToINT(this.PointNumber).ToString("000");
                    }
                    else
                    {
                        result = this.LabelName;
                    }

                }
                else if (this.IsRelay)
                {
                    if (string.IsNullOrEmpty(this.LabelName))
                    {
                        result = "C:" + kernel.ToINT(this.CentralNumber).ToString("00") + " R:" + kernel.ToINT(this.RelayNumber).ToString("00");
                    }
                    else
                    {
                        result = this.LabelName;
                    }
                }
                else if (this.IsZone)
                {
                    if (string.IsNullOrEmpty(this.LabelName))
                    {
                        result = "C:" + kernel.ToINT(this.CentralNumber).ToString("00") + " Z" + kernel.ToINT(this.ZoneNumber).ToString("00");
                    }
                    else
                    {
                        result = this.LabelName;
                    }
                }
                else if (this.IsLoop)
                {
                    int central_number = kernel.ToINT(this.CentralName);
                    // The C: part is shown only when CentralName converts to a number from 1 to
                    // 35, so loop 2 on central 4 gives "L:02 C:04"; outside that range only the
                    // loop part remains.
                    result = "L:" + kernel.ToINT(this.LoopNumber).ToString("00") + " " + ((central_number >= 1 && central_number <= ProductsItemsList.MaxControlPanels) ? "C:" + central_number.ToString("00") : "") + " " + Environment.NewLine + this.LabelName;
                }
                return result;
            }

            public string TextData()
            {
                string result = "";
                if (this.IsCenteral)
                {
                    result = this.CentralNumber + Environment.NewLine + this.CentralName;
                }
                else if (this.IsPoint)
                {
                    // A point's detail row joins central, loop, point, a 5-digit programming
                    // number and the type, with the label on a second line; for example PN 42
                    // shows as "00042".
                    result = "C:" + kernel.ToINT(this.CentralNumber).ToString("00") + " B:" + kernel.ToINT(this.LoopNumber).ToString("00") + " P:" + kernel.ToINT(this.PointNumber).ToString("000") + "   |   PN:" + kernel.ToINT(this.ProgrammingNumber).ToString("00000") + "   |   T:" + this.PointType + Environment.NewLine + this.LabelName;
                    GlobalFunctions.OnDebug("LabelName: " + this.LabelName, true);
                }
                else if (this.IsRelay)
                {
                    result = "C:" + kernel.ToINT(this.CentralNumber).ToString("00") + " R:" + kernel.ToINT(this.RelayNumber).ToString("00") + " PN:" + kernel.ToINT(this.ProgrammingNumber).ToString("00000") + "   |   T:" + this.RelayType + Environment.NewLine + this.LabelName;
                }
                else if (this.IsZone)
                {
                    result = "C:" + kernel.ToINT(this.CentralNumber).ToString("00") + " Z:" + kernel.ToINT(this.ZoneNumber).ToString("00") + " " + Environment.NewLine + this.LabelName;
                }
                else if (this.IsLoop)
                {
                    int central_number = kernel.ToINT(this.CentralName);
                    result = "L:" + kernel.ToINT(this.LoopNumber).ToString("00") + " " + ((central_number >= 1 && central_number <= ProductsItemsList.MaxControlPanels) ? "C:" + central_number.ToString("00") : "") + " " + Environment.NewLine + this.LabelName;
                }
                return result;
            }

            #region -- Methods --

            void OnSelected(DrawItemEventArgs e, Rectangle bounds, Font font, ComboBox on_this)
            {}

            Image resize_image(Image image, int new_width, int new_height)
            {
                Bitmap result = new Bitmap(new_width, new_height);

                using (Graphics g = Graphics.FromImage(result))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    g.DrawImage(image, 0, 0, new_width, new_height);
                }
                return result;
            }

            /// <summary>
            /// Draws one row: a background tinted by availability and selection, the text, and a
            /// 24x24 icon. Any exception is logged and the row is left partly drawn.
            /// </summary>
            public void DrawItem(DrawItemEventArgs e, Rectangle bounds, bool show_name_only)
            {
                try
                {
                    Font font = FlatCombo.FontDefault();
                    e.DrawBackground();

                    if (e == null)
                    {
                        return;
                    }

                    // A 5% margin: a 32-pixel row gives a margin of 1 and an icon box of 30, so
                    // the text starts at left + 1 + 30 + 1 + 5.
                    int margin = (int)(bounds.Height * 0.05);
                    int item_width = bounds.Height - (2 * margin);

                    Rectangle image_outside = new Rectangle(0, 0, 0, 0);
                    Rectangle image_rect = new Rectangle(bounds.Left + margin, bounds.Top + margin, item_width, item_width);
                    if (this.IconImage == null)
                    {
                        // Entries without an icon get the built-in placeholder image, which is
                        // then stored on the entry.
                        this.IconImage = Resources.noimage_cam;
                    }

                    Size item_camera_size = new Size(24, 24);
                    // The icon is resized to 24x24 on every draw and the result replaces
                    // IconImage, so the entry keeps the 24x24 copy from then on.
                    this.IconImage = resize_image(IconImage, item_camera_size.Width, item_camera_size.Height);
                    image_outside = new Rectangle(0, 0, item_camera_size.Width, item_camera_size.Height);

                    int text_left_possition = image_rect.Right + margin + 5;
                    int text_width = bounds.Width - text_left_possition;

                    Rectangle text_rect = new Rectangle(text_left_possition, bounds.Top, text_width, bounds.Height);

                    // Available rows are light grey, unavailable rows light red; selection darkens
                    // each to a stronger shade of its own colour.
                    if (this.Available)
                    {
                        // The fill starts at x 0 and runs 10 pixels past the bounds, so the tint
                        // covers the whole row width.
                        e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke), new Rectangle(0, bounds.Top, e.Bounds.Width + 10, bounds.Height));
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(254, 182, 182)), new Rectangle(0, bounds.Top, e.Bounds.Width + 10, bounds.Height));
                    }

                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        if (this.Available)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle(0, bounds.Top, e.Bounds.Width + 10, bounds.Height));
                        }
                        else
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(254, 94, 94)), new Rectangle(0, bounds.Top, e.Bounds.Width + 10, bounds.Height));
                        }
                    }

                    using (StringFormat sf = new StringFormat())
                    {
                        sf.LineAlignment = StringAlignment.Center;

                        string raw_text = "";
                        if (show_name_only)
                        {
                            raw_text = this.ToString();
                        }
                        else
                        {
                            raw_text = this.TextData();
                        }
                        e.Graphics.DrawString(raw_text, font, Brushes.Black, text_rect, sf);
                    }

                    // When IsNoImage is set, the icon is still loaded and resized but not drawn,
                    // and the text keeps its place after the icon area.
                    if (!this.IsNoImage)
                    {
                        e.Graphics.DrawImage(this.IconImage, new Rectangle(image_rect.Left + 5, image_rect.Top, image_outside.Width, image_outside.Height), 0, 0, image_outside.Width, image_outside.Height, GraphicsUnit.Pixel);
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.OnDebug("Exception: CACB-DI: " + ex.Message, true);
                }
            }

            #endregion -- Methods --
        }

        #endregion -- ComboBoxItemsInfo --
    }
}
