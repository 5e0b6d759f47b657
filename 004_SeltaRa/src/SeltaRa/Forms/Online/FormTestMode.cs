using System;
using System.Windows.Forms;
using Messages = SeltaRa.Classes.Communications.Online.MessagesOnline;

namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Test mode of the panel CID (online window, button_test_mode): the general test or the test of one
    /// zone (zone_settings of that panel), on or off. The order 'R' MOD_PRU, then PRU_GEN_ON / PRU_GEN_OFF,
    /// or PRU_ZON_ON / PRU_ZON_OFF and '0'+zone, goes to the panel; it reports the change back with the
    /// same codes (R MOD_PRU, sub-code at [12]), which the online window logs, and while a zone is in test
    /// its alarms come as alarms in test.
    /// </summary>
    public class FormTestMode : FormPanelOrder
    {
        private static string pick_zone = "Choose a zone.";

        private RadioButton radio_general;
        private RadioButton radio_zone;
        private ComboBox combo_zone;
        private Button ButtonOn;
        private Button ButtonOff;

        public FormTestMode()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTitle(10280);
            radio_zone.Text = GlobalFunctions.GetByID(10101, "");
            radio_general.Text = GlobalFunctions.GetByID(10117, "");
            combo_zone.Items.AddRange(Zones());
        }

        private void Send(bool on)
        {
            byte[] order;
            if (radio_general.Checked)
            {
                order = new byte[] { GlobalVariables._ManuallySendByUser, Messages.GLB_BUS_ORDEN_MOD_PRU, on ? Messages.GLB_BUS_ORDEN_PRU_GEN_ON : Messages.GLB_BUS_ORDEN_PRU_GEN_OFF };
            }
            else
            {
                string zone = kernel.GetComboBoxSelected(combo_zone);
                if (zone == null)
                {
                    label_state.Text = pick_zone;
                    return;
                }
                order = new byte[] { GlobalVariables._ManuallySendByUser, Messages.GLB_BUS_ORDEN_MOD_PRU, on ? Messages.GLB_BUS_ORDEN_PRU_ZON_ON : Messages.GLB_BUS_ORDEN_PRU_ZON_OFF, (byte)('0' + zone.ToINT()) };
            }
            SendOrder(order);
        }

        private void InitializeComponent()
        {
            this.radio_general = new RadioButton();
            this.radio_zone = new RadioButton();
            this.combo_zone = new ComboBox();
            this.ButtonOn = new Button();
            this.ButtonOff = new Button();
            this.label_state = new Label();
            this.SuspendLayout();
            this.radio_general.SetBounds(15, 45, 120, 20);
            this.radio_general.Checked = true;
            this.radio_general.Text = "General";
            this.radio_zone.SetBounds(15, 75, 120, 20);
            this.radio_zone.Text = "Zone";
            this.combo_zone.SetBounds(140, 74, 120, 21);
            this.combo_zone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_zone.SelectedIndexChanged += (s, e) => this.radio_zone.Checked = true;
            Style(this.ButtonOn, this.ButtonOff);
            this.ButtonOn.SetBounds(15, 110, 120, 35);
            this.ButtonOn.Text = "ON";
            this.ButtonOn.Click += (s, e) => Send(true);
            this.ButtonOff.SetBounds(140, 110, 120, 35);
            this.ButtonOff.Text = "OFF";
            this.ButtonOff.Click += (s, e) => Send(false);
            this.label_state.SetBounds(15, 155, 245, 17);
            this.ClientSize = new System.Drawing.Size(275, 180);
            this.Controls.AddRange(new Control[] { this.radio_general, this.radio_zone, this.combo_zone, this.ButtonOn, this.ButtonOff, this.label_state });
            this.Name = "FormTestMode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Test mode";
            this.ResumeLayout(false);
        }
    }
}
