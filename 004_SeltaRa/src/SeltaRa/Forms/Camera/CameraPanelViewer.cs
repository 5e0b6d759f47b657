namespace SeltaRa.Forms.Camera
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Panel that shows the live picture of an IP camera: the MJPEG stream of http://IP:Port/video.mjpg,
    /// read with basic authentication on a worker thread. Each frame becomes the BackgroundImage
    /// (zoomed to the panel); while there is no picture the panel shows its Text (connecting, or
    /// the error of the last attempt, such as 401 for a wrong password). After an error the stream
    /// is asked for again every second until StopNow.
    /// </summary>
    public class CameraPanelViewer : Panel
    {
        /// <summary>Raised for every start and stop, so a worker of an older start ends by itself.</summary>
        private int session = 0;
        private int refresh = 100;
        private HttpWebRequest request;

        public string IP { get; set; }
        public string Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>Whether the viewer offers its own camera chooser.</summary>
        public bool AddComboBox { get; set; }

        public CameraPanelViewer()
        {
            this.DoubleBuffered = true;
            this.BackgroundImageLayout = ImageLayout.Zoom;
        }

        /// <summary>The camera to show: address, port, user, password, and the refresh in ms (frames
        /// that come sooner after the last one shown are skipped).</summary>
        public void SetOptions(string ip, string port, string username, string password, int refresh)
        {
            IP = ip;
            Port = port;
            Username = username;
            Password = password;
            this.refresh = refresh;
        }

        /// <summary>Starts showing the camera set in IP, Port, Username and Password.</summary>
        public void StartNow()
        {
            int mine = Interlocked.Increment(ref session);
            string url = "http://" + IP + ":" + Port + "/video.mjpg";
            string authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password));
            this.Text = "Connecting " + IP + ":" + Port;
            Invalidate();
            new Thread(() => ReadStream(mine, url, authorization)) { IsBackground = true }.Start();
        }

        /// <summary>Stops showing the camera.</summary>
        public void StopNow()
        {
            Interlocked.Increment(ref session);
            HttpWebRequest current = request;
            if (current != null)
            {
                current.Abort();
            }
            Image last = BackgroundImage;
            BackgroundImage = null;
            if (last != null)
            {
                last.Dispose();
            }
            this.Text = "";
        }

        /// <summary>Stops showing the camera, whatever its state.</summary>
        public void StopAnyWay()
        {
            StopNow();
        }

        private void ReadStream(int mine, string url, string authorization)
        {
            DateTime last_shown = DateTime.MinValue;
            while (mine == session)
            {
                try
                {
                    HttpWebRequest web_request = (HttpWebRequest)WebRequest.Create(url);
                    web_request.Headers["Authorization"] = authorization;
                    web_request.Timeout = 5000;
                    web_request.ReadWriteTimeout = 5000;
                    request = web_request;
                    using (WebResponse response = web_request.GetResponse())
                    using (Stream stream = new BufferedStream(response.GetResponseStream()))
                    {
                        Image frame;
                        while (mine == session && (frame = ReadFrame(stream)) != null)
                        {
                            if ((DateTime.Now - last_shown).TotalMilliseconds < refresh)
                            {
                                frame.Dispose();
                                continue;
                            }
                            last_shown = DateTime.Now;
                            Show(mine, frame, "");
                        }
                    }
                }
                catch (Exception e)
                {
                    Show(mine, null, e.Message);
                }
                if (mine == session)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>Puts the frame (or, with none, the message) on the panel from the UI thread, unless
        /// the viewer was stopped or started again meanwhile.</summary>
        private void Show(int mine, Image frame, string message)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                if (frame != null) frame.Dispose();
                return;
            }
            BeginInvoke((MethodInvoker)delegate
            {
                if (mine != session || IsDisposed)
                {
                    if (frame != null) frame.Dispose();
                    return;
                }
                Image last = BackgroundImage;
                BackgroundImage = frame;
                if (last != null) last.Dispose();
                this.Text = message;
                Invalidate();
            });
        }

        /// <summary>
        /// Reads one part of the multipart stream: its headers up to the blank line that follows a
        /// Content-Length, then that many bytes of JPEG. Null at the end of the stream.
        /// </summary>
        private static Image ReadFrame(Stream stream)
        {
            int length = -1;
            string line;
            while ((line = ReadLine(stream)) != null)
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                {
                    length = int.Parse(line.Substring(15).Trim());
                }
                else if (line.Length == 0 && length > 0)
                {
                    break;
                }
            }
            if (line == null)
            {
                return null;
            }
            byte[] data = new byte[length];
            for (int read = 0, n; read < length; read += n)
            {
                if ((n = stream.Read(data, read, length - read)) <= 0)
                {
                    return null;
                }
            }
            return Image.FromStream(new MemoryStream(data));
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    return line.ToString().TrimEnd('\r');
                }
                line.Append((char)b);
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BackgroundImage == null && !string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Color.Gray,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopNow();
            }
            base.Dispose(disposing);
        }
    }
}
