namespace SeltaRa.Forms
{
    using SeltaRa.Forms.Communications;

    /// <summary>
    /// The serial port connection to the panels (COM-Ethernet, USB): one row per panel of
    /// serial_port_connection_panels (cid, port_name, baud_rate), each panel on its own port.
    /// </summary>
    public class FormSerialPortSingleMultiplayerConnection : ConnectionWindow
    {
        public FormSerialPortSingleMultiplayerConnection()
        {
            Text = "Serial port connection";
            AddRows(SQLiteDBC.Tables.Serial_Port_Connection_Panels, row => new SerialPortConnectionPanel
            {
                CID = row["cid"].ToINT(),
                PortName = row["port_name"].ToString(),
                BaudRate = row["baud_rate"].ToINT()
            });
        }
    }
}
