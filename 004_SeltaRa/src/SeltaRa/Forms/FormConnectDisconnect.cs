namespace SeltaRa.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using SeltaRa.Forms.Communications;
    using SeltaRa.Themes;

    /// <summary>
    /// The single serial line (GlobalVariables.SerialComPort): one row per panel of
    /// com_port_settings (cid, port_name, baud_rate), and the TxD lights the panels' ACK/NAK
    /// answers set.
    /// </summary>
    public partial class FormConnectDisconnect : ConnectionWindow
    {
        public LedLight LedLight_ComTxD = new LedLight();
        public LedLight LedLight_ComTxD_Status = new LedLight();

        public FormConnectDisconnect()
        {
            Text = "Serial connection";
            Panel lights = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            lights.Controls.Add(new Label { Text = "TxD", Bounds = new Rectangle(8, 5, 40, 17) });
            LedLight_ComTxD.Bounds = new Rectangle(50, 4, 16, 16);
            lights.Controls.Add(LedLight_ComTxD);
            lights.Controls.Add(new Label { Text = "Status", Bounds = new Rectangle(90, 5, 50, 17) });
            LedLight_ComTxD_Status.Bounds = new Rectangle(142, 4, 16, 16);
            lights.Controls.Add(LedLight_ComTxD_Status);
            Controls.Add(lights);
            AddRows(SQLiteDBC.Tables.Com_Port_Settings, row => new SerialPortConnectionPanel
            {
                CID = row["cid"].ToINT(),
                PortName = row["port_name"].ToString(),
                BaudRate = row["baud_rate"].ToINT(),
                Port = GlobalVariables.SerialComPort
            });
        }

        /// <summary>
        /// Disconnects and closes the window wherever it is; true when done.
        /// </summary>
        public bool CloseAnyWhere()
        {
            OnlyHide = false;
            DisconnectAll();
            Close();
            return true;
        }
    }
}
