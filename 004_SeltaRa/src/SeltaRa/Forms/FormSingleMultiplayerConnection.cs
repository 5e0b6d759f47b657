namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Picks the serial connection: a single line shared by the panels (FormConnectDisconnect) or
    /// a port per panel (FormSerialPortSingleMultiplayerConnection).
    /// </summary>
    public class FormSingleMultiplayerConnection : Form
    {
        public FormSingleMultiplayerConnection()
        {
            Text = "Serial connection";
            ClientSize = new Size(260, 58);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Button single = new Button { Text = "Single", Bounds = new Rectangle(15, 15, 110, 28) };
            Button multiple = new Button { Text = "Multiple", Bounds = new Rectangle(135, 15, 110, 28) };
            single.Click += (s, e) =>
            {
                // The shared instance is reused between openings and rebuilt only when it was
                // never created or has been disposed.
                if (GlobalVariables.Form.ConnectDisconnect == null || GlobalVariables.Form.ConnectDisconnect.IsDisposed)
                    GlobalVariables.Form.ConnectDisconnect = new FormConnectDisconnect();
                GlobalVariables.Form.ConnectDisconnect.StartPosition = FormStartPosition.CenterParent;
                // Modal: this chooser stays open until the connection dialog is closed, and only
                // then closes itself.
                GlobalVariables.Form.ConnectDisconnect.ShowDialog(this);
                Close();
            };
            multiple.Click += (s, e) =>
            {
                // This chooser closes first, so the per-panel port form is owned by Main rather
                // than by this form.
                Close();
                if (GlobalVariables.Form.SerialPortSingleMultiplayerConnection == null || GlobalVariables.Form.SerialPortSingleMultiplayerConnection.IsDisposed)
                    GlobalVariables.Form.SerialPortSingleMultiplayerConnection = new FormSerialPortSingleMultiplayerConnection();
                GlobalVariables.Form.SerialPortSingleMultiplayerConnection.StartPosition = FormStartPosition.CenterParent;
                GlobalVariables.Form.SerialPortSingleMultiplayerConnection.Show(GlobalVariables.Form.Main);
            };
            Controls.Add(single);
            Controls.Add(multiple);
        }
    }
}
