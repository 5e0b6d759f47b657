using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Messages = SeltaRa.Classes.Communications.Online.MessagesOnline;

namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// Takes a zone (zone_settings) or a point (point_settings, by loop and point) of the panel CID out of
    /// service and back (online window, button_anular). Orders: 'R' ZONANU / ZONASERV '0'+zone and
    /// 'R' PUNT_OF / PUNT_ON '0'+loop '0'+point; the panel reports the change as an ANULADA event with
    /// the order code at [12], which adds or removes the disabled row of the online list.
    /// </summary>
    public class FormAddRemoveServiceToZonePoint : FormPanelOrder
    {
        /// <summary>
        /// Shown when the chosen radio has no complete selection: no zone, or a loop without a
        /// point.
        /// </summary>
        private static string pick = "Choose a zone, or a loop and a point.";

        private RadioButton radio_zone;
        private RadioButton radio_point;
        private ComboBox combo_zone;
        private ComboBox combo_loop;
        private ComboBox combo_point;
        private Button ButtonOut;
        private Button ButtonIn;

        public FormAddRemoveServiceToZonePoint()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTitle(10272);
            radio_zone.Text = GlobalFunctions.GetByID(10101, "");
            radio_point.Text = GlobalFunctions.GetByID(4, "") + " / " + GlobalFunctions.GetByID(39, "");
            combo_zone.Items.AddRange(Zones());
            // Loops come only from this panel's points, so a loop with no points is never offered.
            combo_loop.Items.AddRange(Points().Select(r => r.Field<string>("loop_number")).Distinct().OrderBy(l => l.ToINT()).ToArray());
        }

        private EnumerableRowCollection<DataRow> Points()
        {
            // A missing Points table acts as an empty one, so the lists stay empty instead of
            // throwing. Central numbers are compared as numbers with CID.
            return (SQLiteDBC.Tables.Points ?? new DataTable()).AsEnumerable().Where(r => r.Field<string>("central_number").ToINT() == CID);
        }

        private void combo_loop_SelectedIndexChanged(object sender, EventArgs e)
        {
            string loop = kernel.GetComboBoxSelected(combo_loop);
            // The points of the previous loop are dropped before the new loop's points are added.
            combo_point.Items.Clear();
            combo_point.Items.AddRange(Points().Where(r => r.Field<string>("loop_number") == loop)
                .Select(r => r.Field<string>("point_number")).Distinct().OrderBy(p => p.ToINT()).ToArray());
            // Choosing a loop also switches the order to point mode.
            radio_point.Checked = true;
        }

        /// <summary>Sends the order that takes the chosen zone or point out of service (out) or back.</summary>
        private void Send(bool out_of_service)
        {
            string zone = kernel.GetComboBoxSelected(combo_zone);
            string loop = kernel.GetComboBoxSelected(combo_loop);
            string point = kernel.GetComboBoxSelected(combo_point);
            byte[] order;
            if (radio_zone.Checked && zone != null)
            {
                // The zone number is sent as '0' plus the number: zone 3 becomes 51 ('3'), and
                // zone 12 becomes 60.
                order = new byte[] { GlobalVariables._ManuallySendByUser, out_of_service ? Messages.GLB_BUS_ORDEN_ZONANU : Messages.GLB_BUS_ORDEN_ZONASERV, (byte)('0' + zone.ToINT()) };
            }
            else if (radio_point.Checked && loop != null && point != null)
            {
                // The loop and the point are each encoded as '0' plus the number, the same way as
                // the zone: loop 2, point 5 gives 50 and 53.
                order = new byte[] { GlobalVariables._ManuallySendByUser, out_of_service ? Messages.GLB_BUS_ORDEN_PUNT_OF : Messages.GLB_BUS_ORDEN_PUNT_ON, (byte)('0' + loop.ToINT()), (byte)('0' + point.ToINT()) };
            }
            else
            {
                label_state.Text = pick;
                return;
            }
            SendOrder(order);
        }

        private void InitializeComponent()
        {
            this.radio_zone = new RadioButton();
            this.radio_point = new RadioButton();
            this.combo_zone = new ComboBox();
            this.combo_loop = new ComboBox();
            this.combo_point = new ComboBox();
            this.ButtonOut = new Button();
            this.ButtonIn = new Button();
            this.label_state = new Label();
            this.SuspendLayout();
            this.radio_zone.SetBounds(15, 45, 130, 20);
            this.radio_zone.Checked = true;
            this.radio_zone.Text = "Zone";
            this.combo_zone.SetBounds(150, 44, 75, 21);
            this.combo_zone.SelectedIndexChanged += (s, e) => this.radio_zone.Checked = true;
            this.radio_point.SetBounds(15, 75, 130, 20);
            this.radio_point.Text = "Loop / Point";
            this.combo_loop.SetBounds(150, 74, 75, 21);
            this.combo_loop.SelectedIndexChanged += new EventHandler(this.combo_loop_SelectedIndexChanged);
            this.combo_point.SetBounds(230, 74, 75, 21);
            this.combo_point.SelectedIndexChanged += (s, e) => this.radio_point.Checked = true;
            foreach (ComboBox c in new[] { this.combo_zone, this.combo_loop, this.combo_point })
            {
                c.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            Style(this.ButtonOut, this.ButtonIn);
            this.ButtonOut.SetBounds(15, 110, 162, 35);
            this.ButtonOut.Text = "Out of service";
            this.ButtonOut.Click += (s, e) => Send(true);
            this.ButtonIn.SetBounds(183, 110, 162, 35);
            this.ButtonIn.Text = "In service";
            this.ButtonIn.Click += (s, e) => Send(false);
            this.label_state.SetBounds(15, 155, 330, 17);
            this.ClientSize = new System.Drawing.Size(360, 180);
            this.Controls.AddRange(new Control[] { this.radio_zone, this.combo_zone, this.radio_point, this.combo_loop, this.combo_point, this.ButtonOut, this.ButtonIn, this.label_state });
            this.Name = "FormAddRemoveServiceToZonePoint";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Zone / point in or out of service";
            this.ResumeLayout(false);
        }
    }
}
