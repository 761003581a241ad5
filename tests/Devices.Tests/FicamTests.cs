/*
 * Runs the enrollment server client against an HttpListener on a loopback port. ServeOnce answers
 * exactly one request on a background task and hands back the path and body it received. This lets
 * each test check both what the client sent and how it read the XML reply. A 200 reply fills
 * ServerResponseData and ServerResponseMsg, while a 403 reply makes the client throw
 * FicamCommApiException. Template builds minimal finger records whose header bytes the merge
 * helpers read and rewrite.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using WeldeLix.FICAM;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The enrollment server client: a certificate challenge against a server on this machine, and
    /// the merge of two finger templates before they are enrolled.
    /// </summary>
    public class FicamTests
    {
        /// <summary>
        /// Binding to port 0 makes the system choose an unused port; stopping the listener right
        /// away releases it so HttpListener can bind it.
        /// </summary>
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Answers one request with the given status and body, and gives back the request body.
        /// </summary>
        private static Task<string> ServeOnce(HttpListener listener, int status, string body)
        {
            // GetContext blocks until a request arrives, so it runs on a task started before the
            // client call; run inline, the test would wait forever.
            return Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                string request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
                // The path and the body are joined at the first newline, and the caller splits
                // with a count of 2, so newlines inside the body survive.
                return ctx.Request.Url.AbsolutePath + "\n" + request;
            });
        }

        [Fact]
        public void ChallengeForACertificateComesBackFromTheServer()
        {
            string server = "http://127.0.0.1:" + FreePort();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(server + "/");
                listener.Start();
                Task<string> seen = ServeOnce(listener, 200,
                    "<?xml version=\"1.0\"?><HTTPResponse><data>AQIDBA==</data><error_message>OK</error_message><error_number>0</error_number></HTTPResponse>");

                BeldaDor api = new BeldaDor(server, "enroller", "secret");
                // A return of 0 is success here; the three bytes 30 82 01 are sent as base64 and
                // appear as "MIIB" in the certificate element.
                Assert.Equal(0, api.GetChallenge(new byte[] { 0x30, 0x82, 0x01 }));
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, api.ServerResponseData);
                Assert.Equal("OK", api.ServerResponseMsg);

                // Reading Result waits for the server task to finish before the captured request
                // is checked.
                string[] request = seen.Result.Split(new[] { '\n' }, 2);
                Assert.Equal("/cgi-bin/certAuthenticate.cgi", request[0]);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(request[1]);
                Assert.Equal("enroller", doc.SelectSingleNode("/AuthChallenge/username").InnerText);
                // The operation is written as the enum's unsigned number, not as its name.
                Assert.Equal(((uint)AuthChallenge.OPERATION.GET_CHALLENGE).ToString(), doc.SelectSingleNode("/AuthChallenge/operation").InnerText);
                Assert.Equal("MIIB", doc.SelectSingleNode("/AuthChallenge/certificate").InnerText);
            }
        }

        [Fact]
        public void ServerErrorEnvelopeIsRaisedWithItsMessage()
        {
            string server = "http://127.0.0.1:" + FreePort();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(server + "/");
                listener.Start();
                // The task is not awaited, because the failure comes from the client call; the
                // server only has to answer once.
                ServeOnce(listener, 403,
                    "<?xml version=\"1.0\"?><HTTPResponse><error_message>Bad certificate</error_message><error_number>12</error_number></HTTPResponse>");

                BeldaDor api = new BeldaDor(server, "enroller", "secret");
                FicamCommApiException ex = Assert.Throws<FicamCommApiException>(() => api.DecryptChallengeResponse(new byte[] { 1 }, new byte[] { 2 }, new byte[] { 3 }));
                // The message begins with the HTTP status. The body is still parsed, so its
                // error_message reaches ServerResponseMsg, but ServerResponseNo is -1, not the
                // body's 12.
                Assert.StartsWith("HTTP ERROR: 403", ex.Message);
                Assert.Equal("Bad certificate", api.ServerResponseMsg);
                Assert.Equal(-1, api.ServerResponseNo);
            }
        }

        /// <summary>
        /// The body from offset 26 is filled and the header is set by hand. Bytes 8 and 9 hold the
        /// total length high byte first, byte 24 the view count, and byte 27 0xF5, whose high
        /// nibble the merge replaces with the view number.
        /// </summary>
        private static byte[] Template(int length, byte fill)
        {
            byte[] t = new byte[length];
            for (int i = 26; i < length; i++) t[i] = fill;
            t[8] = (byte)(length >> 8);
            t[9] = (byte)length;
            t[24] = 1;
            t[27] = 0xF5;
            return t;
        }

        [Fact]
        public void TwoFingerTemplatesMergeIntoOneWithBothViews()
        {
            byte[] first = Template(300, 0x11), second = Template(250, 0x22);
            int size = BeldaDor.FingerSizeAfterMerge(first, second);
            // 524 = 300 + 250 - 26, because the second template's 26-byte header is dropped.
            Assert.Equal(524, size);

            byte[] merged = new byte[size];
            BeldaDor.MergeFingerTemplate(first, second, ref merged);

            // The merged length is written back big-endian: 524 is 0x02 then 0x0C.
            Assert.Equal(524, (merged[8] << 8) + merged[9]);
            Assert.Equal(2, merged[24]);
            Assert.Equal(0x05, merged[27]);
            // Byte 299 is the last byte of the first template, which is copied whole.
            Assert.Equal(0x11, merged[299]);
            // The second view follows the first without its header, marked as view 1.
            Assert.Equal(0x15, merged[300 + 27 - 26]);
            // The last byte comes from the second template's body: 300 + (250 - 26) - 1 = 523.
            Assert.Equal(0x22, merged[523]);
        }
    }
}
