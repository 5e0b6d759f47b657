namespace SeltaRa.Classes.Communications
{
    using System.Linq;
    using SeltaRa.Forms.Communications;

    /// <summary>
    /// Sends a frame over whichever connected link (serial or TCP connection panel) owns a panel id.
    /// </summary>
    public static class SendOver
    {
        public static class InfoConnectionType
        {
            public const string SerialPortConnectionPanel = "SerialPortConnectionPanel";
            public const string TCPConnectionPanel = "TCPConnectionPanel";
            public const string Unknown = "Unknown";
        }

        /// <summary>Sends the frame to the panel cid; true when the panel answered.</summary>
        public static bool Send(int cid, byte[] frame)
        {
            GetConnectionTypeBy(cid, out string type, out SerialPortConnectionPanel serial, out TCPConnectionPanel tcp);
            ConnectionPanel panel = (ConnectionPanel)serial ?? tcp;
            return panel != null && panel.Exchange(frame, 1000) != null;
        }

        /// <summary>The connected panel of cid, as serial or TCP (the other is null), and its type name.</summary>
        public static void GetConnectionTypeBy(int cid, out string type, out SerialPortConnectionPanel serial, out TCPConnectionPanel tcp)
        {
            ConnectionPanel panel;
            lock (GlobalVariables.OwnedConnectionPanelList)
            {
                panel = GlobalVariables.OwnedConnectionPanelList.OfType<ConnectionPanel>().FirstOrDefault(p => p.CID == cid);
            }
            serial = panel as SerialPortConnectionPanel;
            tcp = panel as TCPConnectionPanel;
            type = serial != null ? InfoConnectionType.SerialPortConnectionPanel : tcp != null ? InfoConnectionType.TCPConnectionPanel : InfoConnectionType.Unknown;
        }
    }
}
