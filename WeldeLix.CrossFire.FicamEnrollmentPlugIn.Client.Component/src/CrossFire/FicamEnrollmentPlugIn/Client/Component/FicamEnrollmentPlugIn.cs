/*
 * Hosts a WPF personnel control inside a fixed-size custom control and, on save, turns the card
 * data it collected into a personnel record with names, a portrait and a credential. The host must
 * read WPFControl before Initialized runs, because Initialized subscribes to that instance and
 * loads the CHUID format names that Saving depends on. Saving goes through license, verification
 * and card-validity checks, then fills the credential from the card's GUID or FASC-N parts, the
 * CHUID, CAK, PAK and fingerprints. Along the way it ensures a certificate authority record exists
 * for each key issuer. Errors carry a numeric code and text to a single exit point that either
 * clears the form or reports the error.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.CustomControlClientFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using TORLEVO.Enterprise.Common.Services;
using FIPSCardLib;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Linq;
using WeldeLix.Common;
using WeldeLix.SqlConnector;

namespace WeldeLix.CrossFire.FicamEnrollmentPlugIn.Client.Component
{
    public partial class FicamEnrollmentPlugIn : CustomControlBase
    {
        /// <summary>
        /// Makes Initialized run only once, so the button handler is not subscribed twice and the
        /// format list is not reloaded.
        /// </summary>
        private bool isInitialized = false;
        private CustomWPFPersonnelControl _customWPFPersonnelControl;
        /// <summary>
        /// Maps each CHUID format name to its object ID. ListCHUIDFormat fills it, and Saving looks
        /// up exactly two names in it.
        /// </summary>
        private Dictionary<string, int> chuidList;

        private string _textBox1;

        /// <summary>
        /// Together with the designer's minimum size, setting the maximum here fixes the control at
        /// 1053 by 560.
        /// </summary>
        public FicamEnrollmentPlugIn()
        {
            InitializeComponent();
            this.Height = 560;
            this.Width = 1053;
            this.MaximumSize = new System.Drawing.Size(1053, 560);
        }

        /// <summary>
        /// _customWPFPersonnelControl is only assigned by the WPFControl getter, so that getter
        /// must run before this method or the subscription throws a NullReferenceException.
        /// </summary>
        public override void Initialized()
        {
            if (!isInitialized)
            {
                
                _customWPFPersonnelControl.OnButtonClick += new CustomWPFPersonnelControl.MyControlEventHandler(CustomWPFPersonnelControl_OnButtonClick);
                ListCHUIDFormat();
                isInitialized = true;
            }
        }

        /// <summary>
        /// Returns 1 when the server reports the feature as licensed, 0 when it reports it as not
        /// licensed, and -1 when the request faults; a fault message is shown first. The arguments
        /// are this assembly's GuidAttribute value plus a fixed string, and indexing [0] throws if
        /// the assembly has no GuidAttribute.
        /// </summary>
        private int CheckLicense()
        {
            int response;

            response = 0;

            object[] args;
            args = new object[] { ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), true)[0]).Value, "2.70" };
            ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(ILicenseProvider).FullName, "IsFeatureLicensed", args); //licensed


            if (serverResult.Fault != null)
            {
                _customWPFPersonnelControl.showMessage(serverResult.Fault.Message);
                response = -1;
            }
            else
            {
                response = ((bool)serverResult.OperationResult) ? 1 : 0;
            }

            return response;
        }

        private void ListCHUIDFormat()
        {
            chuidList = new Dictionary<string, int>();

            // If the query does not return a DataServiceCollection, the dictionary stays empty and
            // Saving later stops with code -3 or -4. A duplicate format name makes Dictionary.Add
            // throw.
            if(ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), null, null) is DataServiceCollection formatObjects)
            {
                foreach (DataServiceObject obj in formatObjects)
                {
                    CHUIDFormat chuidformat = (CHUIDFormat)obj;
                    chuidList.Add(chuidformat.Name, chuidformat.ObjectID);
                }
            }
        }

        /// <summary>
        /// When no card is present this only defers to base.Saving. With a card it returns false on
        /// a failed license check, unverified fingers when verification is forced, an invalid card,
        /// any credential error, or any exception; otherwise it builds the credential and then
        /// defers to base.Saving.
        /// </summary>
        public override bool Saving()
        {
            int response = -1;
            string errorMessage = "Unknown Error";

            try
            {
                if (_customWPFPersonnelControl.hasCard())
                {
                    // Both 0 (not licensed) and -1 (server fault) stop the save here.
                    if (CheckLicense() < 1)
                    {
                        _customWPFPersonnelControl.showMessage("Enrollment Plugin is not licensed. Saving not allowed.");
                        return false;
                    }

                    // Only the value 1 enforces fingerprint verification; any other configured
                    // value lets unverified fingers through.
                    if (DbParameters.EnrollmentConfig.ForceVerify == 1 && !_customWPFPersonnelControl.fingersVerified)
                    {
                        _customWPFPersonnelControl.showMessage("Fingerprints must be verified before saving.");
                        return false;
                    }

                    if (_customWPFPersonnelControl.canSave)
                    {
                        Personnel person = (Personnel)DataObject;
                        NORLAVEX.MobileEnroll.EnrollmentRequest er = _customWPFPersonnelControl.enrollmentRequest;
                        Card card = _customWPFPersonnelControl.card;
                        string firstname = "Blank";
                        string middlename = "";
                        string lastname = "Blank";

                        // getCardHolderNameParts returns the parts as first, middle, last at
                        // indexes 0, 1 and 2.
                        if (card.Name != null)
                        {
                            //split the card holder name
                            string[] names = null;
                            NORLAVEX.MobileEnroll.EnrollmentRequest.getCardHolderNameParts(card.Name, out names);
                            person.LastName = names[2];
                            lastname = names[2];
                            person.FirstName = names[0];
                            firstname = names[0];
                            person.MiddleName = names[1];
                            middlename = names[1];
                        }

                        // The Blank fallback applies only to the values written into the hosting
                        // edit control's private text boxes, reached by reflection three parents
                        // up. The person object keeps the parsed names even when they are empty.
                        if (string.IsNullOrEmpty(lastname)) lastname = "Blank";
                        if (string.IsNullOrEmpty(firstname)) firstname = "Blank";
                        ((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)typeof(LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl).GetField("textBoxLastName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this.Parent.Parent.Parent)).Text = lastname;
                        ((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)typeof(LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl).GetField("textBoxFirstName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this.Parent.Parent.Parent)).Text = firstname;
                        ((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)typeof(LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl).GetField("textBoxMiddleName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this.Parent.Parent.Parent)).Text = middlename;
                        ((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)typeof(LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl).GetField("textBoxText1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this.Parent.Parent.Parent)).Text = _customWPFPersonnelControl.enrollment.cardIdentifier;
                        

                        //add picture
                        Images i = person.NewImage() as Images;
                        // A new portrait image is added to the person from the WPF control's
                        // picture on every successful pass through this block.
                        i.Image = _customWPFPersonnelControl.picture;
                        i.ImageType = ImageType.Portrait;

                        //Credential
                        Credential c = person.NewCredential(PersonnelAccessTypes.None) as Credential;
                        // A card whose FASC-N agency part is 9999, or any card typed FIPS201, gets
                        // its numbers from the card GUID; every other card uses the individual
                        // FASC-N fields.
                        Dictionary<string, string> fascn = WeldeLix.Common.FipsFunctions.getFASCNParts(card);
                        if (fascn["Agency"] == "9999" || card.CardType == Card.CARD_TYPE.FIPS201)
                        {
                            // The hex form of the GUID is split by position: characters 0 to 15
                            // become the card number, 16 to 23 CardInt1 and 24 to 31 CardInt2.
                            // Sixteen hex digits can reach 18446744073709551615, which exceeds
                            // Int64, so the card number is parsed as a decimal. Eight digits reach
                            // at most 4294967295 and fit in Int64. Array.Copy throws if the hex
                            // string is shorter than 32 characters.
                            char[] hex = FIPSCardLib.HexEncoding.ToString(card.Guid).ToCharArray();
                            char[] cardno = new char[16];
                            System.Array.Copy(hex, cardno, 16);
                            string cardnoint = WeldeLix.Common.FipsFunctions.bchexdec(cardno);

                            c.CardNumber = Convert.ToDecimal(cardnoint);

                            char[] cardint1 = new char[8];
                            System.Array.Copy(hex, 16, cardint1, 0, 8);
                            cardnoint = WeldeLix.Common.FipsFunctions.bchexdec(cardint1);
                            c.CardInt1 = Convert.ToInt64(cardnoint);

                            char[] cardint2 = new char[8];
                            System.Array.Copy(hex, 24, cardint2, 0, 8);
                            cardnoint = WeldeLix.Common.FipsFunctions.bchexdec(cardint2);
                            c.CardInt2 = Convert.ToInt64(cardnoint);
                            // The format must have been loaded by ListCHUIDFormat at
                            // initialization. If it is missing, code -3 skips the rest of the
                            // credential setup and goes to the error report.
                            if (chuidList.TryGetValue("PIV I CHUID Format", out int chuidkey))
                            {
                                CHUIDFormat chuidfmt = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(CHUIDFormat), chuidkey)) as CHUIDFormat;
                                c.CHUIDFormatID = chuidfmt.ObjectID;
                            }
                            else
                            {
                                response = -3;
                                errorMessage = "No CHUID Format: PIV I CHUID FORMAT. Credential creation failed.";
                                goto DONE;
                            }
                        }
                        else
                        {
                            // The same lookup for non-GUID cards; a missing format gives code -4.
                            if (chuidList.TryGetValue("Full FASC-N CHUID Format", out int chuidkey))
                            {
                                CHUIDFormat chuidfmt = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(CHUIDFormat), chuidkey)) as CHUIDFormat;
                                c.CHUIDFormatID = chuidfmt.ObjectID;
                            }
                            else
                            {
                                response = -4;
                                errorMessage = "No CHUID Format: Full FASC-N CHUID Format. Credential creation failed.";
                                goto DONE;
                            }
                        
                            // Each FASC-N part must be a decimal number. Convert.ToInt64 throws on
                            // anything else, and the outer catch turns that into a failed save.
                            c.AgencyCode = Convert.ToInt64(fascn["Agency"]);
                            c.CardNumber = Convert.ToInt64(fascn["Credential"]);
                            c.OrganizationalCategory = Convert.ToInt64(fascn["OC"]);
                            c.OrganizationalIdentifier = Convert.ToInt64(fascn["OI"]);
                            c.PersonnelIdentifier = Convert.ToInt64(fascn["PI"]);
                            c.AssociationCategory = Convert.ToInt64(fascn["POA"]);
                            c.CredentialSeries = Convert.ToInt64(fascn["CS"]);
                            c.CredentialIssue = Convert.ToInt64(fascn["ICI"]);
                            c.SystemCode = Convert.ToInt64(fascn["System"]);
                        }

                        // From here on both branches share the same steps: CHUID data, CAK, PAK,
                        // then fingerprints. doSave receives a progress string after each step.
                        c.ChuidHash = er.getChuidHash();
                        c.FASCN = er.Card.fascn;
                        c.HighAssuranceGUID = er.Card.guid;
                        c.TPK = er.Card.tpk;

                        _customWPFPersonnelControl.doSave("CHUID Processing Complete...");

                        c.CakIssuer = er.getCAKIssuer();
                        c.CakKey = er.getCAKKey();
                        // Enum.ToObject accepts any integer, so a key type value that KeyTypeEnum
                        // does not define is stored unchanged.
                        c.CakKeyType = (KeyTypeEnum)Enum.ToObject(typeof(KeyTypeEnum ), er.getCAKKeyType());
                        c.CardType = (CardTypeEnum)Enum.ToObject(typeof(CardTypeEnum), er.Card.cardType);

                        //check issuer ID is in the database
                        CCureResult returnObj = null;
                        int returnCount = 0;
                        string issuer = null;
                        issuer = er.getCAKIssuer();
                        // An empty or null issuer skips the check. A new certificate authority is
                        // inserted only when the search matched nothing. A failed insert takes its
                        // code, normally 300, from InsertCAIssuer.
                        if (!string.IsNullOrEmpty(issuer))
                        {
                            CertificateAuthority ca = FindCAByIssuer(issuer, out returnCount);
                            if (ca == null)
                            {
                                if (returnCount == 0)
                                {
                                    if (!InsertCAIssuer(issuer, out returnObj))
                                    {
                                        response = returnObj.Result;
                                        errorMessage = "CA Error (CAK): " + returnObj.ResultString;
                                        goto DONE;
                                    }
                                }
                            }
                        }

                        _customWPFPersonnelControl.doSave("CAK Processing Complete...");

                        //process PAK
                        c.PakKey = er.getPAKKey();
                        c.PakIssuer = er.getPAKIssuer();
                        c.PakKeyType = (KeyTypeEnum)Enum.ToObject(typeof(KeyTypeEnum), er.getPAKKeyType());
                        returnObj = null;
                        issuer = er.getPAKIssuer();
                        returnCount = 0;
                        if (!string.IsNullOrEmpty(issuer))
                        {
                            CertificateAuthority ca = FindCAByIssuer(issuer, out returnCount);
                            if (ca == null)
                            {
                                if (returnCount == 0)
                                {
                                    if (!InsertCAIssuer(issuer, out returnObj))
                                    {
                                        response = returnObj.Result;
                                        errorMessage = "CA Error (PAK): " + returnObj.ResultString;
                                        goto DONE;
                                    }
                                }
                            }
                        }

                        _customWPFPersonnelControl.doSave("PAK Processing complete...");
                        c.FingerprintImage = er.getPIVFingers();
                        _customWPFPersonnelControl.doSave("Fingerprint set...");
                        // Reaching this line means every step succeeded. A goto DONE arrives with
                        // the negative or CA error code set above.
                        response = 0;

                    // On success canSave is cleared and the form emptied, so the same card data
                    // cannot be saved again without a new read, and execution falls through to
                    // base.Saving. On error the message is shown and false is returned. Names and
                    // the portrait may already have been applied to the person by then.
                    DONE:
                        if (response == 0)
                        {
                            _customWPFPersonnelControl.canSave = false;
                            _customWPFPersonnelControl.ClearForm();
                            _customWPFPersonnelControl.doSave("");
                        }
                        else
                        {
                            _customWPFPersonnelControl.showMessage("Error creating credential: " + errorMessage);
                            _customWPFPersonnelControl.doSave("");
                            return false;
                        }
                    }
                    else if(_customWPFPersonnelControl.hasCard() && !_customWPFPersonnelControl.canSave)
                    {
                        _customWPFPersonnelControl.showMessage("Save not allowed. Card is not valid.");
                        return false;
                    }
                }

                return base.Saving();
            }
            catch (Exception ex)
            {
                _customWPFPersonnelControl.showMessage("Error creating credential:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Queries certificate authorities whose Issuer equals the given string. count receives the
        /// number of matches and the last match is returned; with no match, or no collection, it
        /// returns null and count stays 0.
        /// </summary>
        private CertificateAuthority FindCAByIssuer(string issuer, out int count)
        {
            CertificateAuthority ca = null;
            count = 0;
            IDataServiceCollection certificateAuthorityCollection = ClientServerConnection.Instance.FindCollection(typeof(CertificateAuthority), "Issuer=?", new object[] { issuer }) as IDataServiceCollection;
            if (certificateAuthorityCollection != null)
            {
                count = certificateAuthorityCollection.Count;
                foreach (CertificateAuthority certificateAuthority in certificateAuthorityCollection)
                {
                    ca = certificateAuthority;
                }
            }
            return ca;
        }

        /// <summary>
        /// Creates and persists a certificate authority for the issuer, valid for 365 days from now
        /// in local time. It returns true only when the server reply yields an object ID greater
        /// than 0. Any nonzero result code from parsing is replaced by 300, with "Insert CA Error:
        /// " put in front of the text.
        /// </summary>
        private bool InsertCAIssuer(string issuer,out CCureResult returnObj)
        {
            CertificateAuthority certificateAuthority = ClientServerConnection.Instance.CreateObject(typeof(CertificateAuthority)) as CertificateAuthority;
            // Only Name is cut to 50 characters; for example, an 80-character issuer keeps its
            // first 50 as Name, while Issuer and AuthorityName keep the full string.
            certificateAuthority.Name = issuer.Length > 50 ? issuer.Substring(0, 50) : issuer;
            certificateAuthority.Issuer = issuer;
            certificateAuthority.AuthorityName = issuer;
            certificateAuthority.GoodUntil = (DateTimeOffset)DateTime.SpecifyKind(DateTime.Now.AddDays(365), DateTimeKind.Local);
            certificateAuthority.LastCAUpdate = (DateTimeOffset)DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
            certificateAuthority.Status = CertificateAuthorityStatusType.Maintained;
            ServerResult result = ClientServerConnection.Instance.PersistObject(certificateAuthority);
            int returnvalue = GetIdFromResponse(result, out returnObj);
            if (returnObj.Result != 0)
            {
                returnObj.Result = 300;
                returnObj.ResultString = "Insert CA Error: " + returnObj.ResultString;
            }
            return (returnvalue > 0);
        }

        /// <summary>
        /// Parse the return value from the Server to get the ID of the newly created object.
        /// </summary>
        /// <param name="sresult">The response from the Server</param>
        /// <returns>The newly created Object ID</returns>
        private int GetIdFromResponse(ServerResult sresult,out CCureResult returnObj)
        {

            // objectId stays -1 unless an ID is parsed, which is why InsertCAIssuer compares
            // against 0.
            int objectId = -1;
            returnObj = new CCureResult();
            try
            {
                if (sresult != null &&
                    !(sresult.Fault != null) &&
                    sresult.Exception == null)
                {
                    Console.WriteLine("Result: " + sresult.OperationResult.ToString());
                    string operationResult = (sresult.OperationResult).ToString();
                    // For example, "...<ObjectID>42</ObjectID>..." yields 42. If the tag is
                    // absent, IndexOf returns -1 and idStart becomes 9, so Substring or Parse throws
                    // and the catch records 600.
                    int idStart = operationResult.IndexOf("<ObjectID>") + "<ObjectID>".Length;
                    int idEnd = operationResult.LastIndexOf("</ObjectID>");
                    objectId = int.Parse(operationResult.Substring(idStart, idEnd - idStart));
                    returnObj.Result = 0;
                    returnObj.ResultString = "OK";
                }
                else
                {
                    // An exception gives 500. A fault gives 501, and when both are present the
                    // fault's code and message win because they are assigned last.
                    if(sresult.Exception != null)
                    {
                        returnObj.Result = 500;
                        returnObj.ResultString = "Persist Object Error: " + sresult.Exception.Message;
                    }
                    if(sresult.Fault != null)
                    {
                        returnObj.Result = 501;
                        returnObj.ResultString = "Persist Object Error: " + sresult.Fault.Message;
                    }
                    else if (sresult.Exception == null)
                    {
                        returnObj.Result = 600;
                        returnObj.ResultString = "Get ID from Response Error: Server response empty";
                    }

                }
            }
            catch (Exception ex)
            {
                returnObj.Result = 600;
                returnObj.ResultString = "Get Id from Response Error: " + ex.Message;
            }

            return objectId;
        }

        /// <summary>
        /// Tells the host framework to display the control supplied by WPFControl.
        /// </summary>
        public override CustomControlType CustomControlType
        {
            get { return CustomControlType.WpfControl; }
        }

        /// <summary>
        /// Each read creates a new control and replaces the field, so a later read discards the
        /// instance that Initialized subscribed to and that Saving reads from.
        /// </summary>
        public override System.Windows.Controls.UserControl WPFControl
        {
            get
            {
                _customWPFPersonnelControl = new CustomWPFPersonnelControl();
                return _customWPFPersonnelControl;
            }
        }

        /// <summary>
        /// Handles the WPF control's button. It splits the card name at commas into last name and
        /// the rest, then takes the first space-separated word of the rest as first name. For
        /// example, "DOE, JANE Q" gives LastName "DOE" and FirstName "JANE"; a name without a comma
        /// sets only LastName. A portrait is also added on every click.
        /// </summary>
        void CustomWPFPersonnelControl_OnButtonClick(object sender, EventArgs e)
        {

            _customWPFPersonnelControl.doSave("Creating Enrollment");

            if (DataObject != null)
            {
                Personnel person = (Personnel)DataObject;
                Card card = _customWPFPersonnelControl.card;
                if (card.Name != null)
                {
                    //split the card holder name
                    string[] names = card.Name.Split(new char[] { ',' });
                    person.LastName = names[0];
                    if (names.GetUpperBound(0) > 0)
                    {
                        string[] firstmiddle = names[1].Trim().Split(new char[] { ' ' });
                        person.FirstName = firstmiddle[0];
                    }
                }

                //add picture
                Images i = person.NewImage() as Images;
                i.Image = _customWPFPersonnelControl.picture;
                i.ImageType = ImageType.Portrait;
                _customWPFPersonnelControl.doSave("Save Complete");
                this.Parent.Refresh();
            }
            else
            {
                _customWPFPersonnelControl.doSave("Data Object is null");
            }

        }

        /// <summary>
        /// Unsubscribing with a new delegate works because delegates compare equal by target and
        /// method. The WPF control is then disposed and cleared before the designer components and
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_customWPFPersonnelControl != null)
            {
                _customWPFPersonnelControl.OnButtonClick -= new CustomWPFPersonnelControl.MyControlEventHandler(CustomWPFPersonnelControl_OnButtonClick);
                _customWPFPersonnelControl.Dispose();
                _customWPFPersonnelControl = null;
            }
            if (_textBox1 != null)
            {
                _textBox1 = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }
    }

    /// <summary>
    /// Carries a numeric result code and its text between the persistence helpers and Saving. 0
    /// with "OK" means success; the nonzero codes set in this file are 300, 500, 501 and 600.
    /// </summary>
    class CCureResult
    {
        public CCureResult() { }
        public CCureResult(int pResult, string pResultString)
        {
            this.Result = pResult;
            this.ResultString = pResultString;
        }
        public int Result { get; set; }
        public string ResultString { get; set; }

    }
}
