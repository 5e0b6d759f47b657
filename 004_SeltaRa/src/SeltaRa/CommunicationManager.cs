namespace SeltaRa
{
    using System;
    using System.Linq;
    using SeltaRa.Classes.Communications;
    using SeltaRa.Forms.Communications;

    /// <summary>
    /// Wraps the orders for the panels into frames, sends them to the panel links and reads what
    /// the serial links receive. Frame of an order: SOH, '0'+cid, the order (it starts with 'R'),
    /// CR LF. Polls and acknowledgements (ENQ/ACK + '0'+cid) go as they are.
    /// </summary>
    public static class CommunicationManager
    {
        private static readonly byte[] None = new byte[0];

        /// <summary>The frame of an order that carries no panel id: SOH, the order, CR LF.</summary>
        public static byte[] BuildCommand(byte[] payload, bool inverted)
        {
            return Frame(None, payload, None);
        }

        /// <summary>
        /// The frame of an order for the panel cid: SOH, '0'+cid, the order, CR LF. With invertedCid
        /// (the zone and relay records, which begin with their own header) the id comes after the
        /// order: SOH, the order, '0'+cid, CR LF.
        /// </summary>
        public static byte[] BuildCommandByCID(byte[] payload, int cid, bool invertedCid)
        {
            byte[] id = { (byte)(cid + 48) };
            return invertedCid ? Frame(None, payload, id) : Frame(id, payload, None);
        }

        private static byte[] Frame(byte[] before, byte[] payload, byte[] after)
        {
            return new[] { GlobalVariables.SOH }.Concat(before).Concat(payload).Concat(after).Concat(new byte[] { 0x0D, 0x0A }).ToArray();
        }

        /// <summary>
        /// Sends the frame to the panel cid and waits up to timeout ms for its answer (a TCP link
        /// waits its own 1 s); true when the panel answers ACK.
        /// </summary>
        public static bool Send(int cid, byte[] frame, int timeout)
        {
            ConnectionPanel panel = Panel(cid);
            byte[] reply = panel == null ? null : panel.Exchange(frame, timeout);
            return reply != null && reply.Length > 0 && reply[0] == GlobalVariables.ACK;
        }

        /// <summary>True when the panel cid is connected.</summary>
        public static bool IsExistCID(int cid)
        {
            return Panel(cid) != null;
        }

        /// <summary>Stops polling the panel cid, so an order can go out.</summary>
        public static void StartOrder(int cid)
        {
            ConnectionPanel panel = Panel(cid);
            if (panel != null) panel.ResumeAt = DateTime.MaxValue;
        }

        /// <summary>Polls the panel cid again delay ms from now.</summary>
        public static void RestENQ(int cid, int delay)
        {
            ConnectionPanel panel = Panel(cid);
            if (panel != null) panel.ResumeAt = DateTime.Now.AddMilliseconds(delay);
        }

        private static ConnectionPanel Panel(int cid)
        {
            SendOver.GetConnectionTypeBy(cid, out string type, out SerialPortConnectionPanel serial, out TCPConnectionPanel tcp);
            return (ConnectionPanel)serial ?? tcp;
        }

        /// <summary>
        /// A message a serial link received: ACK/NAK gives LastStatus and the TxD lights, an SOH
        /// frame becomes the received data.
        /// </summary>
        internal static void Checker(byte[] message)
        {
            try
            {
                if (message[0] == GlobalVariables.ACK || message[0] == GlobalVariables.NAK)
                {
                    bool ack = message[0] == GlobalVariables.ACK;
                    GlobalVariables.LastStatus = ack ? "ACK" : "NAK";
                    Forms.FormConnectDisconnect form = GlobalVariables.Form.ConnectDisconnect;
                    if (form != null && !form.IsDisposed)
                    {
                        form.LedLight_ComTxD_Status.Color = ack ? ColorList.Led_Orange : ColorList.Led_Red;
                        form.LedLight_ComTxD.Color = ack ? ColorList.Led_Orange : ColorList.Led_Default;
                    }
                    GlobalFunctions.OnDebug("CommunicationManager: " + GlobalVariables.LastStatus);
                }
                else if (message[0] == GlobalVariables.SOH)
                {
                    GlobalVariables.ReceivedData = message;
                    if (GlobalVariables.ShowReceivedData)
                    {
                        GlobalFunctions.OnDebug("---CM---Got Hex " + kernel.BytesAsHex(message) + " |  Size: " + message.Length, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception CM-C 0x00000001: " + ex.Message, true);
            }
        }
    }
}
