using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace SeltaRa.RS232
{
    /// <summary>
    /// A serial link to the panels (RS232, USB or COM-Ethernet). GlobalVariables.SerialComPort is
    /// the single line of the SERIAL connection; each COM-Ethernet/USB panel has its own. What
    /// arrives is cut into messages (ACK/NAK + cid, or SOH ... CR LF) and handed to
    /// CommunicationManager.Checker.
    /// </summary>
    public class SerialComPort
    {
        private SerialPort port;
        private Stream input, output;
        private readonly List<byte> pending = new List<byte>();
        private readonly object exchange = new object();
        private readonly AutoResetEvent answered = new AutoResetEvent(false);
        private byte[] answer;

        public bool IsOpen { get { return output != null; } }

        /// <summary>
        /// Opens the port at the baud rate; false (logged) when it cannot be opened.
        /// </summary>
        public bool Open(string port_name, int baud_rate)
        {
            try
            {
                Close();
                port = new SerialPort(port_name, baud_rate) { ReadTimeout = 500 };
                try
                {
                    port.Open();
                    input = output = port.BaseStream;
                }
                catch (IOException) when (File.Exists(port_name))
                {
                    // Mono's Open sets the DTR/RTS lines, which a pseudo-terminal refuses
                    // ("Inappropriate ioctl for device"): the device is then used as a plain file,
                    // with the line settings its other end made.
                    port = null;
                    input = new FileStream(port_name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                    output = new FileStream(port_name, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                }
                new Thread(Read) { IsBackground = true }.Start(input);
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception SCP-O 0x00000001: " + ex.Message, true);
                Close();
                return false;
            }
        }

        public void Close()
        {
            try
            {
                if (port != null) port.Close();
                else if (output != null) { input.Dispose(); output.Dispose(); }
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception SCP-C 0x00000001: " + ex.Message, true);
            }
            port = null;
            input = output = null;
            lock (pending) pending.Clear();
        }

        /// <summary>
        /// Writes the frame to the port. False when the port is not open or the write fails.
        /// </summary>
        public bool Transmit(byte[] data)
        {
            try
            {
                Stream stream = output;
                if (stream == null) return false;
                stream.Write(data, 0, data.Length);
                stream.Flush();
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception SCP-T 0x00000001: " + ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Writes the frame and waits up to timeout ms for the next message; null when none came.
        /// One exchange at a time, so the panels of a shared line answer in turn.
        /// </summary>
        public byte[] Exchange(byte[] data, int timeout)
        {
            lock (exchange)
            {
                answered.Reset();
                if (!Transmit(data)) return null;
                return answered.WaitOne(timeout) ? answer : null;
            }
        }

        private void Read(object from)
        {
            Stream stream = (Stream)from;
            byte[] buffer = new byte[64];
            try
            {
                while (true)
                {
                    int n;
                    try
                    {
                        n = stream.Read(buffer, 0, buffer.Length);
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    if (n <= 0) return;
                    lock (pending)
                    {
                        if (!IsOpen) return;
                        pending.AddRange(buffer.Take(n));
                        byte[] message;
                        while ((message = NextMessage()) != null)
                        {
                            answer = message;
                            answered.Set();
                            CommunicationManager.Checker(message);
                        }
                    }
                    // A read left from an earlier opening of the same device ends after handing on what it got.
                    if (stream != input) return;
                }
            }
            catch (Exception ex)
            {
                if (stream == input) GlobalFunctions.OnDebug("Exception SCP-R 0x00000001: " + ex.Message, true);
            }
        }

        /// <summary>The first whole message of pending (ACK/NAK/ENQ + cid, or SOH up to CR LF), or null.</summary>
        private byte[] NextMessage()
        {
            while (pending.Count > 0 && pending[0] != GlobalVariables.SOH && pending[0] != GlobalVariables.ACK &&
                pending[0] != GlobalVariables.NAK && pending[0] != GlobalVariables.ENQ)
            {
                pending.RemoveAt(0);
            }
            int length = 0;
            if (pending.Count >= 2 && pending[0] != GlobalVariables.SOH)
            {
                length = 2;
            }
            for (int i = 2; length == 0 && i < pending.Count; i++)
            {
                if (pending[i - 1] == 0x0D && pending[i] == 0x0A) length = i + 1;
            }
            if (length == 0) return null;
            byte[] message = pending.Take(length).ToArray();
            pending.RemoveRange(0, length);
            return message;
        }
    }
}
