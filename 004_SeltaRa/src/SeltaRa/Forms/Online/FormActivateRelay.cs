using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Messages = SeltaRa.Classes.Communications.Online.MessagesOnline;

namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Switches a relay of the panel CID on or off (online window, button_as_relay): one of its general
    /// relays 1..3, or a loop relay of relay_settings. Order: 'R' RELE_ON / RELE_OF '0'+relay '0'+loop,
    /// loop 0 for a general relay. The panel reports a general relay as ACT / DESACT (relay at [7], a log
    /// line) and a loop relay as RELE_ON / RELE_OF (relay [7], loop [10], model [12]), which adds or
    /// removes its activation row in the online list.
    /// </summary>
    public class FormActivateRelay : FormPanelOrder
    {
        private static string pick_relay = "Choose a relay.";

        /// <summary>Relay number and loop of each item of combo_relay.</summary>
        private readonly List<int[]> relays = new List<int[]>();

        private ComboBox combo_relay;
        private Button ButtonOn;
        private Button ButtonOff;

        public FormActivateRelay()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTitle(10275);
            for (int relay = 1; relay <= 3; relay++)
            {
                relays.Add(new[] { relay, 0 });
                combo_relay.Items.Add(Classes.Communications.Online.GetLanguageValue(SQLiteDBC.Tables.Name.histtipus, 102 + relay, GlobalVariables.LanguageGUI));
            }
            if (SQLiteDBC.Tables.Relays != null)
            {
                foreach (DataRow row in SQLiteDBC.Tables.Relays.AsEnumerable().Where(r => r.Field<string>("central_number").ToINT() == CID)
                    .OrderBy(r => r.Field<string>("loop_number").ToINT()).ThenBy(r => r.Field<string>("relay_number").ToINT()))
                {
                    relays.Add(new[] { row["relay_number"].ToINT(), row["loop_number"].ToINT() });
                    combo_relay.Items.Add(GlobalFunctions.GetByID(4, "") + " " + row["loop_number"] + "  " + GlobalFunctions.GetByID(65, "") + " " +
                        row["relay_number"] + "  " + row["relay_type"] + "  " + row["label_name"]);
                }
            }
        }

        private void Send(bool on)
        {
            if (combo_relay.SelectedIndex < 0)
            {
                label_state.Text = pick_relay;
                return;
            }
            int[] relay = relays[combo_relay.SelectedIndex];
            byte[] order = { GlobalVariables._ManuallySendByUser, on ? Messages.GLB_BUS_ORDEN_RELE_ON : Messages.GLB_BUS_ORDEN_RELE_OF, (byte)('0' + relay[0]), (byte)('0' + relay[1]) };
            SendOrder(order);
        }

        private void InitializeComponent()
        {
            this.combo_relay = new ComboBox();
            this.ButtonOn = new Button();
            this.ButtonOff = new Button();
            this.label_state = new Label();
            this.SuspendLayout();
            this.combo_relay.SetBounds(15, 45, 290, 21);
            this.combo_relay.DropDownStyle = ComboBoxStyle.DropDownList;
            Style(this.ButtonOn, this.ButtonOff);
            this.ButtonOn.SetBounds(15, 80, 142, 35);
            this.ButtonOn.Text = "ON";
            this.ButtonOn.Click += (s, e) => Send(true);
            this.ButtonOff.SetBounds(163, 80, 142, 35);
            this.ButtonOff.Text = "OFF";
            this.ButtonOff.Click += (s, e) => Send(false);
            this.label_state.SetBounds(15, 125, 290, 17);
            this.ClientSize = new System.Drawing.Size(320, 150);
            this.Controls.AddRange(new Control[] { this.combo_relay, this.ButtonOn, this.ButtonOff, this.label_state });
            this.Name = "FormActivateRelay";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Relays";
            this.ResumeLayout(false);
        }
    }
}
