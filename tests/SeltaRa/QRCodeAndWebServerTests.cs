using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SeltaRa;
using SeltaRa.Forms.QRCode;
using Xunit;
using ZXing;

namespace Tests.SeltaRa
{
    public class QRCodeAndWebServerTests
    {
        const string Text = "CID-01 Loop-02 Point-005";

        /// <summary>
        /// A 200×200 QR code of Text, which both tests decode back.
        /// </summary>
        static Bitmap QR() => new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = { Width = 200, Height = 200 } }.Write(Text);

        [Fact]
        public void QRImageToTextDecodesACodeAndGivesEmptyForNone()
        {
            Assert.Equal(Text, GlobalFunctions.QRImageToText(QR()));
            // A picture without a code and a null picture both give an empty string instead of
            // throwing.
            Assert.Equal("", GlobalFunctions.QRImageToText(new Bitmap(200, 200)));
            Assert.Equal("", GlobalFunctions.QRImageToText(null));
        }

        [Fact]
        public void QRReadShowsTheTextOfThePictureSourceWhenThereIsNoCamera()
        {
            string picture = System.IO.Path.Combine(Runner.TempFolder(), "qr.png");
            QR().Save(picture);
            QRControl.PictureSource = picture;
            using (var form = new FormQRRead())
            {
                form.Show();
                Control label = form.Controls.Find("label1", true).Single();
                // Up to 100 × 50 ms, five seconds, for the form to read the picture and show its
                // text.
                for (int i = 0; i < 100 && label.Text != Text; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal(Text, label.Text);
            }
        }

        [Fact]
        public void WebServerAnswersWithTheResponderText()
        {
            int port = TestSupport.FreePort();

            // The responder echoes the path, so the body shows which path the server got.
            var server = new WebServer(request => "<HTML><BODY>" + request.Url.AbsolutePath + "</BODY></HTML>", "http://127.0.0.1:" + port + "/");
            server.Run();
            try
            {
                using (var client = new WebClient())
                    Assert.Equal("<HTML><BODY>/read_central</BODY></HTML>", client.DownloadString("http://127.0.0.1:" + port + "/read_central"));
            }
            finally
            {
                // Its listener is stopped so that its pool thread ends: left waiting for a request, it held the
                // unloading of the tests' domain after the last test, and the run with it.
                TestSupport.Get<HttpListener>(server, "listener").Stop();
            }
        }
    }
}
