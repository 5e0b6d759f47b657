namespace SeltaRa.Forms.Communications
{
    using System.Linq;
    using System.Threading;
    using SeltaRa.RS232;

    /// <summary>
    /// A panel on a serial line (a row of serial_port_connection_panels or com_port_settings: cid,
    /// port_name, baud_rate). The panels of com_port_settings share GlobalVariables.SerialComPort;
    /// the others have a port each. A shared line stays open while one of its panels is connected.
    /// </summary>
    public class SerialPortConnectionPanel : ConnectionPanel
    {
        public SerialComPort Port { get; set; } = new SerialComPort();
        public string PortName { get; set; } = "";
        public int BaudRate { get; set; } = 9600;

        protected override string Link { get { return PortName + " " + BaudRate; } }

        protected override int ConnectionType
        {
            get
            {
                return Port == GlobalVariables.SerialComPort ? GlobalVariables.ConnectionsType.Single.SerialPort : GlobalVariables.ConnectionsType.Multiplayer.SerialPort;
            }
        }

        protected override bool Open()
        {
            return Port.IsOpen || Port.Open(PortName, BaudRate);
        }

        protected override void Shut()
        {
            lock (GlobalVariables.OwnedConnectionPanelList)
            {
                if (GlobalVariables.OwnedConnectionPanelList.OfType<SerialPortConnectionPanel>().Any(p => p.Port == Port)) return;
            }
            Port.Close();
        }

        public override byte[] Exchange(byte[] frame, int timeout)
        {
            return Port.Exchange(frame, timeout);
        }

        /// <summary>As over TCP, an SOH frame is acknowledged 100 ms after it came.</summary>
        protected override byte[] Poll()
        {
            byte[] reply = base.Poll();
            if (reply != null && reply[0] == GlobalVariables.SOH)
            {
                Thread.Sleep(100);
                CloseEvents();
            }
            return reply;
        }

        /// <summary>Acknowledges the panel's last event frame (ACK + '0'+cid), so none is left waiting.</summary>
        public void CloseEvents()
        {
            Exchange(new byte[] { GlobalVariables.ACK, (byte)(CID + 48) }, 1000);
        }
    }
}
