/*
 * Shows import records in an owner-drawn list box, where each row has a small icon followed by
 * text columns at fixed offsets. OnMeasureItem gives every row the height held in a static field.
 * OnDrawItem paints the standard background and then hands the row to the GetItems object's own
 * DrawItem. GetItems can also build one padded text line through TextData, using the kernel
 * formatting helpers. The row height is static, so every instance of the list box shares it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
 
 namespace SeltaRa.Forms.Import_Export_Database
 
 {

     #region CLASS

public class ImportListBox : ListBox
{
	
	/// <summary>
	/// Row height in pixels, shared by all ImportListBox instances. DrawItem also uses it instead
	/// of the row bounds to centre the icon vertically.
	/// </summary>
	static int set_item_heigh = 32;
  

    // BUILD UPDATE LIST //
    public class GetSetItems
    {
        /// <summary>
        /// GetSetItems has the same fields as GetItems but no drawing code. OnDrawItem draws only
        /// GetItems, so it skips a GetSetItems placed in Items.
        /// </summary>
        public Color BG { get; set; }
        public string Text { get; set; }
        public string id { get; set; }
        public string user_id { get; set; }
        public string central_number { get; set; }
        public string loop_number { get; set; }
        public string point_number { get; set; }
        public string programming_number { get; set; }
        public string label_name { get; set; }
        public string points_type { get; set; }
        public string comment { get; set; }
        public string date_of_creation { get; set; }
    }

    //DRAWING_CLASS//
    public class GetItems
    {
        /// <summary>
        /// Row fill colour. Color.Empty means no custom fill, which leaves the background drawn by
        /// OnDrawItem.
        /// </summary>
        public Color BG { get; set; }
        public string Text { get; set; }
        public string id { get; set; }
        public string user_id { get; set; }
        public string central_number { get; set; }
        public string loop_number { get; set; }
        public string point_number { get; set; }
        public string programming_number { get; set; }
        public string label_name { get; set; }
        public string points_type { get; set; }
        public string comment { get; set; }
        public string date_of_creation { get; set; }

        // OUTPUT //

        public override string ToString()
        {
            return "";

        }
        public string TextData()
        {
            // Padding is written back into the fields, so calling TextData twice pads the values
            // again.
            central_number = kernel.AddTabString(
                             kernel.FormatString(central_number, 2, "0", true), 5);

            loop_number = kernel.AddTabString(
                          kernel.FormatString(loop_number, 2, "0", true), 5);

            point_number = kernel.AddTabString(
                           kernel.FormatString(point_number, 3, "0", true), 5);

            programming_number = kernel.AddTabString(
                                 kernel.FormatString(programming_number, 5, "0", true), 5);

            label_name = kernel.AddTabString(
                         kernel.FormatString(label_name, 40, "-", false), 5);

            points_type = kernel.AddTabString(
                         kernel.FormatString(points_type, 20, " ", false), 5);

            comment = kernel.AddTabString(
                      kernel.FormatString(comment, 40, " ", false), 5);

            date_of_creation = kernel.AddTabString(
                      kernel.FormatString(date_of_creation, 19, " ", false), 5);



            // The fields are joined with no separator, in the order central, loop, point,
            // programming, label, type, comment, date, so changing one width shifts every later
            // field.
            return central_number + loop_number + point_number + programming_number + label_name + points_type + comment + date_of_creation;
        }
        /// <summary>
        /// Paints one row inside e.Bounds: the icon on the left, then either the ToString text or
        /// eight data columns. Any exception is logged and swallowed, so the rest of that row is
        /// left undrawn.
        /// </summary>
        public void DrawItem(System.Windows.Forms.DrawItemEventArgs e, Font font, bool showNameOnly)
        {
            Bitmap avatar = null;
            int dy = e.Bounds.Top;
            try
            {
                using (Bitmap icon = SeltaRa.Properties.Resources.not_configured_points)
                {
                    // The resource icon is scaled to a 24x24 copy. Only the copy outlives the
                    // using block, and the finally block disposes it.
                    avatar = new Bitmap(icon, 24, 24);
                }

                // Five percent of the row height, truncated: a 32-pixel row gives 1.6, so the
                // padding is 1 pixel.
                int padding = (int)(e.Bounds.Height * 0.05);
                int height = e.Bounds.Height - (2 * padding);

                Rectangle r = new Rectangle(0, 0, 0, 0);

                // The icon is centred on the configured row height. With 32 and a 24-pixel icon,
                // the top is dy + 16 - 12 = dy + 4.
                Rectangle rLeft = new Rectangle(
                    e.Bounds.Left + padding,
                    dy + ((set_item_heigh/2) - ( avatar.Height/ 2)),
                    avatar.Width,
                    avatar.Height);

                if (BG != Color.Empty)
                {
                    // For a selected row the custom fill is skipped, so the selection highlight
                    // from DrawBackground stays visible.
                    if (!((e.State & DrawItemState.Selected) == DrawItemState.Selected))
                    {
                        using (SolidBrush brush = new SolidBrush(BG))
                        {
                            e.Graphics.FillRectangle(brush,
                                new Rectangle(e.Bounds.Left, dy,
                                  e.Bounds.Width, e.Bounds.Height));
                        }
                    }

                }


                if (avatar == null)
                {
                    avatar = SeltaRa.Properties.Resources.no_photo_64;
                }
                r = new Rectangle(0, 0, avatar.Width, avatar.Height);

                e.Graphics.DrawImage(avatar, rLeft, r, GraphicsUnit.Pixel);
                // Text starts just after the icon: with 1-pixel padding, x is Left + 1 + 24 + 1 =
                // Left + 26.
                int x = rLeft.Right + padding;
                int lenght = e.Bounds.Width - x;

                Rectangle rRight = new Rectangle(x,
                    dy,
                    lenght, e.Bounds.Height);

                using (StringFormat format = new StringFormat())
                {
                    format.LineAlignment = StringAlignment.Center;
                    if (showNameOnly)
                    {
                        e.Graphics.DrawString(
                        this.ToString(),
                        font, Brushes.Black, rRight, format);
                    }
                    else
                    {
                        // The four numbers are padded for drawing only; the item keeps its values.
                        string central = kernel.AddTabString(
                                         kernel.FormatString(central_number, 2, "0", true), 5);

                        string loop = kernel.AddTabString(
                                      kernel.FormatString(loop_number, 2, "0", true), 5);


                        string point = kernel.AddTabString(
                                       kernel.FormatString(point_number, 3, "0", true), 5);

                        string programming = kernel.AddTabString(
                                             kernel.FormatString(programming_number, 5, "0", true), 5);



                        // Columns start at fixed offsets of 0, 50, 100, 150, 200, 350, 400 and 650
                        // pixels from x. Every rectangle has the same width, lenght, measured from
                        // x.
                        e.Graphics.DrawString(central, font, Brushes.Black, new Rectangle(x, dy, lenght, e.Bounds.Height), format);
                        e.Graphics.DrawString(loop, font, Brushes.Black, new Rectangle(x + 50, dy, lenght, e.Bounds.Height), format);
                        e.Graphics.DrawString(point, font, Brushes.Black, new Rectangle(x + 100, dy, lenght, e.Bounds.Height), format);
                        e.Graphics.DrawString(programming, font, Brushes.Black, new Rectangle(x + 150, dy, lenght, e.Bounds.Height), format);
                        e.Graphics.DrawString(label_name, font, Brushes.Black, new Rectangle(x + 200, dy, lenght, e.Bounds.Height), format);
                        e.Graphics.DrawString(points_type, font, Brushes.Black, new Rectangle(x + 350, dy, lenght, e.Bounds.Height), format);
                        e.Graphics.DrawString(comment, font, Brushes.Black, new Rectangle(x + 400, dy, lenght, e.Bounds.Height), format);
                        e.Graphics.DrawString(date_of_creation, font, Brushes.Black, new Rectangle(x + 650, dy, lenght, e.Bounds.Height), format);
                    }

                }

            }
            catch (Exception ex)
            {
                // The exception message is logged and the exception is swallowed, so painting
                // continues with the next row.
                GlobalFunctions.OnDebug("Exception ON-List-DI: " + ex.Message, true);
            }
            finally
            {
                // Disposes the scaled icon on every path, including after an exception.
                avatar?.Dispose();
            }
        }
    }

    #endregion CLASS 



    #region == CONSTRUCTOR ==
    public ImportListBox()
	{
		this.DoubleBuffered = true;
		
		// OwnerDrawVariable makes the control call OnMeasureItem for each item and OnDrawItem to
		// paint rows.
		DrawMode = DrawMode.OwnerDrawVariable;
		
	}
	#endregion
	
	#region PROPERITIES
	
	protected override Padding DefaultPadding {
		get { return new Padding(50); }
	}
	
	public override Rectangle DisplayRectangle {
		get { return new Rectangle(2, 2, Width - 4, Height - 4); }
	}
	
	#endregion

    #region -- SET HEIGHT ITEM

    public int SetItemHeight
    {
        get
        {
            return set_item_heigh;
        }

        set
        {
            // Writes the static field, so the change reaches every instance. Rows measured earlier
            // keep their old height until they are measured again.
            set_item_heigh = value;
        }

    }


    #endregion
	
	#region == OVERRIDES ==

    protected override void OnMeasureItem(MeasureItemEventArgs e)
    {
        base.OnMeasureItem(e);
        // Replaces whatever height the base measurement produced, so every row gets the same
        // value.
        e.ItemHeight = set_item_heigh;
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {        
        base.OnDrawItem(e);

        // Nothing is drawn in the designer.
        if (this.DesignMode)
        {
            return;
        }

    // Index -1 occurs when an empty list is painted, so there is no item to draw.
    if (e == null || e.Index == -1)
    {
        return;
    }

    int index = e.Index;


    //OBJECT TYPE
    GetItems gi = Items[index] as GetItems;

    //TYPE SAFETY
    if (gi == null) return;

    // Paints the standard background, including the selection highlight, before the item draws
    // over it.
    e.DrawBackground();

    // showNameOnly is passed as false, so rows always show the data columns.
    gi.DrawItem(e, this.Font, false);






    
    }
    #endregion

}

}
