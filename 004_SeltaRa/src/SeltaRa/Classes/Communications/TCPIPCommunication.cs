namespace SeltaRa.Classes.Communications
{
    using System;
    using System.Net.Sockets;
    using System.Threading.Tasks;

    /// <summary>
    /// Sends and receives panel frames over short-lived TCP connections, opening a new connection
    /// for every command.
    /// </summary>
    internal class TCPIPCommunication
    {
        /// <summary>
        /// Counts the SOH-framed replies that are accepted, and is used only to number debug
        /// output.
        /// </summary>
        private int index_receive = 0;

        /// <summary>
        /// Numbers each outgoing command in the debug log, and grows by one per call to
        /// SendOverTCP.
        /// </summary>
        private int send_counter = 0;

        /// <summary>
        /// Reports whether a TCP connect to the host succeeds within the timeout, given in
        /// milliseconds. The socket is always closed afterwards, so this only probes reachability.
        /// </summary>
        private static bool OnPing(string ip_address, int port, int timeout)
        {
            Socket socket = null;

            try
            {
                socket = new Socket(
                AddressFamily.InterNetwork,
                SocketType.Stream,
                ProtocolType.Tcp);

                socket.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.DontLinger,
                    false);

                IAsyncResult result =
                socket.BeginConnect(
                ip_address,
                port,
                null,
                null);

                // The wait result is ignored; socket.Connected decides the answer, so a connect
                // that finishes after the wait still reports false.
                var success = result.AsyncWaitHandle.WaitOne(timeout, true);

                return socket.Connected;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (socket != null)
                {
                    socket.Close();
                }
            }
        }

        /// <summary>
        /// Interprets one reply. A 2-byte reply is treated as ACK/NAK status for the indicator
        /// lights, and a longer one that starts with SOH is stored as panel data and acknowledged.
        /// </summary>
        public void ReceiveHandler(string Server, int Port, byte[] DataReceived, int CID)
        {
            try
            {
                if (DataReceived == null)
                {
                    GlobalFunctions.OnDebug("NULL", true);
                    return;
                }

                int datalegth = DataReceived.Length;

                // Each byte of a 2-byte reply is checked, so when both bytes match, the second one
                // decides LastStatus and the light colors.
                if (DataReceived != null && DataReceived.Length == 2)
                {
                    for (int i = 0; i < DataReceived.Length; i++)
                    {
                        if (DataReceived[i] == GlobalVariables.NAK)
                        {
                            GlobalVariables.LastStatus = "NAK";

                            // LED's effects
                            if (GlobalVariables.Form.ConnectDisconnect != null && !GlobalVariables.Form.ConnectDisconnect.IsDisposed)
                            {
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD_Status.Color = ColorList.Led_Red;
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD.Color = ColorList.Led_Default;
                            }
                        }
                        else if (DataReceived[i] == GlobalVariables.ACK)
                        {
                            GlobalVariables.LastStatus = "ACK";

                            // LED's effects
                            if (GlobalVariables.Form.ConnectDisconnect != null && !GlobalVariables.Form.ConnectDisconnect.IsDisposed)
                            {
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD_Status.Color = ColorList.Led_Orange;
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD.Color = ColorList.Led_Orange;
                            }
                        }
                    }
                }
                else
                {
                    // An empty array reaches this line and throws IndexOutOfRange, which the catch
                    // below only logs.
                    if (DataReceived[0] == GlobalVariables.SOH)
                    {
                        index_receive++;
                        // A fresh array is allocated so later replies cannot overwrite data
                        // already published. Its length is the whole buffer length, not the byte
                        // count that was read.
                        GlobalVariables.ReceivedData = new byte[datalegth];
                        System.Buffer.BlockCopy(DataReceived, 0, GlobalVariables.ReceivedData, 0, datalegth);

                        if (GlobalVariables.ShowReceivedData)
                        {
                            GlobalFunctions.OnDebug(
                            "---CM---Got " + index_receive.ToString("000") +
                            " Hex " + kernel.BytesAsHex(GlobalVariables.ReceivedData) +
                            " |  Size: " + GlobalVariables.ReceivedData.Length, true);
                        }

                        // Acknowledging a data frame also queues the next poll, so each SOH reply
                        // drives the following request.
                        StopToReceive(Server, Port, CID);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception TCPCP 0x00000001: " + ex.Message, true);
            }
        }


        /// <summary>
        /// Polls panel cid with ENQ followed by the ASCII digit of the id: cid 1 sends 0x31. The
        /// cast wraps, so ids above 207 overflow the byte.
        /// </summary>
        public void SendENQ(string server, int port, int cid)
        {
            try
            {
                byte[] cmd = new byte[2];
                cmd[0] = GlobalVariables.ENQ;
                cmd[1] = (byte)(cid + 48);
                SendOverTCP(server, port, cmd, cid);
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception SR 0x00000001: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Sends ACK for the panel on a background task and then polls it again, 100 ms after each
        /// step. The caller returns at once and does not wait for either send.
        /// </summary>
        public void StopToReceive(string server, int port, int cid)
        {
            try
            {
                byte[] cmd = new byte[2];
                cmd[0] = GlobalVariables.ACK;
                cmd[1] = (byte)(cid + 48);

                // The sleeps run off the calling thread, so the UI is not blocked. Each send opens
                // its own connection.
                Task task = new Task(() =>
                {
                    System.Threading.Thread.Sleep(100);
                    SendOverTCP(server, port, cmd, cid);
                    System.Threading.Thread.Sleep(100);
                    // Calling SendENQ here goes through SendOverTCP, which can call ReceiveHandler
                    // and then StopToReceive again, so the poll loop goes on as long as the panel
                    // keeps answering with SOH.
                    SendENQ(server, port, cid);
                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception SR 0x00000001: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Sends cmd on a new connection and reads a single reply of up to 64 bytes. Any failure is
        /// logged and returns null.
        /// </summary>
        public byte[] SendOverTCP(string server, int port, byte[] cmd, int cid)
        {
            send_counter++;

            GlobalFunctions.OnDebug(
            send_counter.ToString("000") + "- " +
            "SendOverTCP--------server: " + server + " | " +
            "port: " + port + " | " +
            kernel.BytesAsHex(cmd), true);

            TcpClient tcp_client = null;
            NetworkStream network_stream = null;

            try
            {
                // Replies longer than 64 bytes are cut short, because only one Read call is made.
                Byte[] data = new Byte[64];

                using (tcp_client = new TcpClient(server, port))
                {
                    // Set a 1 second timeout for sending.
                    tcp_client.SendTimeout = 1000;
                    // Set a 1 second timeout for receiving.
                    tcp_client.ReceiveTimeout = 1000;

                    using (network_stream = tcp_client.GetStream())
                    {
                        network_stream.ReadTimeout = 1000;
                        network_stream.WriteTimeout = 1000;
                        network_stream.Write(cmd, 0, cmd.Length);

                        // Read may return fewer bytes than the panel sent, and blocks for up to 1
                        // s before throwing.
                        int bytes = network_stream.Read(data, 0, data.Length);
                        // Only the bytes read go on, so a 2-byte ACK/NAK reaches its branch.
                        Array.Resize(ref data, bytes);

                        if (bytes > 0)
                        {
                            GlobalFunctions.OnDebug("-----***-----", true);
                            // The reply is logged and passed on as it came.
                            GlobalFunctions.OnDebug("-------Data: " + kernel.BytesAsHex(data) + " | " +
                            data.Length, true);
                            ReceiveHandler(server, port, data, cid);
                        }

                        network_stream.Close();
                        network_stream.Dispose();
                    }
                    tcp_client.Close();
                }

                // The reply (empty when the panel closed without one).
                return data;
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception TCPConnectionPanel 0x00000001: " + ex.Message, true);

                try
                {
                    if (network_stream != null)
                    {
                        network_stream.Close();
                        network_stream.Dispose();
                        network_stream = null;
                    }
                    if (tcp_client != null)
                    {
                        tcp_client.Close();
                        tcp_client = null;
                    }
                    return null;
                }
                catch (Exception excep)
                {
                    GlobalFunctions.OnDebug("Exception TCPConnectionPanel 0x00000002: " + excep.Message, true);
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens a connection, sends one ENQ for central_id and logs any reply. It returns true
        /// whenever no exception occurs, whether or not anything was read.
        /// </summary>
        private bool Connect(string server, int port, int central_id)
        {
            TcpClient tcp_client = null;
            NetworkStream network_stream = null;

            try
            {
                using (tcp_client = new TcpClient(server, port))
                {
                    byte[] command = new byte[2];
                    command[0] = GlobalVariables.ENQ;
                    command[1] = (byte)(central_id + 48);

                    // Set a 1 second timeout for sending.
                    tcp_client.SendTimeout = 1000;
                    // Set a 1 second timeout for receiving.
                    tcp_client.ReceiveTimeout = 1000;

                    using (network_stream = tcp_client.GetStream())
                    {
                        network_stream.ReadTimeout = 1000;
                        network_stream.WriteTimeout = 1000;
                        network_stream.Write(command, 0, command.Length);
                        byte[] data = new byte[50];
                        int bytes = network_stream.Read(data, 0, data.Length);

                        if (bytes > 0)
                        {
                            GlobalFunctions.OnDebug(kernel.ByteToHexNoneNull(data), true);
                        }

                        network_stream.Close();
                        network_stream.Dispose();
                    }
                    tcp_client.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception TCPConnectionPanel 0x00000001: " + ex.Message, true);

                try
                {
                    if (network_stream != null)
                    {
                        network_stream.Close();
                        network_stream.Dispose();
                        network_stream = null;
                    }
                    if (tcp_client != null)
                    {
                        tcp_client.Close();
                        tcp_client = null;
                    }
                    return false;
                }
                catch (Exception excep)
                {
                    GlobalFunctions.OnDebug("Exception TCPConnectionPanel 0x00000002: " + excep.Message, true);
                    return false;
                }
            }
        }
    }
}
