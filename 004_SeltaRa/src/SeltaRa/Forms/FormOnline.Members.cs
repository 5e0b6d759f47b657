using System.Drawing;
using System.Windows.Forms;
using SeltaRa.Properties;
using PanelKeys = SeltaRa.Classes.Communications.Online.TypeMessagesHistory;

namespace SeltaRa.Forms
{
    public partial class FormOnline : SeltaRa.Themes.FormStyle
    {
        #region Command bytes

        /// <summary>'R': first byte of every order to a panel.</summary>
        private const byte KType = 0x52;

        /// <summary>Second byte of an order: what kind of order it is.</summary>
        private static class ByteCommandType
        {
            public const byte Control = 0x64;        // 'd': a panel key
            public const byte Diagnostic = 0x29;     // ')': system test
            public const byte ManualMode_MAX = 0xA1; // key switched on or off on every panel
        }

        /// <summary>Third byte of a Control order: the panel key, as the panel reports it back.</summary>
        private static class ControlCommandType
        {
            public const byte resetsystem = 0x38;       // '8' manual mode
            public const byte acknowledgebuzzer = 0x3C; // '<' stop buzzer
            public const byte silencebuzzer = 0x37;     // '7' silence sounders
            public const byte resetnodelay = 0x33;      // '3' no delay
            public const byte evacuation = 0x3B;        // ';' evacuation
        }

        #endregion

        #region Window icon

        /// <summary>
        /// [0] the program icon, [1] the icon of the state: the fire icon while an alarm is shown
        /// (AddToMap), the program icon again when the map is empty (RemoveIntoMapAt). The window
        /// icon alternates between the two, so it blinks while an alarm is shown.
        /// </summary>
        private Icon[] icons;
        private Timer icon_timer;
        private int icon_index = 0;

        private void set_notify_icon()
        {
            icons = new Icon[] { Resources.ICONO_ILINK, Resources.ICONO_ILINK };
            this.Icon = icons[0];
            icon_timer = new Timer(this.components);
            icon_timer.Interval = 500;
            icon_timer.Tick += (s, e) =>
            {
                icon_index = 1 - icon_index;
                if (this.Icon != icons[icon_index])
                {
                    this.Icon = icons[icon_index];
                }
            };
            icon_timer.Start();
        }

        #endregion

        #region Key states

        /// <summary>
        /// A key state reported by a panel (SND_TECLA frame): key is the key byte ('3' no delay,
        /// '7' silence sounders, ';' evacuation, '8' manual mode). The state is kept per panel and
        /// shown on the key's button while that panel is the selected one.
        /// </summary>
        public void AddState(int key, int cid, bool on)
        {
            string name = null;
            if (key == PanelKeys.GLB_BUCLE_SENSE_RETARD) name = ButtonsName.NoDelay;
            else if (key == PanelKeys.GLB_BUCLE_PARO_SIRENES) name = ButtonsName.SilenceSounders;
            else if (key == PanelKeys.GLB_BUCLE_EVACUACIO) name = ButtonsName.Evacuate;
            else if (key == PanelKeys.GLB_BUCLE_MODE_MANUAL) name = ButtonsName.ManualMode;
            if (name == null) return;

            ButtonState state = ListButtonState.Find(x => x.CID == cid && x.Name == name);
            if (state == null)
            {
                state = new ButtonState { CID = cid, Name = name };
                ListButtonState.Add(state);
            }
            state.On = on;

            if (GetID() == cid)
            {
                GetSetState(cid);
            }
        }

        /// <summary>Shows the key states of the panel cid on the key buttons (orange: on).</summary>
        private void GetSetState(int cid)
        {
            foreach (Button button in new Button[] { ButtonNoDelay, ButtonSilenceSounders, ButtonEvacuation, ButtonManualMode })
            {
                ButtonState state = ListButtonState.Find(x => x.CID == cid && x.Name == button.Name);
                button.BackColor = (state != null && state.On) ? Color.Orange : Color.Transparent;
            }
        }

        /// <summary>Forgets the key states of a panel that went offline.</summary>
        private void RemoveIsExists(int cid)
        {
            ListButtonState.RemoveAll(x => x.CID == cid);
        }

        /// <summary>Records a key switched on or off on every panel (MAX) and shows it.</summary>
        private void ChangeALLOnOFF(string button_name, bool on)
        {
            if (button_name == ButtonsName.NoDelay) MAXButtonsName.NoDelay = on;
            else if (button_name == ButtonsName.SilenceSounders) MAXButtonsName.SilenceSounders = on;
            else if (button_name == ButtonsName.Evacuate) MAXButtonsName.Evacuate = on;
            else if (button_name == ButtonsName.ManualMode) MAXButtonsName.ManualMode = on;
            MAXSate();
        }

        #endregion

        /// <summary>Writes the poll speed (ms, in Tag) on its button.</summary>
        private void CID_Speed_Paint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender;
            TextRenderer.DrawText(e.Graphics, control.Tag as string, control.Font, control.ClientRectangle, Color.Black);
        }
    }
}
