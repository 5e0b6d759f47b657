namespace SeltaRa.Forms.Online
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The list of the events the panels report in online mode. Declared with the members the
    /// event reader uses; drawing, sorting and filtering belong to the online issue.
    /// </summary>
    public class OnlineEvents : ListBox
    {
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
                return Event + " " + EventType + " C:" + Central + " L:" + Loop + " P:" + Point + " " + Label;
            }

            public bool SameEvent(EventInfo other)
            {
                return other != null && other.CID == CID && other.ClassName == ClassName
                    && other.EventTypeNumber == EventTypeNumber && other.ID == ID
                    && other.Relay_Input_A == Relay_Input_A && other.Relay_Input_B == Relay_Input_B
                    && other.ToString() == ToString();
            }
        }

        /// <summary>The events, in the order of Items.</summary>
        public IEnumerable<EventInfo> ListEventInfo
        {
            get { return Items.OfType<EventInfo>().ToList(); }
        }

        /// <summary>Adds the event unless the same event is listed already.</summary>
        public void AddItemsNotExist(EventInfo event_info)
        {
            ThreadingHandle.SafeInvoke(this, () =>
            {
                if (!ListEventInfo.Any(e => e.SameEvent(event_info)))
                    Items.Add(event_info);
            });
        }

        public void RemoveItemAt(int index)
        {
            ThreadingHandle.SafeInvoke(this, () =>
            {
                if (index >= 0 && index < Items.Count)
                    Items.RemoveAt(index);
            });
        }
    }
}
