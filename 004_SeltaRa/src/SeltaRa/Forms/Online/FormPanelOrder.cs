using System.Data;
using System.Linq;
using System.Windows.Forms;
using SeltaRa.Classes.Communications;
using SeltaRa.Themes;

namespace SeltaRa.Forms.Online
{
    /// <summary>
    /// What the online window's order dialogs (test mode, zone/point in or out of service, relays) share: the
    /// panel CID, the title with its number, the look of their buttons and the line that tells whether the
    /// panel took an order.
    /// </summary>
    public class FormPanelOrder : FormStyle
    {
        private static string no_answer = "No answer from the control panel.";
        private static string sent = "Sent.";

        public int CID { get; set; }

        protected Label label_state;

        /// <summary>The title: that text of the languages table and the panel's number. Called from OnLoad.</summary>
        protected void SetTitle(int text_id)
        {
            // Set in OnLoad, not in InitializeComponent: these setters create the window, and a created
            // window that the online window makes TopLevel shows at once, before its ShowDialog.
            ControlMaximizeRestore = false;
            ControlMinimize = false;
            Text = GlobalFunctions.GetByID(text_id, "") + " - CP " + CID.ToString("00");
        }

        /// <summary>The zone numbers of the panel in zone_settings, in order.</summary>
        protected string[] Zones()
        {
            if (SQLiteDBC.Tables.Zones == null)
            {
                return new string[0];
            }
            return SQLiteDBC.Tables.Zones.AsEnumerable()
                .Where(r => r.Field<string>("central_number").ToINT() == CID)
                .Select(r => r.Field<string>("zone_number")).Distinct().OrderBy(z => z.ToINT()).ToArray();
        }

        /// <summary>The flat look of the dialogs' buttons.</summary>
        protected static void Style(params Button[] buttons)
        {
            foreach (Button b in buttons)
            {
                b.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
                b.Cursor = Cursors.Hand;
                b.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
                b.FlatStyle = FlatStyle.Flat;
                b.UseVisualStyleBackColor = false;
            }
        }

        /// <summary>Sends the order to the panel and tells on the state line whether it answered.</summary>
        protected void SendOrder(byte[] order)
        {
            label_state.Text = SendOver.Send(CID, CommunicationManager.BuildCommandByCID(order, CID, false)) ? sent : no_answer;
        }
    }
}
