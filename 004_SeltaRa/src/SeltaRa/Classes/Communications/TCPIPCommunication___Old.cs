/*
 * Keeps one TCP connection to a device. Start creates the client and connects within the timeout,
 * and the connect callback opens the stream and starts an asynchronous read loop. Each completed
 * read lands in the DataReceived buffer and is classified by Checker as either a two-byte ACK/NAK
 * reply or an SOH-led frame; the buffer is then cleared and the read re-armed. An SOH frame is
 * stored in GlobalVariables.ReceivedData and, while StopReceivePermission is set, answered through
 * Write. Separately, a Windows Forms timer writes the ping command on each tick, and HostReady
 * probes reachability with a throwaway socket.
 */
namespace SeltaRa.Classes.Communications
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;

    internal class TCPIPCommunication___old
    {
        /// <summary>
        /// Sets up the client and its stream. Client must run before Stream, because Stream takes
        /// its stream from the client that Client just created, and both apply the current timeout.
        /// </summary>
        private class Initialize : TCPIPCommunication
        {
            public static void Client()
            {
                Debug.WriteLine("Initialize...");

                // Each call builds a fresh TcpClient, so every Start connects with a new client.
                // The timeouts and buffer sizes are read at this moment, so a later TimeOut change
                // doesn't reach a client that already exists.
                tcp_client = new TcpClient();
                tcp_client.ReceiveTimeout = timeout;
                tcp_client.SendTimeout = timeout;
                tcp_client.Client.ReceiveTimeout = timeout;
                tcp_client.Client.SendTimeout = timeout;
                tcp_client.ReceiveBufferSize = MaxReceived;
                tcp_client.SendBufferSize = MaxReceived;
            }

            public static void Stream()
            {
                // GetStream throws when the client is not connected; ConnectCallback catches this,
                // so a failed connect starts no read loop.
                network_stream = tcp_client.GetStream();
                network_stream.ReadTimeout = timeout;
                network_stream.WriteTimeout = timeout;
            }
        }

        public string ServerName { get; set; }

        public int PortNumber { get; set; }

        public byte[] CommandLine { get; set; }

        public string CallerName { get; set; }
        public bool ShowCaller { get; set; }

        /// <summary>
        /// Backed by a static field, so setting it on any instance changes, for every instance, the
        /// connect wait, the timeouts applied by Initialize and HostReady's wait.
        /// </summary>
        public int TimeOut
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public int PingInterval
        {
            get { return ping_interval; }
            // While pinging, the timer is stopped and restarted so the new interval applies from
            // now; with no timer the value is only stored for the next StartPing.
            set
            {
                ping_interval = value;
                if (PingTimer != null)
                {
                    PingTimer.Stop();
                    PingTimer.Interval = ping_interval;
                    PingTimer.Start();
                }
            }
        }

        /// <summary>
        /// Static, and read when each instance's ping command is built at construction, so changing
        /// it afterwards leaves existing ping commands as they were.
        /// </summary>
        public int ControlPanel
        {
            get { return control_pane; }
            set { control_pane = value; }
        }

        public byte[] PingCommandLine
        {
            get { return ping_command_line; }
            set { ping_command_line = value; }
        }

        private int ping_interval = 1000;
        /// <summary>
        /// ENQ followed by 48 plus the control pane, so the default pane 1 gives the byte 49.
        /// Assigning PingCommandLine replaces the whole command.
        /// </summary>
        private byte[] ping_command_line = new byte[]
        {
            GlobalVariables.ENQ, (byte)(48 + control_pane)
        };

        public bool StopReceivePermission
        {
            get { return stop_receive_permission; }
            set { stop_receive_permission = value; }
        }
        /// <summary>
        /// Defaults to true, so unless it is cleared, Checker answers every SOH frame through
        /// StopReceive.
        /// </summary>
        private bool stop_receive_permission = true;

        private System.Windows.Forms.Timer TcpConnectionTick____ { get; set; }
        private System.Windows.Forms.Timer PingTimer { get; set; }
        private static TcpClient tcp_client { get; set; }
        private static NetworkStream network_stream { get; set; }
        /// <summary>
        /// Receive buffer shared by the read loop, Checker and Clear. At 50 bytes, a longer message
        /// takes several reads.
        /// </summary>
        private byte[] DataReceived = new byte[MaxReceived];
        /// <summary>
        /// Byte count of the last completed read; Checker uses it to tell a two-byte reply from a
        /// frame.
        /// </summary>
        private int received_length;

        /// <summary>
        /// Counts SOH frames seen by Checker and feeds only the debug log.
        /// </summary>
        private int RespondCounter { get; set; }

        private static int timeout = 1000;
        private static int control_pane = 1;
        private static int MaxReceived = 50;

        /// <summary>
        /// While set, PingTick skips writing the ping.
        /// </summary>
        private bool wait4seconds = false;

        public TCPIPCommunication___old()
        {
        }

        public void StartXXXXXX()
        {
        }

        public void Stop()
        {
        }

        private void StopReceive()
        {
            try
            {
                // Write logs and swallows its own failures, so this catch only sees exceptions
                // raised outside the write itself.
                Write(new byte[] { GlobalVariables.ACK, 0x31 });
                GlobalFunctions.OnDebug("ACK Has Been Sent", true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception TCP-C-STR 0x00000001: " + ex.Message, true);
            }
        }


        #region " Checker By Length of Data "

        /// <summary>
        /// Classifies the contents of DataReceived. A reply of 2 bytes is treated as ACK/NAK.
        /// Returns true only for an SOH frame.
        /// </summary>
        private bool Checker(bool stop_receive_permission = false)
        {
            try
            {
                if (DataReceived == null)
                {
                    GlobalFunctions.OnDebug("DataReceived: null", true);
                    return false;
                }

                // Exactly two bytes is treated as an ACK/NAK reply. Any other length, including
                // one byte, goes to the SOH check, so a two-byte reply that starts with SOH is
                // never taken as a frame.
                if (received_length == 2)
                {
                    // The scan covers the whole 50-byte buffer, not just the two bytes read. Each
                    // NAK or ACK byte found rewrites LastStatus and the LEDs, so the last match
                    // wins, and this branch ends in false.
                    for (int i = 0; i < DataReceived.Length; i++)
                    {
                        if (DataReceived[i] == GlobalVariables.NAK)
                        {
                            GlobalVariables.LastStatus = "NAK";
                            GlobalFunctions.OnDebug("CommunicationManager: " + GlobalVariables.LastStatus, true);

                            // LED's effects
                            if (!GlobalVariables.Form.ConnectDisconnect.IsDisposed)
                            {
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD_Status.Color = ColorList.Led_Red;
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD.Color = ColorList.Led_Default;
                            }
                        }
                        else if (DataReceived[i] == GlobalVariables.ACK)
                        {
                            GlobalVariables.LastStatus = "ACK";
                            GlobalFunctions.OnDebug("CommunicationManager: " + GlobalVariables.LastStatus, true);

                            // LED's effects
                            if (!GlobalVariables.Form.ConnectDisconnect.IsDisposed)
                            {
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD_Status.Color = ColorList.Led_Orange;
                                GlobalVariables.Form.ConnectDisconnect.LedLight_ComTxD.Color = ColorList.Led_Orange;
                            }
                        }
                    }
                }
                else
                {
                    // Only the first byte decides here; a frame that doesn't start with SOH is
                    // ignored and gives false.
                    if (DataReceived[0] == GlobalVariables.SOH)
                    {
                        RespondCounter++;
                        GlobalVariables.ReceivedData = kernel.BytesNoneNull(DataReceived);

                        GlobalFunctions.OnDebug(
                        "Index : " + RespondCounter +
                        " Nemo: " + GlobalVariables.ReceivedData.Length +
                        " Respond: " + kernel.BytesAsHex(GlobalVariables.ReceivedData), true);

                        // The parameter hides the field of the same name. The call from
                        // ReadCallback passes the field (StopReceivePermission).
                        if (stop_receive_permission)
                        {
                            StopReceive();
                        }

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception TCP-C-C 0x00000001: " + ex.Message, true);
            }
            return false;
        }
        #endregion

        #region " Ping "
        /// <summary>
        /// Creates the timer only once, so calling again while it runs does nothing. The first tick
        /// comes one interval after the start.
        /// </summary>
        public void StartPing()
        {
            if (PingTimer == null)
            {
                GlobalFunctions.OnDebug("Start to Pinging... " + ServerName, true);
                PingTimer = new System.Windows.Forms.Timer();
                PingTimer.Interval = ping_interval;
                PingTimer.Tick += PingTick;
                PingTimer.Start();
            }
        }
        /// <summary>
        /// This does nothing to the timer if ping was never started or was already stopped
        /// after an error.
        /// </summary>
        public void StopPing()
        {
            GlobalFunctions.OnDebug("Ping Stoppped", true);
            if (PingTimer != null)
            {
                PingTimer.Stop();
                PingTimer = null;
            }
        }
        #endregion

        #region " Host Available "
        /// <summary>
        /// Probes with its own IPv4 socket, apart from the connection's client. It blocks up to the
        /// timeout for the connect, reports whether the socket ended up connected and closes it in
        /// the finally block. A blank server name, or a port or timeout that isn't positive,
        /// returns false without trying.
        /// </summary>
        public bool HostReady()
        {
            if (!string.IsNullOrEmpty(this.ServerName) && this.PortNumber > 0 && timeout > 0)
            {
                Socket s = null;

                try
                {
                    s = new Socket(
                    AddressFamily.InterNetwork,
                    SocketType.Stream,
                    ProtocolType.Tcp);

                    s.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.DontLinger,
                    false);

                    IAsyncResult result =
                    s.BeginConnect(
                    this.ServerName,
                    this.PortNumber,
                    null,
                    null);

                    bool success = result.AsyncWaitHandle.WaitOne(timeout, true);

                    return s.Connected;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("Exception C-TCP-HR 0x00000001: " + ex.Message);
                    return false;
                }
                finally
                {
                    if (s != null)
                    {
                        s.Close();
                        s.Dispose();
                        s = null;
                    }
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Pauses pinging for four seconds on a separate thread so the caller isn't blocked. A
        /// second call before the first thread ends starts another thread, and the first thread
        /// still clears the flag at its own four-second mark.
        /// </summary>
        private void Wait4Seconds()
        {
            wait4seconds = true;

            Thread thread = new Thread(() =>
            {
                GlobalFunctions.OnDebug("Before Wait4Seconds " + wait4seconds, true);
                Thread.Sleep(4000);
                wait4seconds = false;
                GlobalFunctions.OnDebug("After Wait4Seconds " + wait4seconds, true);
            });
            thread.Start();
        }


        #region " Ping Tick "
        private void PingTick(object sender, EventArgs e)
        {
            try
            {
                if (wait4seconds)
                {
                    GlobalFunctions.OnDebug("Wait4Seconds", true);
                    return;
                }
                // Writes directly rather than through Write, so failures reach the catch below.
                network_stream.Write(ping_command_line, 0, ping_command_line.Length);
                network_stream.Flush();
            }
            catch (Exception ex)
            {
                // Any failure, including a stream that isn't open yet, stops and drops the timer;
                // pinging stays off until StartPing is called again.
                PingTimer.Stop();
                PingTimer = null;
                GlobalFunctions.OnDebug("Exception TCP-C-T 0x00000001: " + ex.Message, true);
            }
        }
        #endregion

        #region " Start "
        /// <summary>
        /// Parses ServerName as an IP address, so host names throw and give false. A true result
        /// means that the connect finished within the timeout and succeeded.
        /// </summary>
        public bool Start()
        {
            try
            {
                Debug.WriteLine("control_pane..." + control_pane);

                // Must come first, because it replaces tcp_client, which the connect below uses.
                Initialize.Client();

                Debug.WriteLine("Started To Data Receive...");
                var async_result = tcp_client.BeginConnect(IPAddress.Parse(ServerName), PortNumber, ConnectCallback, tcp_client);
                // Blocks the caller up to the timeout. When the wait runs out, Start returns false
                // but the pending connect is not cancelled, so ConnectCallback can still run later
                // and start the read loop.
                var success = async_result.AsyncWaitHandle.WaitOne(timeout, true);
                if (success && tcp_client.Connected)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception C-TCP-S 0x00000001: " + ex.Message);
            }

            return false;
        }


        /// <summary>
        /// Runs when the connect completes, whether it succeeded or not. It opens the stream that
        /// Write and PingTick depend on and issues the first read, which ReadCallback then keeps
        /// going.
        /// </summary>
        private void ConnectCallback(IAsyncResult async_result)
        {
            try
            {
                Initialize.Stream();

                if (network_stream == null)
                {
                    return;
                }

                network_stream.BeginRead(DataReceived, 0, DataReceived.Length, ReadCallback, null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception C-TCP-CCB 0x00000001: " + ex.Message);
            }
        }

        private void Clear()
        {
            // Zeroing matters because Checker reads the first byte and scans the whole buffer, so
            // bytes left from a longer earlier read would otherwise remain behind a shorter one.
            Array.Clear(this.DataReceived, 0, DataReceived.Length);
        }

        private void ReadCallback(IAsyncResult async_result)
        {
            try
            {
                if (network_stream == null)
                {
                    return;
                }

                // The read is re-armed only after the buffer has been examined and cleared, and
                // not at all once the remote side has closed the connection.
                int bytesRead = network_stream.EndRead(async_result);
                if (bytesRead == 0)
                {
                    return;
                }
                received_length = bytesRead;

                Debug.WriteLine("----Data.Received-----: " + kernel.ByteToHexNoneNull(DataReceived));

                // The return value is ignored; Checker acts only through GlobalVariables, the LEDs
                // and the ACK it may send.
                Checker(stop_receive_permission);

                Clear();

                network_stream.BeginRead(DataReceived, 0, DataReceived.Length, ReadCallback, tcp_client);
            }
            catch (Exception ex)
            {
                // Any exception ends the read loop, because the read is only re-armed inside the
                // try.
                Debug.WriteLine("Exception C-TCP-RCB 0x00000001: " + ex.Message);
            }
        }
        #endregion

        #region " Write "

        /// <summary>
        /// Synchronous write on the stream, usable only after ConnectCallback has opened it.
        /// Failures, including a null stream or buffer, are logged and not rethrown, so callers
        /// can't tell that a send failed.
        /// </summary>
        public void Write(byte[] buffer)
        {
            try
            {
                network_stream.Write(buffer, 0, buffer.Length);
                network_stream.Flush();

                Debug.WriteLine("Sent.buffer : " + kernel.BytesAsHex(buffer));
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception C-TCP-W 0x00000001: " + ex.Message);
            }
        }
        #endregion


    }
}
