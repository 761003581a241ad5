/*
 * Reads a smart card through a PC/SC reader, shows its holder data, face picture and fingerprint
 * summary, authenticates the card with the configured ID server, and posts the card data to that
 * server for validation. btnReadCard_Click_1 drives a read: it prompts for a PIN and reads the
 * card, and for PIV and TWIC cards it also runs doMutualAuthentication, DisplayCard and
 * createEnrollment before handing the enrollment to a BackgroundWorker. bg_DoWork posts the
 * enrollment off the UI thread and packs the outcome into a BGResult. bg_RunWorkerCompleted
 * colours the validation boxes from the server's key and sets canSave. The fields card, sc,
 * enrollment, canSave and fingersVerified are shared by these steps, and ClearForm resets most of
 * them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using Pelvevel.Secugen;
using FIPSCardLib;
using WeldeLix.Common;

using WeldeLix.FICAM;
using WeldeLix.SqlConnector;
using Leadtools;
using Leadtools.Codecs;

using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Xml.Serialization;

using NORLAVEX.MobileEnroll;


namespace WeldeLix.CrossFire.FicamEnrollmentPlugIn.Client.Component
{
    public partial class CustomWPFPersonnelControl : System.Windows.Controls.UserControl, IDisposable
    {
        /// <summary>
        /// Carries the outcome of bg_DoWork to bg_RunWorkerCompleted through
        /// DoWorkEventArgs.Result. A result of 0 means the post returned and the ServerResponse
        /// fields are filled, 1 means a FicamCommApiException, and 2 means any other exception.
        /// </summary>
        class BGResult
        {
            public CardEnrollment Enrollment;
            public int result;
        public int ServerResponseNo;
        public string ServerResponseMsg;
        public string ServerResponseKey;
        public string msg = "";

            /// <summary>
            /// These defaults describe a run that produced nothing. bg_DoWork sets its own result
            /// and msg straight after construction.
            /// </summary>
            public BGResult() : base()
            {
                result = -1;
                msg = "No result";
                ServerResponseNo = 0;
                ServerResponseMsg = "";
                ServerResponseKey = "";
                Enrollment = null;
            }
        }

        public delegate void MyControlEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised by btnSave_Click. When the handler runs for any sender other than btnClear,
        /// subscribers receive null instead of a CustomWPFPersonnelControlEventArgs.
        /// </summary>
        public event MyControlEventHandler OnButtonClick;
        


        /// <summary>
        /// picture holds the JPEG bytes that DisplayCard encodes from the card's face image. Both
        /// arrays are set to null by ClearForm.
        /// </summary>
        public byte[] picture, fingerprints;
        /// <summary>
        /// The last card read, set by btnReadCard_Click_1 and nulled by ClearForm. DisplayCard,
        /// doMutualAuthentication and both fingerprint checks dereference it, so a successful read
        /// must come first.
        /// </summary>
        public FIPSCardLib.Card card;
        /// <summary>
        /// Set true only by a server response number of 0 in bg_RunWorkerCompleted, or by the read
        /// path when no server post is made. ClearForm and any failed validation set it back to
        /// false.
        /// </summary>
        public bool canSave = false;
        /// <summary>
        /// Created once in the constructor and re-initialised after a card read that returns no
        /// card.
        /// </summary>
        private PCSCUtils SCReader;
        /// <summary>
        /// A new FIPScard wraps SCReader for each read. Its ErrCode and ErrStr describe its last
        /// operation, and doMutualAuthentication uses it to send challenges to the card.
        /// </summary>
        private FIPScard sc;
        public SecugenWrapper sw;
        /// <summary>
        /// Set true only when a fingerprint dialog returns OK with a positive match. ClearForm
        /// resets it.
        /// </summary>
        public bool fingersVerified = false;
        /// <summary>
        /// Built as "client.build" from two text files beside the assembly. Either part becomes
        /// "Unk" when its file cannot be read.
        /// </summary>
        private string version = "";
        private RasterImage rasterImage = null;
        private BackgroundWorker bg;
        /// <summary>
        /// Index of the reader chosen in cmbReaders, passed to IsCardPresent. It stays 0 until the
        /// selection changes.
        /// </summary>
        private int activeReader = 0;
        /// <summary>
        /// Holds the PIN only after a successful CAC or PIV read. It is cleared at the start of
        /// every read, but ClearForm does not touch it.
        /// </summary>
        private string cardPin = "";

        public WeldeLix.FICAM.CardEnrollment enrollment = null;
        public EnrollmentRequest enrollmentRequest = null;
        /// <summary>
        /// Shared by setLicense and the result-icon code in bg_RunWorkerCompleted. Each of them
        /// overwrites both fields before use.
        /// </summary>
        private System.Reflection.Assembly _assembly;
        private System.IO.Stream _imageStream;

        /// <summary>
        /// Reads the embedded license resource as text, turns it into ASCII bytes and passes them
        /// to RasterSupport.SetLicense. An IOException is ignored silently. If the resource is
        /// missing, GetManifestResourceStream returns null, the StreamReader constructor throws,
        /// and the general catch shows the message.
        /// </summary>
        private void setLicense()
        {
            try
            {
                // Leadtools license
                byte[] leadLicense = null;
                string resourceLead = "Pelvevel.CrossFire.FicamEnrollmentPlugIn.Client.Component.Resources.innolead.lic";
                _assembly = System.Reflection.Assembly.GetExecutingAssembly();
                _imageStream = _assembly.GetManifestResourceStream(resourceLead);
                using (StreamReader sr = new StreamReader(_imageStream))
                {
                    string line = sr.ReadToEnd();
                    leadLicense = System.Text.Encoding.ASCII.GetBytes(line);
                }
                RasterSupport.SetLicense(leadLicense, "YOUR-LEADTOOLS-DEVELOPER-KEY");
            }
            catch (IOException)
            {
                //do nothing
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Image License Error (2)", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because every later step touches named controls.
        /// The worker is wired before any read can start it. A failed configuration load only shows
        /// a message, and construction continues.
        /// </summary>
        public CustomWPFPersonnelControl()
        {
            InitializeComponent();
            setLicense();

            bg = new BackgroundWorker();
            bg.DoWork += new System.ComponentModel.DoWorkEventHandler(bg_DoWork);
            bg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);

            try
            {
                // Loads the settings that the rest of the control reads through
                // DbParameters.EnrollmentConfig, such as IdServer, the credentials, Scanner and
                // MinMatchScore.
                WeldeLix.SqlConnector.DbParameters.GetDbConfig();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open configuration file: " + ex.Message);
            }
            SCReader = new PCSCUtils();
            // A non-zero return is treated as failure. The read button is disabled and the reader
            // list is hidden, so no card can be read from this control.
            if (SCReader.InitializeCardReader() != 0)
            {
                btnReadCard.Focusable = false;
                btnReadCard.IsEnabled = false;
                this.cmbReaders.Visibility = Visibility.Hidden;
                lblReader.Content = "No Smart Card Readers Found";
                this.writeStatus("No Card Readers found, unable to read cards.");
            }
            else
            {
                btnReadCard.Focusable = true;
                btnReadCard.IsEnabled = true;

                ArrayList readers = SCReader.GetReaders();

                foreach (string readerName in readers)
                {
                    // Each reader name loses its last character before it is shown; for example, a
                    // 12-character entry is listed as 11 characters. The single-reader label below
                    // trims the name the same way.
                    string rName = readerName.Substring(0, readerName.Length - 1);
                    cmbReaders.Items.Add(rName);
                }

                cmbReaders.SelectedIndex = 0;

                //Show reader drop down
                if (this.cmbReaders.Items.Count == 1)
                {
                    this.cmbReaders.Visibility = Visibility.Hidden;
                    lblReader.Content = ((string)readers[0]).Substring(0, ((string)readers[0]).Length - 1);
                }
                else if (this.cmbReaders.Items.Count > 1)
                {
                    lblReader.Visibility = Visibility.Hidden;
                }
                else
                {
                    lblReader.Content = "No Smartcard Readers found";
                    this.cmbReaders.Visibility = Visibility.Hidden;
                }
            }

            btnVerify.Focusable = false;
            btnSave.Focusable = false;
            btnSave.Visibility = System.Windows.Visibility.Hidden;

            // -1 hides each validation box until a server result sets a colour.
            this.setTextColor(txtCHUIDSign, -1);
            this.setTextColor(txtFace, -1);
            this.setTextColor(txtFingers, -1);
            this.setTextColor(txtCACSign, -1);
            this.setTextColor(txtPAKSign, -1);
            this.setTextColor(txtSO, -1);
            this.setTextColor(txtHotList, -1);
            this.lblValidations.Visibility = System.Windows.Visibility.Hidden;

            //Get version#
            string Path;
            // The version files are looked up in the folder that holds this assembly.
            Path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var client = "Unk";
            try
            {
                client = File.ReadAllText(Path + @"\ClientVersionNumber.txt");
            }
            catch (Exception) {
                //do nothing
            }
            var build = "Unk";
            try
            {
                build = File.ReadAllText(Path + @"\ClientBuildNumber.txt");
            }
            catch (Exception)
            {
                //do nothing
            }

            this.version = client + "." + build;

            lblVersion.Content = " v" + this.version;
        }

        /// <summary>
        /// Return true if there is a card in 
        /// the system to enroll
        /// </summary>
        /// <returns></returns>
        public bool hasCard()
        {
            // True whenever an enrollment object exists. A CAC or CACNG read never builds one, and
            // ClearForm nulls it, so in both cases this returns false.
            return (enrollment != null);
        }

        public void showMessage(string txt)
        {
            MessageBox.Show(txt, "Card Reader");
            this.Refresh();
        }

        /// <summary>
        /// Only writes msg to the status line.
        /// </summary>
        public void doSave(string msg)
        {
            writeStatus(msg);
        }

         public  bool saveEnrollmentToDatabase() {
            return true;
         }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the BackgroundWorker is released, and only when cleanAll is true. Nulling bg makes
        /// repeated Dispose calls do nothing further.
        /// </summary>
        protected virtual void Dispose(bool cleanAll)
        {
            if (cleanAll && bg != null)
            {
                bg.Dispose();
                bg = null;
            }
        }
        #endregion

        /// <summary>
        /// Raised on the UI thread because bg was created there, so controls can be updated
        /// directly. Reading e.Result throws if bg_DoWork itself threw, and the outer catch reports
        /// that as "Error processing card". The status line is cleared on every path.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                BGResult res = (BGResult)e.Result;
                string serverMSG = "";
                int serverResult = -1;
                bool isValid = true;

                if (res.result == 0)
                {
                    serverResult = res.ServerResponseNo;
                    serverResult = res.ServerResponseNo;
                    string msg = res.ServerResponseMsg;
                    // The server response is stored as the control's enrollment, and an
                    // EnrollmentRequest is rebuilt from its string form whenever an enrollment
                    // came back.
                    this.enrollment = res.Enrollment;
                    if (this.enrollment != null)
                    {
                        this.enrollmentRequest = new EnrollmentRequest(enrollment.writeToString());
                    }

                    string key = res.ServerResponseKey;
                    // Server messages use "\n"; they are converted so the message box shows
                    // separate lines.
                    serverMSG = msg.Replace("\n", Environment.NewLine);

                    try
                    { 
                        // The key is '|'-separated. Fields 0–5 map to the CHUID, face, fingers,
                        // CAC, PAK and SO boxes, and field 7 maps to the hot list box. For
                        // example, "1|1|0|1|1|2|0|1" makes CHUID green, fingers red, SO yellow and
                        // hot list green. A non-numeric field, or fewer than eight fields, throws
                        // partway through; boxes already coloured keep their colour, and the raw
                        // key is shown in the error.
                        string[] stats = key.Split('|');
                        this.setTextColor(txtCHUIDSign, int.Parse(stats[0]));
                        this.setTextColor(txtFace, int.Parse(stats[1]));
                        this.setTextColor(txtFingers, int.Parse(stats[2]));
                        this.setTextColor(txtCACSign, int.Parse(stats[3]));
                        this.setTextColor(txtPAKSign, int.Parse(stats[4]));
                        this.setTextColor(txtSO, int.Parse(stats[5]));
                        this.setTextColor(txtHotList, int.Parse(stats[7]));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error validating Card. Exception: " + ex.Message + Environment.NewLine + "(" + key + ")");
                    }

                }
                else
                {
                    // A failed post has no server message, so the worker's own msg is shown
                    // instead, for example "Error saving Card. Exception: …".
                    serverResult = -1;  // Fail;
                    serverMSG = res.msg;
                }




                // Right / Wrong 
                string resource;
                // The icon and canSave depend on the server response number. 0 gives the check
                // mark, and any other value, including the -1 used for failed posts, gives the
                // cross and the invalid-card message.
                if (serverResult == 0 && isValid)
                {
                    resource = "checkmark.png";
                    this.canSave = true;
                }
                else
                {
                    resource = "xmark.png";
                    this.canSave = false;
                }

                try
                {
                    // Any failure here, such as a missing resource that gives a null stream, is
                    // ignored and leaves the previous icon in place.
                    string resourceName = "Pelvevel.CrossFire.FicamEnrollmentPlugIn.Client.Component.Resources." + resource;
                    _assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    _imageStream = _assembly.GetManifestResourceStream(resourceName);
                    System.Drawing.Bitmap osLogo = new System.Drawing.Bitmap(_imageStream);
                    this.imgSuccess.Source = this.ConvertBMP(osLogo); ;

                }
                catch (Exception)
                {
                    //do nothing
                }


                if (!this.canSave)
                {
                    MessageBox.Show("Card is INVALID!" + Environment.NewLine + serverMSG,
                        "Validation", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error processing card: " + ex.Message);

            }
            writeStatus("");
        }



        /// <summary>
        /// Encodes the GDI+ bitmap as PNG into memory and hands that stream to a WPF BitmapImage.
        /// The Seek back to 0 is needed because Save leaves the position at the end, and decoding
        /// would otherwise find no data.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage ConvertBMP(System.Drawing.Bitmap src)
        {
            MemoryStream ms = new MemoryStream();
            src.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();
            image.BeginInit();
            ms.Seek(0, SeekOrigin.Begin);
            image.StreamSource = ms;
            image.EndInit();
            return image;
        }

        public System.Windows.Media.ImageSource imageSourceForImageControl(Bitmap bitmapImage)
        {
            System.Windows.Media.ImageSourceConverter c = new System.Windows.Media.ImageSourceConverter();
            return (System.Windows.Media.ImageSource)c.ConvertFrom(ConvertBMP(bitmapImage));
        }

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls. It receives the CardEnrollment
        /// passed to RunWorkerAsync. The local BGResult named bg hides the BackgroundWorker field
        /// of the same name, and only the local object is used here.
        /// </summary>
        private void bg_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CardEnrollment enroll = (CardEnrollment)e.Argument;
            BGResult bg = new BGResult();
            bg.result = -1;
            bg.msg = "Server post failed";

            // The client is built outside the try. If its constructor throws, DoWork ends without
            // a result, and bg_RunWorkerCompleted reaches its outer catch when it reads e.Result.
            WeldeLix.FICAM.BeldaDor sendit = new WeldeLix.FICAM.BeldaDor(DbParameters.EnrollmentConfig.IdServer, DbParameters.EnrollmentConfig.IdUsername,
                DbParameters.EnrollmentConfig.IdPassword);
            try
            {

                // The server's response number, message and key are copied only after this call
                // returns. A response number other than 0 still counts as result 0 here;
                // bg_RunWorkerCompleted judges it instead.
                sendit.InsertCardEnrollment(enroll);

                bg.Enrollment = enroll;
                bg.result = 0;
                bg.msg = "Server post complete";
                bg.ServerResponseKey = sendit.ServerResponseKey;
                bg.ServerResponseMsg = sendit.ServerResponseMsg;
                bg.ServerResponseNo = sendit.ServerResponseNo;


            }
            catch (FicamCommApiException ex)
            {
                bg.result = 1;
                bg.msg = "Error saving Card. ID: " + ex.Message;
            }
            catch (Exception ex)
            {
                bg.result = 2;
                bg.msg = "Error saving Card. Exception: " + ex.Message;
            }
            
            // Hands the result to bg_RunWorkerCompleted on every path that reaches the end of this
            // method.
            e.Result = bg;
        }

        /// <summary>
        /// Format an enrollment object the way the back 
        /// end server likes it
        /// </summary>
        /// <param name="card"></param>
        /// <returns></returns>
        private CardEnrollment createEnrollment(FIPSCardLib.Card card)
        {
            CardEnrollment enroll = new CardEnrollment();
            enroll.forwardPACS = 0;
            enroll.username = DbParameters.EnrollmentConfig.IdUsername;
            enroll.password = DbParameters.EnrollmentConfig.IdPassword;
            enroll.cardType = (byte)card.CardType;
            enroll.CAKCertificate = card.CAK;
            enroll.cardIdentifier = null;
            enroll.PAKCertificate = card.PAK;
            enroll.chuidContainer = card.ChuidContainer;
            enroll.securityObject = card.SecurityObject;
            enroll.doObject = card.DiscoveryContainer;
            enroll.cccObject = card.CccContainer;
            enroll.pibObject = card.PibContainer;
            enroll.fingerprintPIVData = card.RawPIVFingers;
    
            if (enroll.cardType == 4)   //CACNG saved as 4
            {
                enroll.cardIdentifier = HexEncoding.ToString(card.Guid);
            }
            else {
                enroll.cardIdentifier = HexEncoding.ToString(card.Fascn);
            }

            if (enroll.cardType == 2)   // TWIC)
            {
                enroll.fingerprintTWICData = card.RawTWICFingers;
            }

            // The enrollment always carries an empty pin; the entered PIN is kept only in cardPin.
            enroll.pin = "";
            enroll.tpk = card.TPK;
            enroll.fascn = card.Fascn;
            enroll.pictureData = card.RawPicture;
            enroll.guid = card.Guid;
            enroll.issuerId = card.IssuerID;
            enroll.cardName = card.Name;
            enroll.issuerId = card.IssuerID;
            enroll.serialNumber = card.SerialNumber;
            enroll.affiliation = card.EmpAffiliation1;
            enroll.organization = card.OrgAffiliation1;


            System.DateTime Expire = card.Expires;
            enroll.expireDate = card.Expires.ToString("yyyy-MM-dd");

            return enroll;

        }
        /// <summary>
        /// Read a card from the reader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadCard_Click_1(object sender, RoutedEventArgs e)
        {
            // Without an ID server this handler stops at once and hides the read button. Nothing
            // in this control shows the button again.
            if (string.IsNullOrEmpty(DbParameters.EnrollmentConfig.IdServer))
            {
                MessageBox.Show("No ID Server is configured. Please configure before " +
                    " trying to read cards", "ID Server", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                btnReadCard.Visibility = System.Windows.Visibility.Hidden;
                return;
            }

            try
            {

                string pin = "";
                // The previous card is wiped first, so any failure below leaves an empty form.
                this.ClearForm();
                this.cardPin = "";
                // A non-zero return from IsCardPresent counts as a card present in the selected
                // reader.
                if (this.SCReader.IsCardPresent(activeReader) != 0)
                {
                    this.sc = new FIPScard(this.SCReader);

                    PinForm f = new PinForm();
                    // OK takes the entered PIN and Cancel abandons the read. Any other dialog
                    // result carries on with an empty PIN.
                    System.Windows.Forms.DialogResult rslt = f.ShowDialog();
                    if (rslt == System.Windows.Forms.DialogResult.OK)
                    {
                        pin = f.Pin;
                    }
                    else if (rslt == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    else {
                        System.Windows.MessageBox.Show("No pin supplied, only CHUID will be read", "PIN Entry",
                            System.Windows.MessageBoxButton.OK);
                        pin = "";
                    }
                    Main.InvalidateVisual();
                    this.writeStatus("Reading Card......");

                    // GetCard is tried a second time when the first attempt returns no card or
                    // reports an ErrCode other than "0x0".
                    this.card = (Card)this.sc.GetCard();
                    if (card == null || sc.ErrCode != "0x0")
                    {
                        this.writeStatus("Reading Card (Second try)........");
                        this.card = (Card)this.sc.GetCard();
                    }

                    // When both attempts return no card, the reader and the FIPScard wrapper are
                    // rebuilt so the next click starts fresh.
                    if (card == null)
                    {
                        MessageBox.Show("Card Read Error. Please retry. (1): " + Environment.NewLine +
                             sc.ErrStr);
                        this.SCReader.InitializeCardReader();
                        this.sc = new FIPScard(this.SCReader);
                        return;
                    }


                    // A card came back, but the second attempt still reported an error, so the
                    // read is abandoned.
                    if (this.sc.ErrCode != "0x0")
                    {
                        MessageBox.Show("Card Read Error. Please try again. (" + this.sc.ErrCode
                             + ")" + Environment.NewLine + this.sc.ErrStr, "Read Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    // With an empty PIN, this whole block is skipped. The card from GetCard stays
                    // in card, but it is neither displayed nor posted.
                    if (pin != "")
                    {
                        // A CAC or CACNG card is read with the PIN and displayed. This path does
                        // no server authentication, builds no enrollment and makes no post.
                        if (card.CardType == Card.CARD_TYPE.CAC || card.CardType == Card.CARD_TYPE.CACNG)
                        {
                            int cacReadResult = this.sc.ReadCAC(ref card, pin);
                            if (cacReadResult != 0)
                            {
                                MessageBox.Show(this.sc.ErrStr, "Card Read Error", System.Windows.MessageBoxButton.OK);
                                return;
                            }
                            else
                            {
                                this.cardPin = pin;
                                this.DisplayCard();

                            }
                        }
                        else if (card.CardType == Card.CARD_TYPE.PIV || card.CardType == Card.CARD_TYPE.TWIC)
                        {
                            if (card.CardType == Card.CARD_TYPE.PIV && txtAgency.Text == "9999" &&
                                txtSystem.Text == "9999" && txtCredential.Text == "999999")
                            {
                                card.CardType = Card.CARD_TYPE.PIVI;
                            }

                            int pivReadResult = -1;
                            // Allows up to four attempts, with i running from 0 to 3. The loop
                            // stops at the first success or when ReadPIV returns 32776. For
                            // example, three failures followed by a success on i = 3 give 0.
                            for (int i = 0; pivReadResult != 0 && i <= 3; i++)
                            {
                                if (i > 0)
                                {
                                    this.writeStatus("Retry reading card.....");
                                }
                                pivReadResult = this.sc.ReadPIV(ref card, pin);
                                if (pivReadResult == 32776) {
                                    // Blew my pin retries
                                    break;
                                }
                            }

                            // After the last failed attempt the form is cleared, so nothing from
                            // the card remains on screen.
                            if (pivReadResult != 0)
                            {
                                MessageBox.Show("Card Read Error. Please try again." + Environment.NewLine +
                                    "(" + this.sc.ErrStr + ")", "Card Read Error", System.Windows.MessageBoxButton.OK);
                                this.ClearForm();
                                return;
                            }
                            else
                            {
                                this.cardPin = pin;
                                if (!string.IsNullOrEmpty(DbParameters.EnrollmentConfig.IdServer))
                                {
                                    this.writeStatus("Authenticating Card......");
                                    // The CAK challenge is always requested. The PAK challenge is
                                    // requested only for a card typed PIV, so TWIC and PIV-I cards
                                    // are checked with the CAK alone.
                                    if (!this.doMutualAuthentication(true, (card.CardType == Card.CARD_TYPE.PIV) ? true : false))
                                    {
                                        this.ClearForm();
                                        return;
                                    }
                                }

                                // DisplayCard runs before createEnrollment because it can retype
                                // the card as PIVI from its FASCN, and the enrollment then stores
                                // that type.
                                this.DisplayCard();
                                this.enrollment = this.createEnrollment(card);
                                if (!string.IsNullOrEmpty(DbParameters.EnrollmentConfig.IdServer))
                                {
                                    this.writeStatus("Validating Card.......");
                                    // RunWorkerAsync throws if the worker is still busy with an
                                    // earlier card. The outer catch reports that as "Unable to
                                    // read card".
                                    bg.RunWorkerAsync(this.enrollment);
                                }
                                else
                                {
                                    this.canSave = true;
                                    this.writeStatus("Card Read complete.....");
                                }

                            }
                        }
                        else
                        {
                            writeStatus("Unknown Card Type");
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No Smartcard Found", "Smartcard Error", System.Windows.MessageBoxButton.OK);
                    this.writeStatus("");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to read card: " + ex.Message, "Card Read Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                this.writeStatus("");
            }
        }

        /// <summary>
        /// Keeps activeReader equal to the combo box index; the same order is used when the list is
        /// filled.
        /// </summary>
        private void cmbReaders_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.activeReader = this.cmbReaders.SelectedIndex;
        }


        private void btnClear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.ClearForm();

        }

        // Verify fingerprints 
        //
        private void btnVerify_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The configured Scanner value chooses the verifier: 2 calls getLumiFinger, 3 calls
            // getSecugenFinger, and any other value shows a message.
            if (DbParameters.EnrollmentConfig.Scanner == 2)
            {
                this.getLumiFinger();
            }
            else if (DbParameters.EnrollmentConfig.Scanner == 3)
            {
                this.getSecugenFinger();
            }
            else {
                System.Windows.MessageBox.Show("System not configured to use fingerprints.");
            }
        }
        /// <summary>
        /// Use secugen for fingerprint matching
        /// </summary>
        private void getSecugenFinger()
        {
            this.writeStatus("");
            WeldeLix.FICAM.FingerVerifySecugen fv = null;
            try
            {
                byte[] finger1 = null;
                byte[] finger2 = null;

                ANSI378 template = new ANSI378((this.card.CardType == Card.CARD_TYPE.TWIC) ? this.card.TWICFingerPrints : this.card.PIVFingerPrints);
                // A template with no views cannot be matched, so the dialog is never opened.
                if (template.Views == 0)
                {
                    MessageBox.Show("Nothing to process!", "Template Error", System.Windows.MessageBoxButton.OK);
                    return;
                }
                else
                {
                    finger1 = template.GetView(0, 0);
                    if (template.Views > 1)
                    {
                        finger2 = template.GetView(1, 0);
                    }
                }

                fv = new WeldeLix.FICAM.FingerVerifySecugen(finger1, finger2, DbParameters.EnrollmentConfig.MinMatchScore);
                System.Windows.Forms.DialogResult dr = fv.ShowDialog();
                // A dialog that returns OK with no match sets fingersVerified to false but leaves
                // the biometrics box colour unchanged. Any non-OK result leaves both as they were.
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    if (fv.isVerified)
                    {
                        this.setTextColor(txtBiometrics, 1);
                        this.fingersVerified = true;
                    }
                    else
                    {
                        this.fingersVerified = false;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR: Unable to verify fingerprint (secugen): " + ex.Message, "Verify Error", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
            finally
            {
                if (fv != null)
                {
                    fv.Dispose();
                }
            }

            this.Main.InvalidateVisual();
            this.writeStatus("");
        }

        /// <summary>
        /// Get fingerprint from lumidigm
        /// </summary>
        private void getLumiFinger()
        {
            this.writeStatus("");
            this.fingersVerified = false;
            WeldeLix.Common.FingerVerify fpVerify = null;
            try
            {
                fpVerify = new WeldeLix.Common.FingerVerify(((this.card.TWICFingerPrints == null) ? this.card.PIVFingerPrints : this.card.TWICFingerPrints), DbParameters.EnrollmentConfig.MinMatchScore);
                System.Windows.Forms.DialogResult dr = fpVerify.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    if (fpVerify.isVerified)
                    {
                        this.setTextColor(this.txtBiometrics, 1);
                        this.fingersVerified = true;
                    }
                    else
                    {
                        this.fingersVerified = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR: Unable to verify fingerprint: " + ex.Message, "Verify Error", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
            finally
            {
                if (fpVerify != null)
                {
                    fpVerify.Dispose();
                }
            }

            this.Main.InvalidateVisual();
            this.writeStatus("");
        }

  
        private void MenuSet_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void MenuURL_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void MenuFolder_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void MenuLoad_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void MenuClear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }



        /// <summary>
        /// Add card to control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            CustomWPFPersonnelControlEventArgs args = null;
            if (sender == this.btnClear)
            {
                args = new CustomWPFPersonnelControlEventArgs(this.picture);
            }
            if (OnButtonClick != null)
            {
                OnButtonClick(this, args);
            }
        }



        /// <summary>
        /// Update status
        /// </summary>
        private void writeStatus(string txt)
        {
            this.Main.InvalidateVisual();
            this.lblStatus.Content = txt;
            lblStatus.Refresh();
        }

        /// <summary>
        /// Resets the card, enrollment, picture, fingerprint fields, validation boxes and buttons.
        /// The biometrics box is set to red (0), while the other validation boxes are hidden (-1).
        /// cardPin, sc and enrollmentRequest are not reset here.
        /// </summary>
        public void ClearForm()
        {
            this.card = null;
            this.enrollment = null;
            this.txtExpires.Text = "";
            this.txtAgency.Text = "";
            this.txtSystem.Text = "";
            this.txtCredential.Text = "";
            this.txtSeries.Text = "";
            this.txtIssue.Text = "";
            this.txtPID.Text = "";
            this.txtOC.Text = "";
            this.txtOI.Text = "";
            this.txtPOA.Text = "";
            this.txtFirstName.Text = "";
            this.txtLastName.Text = "";
            this.txtSerial.Text = "";
            this.txtGUID.Text = "";
            this.txtCardType.Text = "";
            this.txtOrganziation.Text = "";
            this.txtAffiliation.Text = "";
            this.setTextColor(txtCHUIDSign, -1);
            this.setTextColor(txtFace, -1);
            this.setTextColor(txtFingers, -1);
            this.setTextColor(txtCACSign, -1);
            this.setTextColor(txtPAKSign, -1);
            this.setTextColor(txtSO, -1);
            this.setTextColor(txtHotList, -1);
            this.setTextColor(txtBiometrics, 0);
            this.setTextColor(txtExpires, -1);
            this.txtF1Position.Text = "";
            this.txtF2Position.Text = "";
            this.txtF1Mins.Text = "";
            this.txtF1Quality.Text = "";
            this.txtF2Mins.Text = "";
            this.txtF2Quality.Text = "";
            this.btnVerify.IsEnabled = false;
            this.btnSave.IsEnabled = false;
            this.btnSave.Visibility = System.Windows.Visibility.Hidden;
            this.fingersVerified = false;
            this.writeStatus("");
            this.viewer1.Source = null;
            this.picture = null;
            this.fingerprints = null;
            this.enrollment = null;
            this.imgSuccess.Source = null;
            this.canSave = false;
        }


        /// <summary>
        /// Maps a view state to a look: 1 gives green with white text, 0 gives red, and 2 gives
        /// yellow. -1 and any other value hide the box; for example, a key field of 5 hides its box
        /// just as -1 does.
        /// </summary>
        private void setTextColor(System.Windows.Controls.TextBox txtThis, int viewState)
        {
            txtThis.Visibility = Visibility.Visible;
            switch (viewState)
            {
                case 2:  // Invalid Period
                    txtThis.Background = System.Windows.Media.Brushes.Yellow; ;
                    txtThis.Foreground = System.Windows.Media.Brushes.Black;
                    break;

                case 1: // Good
                    txtThis.Background = System.Windows.Media.Brushes.Green;
                    txtThis.Foreground = System.Windows.Media.Brushes.White;
                    break;

                case 0:  // Bad
                    txtThis.Background = System.Windows.Media.Brushes.Red;
                    txtThis.Foreground = System.Windows.Media.Brushes.Black;
                    break;

                case -1:
                    txtThis.Visibility = System.Windows.Visibility.Hidden;
                    break;
                default:
                    txtThis.Visibility = System.Windows.Visibility.Hidden;
                    break;

            }
        }
        /// <summary>
        /// Authenticate a card to the server
        /// </summary>
        /// <param name="doCAK"></param>
        /// <param name="doPAK"></param>
        /// <returns></returns>
        private bool doMutualAuthentication(bool doCAK, bool doPAK)
        {
            if (string.IsNullOrEmpty(DbParameters.EnrollmentConfig.IdServer))
            {
                return true;
            }

            WeldeLix.FICAM.BeldaDor iapi = new WeldeLix.FICAM.BeldaDor(DbParameters.EnrollmentConfig.IdServer, DbParameters.EnrollmentConfig.IdUsername,
                DbParameters.EnrollmentConfig.IdPassword);

            bool isValid = false;
            string level = "Start";

            try
            {
                // Auth CAK
                //
                if (doCAK && this.card.CAK != null)
                {

                    level = "Get Challenge";
                    // The server's reply supplies the challenge bytes in ServerResponseData and a
                    // numeric key in ServerResponseKey. Both are used in the next call.
                    iapi.GetChallenge(this.card.CAK);
                    if (iapi.ServerResponseNo != 0)
                    {
                        MessageBox.Show("Error getting card challenge" + Environment.NewLine
                             + iapi.ServerResponseMsg, "Challenge Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return false;
                    }

                    byte[] cardRandom = iapi.ServerResponseData;
                    level = "Send Challenge";
                    // Convert.ToInt64 throws on a non-numeric key, and the general catch below
                    // reports it. The second argument is a fixed number, and the PAK branch uses a
                    // different one.
                    byte[] encr = this.sc.SendAuthenticateChallenge(Convert.ToInt64(iapi.ServerResponseKey),
                        158, cardRandom);
                    if (encr == null)
                    {
                        MessageBox.Show("Error Authenticating Card. (CAK)" + Environment.NewLine + "(" + this.sc.ErrStr + ")",
                             "Authenticate Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return false;
                    }

                    level = "Decrypt Challenge";
                    iapi.DecryptChallengeResponse(this.card.CAK, cardRandom, encr);
                    if (iapi.ServerResponseNo == 0)
                    {
                        isValid = true;
                    }
                    else
                    {
                        MessageBox.Show("Error Decrypting Challenge (1)" + Environment.NewLine + "(" + iapi.ServerResponseMsg + ")",
                        "Decryption Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return false;
                    }
                }
                // Auth PAK
                //
                if (doPAK && this.card.PAK != null)
                {
                    level = "PAK Get";
                    iapi.GetChallenge(this.card.PAK);
                    if (iapi.ServerResponseNo != 0)
                    {
                        MessageBox.Show("Error getting card challenge." + Environment.NewLine + iapi.ServerResponseMsg, "PIV Challenge Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return false;
                    }
                    else
                    {
                        // isValid becomes true once the PAK challenge has been fetched. A later
                        // failed card answer or decrypt check still returns false, so a true
                        // result needs every attempted step to pass.
                        isValid = true;
                    }

                    byte[] cardRandom = iapi.ServerResponseData;
                    byte[] encr = this.sc.SendAuthenticateChallenge(Convert.ToInt64(iapi.ServerResponseKey), 154, cardRandom);
                    if (encr == null)
                    {
                        MessageBox.Show("Error Authenticating Card. (PAK) " + Environment.NewLine + "(" + this.sc.ErrStr + ")", "PAK Authenticate", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return false;
                    }

                    iapi.DecryptChallengeResponse(this.card.PAK, cardRandom, encr);
                    if (iapi.ServerResponseNo == 0)
                    {
                        isValid = isValid && true;
                    }
                    else
                    {
                        MessageBox.Show("Error Decrypting Challenge (PAK)." + Environment.NewLine + "(" + iapi.ServerResponseMsg + ")" + Environment.NewLine
                            + "Level: " + level, "PAK Authenticate", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return false;
                    }
                }

            }
            catch (FicamCommApiException ex)
            {
                MessageBox.Show("Error Authenticating Card. EDGE: " + ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Authenticating Card (2)." + Environment.NewLine + "(" + iapi.ServerResponseMsg +
                    ")" + Environment.NewLine + ex.Message, "Card Authenticate", MessageBoxButton.OK, MessageBoxImage.Stop);
                return false;
            }

            return isValid;

        }

        /// <summary>
        /// Mask a card into the controls
        /// </summary>
        private void DisplayCard()
        {
            if (this.card.Expires < DateTime.Today)
            {
                this.setTextColor(txtExpires, 0);
            }
            else
            {
                this.setTextColor(txtExpires, 1);
            }
            txtExpires.Text = this.card.Expires.ToString("MM/dd/yyyy");

            ArrayList vals = new ArrayList();
            // A return of 0 means the FASCN parsed. The sixth value is split by position:
            // characters 0–9 go to PID, 10 to OC, 11–14 to OI and 15 to POA, so a 16-character
            // value such as "1234567890112341" gives "1234567890", "1", "1234" and "1".
            if (FIPScard.parseFASCN(this.card.Fascn, ref vals) == 0)
            {
                this.txtAgency.Text = vals[0].ToString();
                this.txtSystem.Text = vals[1].ToString();
                this.txtCredential.Text = vals[2].ToString();
                this.txtSeries.Text = vals[3].ToString();
                this.txtIssue.Text = vals[4].ToString();
                this.txtPID.Text = vals[5].ToString().Substring(0, 10);
                this.txtOC.Text = vals[5].ToString().Substring(10, 1);
                this.txtOI.Text = vals[5].ToString().Substring(11, 4);
                this.txtPOA.Text = vals[5].ToString().Substring(15, 1);

            }

            // Make sure PIV-I cards are marked that way
            if (vals[2].ToString() == "999999" && vals[1].ToString() == "9999")
            {
                this.card.CardType = Card.CARD_TYPE.PIVI;
            }

            // The Guid constructor needs exactly 16 bytes. The "B" format wraps the hyphenated hex
            // in braces.
            System.Guid uid = new System.Guid(this.card.Guid);
            this.txtGUID.Text = uid.ToString("B");

            if (this.card.Name != null)
            {
                string[] names;

                // Only parts 0 and 2 of the split name are shown, as the first and last names.
                EnrollmentRequest.getCardHolderNameParts(this.card.Name, out names);
                this.txtLastName.Text = names[2];
                this.txtFirstName.Text = names[0];
            }

            this.txtSerial.Text = this.card.SerialNumber;
            this.txtOrganziation.Text = this.card.OrgAffiliation1;
            this.txtAffiliation.Text = this.card.EmpAffiliation1;

            string cType = "Unknown";
            switch (this.card.CardType)
            {
                case Card.CARD_TYPE.CAC:
                    cType = "CAC";
                    break;
                case Card.CARD_TYPE.CACNG:
                    cType = "CACNG";
                    break;
                case Card.CARD_TYPE.TWIC:
                    cType = "TWIC";
                    break;
                case Card.CARD_TYPE.PIV:
                    cType = "PIV";
                    break;
                case Card.CARD_TYPE.PIVI:
                    cType = "PIV-I";
                    break;


            }
            this.txtCardType.Text = cType;

            // The face record is decoded, re-saved as a 24-bit BMP for the WPF viewer, and then
            // encoded again as JPEG into picture. An empty image block leaves both the viewer and
            // picture untouched.
            if (this.card.Face != null)
            {
                try
                {
                    try
                    {
                        ansi385.FacialImageData facial = ansi385.readFacialTemplate(this.card.Face);
                        if (facial.ImageData.Length != 0)
                        {
                            MemoryStream ms = new MemoryStream(facial.ImageData);

                            RasterCodecs codecs = new RasterCodecs();

                            this.rasterImage = codecs.Load(ms);

                            codecs = new RasterCodecs();
                            ms = new MemoryStream();
                            codecs.Save(this.rasterImage, ms, RasterImageFormat.Bmp, 24, 1, 1, 1, CodecsSavePageMode.Replace);
                            ms.Seek(0, SeekOrigin.Begin);

                            BitmapImage bitmap = new BitmapImage();
                            bitmap.BeginInit();
                            bitmap.StreamSource = ms;
                            bitmap.EndInit();

                            this.viewer1.Source = bitmap;

                            //from here on save the picture as 90% jpg for the db
                            codecs.Options.Jpeg.Save.QualityFactor = 91;  //90 doesn't work

                            ms = new MemoryStream();

                            codecs.Save(this.rasterImage, ms, RasterImageFormat.Jpeg, this.rasterImage.BitsPerPixel);
                            this.picture = ms.ToArray();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error processing image: " + ex.Message, "Image Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load card picture: " + ex.Message, "Picture Load Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                }
            }

            // Get some fingerprint info
            //
            if (this.card.CardType == Card.CARD_TYPE.TWIC && this.card.TWICFingerPrints != null)
            {
                WeldeLix.Common.ANSI378 fp = new WeldeLix.Common.ANSI378(this.card.TWICFingerPrints);

                if (fp.Views > 0)
                {
                    this.txtF1Position.Text = fp.GetViewFinger(0);
                    this.txtF1Mins.Text = string.Format("{0:G}", fp.GetViewMinutiae(0));
                    this.txtF1Quality.Text = string.Format("{0:G}", fp.GetViewQuality(0));
                    this.btnVerify.IsEnabled = true;
                }
                if (fp.Views > 1)
                {
                    this.txtF2Position.Text = fp.GetViewFinger(1);
                    this.txtF2Mins.Text = string.Format("{0:G}", fp.GetViewMinutiae(1));
                    this.txtF2Quality.Text = string.Format("{0:G}", fp.GetViewQuality(1));
                }
            }
            else if (this.card.PIVFingerPrints != null)
            {
                WeldeLix.Common.ANSI378 fp = new WeldeLix.Common.ANSI378(this.card.PIVFingerPrints);
                if (fp.Views > 0)
                {
                    this.txtF1Position.Text = fp.GetViewFinger(0);
                    this.txtF1Mins.Text = string.Format("{0:G}", fp.GetViewMinutiae(0));
                    this.txtF1Quality.Text = string.Format("{0:G}", fp.GetViewQuality(0));
                    this.btnVerify.IsEnabled = true;
                }
                if (fp.Views > 1)
                {
                    this.txtF2Position.Text = fp.GetViewFinger(1);
                    this.txtF2Mins.Text = string.Format("{0:G}", fp.GetViewMinutiae(1));
                    this.txtF2Quality.Text = string.Format("{0:G}", fp.GetViewQuality(1));
                }
            }
        }


    }
}
