namespace SeltaRa.Forms.Receive_Settings
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using SeltaRa.Forms.Online;
    using Messages = SeltaRa.Classes.Communications.Online;

    /// <summary>
    /// The events the panels kept (their history), as FormMain's "download history" fetched them:
    /// each is an event frame as the online window reads it (message type [8], code [9], zone [6],
    /// loop [10], point [11], point type [12]), listed in its event class; HistoryFilter chooses
    /// the classes shown.
    /// </summary>
    public partial class FormReceiveHistory : Themes.FormStyle
    {
        /// <summary>
        /// All frames as read, so each filter is applied to the full list again.
        /// </summary>
        private readonly List<OnlineEvents.EventInfo> events;

        public FormReceiveHistory(IEnumerable<byte[]> frames)
        {
            InitializeComponent();
            Text = GlobalFunctions.GetByID(31, "") + " " + GlobalFunctions.GetByID(10119, "");
            ButtonFilter.Text = GlobalFunctions.GetByID(10235, "");
            // Frames are converted once, in the order given.
            events = frames.Select(ToEvent).ToList();
            ShowEvents(events);
        }

        private void ShowEvents(IEnumerable<OnlineEvents.EventInfo> shown)
        {
            // Cleared first, so a filter replaces the list instead of adding to it.
            HistoryList.ClearList();
            HistoryList.Items.AddRange(shown.ToArray());
        }

        /// <summary>Shows the classes checked in the filter (all when "all" or none is checked).</summary>
        private void ButtonFilter_Click(object sender, EventArgs e)
        {
            using (var filter = new HistoryFilter())
            {
                filter.ShowDialog(this);
                // A class field below 0 counts as unchecked; class_all 200 means "all".
                int[] classes = { filter.class_alarm, filter.class_fault, filter.class_canceled, filter.class_triggered,
                    filter.class_alarm_NC, filter.class_alarm_test, filter.class_alarm_test_NC };
                bool all = filter.class_all == 200 || classes.All(c => c < 0);
                // Classes outside the checked ones, such as 8, are hidden unless all are shown.
                ShowEvents(events.Where(ev => all || classes.Contains(ev.ClassName)));
            }
        }

        /// <summary>The event of a frame, in the class the online window gives its code.</summary>
        private static OnlineEvents.EventInfo ToEvent(byte[] frame)
        {
            // Padding with 18 zero bytes lets a short frame be indexed up to [12]; missing bytes
            // read as 0, e.g. 5 bytes become 23.
            byte[] f = frame.Concat(new byte[18]).ToArray();
            // The panel comes from its '0'+cid byte, e.g. 49 gives "1"; loop and point are plain
            // numbers.
            string central = (f[1] - 48).ToString(), loop = f[10].ToString(), point = f[11].ToString();
            // Matched as exact text, and with no Points table the row is null, leaving programming
            // number and label empty.
            DataRow row = SQLiteDBC.Tables.Points == null ? null : SQLiteDBC.Tables.Points.AsEnumerable().FirstOrDefault(r =>
                r.Field<string>("central_number") == central && r.Field<string>("loop_number") == loop && r.Field<string>("point_number") == point);
            int class_name = ClassOf(f[8], f[9], f[12]);
            // Only orders get an event type text (407); zone byte 101 shows as zone 0.
            return new OnlineEvents.EventInfo
            {
                CID = f[1],
                ClassName = class_name,
                EventTypeNumber = f[9],
                PointTypeNumber = f[12],
                Event = Messages.GetLanguageValue(SQLiteDBC.Tables.Name.histclasse, class_name, GlobalVariables.LanguageGUI),
                EventType = f[8] == Messages.MessagesOnline.GLB_TIPMIS_ORDENS ? Messages.GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 407, GlobalVariables.LanguageGUI) : "",
                Central = central,
                Loop = loop,
                Point = point,
                Zone = f[6] == 101 ? "0" : f[6].ToString(),
                ProgrammingNumber = row == null ? "" : row.Field<string>("programming_number"),
                Label = row == null ? "" : row.Field<string>("label_name"),
            };
        }

        /// <summary>
        /// Alarms 0, faults 1, disabled 2, activations 3, unconfigured alarms 4, test alarms 5 and 6
        /// (Online.GetClassName), as the online window files the codes; a clearing order ('R') has
        /// the class of what it clears; anything else is "not available" (8).
        /// </summary>
        private static int ClassOf(byte message, byte code, byte type)
        {
            // Codes not listed here fall through to class 8.
            if (message == Messages.MessagesOnline.GLB_TIPMIS_EVENT)
            {
                switch (code)
                {
                    case Messages.MessagesOnline.GLB_BUS_EVENT_INCENDI: return Messages.GetClassName.GLB_CLASSE_ALARMES;
                    case Messages.MessagesOnline.GLB_BUS_EVENT_INCENDI_NS: return Messages.GetClassName.GLB_CLASSE_ALARMES_NS;
                    case Messages.MessagesOnline.GLB_BUS_EVENT_INCENDI_PRU: return Messages.GetClassName.GLB_CLASSE_ALARMES_EN_PROVES;
                    case Messages.MessagesOnline.GLB_BUS_EVENT_INCENDI_NS_PRU: return Messages.GetClassName.GLB_CLASSE_ALARMES_EN_PROVES_NS;
                    case Messages.MessagesOnline.GLB_BUS_ORDEN_RELE_ON: return Messages.GetClassName.GLB_CLASSE_DISPAROS;
                    // A disabling counts only when the type byte is a point-off or zone-disable
                    // order; otherwise it is class 8.
                    case Messages.MessagesOnline.GLB_BUS_EVENT_ANULADA: return type == Messages.MessagesOnline.GLB_BUS_ORDEN_PUNT_OF || type == Messages.MessagesOnline.GLB_BUS_ORDEN_ZONANU ? Messages.GetClassName.GLB_CLASSE_ANULADES : Messages.GetClassName.GLB_CLASSE_NO_DISPONIBLE;
                    case Messages.MessagesOnline.GLB_BUS_EVENT_PUNT_NC: case Messages.MessagesOnline.GLB_BUS_EVENT_REL_24V: case Messages.MessagesOnline.GLB_BUS_EVENT_AV_TECNICA: case Messages.MessagesOnline.GLB_BUS_EVENT_SUC: case Messages.MessagesOnline.GLB_BUS_EVENT_REL_ABI: case Messages.MessagesOnline.GLB_BUS_EVENT_REL_CRU: case Messages.MessagesOnline.GLB_BUS_EVENT_MSTA_ABI: case Messages.MessagesOnline.GLB_BUS_EVENT_MSTA_CRU: case Messages.MessagesOnline.GLB_BUS_EVENT_KMA_ABI: case Messages.MessagesOnline.GLB_BUS_EVENT_KMA_CRU:
                    case Messages.MessagesOnline.GLB_BUS_EVENT_AV_RELE: case Messages.MessagesOnline.GLB_BUS_EVENT_AV_30V: case Messages.MessagesOnline.GLB_BUS_EVENT_NOACTRELE: case Messages.MessagesOnline.GLB_BUS_EVENT_AV_CHARG: case Messages.MessagesOnline.GLB_BUS_EVENT_AV_RED: case Messages.MessagesOnline.GLB_BUS_EVENT_CONSUM: case Messages.MessagesOnline.GLB_BUS_EVENT_ALT_IMPE: case Messages.MessagesOnline.GLB_BUS_EVENT_AV_BAT:
                        return Messages.GetClassName.GLB_CLASSE_AVERIES;
                }
            }
            else if (message == Messages.MessagesOnline.GLB_TIPMIS_ORDENS)
            {
                switch (code)
                {
                    case Messages.MessagesOnline.GLB_BUS_EVENT_NO_INCE: return Messages.GetClassName.GLB_CLASSE_ALARMES;
                    case Messages.MessagesOnline.GLB_BUS_EVENT_NO_INCE_NS: return Messages.GetClassName.GLB_CLASSE_ALARMES_NS;
                    case Messages.MessagesOnline.GLB_BUS_EVENT_NO_INCE_PRU: return Messages.GetClassName.GLB_CLASSE_ALARMES_EN_PROVES;
                    case Messages.MessagesOnline.GLB_BUS_EVENT_NO_INCE_NS_PRU: return Messages.GetClassName.GLB_CLASSE_ALARMES_EN_PROVES_NS;
                    // Clearing faults lands in the fault class.
                    case Messages.MessagesOnline.GLB_BUS_ORDEN_REAR_AV: return Messages.GetClassName.GLB_CLASSE_AVERIES;
                }
            }
            return Messages.GetClassName.GLB_CLASSE_NO_DISPONIBLE;
        }
    }
}
