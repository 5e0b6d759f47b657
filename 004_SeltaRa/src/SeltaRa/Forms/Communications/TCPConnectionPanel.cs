namespace SeltaRa.Forms.Communications
{
    using SeltaRa.Classes.Communications;

    /// <summary>
    /// A panel reached over TCP (a row of tcp_ip_connection_panels: cid, ip, port), one short
    /// connection per message through TCPIPCommunication, which acknowledges each SOH frame and
    /// polls again.
    /// </summary>
    public class TCPConnectionPanel : ConnectionPanel
    {
        private readonly TCPIPCommunication communication = new TCPIPCommunication();

        public string IP { get; set; } = "";
        public int Port { get; set; }

        protected override string Link { get { return IP + ":" + Port; } }
        protected override int ConnectionType { get { return GlobalVariables.ConnectionsType.Multiplayer.Ethernet; } }

        protected override bool Open()
        {
            return true;
        }

        protected override void Shut()
        {
        }

        public override byte[] Exchange(byte[] frame, int timeout)
        {
            return communication.SendOverTCP(IP, Port, frame, CID);
        }
    }
}
