/*
 * Client for a card-enrollment server that speaks XML over HTTP, plus two static helpers that
 * merge fingerprint templates stored as byte arrays. Each public operation builds a URI and an
 * optional XML body and funnels it through MakeRequest. MakeRequest resets the per-call HTTP
 * fields, sends the request, and parses any HTTPResponse envelope into the error number, message,
 * key and data fields that callers read back through properties. A key returned by the server,
 * typically after LogIn, is appended to every later URI, so LogIn must succeed before the
 * key-dependent calls. Instances keep per-call state in fields, so one instance serves one call at
 * a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates; 
using System.Net.Security; 

namespace WeldeLix.FICAM
{
    /// <summary>
    /// Wraps one server connection; results of the most recent call stay readable through the
    /// properties until the next call overwrites them.
    /// </summary>
    public class BeldaDor
    {
        /// <summary>
        /// Treated as the length of a header that both templates carry; a merged template keeps
        /// only the first copy, so merging subtracts it once.
        /// </summary>
        private const int ANSI378_HSIZE = 26;

        /// <summary>
        /// Last non-null data block from a server envelope; calls that return no data leave the
        /// previous value in place.
        /// </summary>
        private byte[] _Data;
        private string _ErrorMsg;
        private int _ErrorNo;
        private string _HTTPContent;
        private string _HTTPMethod;
        private string _HTTPRequest;
        private string _HTTPResponse;
        private int _HTTPStatusCode;
        private string _HTTPStatusMsg;
        private string _HTTPUri;
        /// <summary>
        /// Session key from the server; once set it is never cleared here and is appended to every
        /// request URI.
        /// </summary>
        private string _Key;
        private string _Password;
        private string _Server;
        private string _URL;
        private string _Username;
        /// <summary>
        /// When true, MakeRequest adds a /temp/yes path segment before the key segment.
        /// </summary>
        private bool _useTempTables;

        public enum CARD_TYPE
        {
            UNK,
            PIV,
            TWIC,
            CAC,
            CACNG,
            PIVI,
            FRM1173,
            FORM2,
            DL,
            PASSPORT,
            TESLIN,
            OTHER
        }

        public BeldaDor(string server, string username, string password)
        {
            _Server = server;
            _Username = username;
            _Password = password;
            _URL = server + "/index.php/";
        }

        public string HTTPContent
        {
            get { return _HTTPContent; }
        }

        public string HTTPMethod
        {
            get { return _HTTPMethod; }
        }

        /// <summary>
        /// Body sent with the last request, or null when none was sent.
        /// </summary>
        public string HTTPRequest
        {
            get { return _HTTPRequest; }
        }

        public string HTTPResponse
        {
            get { return _HTTPResponse; }
        }

        public int HTTPStatusCode
        {
            get { return _HTTPStatusCode; }
        }

        public string HTTPStatusMsg
        {
            get { return _HTTPStatusMsg; }
        }

        public string HTTPUri
        {
            get { return _HTTPUri; }
        }

        public byte[] ServerResponseData
        {
            get { return _Data; }
        }

        public string ServerResponseKey
        {
            get { return _Key; }
        }

        public string ServerResponseMsg
        {
            get { return _ErrorMsg; }
        }

        /// <summary>
        /// Error number from the last call: the server's value when an envelope was parsed, -1 for
        /// local or HTTP failures.
        /// </summary>
        public int ServerResponseNo
        {
            get { return _ErrorNo; }
        }

        public bool UseTempTables
        {
            get { return _useTempTables; }
        }

        /// <summary>
        /// Reads bytes 8 and 9 of each template as a big-endian 16-bit length and returns their sum
        /// minus one shared header, e.g. 200 and 150 give 324. Returns 0 if either template is
        /// null. The short casts keep only 16 bits.
        /// </summary>
        public static int FingerSizeAfterMerge(byte[] temp1, byte[] temp2)
        {
            if (temp1 == null || temp2 == null)
            {
                return (0);
            }
            // Each array needs at least 10 bytes or indexing throws.
            short size1 = (short)((temp1[8] << 8) + temp1[9]);
            short size2 = (short)((temp2[8] << 8) + temp2[9]);
            return (short)(size1 + size2 - ANSI378_HSIZE);
        }

        /// <summary>
        /// Fills merged with temp1 followed by the body of temp2, and edits both inputs in place.
        /// merged must hold at least the FingerSizeAfterMerge length, or Array.Copy throws. Nothing
        /// happens if any argument is null.
        /// </summary>
        public static void MergeFingerTemplate(byte[] temp1, byte[] temp2, ref byte[] merged)
        {
            if (temp1 == null || temp2 == null || merged == null)
            {
                return;
            }
            // Both lengths are read before temp1's length bytes are rewritten, so the copies below
            // use the original sizes.
            short size1 = (short)((temp1[8] << 8) + temp1[9]);
            short size2 = (short)((temp2[8] << 8) + temp2[9]);
            short size3 = (short)(size1 + size2 - ANSI378_HSIZE);
            temp1[24] = 2;
            // Clears the high nibble of temp1 byte 27 and sets temp2's to 1, keeping both low
            // nibbles.
            byte val = temp1[27];
            val &= 0x0F;
            temp1[27] = val;

            val = temp2[27];
            val &= 0x0F;
            val |= 0x10;
            temp2[27] = val;

            // Writes the combined length big-endian into temp1's header, and that header is copied
            // as the merged header.
            temp1[8] = (byte)((size3 >> 8) & 0xFF);
            temp1[9] = (byte)((size3 & 0xFF));
            System.Array.Copy(temp1, merged, size1);
            // Skips temp2's first ANSI378_HSIZE bytes so only one header appears in the output.
            System.Array.Copy(temp2, ANSI378_HSIZE, merged, size1, size2 - ANSI378_HSIZE);
        }

        /// <summary>
        /// Serializes the stored credentials, certificate, challenge and encrypted bytes into an
        /// AuthChallenge with the DECRYPT operation and posts them. The result code is returned,
        /// and any payload is left in ServerResponseData.
        /// </summary>
        public int DecryptChallengeResponse(byte[] cert, byte[] challenge, byte[] encrypted)
        {
            AuthChallenge authRequest = new AuthChallenge();
            authRequest.username = _Username;
            authRequest.password = _Password;
            authRequest.operation = (uint)AuthChallenge.OPERATION.DECRYPT;
            authRequest.certificate = cert;
            authRequest.challenge = challenge;
            authRequest.encrypted = encrypted;
            XmlSerializer xs = new XmlSerializer(authRequest.GetType());
            StringBuilder sb1 = new StringBuilder();
            StringWriter sw1 = new StringWriter(sb1);
            xs.Serialize(sw1, authRequest);
            string uri = _Server + "/cgi-bin/certAuthenticate.cgi";
            string method = "post";
            MakeRequest(uri, method, sb1.ToString());
            return _ErrorNo;
        }

        public int DeleteCard(uint cardId)
        {
            // No body is sent, so MakeRequest skips SetBody.
            string uri = _URL + "api/innodb/card/cid/" + cardId.ToString();
            string method = "delete";
            this.MakeRequest(uri, method, null);
            return this._ErrorNo;
        }

        public int DeleteEnrollmentByIdentifier(string personIdentifier)
        {
            string uri = _URL + "api/innodb/enrollment/id/" + personIdentifier;
            string method = "delete";
            this.MakeRequest(uri, method, null);
            return this._ErrorNo;
        }

        public Enrollment GetCard(int cardId)
        {
            string uri = _URL + "api/innodb/card/cid/" + cardId.ToString(); ;
            string method = "get";
            this.MakeRequest(uri, method, null);
            // Deserializes the raw response body, not the control-character-cleaned copy
            // MakeRequest inspected.
            XmlSerializer xs = new XmlSerializer(typeof(Enrollment), "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
            StringReader strreader = new StringReader(_HTTPContent);
            return (Enrollment)xs.Deserialize(strreader);
        }

        /// <summary>
        /// Same request shape as DecryptChallengeResponse but with GET_CHALLENGE and no challenge
        /// bytes. The challenge the server returns ends up in ServerResponseData.
        /// </summary>
        public int GetChallenge(byte[] cert)
        {
            AuthChallenge authRequest = new AuthChallenge();
            authRequest.username = _Username;
            authRequest.password = _Password;
            authRequest.operation = (uint)AuthChallenge.OPERATION.GET_CHALLENGE;
            authRequest.certificate = cert;
            XmlSerializer xs = new XmlSerializer(authRequest.GetType());
            StringBuilder sb1 = new StringBuilder();
            StringWriter sw1 = new StringWriter(sb1);
            xs.Serialize(sw1, authRequest);
            string uri = _Server + "/cgi-bin/certAuthenticate.cgi";
            string method = "post";
            MakeRequest(uri, method, sb1.ToString());
            return _ErrorNo;
        }

        public Enrollment GetEnrollment(int personId)
        {
            string uri = _URL + "api/innodb/enrollment/pid/" + personId;
            string method = "get";
            MakeRequest(uri, method, null);
            XmlSerializer xs = new XmlSerializer(typeof(Enrollment), "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
            StringReader strreader = new StringReader(_HTTPContent);
            return (Enrollment)xs.Deserialize(strreader);
        }

        public Enrollment GetEnrollmentByIdentifier(string personIdentifier)
        {
            string uri = _URL + "api/innodb/enrollment/id/" + personIdentifier;
            string method = "get";
            this.MakeRequest(uri, method, null);
            XmlSerializer xs = new XmlSerializer(typeof(Enrollment), "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
            StringReader strreader = new StringReader(_HTTPContent);
            return (Enrollment)xs.Deserialize(strreader);
        }

        /// <summary>
        /// Posts the enrollment exactly as given. Unlike SendCardEnrollment, it does not fill in
        /// the stored credentials.
        /// </summary>
        public int InsertCardEnrollment(CardEnrollment en)
        {
            XmlSerializer xs = new XmlSerializer(en.GetType());
            StringBuilder sb1 = new StringBuilder();
            StringWriter sw1 = new StringWriter(sb1);
            xs.Serialize(sw1, en);
            string uri = _Server + "/cgi-bin/enrollment.cgi";
            string method = "post";
            MakeRequest(uri, method, sb1.ToString());
            return _ErrorNo;
        }

        /// <summary>
        /// Posts &lt;login&gt;&lt;username/&gt;&lt;password/&gt;&lt;/login&gt; with the given
        /// arguments rather than the constructor's credentials. A key in the reply is stored by
        /// MakeRequest and used by every later call.
        /// </summary>
        public int LogIn(string username, string password)
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlDeclaration xmldec = xmldoc.CreateXmlDeclaration("1.0", null, null);
            xmldoc.AppendChild(xmldec);

            //create block for transaction-level data
            XmlElement root = xmldoc.CreateElement("login");
            xmldoc.AppendChild(root);

            XmlElement user = xmldoc.CreateElement("username");
            user.InnerText = username;
            root.AppendChild(user);
            XmlElement pass = xmldoc.CreateElement("password");
            pass.InnerText = password;
            root.AppendChild(pass);

            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xmldoc.WriteTo(xw);

            string uri = _URL + "api/key/index";
            string method = "post";
            MakeRequest(uri, method, sw.ToString());
            return (this._ErrorNo);
        }

        /// <summary>
        /// Failures are swallowed, so the caller only sees _ErrorNo, which is -1 after a thrown
        /// error.
        /// </summary>
        public int Logout()
        {
            try
            {
                // Builds the key into the path here, and MakeRequest appends the X-API-KEY segment
                // again.
                string uri = _URL + "api/key/index/key/" + _Key;
                string method = "delete";
                this.MakeRequest(uri, method, null);
            } catch(FicamCommApiException)
            {
            } catch(Exception)
            {
            }
            return this._ErrorNo;
        }

        /// <summary>
        /// Each dictionary pair becomes two path segments with a lower-cased key, e.g.
        /// {"Status":"active"} gives .../api/innodb/cards/status/active. Order follows dictionary
        /// enumeration, and a null dictionary searches with no filters.
        /// </summary>
        public CardSearch SearchCards(Dictionary<string, string> dParms)
        {
            string uri = _URL + "api/innodb/cards";
            if(dParms != null)
            {
                foreach(KeyValuePair<string, string> kvp in dParms)
                {
                    uri = uri + "/" + kvp.Key.ToLower() + "/" + kvp.Value;
                }
            }

            string method = "get";
            this.MakeRequest(uri, method, null);
            XmlSerializer xs = new XmlSerializer(typeof(CardSearch), "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
            StringReader strreader = new StringReader(_HTTPContent);
            return (CardSearch)xs.Deserialize(strreader);
        }

        /// <summary>
        /// Overwrites the caller's username and password fields on en with the stored credentials
        /// before posting.
        /// </summary>
        public int SendCardEnrollment(CardEnrollment en)
        {
            en.username = _Username;
            en.password = _Password;
            XmlSerializer xs = new XmlSerializer(en.GetType());
            StringBuilder sb1 = new StringBuilder();
            StringWriter sw1 = new StringWriter(sb1);
            xs.Serialize(sw1, en);
            string uri = _Server + "/enrollment";
            string method = "post";
            MakeRequest(uri, method, sb1.ToString());
            return _ErrorNo;
        }

        public int SetCardValue(enrollmentCard card, string action)
        {
            return this.AddUpdateCard(card, action);
        }

        public int TruncateDatabase()
        {
            string uri = _URL + "api/innodb/database/action/truncate";
            string method = "post";
            this.MakeRequest(uri, method, null);
            return this._ErrorNo;
        }

        /// <summary>
        /// Accepts a server certificate only when the platform reports no policy errors.
        /// </summary>
        private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            return policyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Wraps the single card in a new Enrollment with an empty person, and passes the action as
        /// the last path segment before the temp and key suffixes.
        /// </summary>
        private int AddUpdateCard(enrollmentCard eb, string action)
        {
            Enrollment en = new Enrollment();
            enrollmentPerson pb = new enrollmentPerson();
            en.Person = pb;
            en.Card.Add(eb);

            XmlSerializer xs = new XmlSerializer(en.GetType());
            StringBuilder sb1 = new StringBuilder();
            StringWriter sw1 = new StringWriter(sb1);
            xs.Serialize(sw1, en);

            string uri = _URL + "api/innodb/card/action/" + action;
            string method = "post";
            MakeRequest(uri, method, sb1.ToString());
            return _ErrorNo;
        }

        /// <summary>
        /// Produces "Status code: 200 OK\r\n", one "name: value" line per header, a blank line,
        /// then the body. It also stores the body, the full text, the numeric status and the status
        /// description in fields. The response stream is read to its end.
        /// </summary>
        private string ConvertResponseToString(HttpWebResponse response)
        {
            string r = "Status code: " + (int)response.StatusCode + " " + response.StatusCode + "\r\n";
            foreach (string key in response.Headers.Keys)
            {
                r += String.Format("{0}: {1} \r\n", key, response.Headers[key]);
            }
            r += "\r\n";
            string content = new StreamReader(response.GetResponseStream()).ReadToEnd();
            r += content;
            _HTTPContent = content;
            _HTTPResponse = r;
            _HTTPStatusCode = (int)response.StatusCode;
            _HTTPStatusMsg = response.StatusDescription;
            return (r);
        }

        /// <summary>
        /// Every public call goes through here. Results are reported through fields: _ErrorNo,
        /// _ErrorMsg, _HTTPContent, _Key and _Data. Failures are raised as FicamCommApiException.
        /// </summary>
        private void MakeRequest(string uri, string method, string requestBody)
        {
            _HTTPContent = null;
            _HTTPResponse = null;
            _HTTPStatusCode = -1;
            _HTTPStatusMsg = null;
            _ErrorNo = 0;
            _ErrorMsg = "";
            _HTTPRequest = requestBody;

            // Preset result, which survives only when a protocol-error WebException carries no
            // response object.
            _ErrorNo = -100;
            _ErrorMsg = "Unknown Server Error";

            try
            {
                // Suffix order matters: e.g. .../card/cid/5 becomes
                // .../card/cid/5/temp/yes/X-API-KEY/abc.
                if (_useTempTables == true)
                {
                    uri += "/temp/yes";
                }
                if (String.IsNullOrEmpty(this._Key) == false)
                {
                    uri += "/X-API-KEY/" + this._Key;
                }

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uri);
                // The callback is registered on the process-wide ServicePointManager; removing it
                // before adding keeps one subscription however many requests are made.
                ServicePointManager.ServerCertificateValidationCallback -= ValidateRemoteCertificate;
                ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate; 

                request.Method = method;
                this._HTTPUri = uri;
                this._HTTPMethod = method;

                if (!String.IsNullOrEmpty(requestBody))
                {
                    SetBody(request, requestBody);
                }

                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                ConvertResponseToString(resp);
                resp.Close();

                string xml = _HTTPContent;
                // Control characters would make the XML deserializer throw, so they are replaced
                // before the envelope check.
                xml = ReplaceNonPrintableCharacters(xml, '?');
                // Only bodies that mention HTTPResponse are treated as envelopes; key and data are
                // updated only when present, so earlier values persist.
                if (xml.IndexOf("HTTPResponse") > -1)
                {
                    XmlSerializer xs = new XmlSerializer(typeof(HTTPResponse), "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
                    StringReader strreader = new StringReader(xml);
                    HTTPResponse r = (HTTPResponse)xs.Deserialize(strreader);
                    _ErrorNo = Convert.ToInt32(r.error_number);
                    _ErrorMsg = r.error_message;
                    if (!String.IsNullOrEmpty(r.key))
                    {
                        _Key = r.key;
                    }
                    if (r.data != null)
                    {
                        _Data = r.data;
                    }
                }
                else if (_HTTPStatusCode == 200)
                {
                    _ErrorNo = -1;
                    _ErrorMsg = "Invalid Server Response";
                }
                else
                {
                    _ErrorNo = -1;
                    _ErrorMsg = "Unknown Server Return Error";
                    // Caught by the catch (Exception) below and rethrown as "SERVER ERROR: Unknown
                    // Server Return Error".
                    throw new Exception(_ErrorMsg);
                }
            }
            catch (WebException webex)
            {
                // Exceptions thrown inside this catch block are not seen by the catch (Exception)
                // that follows, so they reach the caller directly.
                if (webex.Status == WebExceptionStatus.ProtocolError)
                {
                    try
                    {
                        HttpWebResponse resp = webex.Response as HttpWebResponse;
                        if (resp != null)
                        {
                            ConvertResponseToString(resp);
                            string xml = _HTTPContent;
                            // This path checks for "xml" rather than "HTTPResponse" and does not
                            // strip control characters first.
                            if (xml.IndexOf("xml") > -1)
                            {
                                XmlSerializer xs = new XmlSerializer(typeof(HTTPResponse), "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
                                StringReader strreader = new StringReader(xml);
                                HTTPResponse r = (HTTPResponse)xs.Deserialize(strreader);
                                _ErrorNo = Convert.ToInt32(r.error_number);
                                _ErrorMsg = r.error_message;
                            } 
                            else
                            {
                                _ErrorNo = -1;
                                _ErrorMsg = "Unknown";
                            }
                            resp.Close();
                            // Caught by the inner catch, which resets _ErrorNo to -1 and raises
                            // e.g. "HTTP ERROR: 404 - Not Found"; _ErrorMsg still holds the
                            // server's message.
                            throw new Exception(_HTTPStatusCode + " - " + _HTTPStatusMsg);
                        }
                    } catch (Exception err)
                    {
                        _ErrorNo = -1;
                        throw new FicamCommApiException("HTTP ERROR: " + err.Message);
                    }
                }
                else
                {
                    _ErrorNo = -1;
                    throw new FicamCommApiException("HTTP ERROR: " + webex.Status.ToString() + " - " + webex.Message);
                }
            }
            catch(Exception ex)
            {
                _ErrorNo = -1;
                throw new FicamCommApiException("SERVER ERROR: " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces every character below 32 except line feed (10) and carriage return (13), so tab
        /// is replaced too, e.g. "a\tb" becomes "a?b".
        /// </summary>
        private string ReplaceNonPrintableCharacters(string s, char replaceWith)
        {
            StringBuilder sb = new StringBuilder();
            for(int i=0; i<s.Length; i++)
            {
                char c = s[i];
                int b = c;
                if((b < 32) && (b != 10) && (b != 13))
                {
                    sb.Append(replaceWith);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Disposing the writer flushes and closes the request stream, which must happen before
        /// GetResponse is called. StreamWriter encodes as UTF-8 by default.
        /// </summary>
        private void SetBody(HttpWebRequest request, string requestBody)
        {
            if (requestBody.Length > 0)
            {
                using (var stream = request.GetRequestStream())
                {
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(requestBody);
                    }
                }
            }
        }
    }
}
