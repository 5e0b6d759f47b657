namespace SeltaRa.Forms.Online
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The list of the events the panels report in online mode; each entry is an EventInfo, drawn
    /// on the colour of its class with its picture. EventListSortBy shows the rows of one class
    /// first (100: all, in arrival order); every row stays in Items, so ListEventInfo and Items
    /// are always in the same order.
    /// </summary>
    public class OnlineEvents : ListBox
    {
        /// <summary>
        /// Every row is 40 px tall, so DrawItem gets a 34 px square picture (40 - 2 * 3) and starts
        /// the text 40 px from the left edge.
        /// </summary>
        private int set_item_heigh = 40;
        private int sort_class = Classes.Communications.Online.GetClassName.GLB_CLASS_ALL;
        /// <summary>The events in the order they arrived.</summary>
        private readonly List<EventInfo> arrived = new List<EventInfo>();

        public OnlineEvents()
        {
            this.DoubleBuffered = true;
            // OwnerDrawVariable is what makes the ListBox call OnMeasureItem for each row; with
            // OwnerDrawFixed the per-row height set there would be ignored.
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
            // The ListBox can ask to draw index -1, for example when it is empty and has the
            // focus.
            if (this.DesignMode || e == null || e.Index < 0 || e.Index >= this.Items.Count)
            {
                return;
            }
            EventInfo event_info = this.Items[e.Index] as EventInfo;
            if (event_info == null)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            event_info.DrawItem(e.Graphics, e.Bounds, this.Font, selected);
        }

        /// <summary>One event of a panel.</summary>
        public class EventInfo
        {
            public byte CID;
            public byte SerialNumberHigh;
            public byte SerialNumberLow;
            public byte EventTypeNumber;
            public byte EventSubTypeNumber;
            public byte PointTypeNumber;
            public byte Address;
            public int ClassName;
            public int AV_RELE_TYPE;
            public int AV_RED_High;
            public int AV_RED_LOW;
            public string Central;
            public string ID;
            public string Event;
            public string EventType;
            public string Loop;
            public string Point;
            public string PointType;
            public string Relay;
            public string ProgrammingNumber;
            public string Label;
            public string Zone;
            public string Relay_Input_A;
            public string Relay_Input_B;
            public string JustText;
            public Image ItemImage;
            public bool IsRelay;
            public bool Bettery;
            public bool Consum;
            public bool OpendLoop;

            public override string ToString()
            {
                if (!string.IsNullOrEmpty(JustText))
                    return JustText;
                // SameEvent compares this text, so Zone, ProgrammingNumber and the raw bytes play
                // no part in duplicate detection.
                return Event + " " + EventType + " C:" + Central + " L:" + Loop + " P:" + Point + " " + Label;
            }

            public bool SameEvent(EventInfo other)
            {
                // Two events with the same JustText match whenever CID, class, type number, ID and
                // both relay inputs agree.
                return other != null && other.CID == CID && other.ClassName == ClassName
                    && other.EventTypeNumber == EventTypeNumber && other.ID == ID
                    && other.Relay_Input_A == Relay_Input_A && other.Relay_Input_B == Relay_Input_B
                    && other.ToString() == ToString();
            }

            /// <summary>The colour of the event class (GetClassName numbers).</summary>
            public Color ClassColor()
            {
                // Both alarm classes share one colour and the three test classes share another.
                // Any other class number gets the GLB_CLASS_ALL colour.
                switch (ClassName)
                {
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES:
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES_NS: return ColorList.GLB_CLASSE_ALARMES;
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_AVERIES: return ColorList.GLB_CLASSE_AVERIES;
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_ANULADES: return ColorList.GLB_CLASSE_ANULADES;
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_DISPAROS: return ColorList.GLB_CLASSE_DISPAROS;
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES_EN_PROVES:
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_ALARMES_EN_PROVES_NS:
                    case Classes.Communications.Online.GetClassName.GLB_CLASSE_EN_PROVES: return ColorList.GLB_CLASSE_EN_PROVES;
                }
                return ColorList.GLB_CLASS_ALL;
            }

            /// <summary>
            /// The picture on the left, then two lines: the class and type of the event, and the
            /// panel, loop, point, serial number, label and zone.
            /// </summary>
            public void DrawItem(Graphics graphics, Rectangle bounds, Font font, bool selected)
            {
                using (SolidBrush back = new SolidBrush(ClassColor()))
                {
                    graphics.FillRectangle(back, bounds);
                }
                if (selected)
                {
                    using (Pen pen = new Pen(ColorList.Zallavan, 2))
                    {
                        // The rectangle is inset by 1 px and shrunk by 3 px so the 2 px pen stays
                        // inside the row and is not drawn over by the next row.
                        graphics.DrawRectangle(pen, bounds.Left + 1, bounds.Top + 1, bounds.Width - 3, bounds.Height - 3);
                    }
                }
                int space = 3;
                int size = bounds.Height - (2 * space);
                if (ItemImage != null)
                {
                    graphics.DrawImage(ItemImage, new Rectangle(bounds.Left + space, bounds.Top + space, size, size));
                }
                // With a 300 px wide row the text area is 300 - 34 - 6 = 260 px wide; the top and
                // bottom halves are 20 px each.
                Rectangle text = new Rectangle(bounds.Left + size + (2 * space), bounds.Top, bounds.Width - size - (2 * space), bounds.Height);
                Rectangle top = new Rectangle(text.Left, text.Top, text.Width, text.Height / 2);
                Rectangle bottom = new Rectangle(text.Left, text.Top + text.Height / 2, text.Width, text.Height / 2);
                using (StringFormat format = new StringFormat())
                using (Font bold = new Font(font, FontStyle.Bold))
                {
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    // JustText may wrap over the full height because NoWrap is set only after this
                    // point.
                    if (!string.IsNullOrEmpty(JustText))
                    {
                        graphics.DrawString(JustText, bold, Brushes.Black, text, format);
                        return;
                    }
                    format.FormatFlags = StringFormatFlags.NoWrap;
                    graphics.DrawString(Event + ": " + EventType, bold, Brushes.Black, top, format);
                    graphics.DrawString("C: " + Central + "  B: " + Loop + "  P: " + Point + "  NS: " + ProgrammingNumber + "  " + Label
                        + (string.IsNullOrEmpty(Zone) ? "" : "  Z: " + Zone), font, Brushes.Black, bottom, format);
                }
            }
        }

        /// <summary>The events, in the order of Items.</summary>
        public IEnumerable<EventInfo> ListEventInfo
        {
            // This returns a fresh copy of Items, so each call walks the whole list.
            get { return Items.OfType<EventInfo>().ToList(); }
        }

        /// <summary>Adds the event unless the same event is listed already.</summary>
        public void AddItemsNotExist(EventInfo event_info)
        {
            ThreadingHandle.SafeInvoke(this, () =>
            {
                if (ListEventInfo.Any(e => e.SameEvent(event_info)))
                    return;
                arrived.Add(event_info);
                // The insert index is the number of rows of the chosen class. This places the new
                // row after the last one of that class: [A, A, B] plus a new A gives [A, A, A, B].
                // It relies on those rows staying together at the top.
                if (sort_class == Classes.Communications.Online.GetClassName.GLB_CLASS_ALL || event_info.ClassName != sort_class)
                {
                    Items.Add(event_info);
                }
                else
                {
                    // The rows of the chosen class stay on top.
                    Items.Insert(ListEventInfo.Count(e => e.ClassName == sort_class), event_info);
                }
            });
        }

        public void RemoveItemAt(int index)
        {
            ThreadingHandle.SafeInvoke(this, () =>
            {
                if (index >= 0 && index < Items.Count)
                {
                    // EventInfo keeps reference equality, so this removes exactly the object shown
                    // in that row.
                    arrived.Remove(Items[index] as EventInfo);
                    Items.RemoveAt(index);
                }
            });
        }

        /// <summary>
        /// Shows the events of class_name first, the others after them, each group in arrival
        /// order; 100 shows all in arrival order. The second value is not used.
        /// </summary>
        public void EventListSortBy(int class_name, int sub_class)
        {
            sort_class = class_name;
            // Rows cleared straight through Items are dropped here.
            arrived.RemoveAll(e => !Items.Contains(e));
            List<EventInfo> events = arrived.ToList();
            BeginUpdate();
            Items.Clear();
            Items.AddRange(events.Where(e => e.ClassName == class_name).Concat(events.Where(e => e.ClassName != class_name)).ToArray());
            EndUpdate();
        }

        public int CountEvents()
        {
            return Items.Count;
        }

        public void ClearList()
        {
            // Both are cleared together; arrived is the order that EventListSortBy rebuilds the
            // rows from.
            arrived.Clear();
            Items.Clear();
        }
    }
}
