using System;
using System.Net;
using System.Text;
using System.Threading;

namespace SeltaRa
{
    /// <summary>
    /// A small HTTP server: every request on the prefixes is answered with the text the responder
    /// returns for it.
    /// </summary>
    public class WebServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string> responder;

        public WebServer(Func<HttpListenerRequest, string> responder, params string[] prefixes)
        {
            foreach (string prefix in prefixes)
            {
                listener.Prefixes.Add(prefix);
            }
            this.responder = responder;
            listener.Start();
        }

        /// <summary>
        /// Answers the requests on a pool thread and returns at once.
        /// </summary>
        public void Run()
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] buffer = Encoding.UTF8.GetBytes(responder(context.Request));
                        context.Response.ContentLength64 = buffer.Length;
                        context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                        context.Response.OutputStream.Close();
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.OnDebug("Exception WS-R 0x00000001: " + ex.Message, true);
                    }
                }
            });
        }
    }
}
