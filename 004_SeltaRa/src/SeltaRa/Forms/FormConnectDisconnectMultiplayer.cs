namespace SeltaRa.Forms.Communications
{
    /// <summary>
    /// The Ethernet connection to the panels: one row per panel of tcp_ip_connection_panels (cid, ip, port).
    /// </summary>
    public class FormConnectDisconnectMultiplayer : ConnectionWindow
    {
        public FormConnectDisconnectMultiplayer()
        {
            Text = "Ethernet connection";
            AddRows(SQLiteDBC.Tables.TCP_IP_Connection_Panels, row => new TCPConnectionPanel
            {
                CID = row["cid"].ToINT(),
                IP = row["ip"].ToString(),
                Port = row["port"].ToINT()
            });
        }
    }
}
