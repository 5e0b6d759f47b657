// Stand-in IP camera. This is NOT a real camera: it is a small console program that plays a network camera's side,
// so the main program's camera viewers can be run and tested on a machine with no camera. It listens on a loopback
// TCP port only and serves its picture as an MJPEG stream over HTTP with basic authentication.
//
// Command line:
//   mono camera.exe PORT USER:PASSWORD [FPS]       listen on 127.0.0.1:PORT; FPS frames a second (default 10)
//
// Protocol rules of the stand-in:
// - Any GET whose Authorization header is "Basic " + base64(USER:PASSWORD) gets
//     HTTP/1.0 200 OK, Content-Type: multipart/x-mixed-replace; boundary=frame
//   then, until the client goes away, one part per frame:
//     --frame CRLF Content-Type: image/jpeg CRLF Content-Length: N CRLF CRLF <N bytes of JPEG> CRLF
//   The path is not looked at.
// - A missing or wrong Authorization header gets 401 Unauthorized with WWW-Authenticate: Basic realm="camera".
// - Each frame is drawn here: 320x240, a counter, the time and a ball that moves across the picture.
// Every request is logged on stdout, one line each, with the answer.
namespace camera
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    internal static class Program
    {
        static string credentials;
        static int fps = 10;
        static int counter;

        static int Main(string[] args)
        {
            if (args.Length < 2 || !args[1].Contains(":"))
            {
                Console.WriteLine("usage: camera.exe PORT USER:PASSWORD [FPS]");
                return 1;
            }
            credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(args[1]));
            if (args.Length > 2) fps = Math.Max(1, int.Parse(args[2]));

            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("camera on 127.0.0.1:" + args[0] + ", " + fps + " fps");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string request = reader.ReadLine() ?? "";
                    string authorization = "";
                    for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                    {
                        if (line.StartsWith("Authorization:", StringComparison.OrdinalIgnoreCase))
                            authorization = line.Substring(14).Trim();
                    }

                    if (authorization != "Basic " + credentials)
                    {
                        Console.WriteLine(request + " -> 401");
                        Write(stream, "HTTP/1.0 401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"camera\"\r\n" +
                                      "Content-Length: 0\r\nConnection: close\r\n\r\n");
                        return;
                    }

                    Console.WriteLine(request + " -> 200 stream");
                    Write(stream, "HTTP/1.0 200 OK\r\nContent-Type: multipart/x-mixed-replace; boundary=frame\r\n" +
                                  "Cache-Control: no-cache\r\nConnection: close\r\n\r\n");
                    while (true)
                    {
                        byte[] jpeg = DrawFrame(Interlocked.Increment(ref counter));
                        Write(stream, "--frame\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                        stream.Write(jpeg, 0, jpeg.Length);
                        Write(stream, "\r\n");
                        Thread.Sleep(1000 / fps);
                    }
                }
                catch (IOException)
                {
                    Console.WriteLine("client gone");
                }
            }
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        static byte[] DrawFrame(int number)
        {
            using (Bitmap bitmap = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold))
            using (MemoryStream jpeg = new MemoryStream())
            {
                g.Clear(Color.FromArgb(30, 40, 60));
                int x = (number * 8) % 300;
                g.FillEllipse(Brushes.Orange, x, 150, 20, 20);
                g.DrawString("frame " + number, font, Brushes.White, 10, 10);
                g.DrawString(DateTime.Now.ToString("HH:mm:ss.f"), font, Brushes.LightGreen, 10, 40);
                bitmap.Save(jpeg, ImageFormat.Jpeg);
                return jpeg.ToArray();
            }
        }
    }
}
