/*
 * Reads identity and credential data from smart cards through a PC/SC reader wrapper into a Card
 * object. GetCard identifies the card by selecting the CAC CCC, then the PIV and TWIC
 * applications, reading the discovery, CHUID, CCC, CAK and PAK containers along the way. ReadCAC
 * or ReadPIV then verify a PIN and add person data, biometrics and other containers, while
 * CAKAuthenticate and PAKAuthenticate run an RSA challenge-response. All exchanges share the
 * recvBytes buffer and report through ErrCode, ErrStr and LogEvent. ReadCAC relies on the
 * application directory and card type that GetCard leaves behind, so GetCard must run first.
 */
using System;
using System.Text;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;
using OpenSSL.X509;
using OpenSSL.Crypto;
using OpenSSL.Core;

namespace FIPSCardLib
{
    public class FIPScard
    {
        /// <summary>
        /// Reader wrapper that carries every command; after a failed exchange its ErrString and
        /// ErrCode are copied into this object's public error fields.
        /// </summary>
        private PCSCUtils SCReader = null;
        private byte[] sendBytes = new byte[256];
        /// <summary>
        /// Shared response buffer of 258 bytes, room for 256 data bytes plus the two status bytes.
        /// Most exchanges write into it and then read the status word from its tail, so its
        /// contents hold only until the next command is sent.
        /// </summary>
        private byte[] recvBytes = new byte[258];
        /// <summary>
        /// Map from object id to application id, built by ReadCAC_CCC from CCC entries whose first
        /// five bytes match CACRid. It stays null when no such entry exists, and ReadCAC indexes it
        /// directly, so a successful ReadCAC_CCC must come before ReadCAC.
        /// </summary>
        private Dictionary<short, short> CACAppDir = null;
        /// <summary>
        /// Data model byte from the CCC's 0xF5 entry; GetCard returns early for 0x02 and keeps
        /// probing for 0x10. GetCard resets it to zero each time it starts.
        /// </summary>
        private byte CACDataModel = 0;

        //CAC APDUs
        private byte[] CACPersonAID = { 0x00, 0xA4, 0x04, 0x00, 0x07, 0xA0, 0x00, 0x00, 0x00, 0x79, 0x02, 0x00 };
        private byte[] CACCCCAID = { 0x00, 0xA4, 0x04, 0x00, 0x07, 0xA0, 0x00, 0x00, 0x01, 0x16, 0xDB, 0x00 };
        /// <summary>
        /// Five-byte prefix that IsCACRid compares against the start of each 0xF3 CCC entry; only
        /// matching entries enter CACAppDir.
        /// </summary>
        private byte[] CACRid = { 0xA0, 0x00, 0x00, 0x00, 0x79 };
        /// <summary>
        /// Template select command whose last two bytes ReadCAC overwrites with the application id
        /// taken from CACAppDir. The change is made on the shared field, so the bytes from the last
        /// ReadCAC remain until the next one.
        /// </summary>
        private byte[] CACApplet = { 0x00, 0xA4, 0x04, 0x00, 0x07, 0xA0, 0x00, 0x00, 0x00, 0x79, 0x00, 0x00 };

        //TWIC apdus
        private byte[] TwicAID = {0x00,0xA4,0x04,0x00,0x09,0xA0,0x00,0x00,0x03,0x67,0x20,0x00,0x00,0x01};

        //PIV apdus
        private byte[] PIVAID = {0x00,0xA4,0x04,0x00,0x0B,0xA0,0x00,0x00,0x03,0x08,0x00,0x00,0x10,0x00,0x01,0x00};
        /// <summary>
        /// GET DATA commands for the fingerprint container. The PIV and TWIC forms differ only in
        /// the first byte of the three-byte object tag, and each is passed to readFinger as its
        /// apdu argument.
        /// </summary>
        private byte[] apduReadFingerPIV = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0x5F,0xC1,0x03,0x00};
        private byte[] apduReadFingerTWIC = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0xDF,0xC1,0x03,0x00};

        //Common APDUs
        private byte[] apduReadCHUID = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0x5F,0xC1,0x02,0x00};
        /// <summary>
        /// Each of these commands ends with a zero Le byte. Longer objects arrive in pieces that
        /// the readers fetch with GET RESPONSE when the status begins with 0x61.
        /// </summary>
        private byte[] apduReadCCC = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0x5F,0xC1,0x07,0x00};
        /// <summary>
        /// Discovery object request with a one-byte object tag, hence the data length 0x03 instead
        /// of the 0x05 used by the three-byte tags around it.
        /// </summary>
        private byte[] apduReadDO = {0x00, 0xCB, 0x3F, 0xFF, 0x03, 0x5C, 0x01, 0x7E, 0x00 };
        private byte[] apduReadTPK = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0xDF,0xC1,0x01,0x00};
        /// <summary>
        /// Mutable VERIFY template used only by VerifyCACPin, which writes the padded PIN into
        /// bytes 5 to 12 and the reference into byte 3; the PIN stays in this field after the call.
        /// VerifyPin builds its own local copy instead.
        /// </summary>
        private byte[] apduPIN = {0x00,0x20,0x00,0x80,0x08,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF};
        private byte[] apduGlobalPIN = {0x00,0x20,0x00,0x00,0x08,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF};
        private byte[] apduReadPIB = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0x5F,0xC1,0x09,0x00};
        private byte[] apduReadFace = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0x5F,0xC1,0x08,0x00};
        private byte[] apduReadCAK = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0x5F,0xC1,0x01,0x00};
        private byte[] apduReadPAK = {0x00,0xCB,0x3F,0xFF,0x05,0x5C,0x03,0x5F,0xC1,0x05,0x00};
        private byte[] apduReadSO = {0x00, 0xCB, 0x3F, 0xFF, 0x05, 0x5C, 0x03, 0x5F, 0xC1, 0x06, 0x00 };
        private byte[] apduReadBuffer = {0x80,0x52,0x00,0x00,0x02,0x00,0x00};
        

        //Constants
        private const int CBEFF_HEADER_LENGTH = 88;
        private const int CBEFF_BDB_LENGTH_OFFSET = 2;

        /// <summary>
        /// CHUID element tags and sizes checked by parseCHUID. FASC-N, GUID and expiration must
        /// match these lengths exactly, while the signature may be up to CHUID_SIGN_LENGTH, which
        /// is also the size of the buffer GetCard passes in.
        /// </summary>
        private const byte TAG_FASCN = 0x30;
        public const int FASCN_LENGTH = 25;

        private const byte TAG_GUID = 0x34;
        public const int GUID_LENGTH = 16;

        private const byte TAG_EXPIREDATE = 0x35;
        public const int EXPIREDATE_LENGTH = 8;

        private const byte TAG_CHUID_SIGN = 0x3e;
        public const int CHUID_SIGN_LENGTH = 3000;

        private const byte TAG_BIOMETRIC = 0xBC;
        private const byte TAG_TPK = 0xC0;
        public const int TPK_LENGTH = 16;


        /// <summary>
        /// FACE_TAG and FINGER_TAG share the value 0xBC; which biometric is meant depends only on
        /// which container getTag is searching.
        /// </summary>
        private const int FACE_TAG = 0xBC;
        public const int FACE_LENGTH = 12750;

        private const int FINGER_TAG = 0xBC;
        public const int FINGER_LENGTH = 4096;

        /// <summary>
        /// Tags looked up inside the PIB container by readPIB. Each value is limited by the size of
        /// readPIB's 128-byte scratch buffer, not by these lengths.
        /// </summary>
        private const byte TAG_CNAME = 0x01;
        private const int CNAME_LENGTH = 32;

        private const byte TAG_AFFIL = 0x02;
        private const int AFFIL_LENGTH = 20;

        private const byte TAG_SERIAL = 0x05;
        public const int SERIAL_LENGTH = 10;

        private const byte TAG_ISSUER = 0x06;
        private const int ISSUER_LENGTH = 15;

        private const byte TAG_ORGANIZATION1 = 0x07;
        private const byte TAG_ORGANIZATION2 = 0x08;

        private const int ORGANZATION_LENGTH = 20;

        //BER Tags
        public const byte TAG_CAK = 0x70;
        /// <summary>
        /// ReadCAK and ReadPAK both use these tags: 0x70 holds the certificate and 0x71 an info
        /// byte that decides whether the certificate is gzip-decompressed.
        /// </summary>
        public const byte TAG_CAKINFO = 0x71;

        //Certificate Lengths
        public const int CAK_LENGTH = 10000;
        /// <summary>
        /// Sizes of the buffers GetCard hands to ReadCAK and ReadPAK; getTag refuses a certificate
        /// longer than the buffer it is given.
        /// </summary>
        public const int PAK_LENGTH = 10000;

        //FASCN constants

        private const byte SS = 0x0B;
        /// <summary>
        /// Five-bit FASC-N character codes for the start, field separator and end sentinels,
        /// compared by parseFASCN against each assembled character.
        /// </summary>
        private const byte FS = 0x0D;
        private const byte ES = 0x1F;

        //generic constants
        private const int TEMP_SIZE = 4096;

        private const byte SC_CLASS_APDU = 0x00;

        private const byte APDU_GENERAL_AUTH = 0x87;


        //Error Codes
        private const int ERR_NONE = 0x00000;
        /// <summary>
        /// SetError writes these codes to ErrCode as hexadecimal text. ERR_GENERAL and
        /// ERR_PIN_BLOCKED share 0x8007, so only ErrStr tells a blocked PIN apart from other
        /// general failures.
        /// </summary>
        private const int ERR_NO_APP = 0x08001;
        private const int ERR_BAD_SELECT = 0x08002;
        private const int ERR_PARSE = 0x08003;
        private const int ERR_READ = 0x08004;
        private const int ERR_INVALID_RESPONSE = 0x08005;
        private const int ERR_NO_CARD = 0x08006;
        private const int ERR_GENERAL = 0x08007;
        private const int ERR_PIN_BLOCKED = 0x08007;
        private const int ERR_VERIFY_FAIL = 0x08008;
        private const int ERR_INVALID_PIN = 0x08009;


        //public vars
        public string ErrCode = "";
        /// <summary>
        /// Last status text and code. SetError overwrites both on success as well as on failure, so
        /// they describe only the most recent operation; reader failures copy the wrapper's own
        /// code text instead.
        /// </summary>
        public string ErrStr = "";
        public string ReaderName = "";

        public int cardType = 0;
        public const string VERSION = "1.6 October 15, 2010";

        /// <summary>
        /// Receives hex dumps of commands and responses, including certificate bytes; PIN commands
        /// are logged with only their five header bytes followed by a placeholder.
        /// </summary>
        public event CardLogEventHandler LogEvent = null;       

        /// <summary>
        /// Constructor - sets up the PCSC lib
        /// </summary>
        public FIPScard(PCSCUtils cardReader) 
        {
            // Only stores the reader; no card communication happens until GetCard or another
            // method is called.
            SCReader = cardReader;
        }

        /// <summary>
        /// Detects the card type and reads the common containers
        /// </summary>
        public object GetCard()
        {
            // Detection runs in a fixed order: card presence, ATR, CAC CCC, PIV select, PIV
            // containers, then a TWIC select whose result decides between PIV, CACNG and TWIC. A
            // null result means a fatal step failed and ErrCode and ErrStr explain it. A returned
            // Card may still carry null CAK, PAK or fingerprint fields.
            int ret;
            Card c = null;

            //check that a card is in the reader
            if ((ret = SCReader.IsCardPresent()) != 1)
            {
                // IsCardPresent returns 1 for a card, 0 for an empty reader and any other value
                // for a reader failure, whose text and code are copied unchanged.
                if (ret == 0)
                {
                    SetError(ERR_NO_CARD, "No card in reader");
                    return (null);
                }
                else
                {
                    ErrStr = "Card Present Error: " + SCReader.ErrString;
                    ErrCode = SCReader.ErrCode;
                    return (null);
                }
            }

            //get the ATR and store it away
            if (SCReader.GetATRString() == null)
            {
                // Only a null ATR is rejected; the string itself is not used afterwards in this
                // method.
                SetError(ERR_GENERAL,"BAD ATR");
                return (null);
            }

            c = new Card();
            // The card starts as unknown; only the CAC check below or the later TWIC probe assign
            // a definite type.
            c.CardType = Card.CARD_TYPE.UNK;

            //initialize the data model
            CACDataModel = 0;
            // A CCC with data model 0x02 and a CAC directory ends detection at once, returning a
            // CAC card without any PIV data. Data model 0x10 marks the card CAC but continues, and
            // the later TWIC probe turns it into CACNG when that select is refused. Any other
            // result leaves the type unknown.
            if (ReadCAC_CCC() == 0)
            {
                if ((CACDataModel == 0x02) && (CACAppDir != null))
                {
                    c.CardType = Card.CARD_TYPE.CAC;
                    return (c);
                }
                else if ((CACDataModel == 0x10) && (CACAppDir != null))
                {
                    c.CardType = Card.CARD_TYPE.CAC;
                }
            }

            //Look for PIV
            if ((ret = SelectApplet(PIVAID)) != 0)
            {
                //card might be CAC. If it is, it was already discovered, so return Card
                return (c);
            }

            // readDiscoveryObject fills only dobuf, replacing it with the discovery value when the
            // read succeeds. Its return value is ignored, so a missing discovery object leaves an
            // empty array here.
            byte[] dobuf = new byte[0];
            byte[] dofull = new byte[0];
            DoLog("++++Discovery+++");
            readDiscoveryObject(ref dofull, ref dobuf);
            c.DiscoveryContainer = dobuf;
            // The PIN policy test works on the last two bytes of the discovery value. For a value
            // ending 0x60 0x20, the last byte is 0x20 and 0x60 AND 0x20 is nonzero, so the Global
            // PIN becomes primary. An empty value or any other ending selects the PIV PIN, which
            // ReadPIV later verifies.
            dofull = dobuf;

            //Set the primary pin
            if ((dofull.Length != 0) && (dofull[dofull.Length - 1] == 0x20) && ((dofull[dofull.Length - 2] & 0x20) == 0x20))
            {
                DoLog("Global pin is primary");
                c.PrimaryPin = Card.PIN_TYPE.GLOBAL;
                
            }
            else
            {
                DoLog("PIV pin is primary"); 
                c.PrimaryPin = Card.PIN_TYPE.PIV;
            }

            // parseCHUID copies each element into these arrays without resizing them, so each must
            // be at least as long as the element size it enforces. An element the CHUID lacks
            // leaves its array zero-filled.
            byte[] FascN = new byte[FASCN_LENGTH];
            byte[] Guid = new byte[GUID_LENGTH];
            byte[] ExpireDate = new byte[EXPIREDATE_LENGTH];
            byte[] chuidsign = new byte[CHUID_SIGN_LENGTH];
            byte[] chuidverify = null;
            byte[] chuidContainer = null;
            
            //verify that you can read the chuid 
            if (readCHUID(ref FascN, ref Guid, ref ExpireDate, ref chuidsign,ref chuidverify, ref chuidContainer) != 0) 
            {
                // The CHUID is the one container whose failure here abandons detection.
                SetError(ERR_GENERAL, "Unable to read CHUID");
                return (null);
            }

            // The eight expiration bytes become eight ASCII characters, so the length test holds
            // even when the element was absent.
            string expire = System.Text.Encoding.ASCII.GetString(ExpireDate);

            if (expire.Length == 8)
            {
                CultureInfo cultureInfo = CultureInfo.InvariantCulture;
                c.Expires = new DateTime();
                // Expires is first reset to the default DateTime, so an unparsable value leaves
                // that default. A valid value must be eight digits in year, month, day order under
                // the invariant culture.
                try { c.Expires = DateTime.ParseExact(expire, "yyyyMMdd", cultureInfo); }
                catch { DoLog("ERROR - Invalid expiration date: " + expire); }
            }

            c.Fascn = FascN;
            c.Guid = Guid;
            c.CHUIDSign = chuidsign;
            c.CHUIDVerify = chuidverify;
            c.ChuidContainer = chuidContainer;

            //look for CCC
            DoLog("+++CARD CAP++++");

            byte[] ccc = new byte[0];
            // The CCC is optional: on any read failure the result is ignored and CccContainer
            // keeps the empty array.
            readCCCObject(ref ccc);
            c.CccContainer = ccc;


            byte[] cak = new byte[10000];
            DoLog("++++CAK+++");
            // On success ReadCAK replaces the 10000-byte buffer with an array of exactly the
            // certificate's length. On failure the CAK is recorded as null and detection goes on.
            if (ReadCAK(ref cak) != 0)
            {
                c.CAK = null;
            }
            else
            {
                c.CAK = cak;
            }

            // A missing or unreadable PAK is likewise not fatal and becomes null.
            byte[] pak = new byte[10000];
            DoLog("++++PAK+++");
            if (ReadPAK(ref pak) != 0)
            {
                DoLog("===ERROR SETTING PAK=====");
                c.PAK = null;
            }
            else
            {
                c.PAK = pak;
            }

            DoLog("+++TRYING TWIC APPLET+++");
            // SelectApplet catches its own exceptions and returns a code, so this handler sees
            // only exceptions raised outside it. In that case ret still holds the 0 from the PIV
            // select, and the TPK check below decides.
            try
            {
                //see if it supports Twic Applet
                ret = SelectApplet(TwicAID);
            }
            catch (Exception e)
            {
                DoLog("++Error testing TWIC AID: " + e.Message + "+++");
                c.CardType = Card.CARD_TYPE.PIV;
            }

            // The TWIC select result picks the card type. "No such application" means PIV or
            // CACNG, success still needs the TPK to confirm TWIC, and any other result aborts
            // detection with null.
            switch (ret)
            {
                //PIV or CAC
                case ERR_BAD_SELECT:
                    // CardType can only be CAC here for data model 0x10, because data model 0x02
                    // returned earlier.
                    if (c.CardType == Card.CARD_TYPE.CAC)
                    {
                        DoLog("+++Card is CAC+++");
                        c.CardType = Card.CARD_TYPE.CACNG;
                    }
                    else
                    {
                        DoLog("+++Card is PIV+++");
                        c.CardType = Card.CARD_TYPE.PIV;
                    }
                    break;

                //TWIC or PIV (some PIV cards acknowledge a select of any applet)
                case ERR_NONE:
                    {
                        DoLog("+++Card is TWIC+++");
                        // A TWIC card is confirmed only when the TPK container reads and parses,
                        // because some cards accept any select. On failure the card is returned as
                        // PIV without the fingerprint read, and the TPK error is replaced by
                        // success.
                        byte[] tpk = new byte[TPK_LENGTH];

                        //read TPK to see if its a TWIC card or errouneous response from PIV card
                         if (readTPK(ref tpk) != 0)
                         {
                             c.CardType = Card.CARD_TYPE.PIV;
                             SetError(ERR_NONE, "SUCCESS");
                             return (c);
                         }
                         else
                         {
                             c.CardType = Card.CARD_TYPE.TWIC;
                             c.TPK = tpk;
                         }

 
                        // readFinger copies the 0xBC value into this 4096-byte buffer and sets
                        // rlen to its length; getTag refuses a value longer than the buffer.
                        byte[] full = new byte[TEMP_SIZE];
                        int rlen = TEMP_SIZE;

                        byte[] cont = new byte[0];

                        // A failed fingerprint read on a confirmed TWIC card is fatal and returns
                        // null, unlike the optional reads above.
                        if ((ret = readFinger(ref full, ref rlen, apduReadFingerTWIC, ref cont)) != 0)
                        {
                            SetError(ERR_GENERAL,"Unable to read fingerprints");
                            return (null);
                        }

                        // A zero length means the container held an empty biometric value, so both
                        // fingerprint fields are cleared.
                        if (rlen == 0) 
                        {
                            c.RawTWICFingers = null;
                            c.TWICFingerPrints = null;
                        }
                        else 
                        {
                            // The TWIC fingerprint value is decrypted with the TPK as an AES-128
                            // key in ECB mode without padding. rlen must therefore be a whole
                            // number of 16-byte blocks, and the result has the same length as the
                            // input.
                            byte[] tmpFinger = decryptAES(full, rlen, tpk);
                            
                            //set the contaier field
                            c.RawTWICFingers = cont;

                            // RawTWICFingers has just received the container as read, still
                            // encrypted; only the parsed fields below come from the decrypted
                            // value.
                            byte[] FingPrints = null;
                            byte[] FingSign =null;
                            byte[] FingFascn = null;
                            byte[] FingVerify = null;

                            // A CBEFF parse failure returns the card with ERR_PARSE set rather
                            // than null, so callers must check ErrCode even when a Card comes
                            // back. The TPK and raw fingerprint container are already stored at
                            // that point.
                            if (parseCBEFF(tmpFinger,tmpFinger.Length,ref FingPrints,ref FingSign,ref FingFascn,ref FingVerify) != 0) 
                            {
                                SetError(ERR_PARSE,"Bad CBEFF Header");
                                return (c);
                            }

                            c.TWICFingerPrints = FingPrints;
                            c.TWICFingerSign = FingSign;
                            c.TWICFingerFASCN = FingFascn;
                            c.TWICFingerVerify = FingVerify;
                        }

                        break;
                    }
                    
                default:
                    // Transport errors and unexpected status words from the TWIC select end
                    // detection with null.
                    DoLog("+++Error on Select TWIC Applet+++");
                    SetError(ERR_GENERAL, "Error on Select Applet");
                    return(null);
                
            }

            // Clears any error text left by the optional reads above, such as a missing PAK.
            SetError(ERR_NONE, "SUCCESS");
            return c;
        }

        /// <summary>
        /// Selects the CAC CCC, reads its tag list (buffer type 1) and value list (buffer type 2),
        /// and walks both in step to fill CACAppDir and CACDataModel. Returns 0, the select error,
        /// or ERR_READ when a buffer cannot be read or an application entry is shorter than 16
        /// bytes.
        /// </summary>
        public int ReadCAC_CCC() 
        {
            int ret;
            byte[] Tbuffer;
            byte[] Vbuffer;

            // Cleared first so a directory from a previously read card cannot survive when this
            // card has no CAC entries.
            CACAppDir = null;

            DoLog("READ CAC CCC");

            //select CAC CCCID
            if ((ret = SelectApplet(CACCCCAID)) != 0)
            {
                return (ret);
            }

            //get a buffer for CCC
            Tbuffer = getBuffer(1);

            if (Tbuffer == null)
            {
                return (ERR_READ);
            }
            DoLog("CCC Tbuffer: " + HexEncoding.ToString(Tbuffer, Tbuffer.Length));

            Vbuffer = getBuffer(2);
            if (Vbuffer == null)
            {
                return (ERR_READ);
            }
            DoLog("CCC VBuffer: " + HexEncoding.ToString(Vbuffer,Vbuffer.Length));

            // index walks the tag list and dindex walks the value list. Each tag-list entry is a
            // tag byte and a length byte, and a length of 0xFF is followed by a two-byte
            // little-endian length: entry F3 FF 10 00 means tag 0xF3 with 16 value bytes.
            int index = 0;
            int tlength = 0;
            int clength = 0;
            int dindex = 0;
            byte[] raid = new byte[5];
            short oid = 0;
            short aid = 0;

            while (index < Tbuffer.Length)
            {
                clength = Tbuffer[index++];
                tlength = Tbuffer[index++];
                if (tlength == 0xff)
                {
                    tlength = Tbuffer[index++] & 0xff;
                    tlength |= (Tbuffer[index++] << 8) & 0xff00;
                }
                switch (clength)
                {
                        /* APPLICATION SELECT */
                    case 0xF3:
                        if (tlength < 16)
                        {
                            DoLog("CCC READ ERROR: not enough data - " + tlength);
                            return (ERR_READ);
                        }

                        // An application entry holds a five-byte RID at offset 0, the object id
                        // big-endian at offsets 6 and 7, and the application id at 8 and 9. With
                        // bytes 6 to 9 equal to 02 00 12 34, the entry maps object 0x0200 to
                        // application 0x1234; 0x0200 is the object ReadCAC later looks up.
                        Array.Copy(Vbuffer, dindex, raid, 0, raid.Length);
                        //oid
                        oid = (short)((Vbuffer[dindex + 6] << 8) + Vbuffer[dindex + 7]);
                        //aid
                        aid = (short)((Vbuffer[dindex + 8] << 8) + Vbuffer[dindex + 9]);

                        DoLog("Tag: " + clength.ToString("X2") + " RID: " + HexEncoding.ToString(raid) + " AID: " + aid.ToString("X4") + " OID: " + oid.ToString("X4"));
                        if (IsCACRid(raid))
                        {
                            if (CACAppDir == null)
                            {
                                CACAppDir = new Dictionary<short, short>();
                            }
                            // Dictionary.Add throws on a repeated object id, and nothing here
                            // catches it, so a duplicate entry surfaces as an exception to the
                            // caller.
                            CACAppDir.Add(oid, aid);
                        }
                        break;
                        //DATA MODEL
                    case 0xF5:
                        // Only the first value byte is kept; the value index still moves by the
                        // full entry length below.
                        CACDataModel = Vbuffer[dindex];
                        break;
                    default:
                        if (tlength > 0) 
                        {
                            byte[] tBuffer = new byte[tlength];
                            Array.Copy(Vbuffer, dindex, tBuffer, 0, tlength);
                            DoLog("Tag: " + clength.ToString("X2") + " Data: " + HexEncoding.ToString(tBuffer));
                        }
                        break;
                }
                // Advancing by every entry's length, including the entries handled above, keeps
                // the value list aligned with the tag list.
                dindex += tlength;
            }

            return (0);
        }

        /// <summary>
        /// True only when rid has exactly CACRid's length and every byte matches.
        /// </summary>
        private bool IsCACRid(byte[] rid)
        {
            if (rid.Length == CACRid.Length)
            {
                for (int i = 0; i < CACRid.Length; i++) 
                {
                    if (rid[i] != CACRid[i])
                        return(false);
                }
                return (true);
            }
            return (false);
        }
         
        /// <summary>
        /// Makes all of the actual calls to the reader
        /// populates a card class
        /// </summary>
        /// <param name="card"></param>
        public int ReadCAC(ref Card card, string pin)
        {
            // Needs CACAppDir from a prior GetCard, since it looks up object 0x0200 there, and
            // card.CardType from GetCard, which decides whether PIV biometrics are also read. The
            // steps run in a fixed order: select the CAC application, select the person object,
            // verify the CAC PIN, then read the person buffers. The order matters because the
            // buffer reads address whatever object is currently selected.
            int ret;
            byte[] Tbuffer;
            byte[] Vbuffer;

            byte[] thumb = new byte[TEMP_SIZE];
            int thumblen = TEMP_SIZE;
            byte[] faceBuf = new byte[FACE_LENGTH];
            int facelen = FACE_LENGTH;

            CultureInfo cultureInfo = CultureInfo.InvariantCulture;

            short aid = 0;

            short pobject = 0x200;

            DoLog("CAC READ");

            //get appdir from ccc
            if (!CACAppDir.ContainsKey(pobject))
            {
                DoLog("NO PERSON APP");
                return (ERR_READ);
            }

            aid = CACAppDir[pobject];

            // The application id goes high byte first into the select command, so id 0x1234 makes
            // it end 12 34. The change persists in the shared CACApplet field.
            CACApplet[10] = (byte) (aid >> 8);
            CACApplet[11] = (byte)(aid);

            //Select CAC Main Applet
            if ((ret = SelectApplet(CACApplet)) != 0)
            {
                return (ret);
            }

            //Select Person Object in Applet
            if ((ret = SelectObject(pobject)) != 0)
            {
                return (ret);
            }

            //Verify Pin
            if ((ret = VerifyCACPin(pin)) != 0) 
            {
                return (ret);
            }

            //Read Person Buffer
            Tbuffer = getBuffer(1);

            if (Tbuffer == null)
            {
                return (ERR_READ);
            }

            DoLog("CAC READ PERSON VBUFFER");
            Vbuffer = getBuffer(2);
            if (Vbuffer == null)
            {
                return (ERR_READ);
            }

            // The value list is decoded as ASCII, one character per byte, so byte offsets from the
            // tag list can index the string directly.
            string dataval = System.Text.Encoding.ASCII.GetString(Vbuffer);

            int index = 0;
            int tlength = 0;
            int clength = 0;
            int dindex = 0;

            /**
             * Output Person Buffer
             */
            DoLog("CAC Person Container");
            DoLog("    Tbuffer: " + HexEncoding.ToString(Tbuffer));
            DoLog("    VBuffer: " + dataval);

            
            while (index < Tbuffer.Length)
            {
                clength = Tbuffer[index++];
                tlength = Tbuffer[index++];
                if (tlength == 0xff)
                {
                    tlength = Tbuffer[index++] & 0xff;
                    tlength |= (Tbuffer[index++] << 8) & 0xff00;
                }
                dataval.Substring(dindex, tlength);
                // The tag list has the same layout as in the CCC. Known tags fill the name,
                // identifier, sex and date fields; unknown tags are skipped, and the value offset
                // advances for every entry.
                switch (clength)
                {
                    case 0x01:
                        card.PersonFirstName = dataval.Substring(dindex, tlength);
                        break;
                    case 0x02:
                        card.PersonMiddleName = dataval.Substring(dindex, tlength);
                        break;
                    case 0x03:
                        card.PersonLastName = dataval.Substring(dindex, tlength);

                        break;

                    case 0x04:
                        card.PersonCadency = dataval.Substring(dindex, tlength);
                        break;

                    case 0x05:
                        card.PersonIdentifier = dataval.Substring(dindex, tlength);
                        break;
                    case 0x06:
                        try
                        {
                            // Each date field is reset before parsing, so a value that is not
                            // eight digits in year, month, day order leaves the default DateTime
                            // rather than an older value.
                            card.PersonDOB = new DateTime();
                            card.PersonDOB = DateTime.ParseExact(dataval.Substring(dindex, tlength), "yyyyMMdd", cultureInfo);
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    case 0x07:
                        card.PersonSex = dataval.Substring(dindex, tlength);
                        break;

                    case 0x08:
                        card.PersonIdentifierType = dataval.Substring(dindex, tlength);
                        break;

                    case 0x17:
                        card.PersonEDIPI = dataval.Substring(dindex, tlength);
                        break;

                    case 0x62:
                        try
                        {
                            card.PersonIssueDate = new DateTime();
                            card.PersonIssueDate = DateTime.ParseExact(dataval.Substring(dindex, tlength), "yyyyMMdd", cultureInfo); 
                        }
                        catch (Exception)
                        {
                        }    
                        break;

                    case 0x63:
                        try
                        {
                            card.PersonExpirationDate = new DateTime();
                            card.PersonExpirationDate = DateTime.ParseExact(dataval.Substring(dindex, tlength), "yyyyMMdd", cultureInfo); 
                        }
                        catch (Exception) { }
                        break;
                    default:
                        break;

                }
                dindex += tlength;
            }

            // The display name is built as LAST,FIRST MIDDLE in upper case, which relies on the
            // three name fields holding strings by this point.
            card.Name = card.PersonLastName.ToUpper() + "," + card.PersonFirstName.ToUpper() + " " + card.PersonMiddleName.ToUpper();

            //make modifications to PIV styles
            if (card.CardType == Card.CARD_TYPE.CACNG)
            {
                // CACNG cards also carry a PIV application. It is selected, the same PIN is
                // verified as the PIV PIN, and the fingerprint and face containers are read with
                // the PIV readers.
                if ((ret = SelectApplet(PIVAID)) != 0)
                {
                    return (ret);
                }

                if ((ret = VerifyPin(pin, Card.PIN_TYPE.PIV)) != 0)
                {
                    return (ret);
                }

                //read thumb
                byte[] contBytes = new byte[0];
                if ((ret = readFinger(ref thumb, ref thumblen, apduReadFingerPIV, ref contBytes)) != 0)
                {
                    return (ret);
                }
                // The first value byte must be CBEFF header version 0x03; parseCBEFF repeats this
                // check along with its length checks.
                if (thumb[0] != 0x03)
                {
                    SetError(ERR_PARSE, "Bad CBEFF Header Version");
                    return (ERR_PARSE);
                }

                
                byte[] FP = null;
                byte[] FS = null;
                byte[] FF = null;
                byte[] FV = null;

                if (parseCBEFF(thumb, thumblen, ref FP, ref FS, ref FF, ref FV) != 0)
                {
                    SetError(ERR_PARSE, "Bad CBEFF Header");
                    return (ERR_PARSE);    
                }
                
                card.PIVFingerPrints = FP; 
                card.PIVFingerSign = FS; 
                card.PIVFingerFASCN = FF; 
                card.PIVFingerVerify = FV; 
                card.RawPIVFingers = contBytes;


                //read face
                
                byte[] faceContainer = new byte[0];
                // readFace signals a missing face, or one shorter than the CBEFF header, by
                // setting facelen to 0.
                if (readFace(ref faceBuf, ref facelen, ref faceContainer) == 0)
                {
                    if (facelen == 0)
                    {
                        card.RawPicture = null;
                        card.Face = null;
                    }
                    else
                    {
                        card.RawPicture = faceContainer;
                        // Face is allocated with the full value length but receives only the bytes
                        // after the 88-byte CBEFF header. For facelen 1088 the array has 1088
                        // bytes and the first 1000 hold image data.
                        card.Face = new byte[facelen]; Array.Copy(faceBuf, CBEFF_HEADER_LENGTH, card.Face, 0, facelen - CBEFF_HEADER_LENGTH);
                    }
                }
                else
                {
                    SetError(ERR_READ, "Unable to read face");
                    return (ERR_PARSE);
                }
            }
            else
            {
                // A plain CAC card takes its expiration from the person container's 0x63 date.
                card.Expires = card.PersonExpirationDate;
            }
            SetError(ERR_NONE, "SUCCESS");
            return (0);
        }


        /// <summary>
        /// Reads the PIV containers after a PIN check: select PIV, verify the PIN type GetCard
        /// chose from the discovery object, then read fingerprints, face, PIB and security object.
        /// Only the select, the PIN and the security object can fail the call. The other reads log
        /// their problems and leave the related Card fields null or unchanged.
        /// </summary>
        public int ReadPIV(ref Card card, string pin)
        {
            int ret;
            byte[] full = new byte[TEMP_SIZE];
            int len = TEMP_SIZE;
            byte[] faceBuf = new byte[FACE_LENGTH];
            int facelen = FACE_LENGTH;
            byte[] fingerContainer;

            //Verify Pin
            DoLog("+++Verifying Pin+++");

            try
            {
                if ((ret = SelectApplet(PIVAID)) != 0)
                {
                    return (ret);
                }

                if ((ret = VerifyPin(pin, card.PrimaryPin)) != 0)
                {
                    return (ret);
                }

            }
            catch (Exception e)
            {
                DoLog("Verify Pin Error:" + e.Message);
                // Exceptions during select or verify are reported as -1 with only a log entry;
                // ErrCode keeps whatever the failing step last set.
                return (-1);
            }

            byte[] FingerBuffer = null;
            byte[] FingerSig = null;
            byte[] FingerFascn = null;
            byte[] FingerVerify = null;
            //read thumb
            fingerContainer = new byte[0];
            DoLog("+++READ FINGER+++");

            try { ret = readFinger(ref full, ref len, apduReadFingerPIV, ref fingerContainer); }
            catch (Exception e)
            {
                DoLog("Read Finger Error:" + e.Message);
                ret = -1;
            }
            if (ret == 0)
            {
                if (len == 0)
                {
                    card.RawPIVFingers = null;
                    card.PIVFingerPrints = null;
                }
                else
                {
                    // Only values starting with CBEFF header version 0x03 are parsed; any other
                    // first byte leaves the fingerprint fields as they were. A parse failure is
                    // only logged. All four outputs then stay null, because parseCBEFF makes its
                    // checks before assigning any of them.
                    if (full[0] == 0x03)
                    {
                        if (parseCBEFF(full, len, ref FingerBuffer, ref FingerSig, ref FingerFascn, ref FingerVerify) != 0)
                        {
                            DoLog("Error parsing fingerprints");
                        }
                    
                        try
                        {
                        card.RawPIVFingers = fingerContainer;
                        card.PIVFingerPrints = FingerBuffer;
                        card.PIVFingerSign = FingerSig;
                        card.PIVFingerFASCN = FingerFascn;
                        card.PIVFingerVerify = FingerVerify;
                        }
                        catch (Exception e) {  DoLog("Finger Parse Error: " + e.Message);} 
                    }           
                }
            }
            else
            {
                DoLog("Invalid or Empty Fingers: " + ret);
                card.RawPIVFingers = null;
                card.PIVFingerPrints = null;
                
            }
            
            //read face
            byte[] faceContainer = new byte[0];
            DoLog("+++READ FACE+++");

            try { ret = readFace(ref faceBuf, ref facelen, ref faceContainer); }
            catch (Exception e)
            {
                DoLog("Read Face Error:" + e.Message);
                ret = -1;
            }
            if (ret == 0)
            {
                if (facelen == 0)
                {
                    card.RawPicture = null;
                    card.Face = null;
                }
                else
                {
                    card.RawPicture = faceContainer;
                    card.Face = new byte[facelen]; Array.Copy(faceBuf, CBEFF_HEADER_LENGTH, card.Face, 0, facelen - CBEFF_HEADER_LENGTH);
                }
            }
            else
            {
                DoLog("Invalid or Empty Face: " + ret);
                card.RawPicture = null;
                card.Face = null;
                // A missing face is not an error for PIV cards, so the face reader's error text is
                // cleared.
                SetError(ERR_NONE, "SUCCESS");
            }


            string cname = "";
            string affiliation = "";
            string serialNumber = "";
            string issuerID = "";
            string organization = "";
            byte[] container = null;

            DoLog("+++READ PIB+++");
            //read pib
            try
            {
                // readPIB's return value is ignored. When it fails, the strings keep their empty
                // initial values and the container stays null, and these are still copied onto the
                // card.
                readPIB(ref cname, ref affiliation, ref serialNumber, ref issuerID, ref organization, ref container);

                card.PibContainer = container;
                card.Name = cname;
                card.EmpAffiliation1 = affiliation;
                card.SerialNumber = serialNumber;
                card.IssuerID = issuerID;
                card.OrgAffiliation1 = organization;
            }
            catch (Exception e) 
            {
                DoLog("Read PBD Error: " + e.Message);
            }

            //read SO
            DoLog("+++READ SO+++");

            byte[] so = new byte[1024];
            int solen = 0;
            // On success readContainer replaces so with an array of exactly the value's length;
            // solen is set but not needed.
            try { ret = readContainer(ref so, ref solen, apduReadSO); }
            catch (Exception e)
            {
                DoLog("Read SO Error: " + e.Message);
                ret = -1;
            }
            if (ret == 0)
            {
                card.SecurityObject = so;
            }
            else 
            {
                // The security object is required: failing here returns ERR_READ even though
                // fingerprints, face and PIB data are already stored on the card.
                SetError(ERR_READ, "Error reading security object");
                return (ERR_READ);
            }

            return(0);
        }

        /// <summary>
        /// Sends a VERIFY command for the Global PIN (reference byte 0x00) or the PIV PIN (0x80),
        /// with the PIN in ASCII padded to eight bytes with 0xFF. PIN 1234 becomes 31 32 33 34 FF
        /// FF FF FF. Status 9000 means success, 6983 a blocked PIN, and 63Cx a wrong PIN with x
        /// retries left.
        /// </summary>
        public int VerifyPin(string pin, Card.PIN_TYPE ptype)
        {
            int outlen = 258;
            int ret = 0;


            // Longer PINs are refused before anything is sent; an empty PIN is sent as eight 0xFF
            // bytes.
            if (pin.Length > 8)
            {
                SetError(ERR_GENERAL, "Pin length too long");
                return (ERR_GENERAL);
            }

            //set pin
            System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
            // ASCIIEncoding turns characters outside ASCII into question marks, so such PINs are
            // sent altered rather than refused.
            byte[] ba = 	ae.GetBytes(pin);

            byte[] apduPin = {0x00,0x20,0x00,0x80,0x08,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF};

            if (ptype == Card.PIN_TYPE.GLOBAL)
            {
                apduPin[3] = 0x00;
            }
            else
            {
                apduPin[3] = 0x80;
            }

            for (int i = 0; i < 8; i++)
            {
                if (i >= pin.Length)
                {
                    apduPin[i + 5] = 0xFF;
                }
                else 
                {
                    apduPin[i + 5] = ba[i];
                }
            }

            DoLog("VERIFY PIV PIN");
            DoLog("==>" + HexEncoding.ToString(apduPin, 5) +"<PINDATA>");
            // outlen goes in as the 258-byte capacity of recvBytes and comes back as the number of
            // bytes received.
            ret = SCReader.ExchangeData(apduPin, apduPin.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("ERROR: " + SCReader.ErrString);
            }
            else 
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));

            }

            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            //All is well
            if (recvBytes[0] == 0x90 && recvBytes[1] == 0x00)
            {
                SetError(ERR_NONE, "SUCCESS");
                return (0);
            }
            
            //pin is blocked
            if (recvBytes[0] == 0x69 && recvBytes[1] == 0x83)
            {
                // A blocked PIN returns ERR_GENERAL, and ErrStr names which PIN is blocked.
                SetError(ERR_GENERAL, ((ptype == Card.PIN_TYPE.GLOBAL)?"Global":"PIV") + " Card pin is blocked");
                return (ERR_GENERAL);
            }

            //pin failed
            if (recvBytes[0] == 0x63)
            {
                // The retry count is the second status byte minus 0xC0, so status 63 C2 reports 2
                // retries left.
                SetError(ERR_VERIFY_FAIL, ((ptype == Card.PIN_TYPE.GLOBAL) ? "Global" : "PIV") + " Pin Failed - Retries left: " + String.Format("{0:D}",(recvBytes[1]-0xC0)));
                
                return (ERR_VERIFY_FAIL);
            }


            //failed for unkown reasons
            SetError(ERR_INVALID_RESPONSE, "Verify " + ((ptype == Card.PIN_TYPE.GLOBAL) ? "Global" : "PIV") + " Pin - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}", recvBytes[0], recvBytes[1]) + Environment.NewLine + HexEncoding.ToString(apduPin, 5) + "<PINDATA>");
            return (ERR_INVALID_RESPONSE);
        }


        /// <summary>
        /// Same VERIFY flow as VerifyPin, but for the CAC PIN. The PIN is written into the shared
        /// apduPIN field with reference byte 0x00, and the raw second status byte is reported as
        /// the retry count. The padded PIN remains in apduPIN after the call returns.
        /// </summary>
        public int VerifyCACPin(string pin)
        {
            int outlen = 258;
            int ret = 0;

            if (pin.Length > 8)
            {
                SetError(ERR_GENERAL, "Pin length too long");
                return (ERR_GENERAL);
            }

            //set pin
            System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
            byte[] ba = 	ae.GetBytes(pin);



            for (int i = 0; i < 8; i++)
            {
                if (i >= pin.Length)
                {
                    apduPIN[i + 5] = 0xFF;
                }
                else
                {
                    apduPIN[i + 5] = ba[i];
                }
            }

            //set legacy mode
            apduPIN[3] = 0x00;

            DoLog("VERIFY CAC PIN");
            DoLog("==>" + HexEncoding.ToString(apduPIN, 5) + "<PINDATA>");

            ret = SCReader.ExchangeData(apduPIN, apduPIN.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }
            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            //All is well
            if (recvBytes[0] == 0x90 && recvBytes[1] == 0x00)
            {
                SetError(ERR_NONE, "SUCCESS");
                return (0);
            }

            //pin is blocked
            if (recvBytes[0] == 0x69 && recvBytes[1] == 0x83)
            {
                SetError(ERR_GENERAL, "Card pin is blocked");
                return (ERR_GENERAL);
            }

            //pin failed
            if (recvBytes[0] == 0x63)
            {
                SetError(ERR_VERIFY_FAIL, "CAC Pin Failed - Retries left: " + String.Format("{0:D}", recvBytes[1]));

                return (ERR_VERIFY_FAIL);
            }


            //failed for unkown reasons
            SetError(ERR_INVALID_RESPONSE, "Verify Pin - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}", recvBytes[0], recvBytes[1]));
            return (ERR_INVALID_RESPONSE);
        }

        /// <summary>
        /// Select helpers for callers that need the PIV or TWIC application current before issuing
        /// their own commands; both return SelectApplet's codes.
        /// </summary>
        public int SelectPIV() 
        {
            return (SelectApplet(PIVAID));
        }

        public int SelectTWIC()
        {
            return (SelectApplet(TwicAID));
        }

        /// <summary>
        /// Sends a select command and maps its status: 9000 or 61xx give 0, 6A82 gives
        /// ERR_BAD_SELECT, other statuses give ERR_INVALID_RESPONSE, and a transport failure
        /// returns the reader's own code. The status is read from the first two response bytes, so
        /// a select that returns data before its status word is treated as an invalid response.
        /// </summary>
        private int SelectApplet(byte[] apduAID)
        {
            int outlen = 258;
            int ret = 0;

            //Indentify applet
            try
            {

                DoLog("SELECT APPLET");
                DoLog("==>" + HexEncoding.ToString(apduAID, apduAID.Length));

                //Select applet
                ret = SCReader.ExchangeData(apduAID, apduAID.Length, ref recvBytes, ref outlen);
                if (ret != 0)
                {
                    DoLog("Error: " + SCReader.ErrString);
                }
                else
                {
                    DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
                }

                if (ret != 0)
                {
                    ErrStr = SCReader.ErrString;
                    ErrCode = SCReader.ErrCode;
                    return (ret);
                }

                if (recvBytes[0] == 0x6A && recvBytes[1] == 0x82)
                {
                    SetError(ERR_BAD_SELECT, "No such application");
                    return (ERR_BAD_SELECT);
                }

                if (recvBytes[0] == 0x90 && recvBytes[1] == 0x00)
                {
                    SetError(ERR_NONE, "SUCCESS");
                    return (0);
                }

                // A 61xx status counts as success; the data it announces is not fetched.
                if (recvBytes[0] == 0x61)
                {
                    SetError(ERR_NONE, "SUCCESS");
                    return (0);
                }

                SetError(ERR_INVALID_RESPONSE, "SelectApplet - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
                return (ERR_INVALID_RESPONSE);

            }
            catch (Exception e)
            {
                DoLog("Select APPLET Exception: " + e.Message);
                // An exception returns ERR_INVALID_RESPONSE while ErrCode reads ERR_BAD_SELECT.
                // GetCard's TWIC switch therefore treats it as a failed select, not as a missing
                // application.
                SetError(ERR_BAD_SELECT, "Select APPLET Exception: " + e.Message); 
                return (ERR_INVALID_RESPONSE);
            }
        }


        /// <summary>
        /// Selects an object inside the current application by its two-byte id, high byte first: id
        /// 0x0200 gives the data bytes 02 00. Status handling matches SelectApplet.
        /// </summary>
        private int SelectObject(short objID)
        {
            int outlen = 258;
            int ret = 0;
            byte[] apduAID = { 0x00, 0xA4, 0x02, 0x00, 0x02, 0x00, 0x00 };

            apduAID[5] = (byte) (objID >> 8);
            apduAID[6] = (byte)objID;

            DoLog("SELECT OBJECT");
            DoLog("==>" + HexEncoding.ToString(apduAID, apduAID.Length));
            //Select object
            ret = SCReader.ExchangeData(apduAID, apduAID.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }

            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            if (recvBytes[0] == 0x6A && recvBytes[1] == 0x82)
            {
                SetError(ERR_BAD_SELECT, "No such object");
                return (ERR_BAD_SELECT);
            }

            if (recvBytes[0] == 0x90 && recvBytes[1] == 0x00)
            {
                SetError(ERR_NONE, "SUCCESS");
                return (0);
            }

            if (recvBytes[0] == 0x61)
            {
                SetError(ERR_NONE, "SUCCESS");
                return (0);
            }

            SetError(ERR_INVALID_RESPONSE, "SelectObject - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}", recvBytes[0], recvBytes[1]));
            return (ERR_INVALID_RESPONSE);


        }
        /**
         * @param buffertype - 1 for the tag buffer, 2 for the value buffer
         * 
         * assume the object has been selected, but don't require it
         */

        private byte[] getBuffer(int buffertype) 
        {

            // Reads the whole tag list (type 1) or value list (type 2) of the selected object. The
            // first two bytes give the length little-endian, and the data follows from offset 2 in
            // reads of at most 255 bytes. Length bytes 2C 01 mean 300 bytes, read as 255 at offset
            // 2 and 45 at offset 257. Returns null on any failure.
            byte[] pivbuff = new byte[256];
            int ret = 0;

            int toffset = 0;
            int bufflen = 0;
            int rlen = 0;


            if (buffertype != 0x01 && buffertype != 0x02) 
            {
                SetError(ERR_READ, "Bad buffer type");
                return (null);

            }

            //read first two bytes to get length
            if ((ret = readBuffer(0, 2, buffertype, ref pivbuff, ref rlen)) != 0) 
            {
                return (null);
            }

            // Exactly two length bytes are required before the length is trusted.
            if (rlen != 2)
            {
                return (null);
            }

            bufflen = ((pivbuff[1] << 8) & 0xff00);
            bufflen |= (pivbuff[0] & 0xff);

           //allocate buffer
            byte[] buffer = new byte[bufflen];


            while (toffset < bufflen)
            {
                if ((bufflen - toffset) > 0xFF)
                {
                    rlen = 0xff;
                }
                else 
                {
                    rlen = bufflen - toffset;
                }

                // rlen is both the requested size and, on return, the number of bytes the card
                // actually sent. toffset therefore advances by what arrived, and a short read is
                // followed by another request.
                if ((ret = readBuffer(toffset + 2, rlen, buffertype, ref pivbuff, ref rlen)) != 0)
                {
                    buffer = null;
                    return (null);
                }
                //set the result
                Array.Copy(pivbuff, 0, buffer, toffset, rlen);

                toffset += rlen;

            }

            return (buffer);

        }


        /**
         * @param offset - read offset
         * @param readsize - the amount of data to read 
         * @param buffer - byte array
         * @param buflen - the number of bytes returned
         * 
         */
        private int readBuffer(int offset, int readsize, int buftype, ref byte[] buffer, ref int buflen) 
        {
            // Builds the read command with the offset big-endian in P1-P2 and two data bytes
            // holding buffer type and size. Offset 257, type 2 and size 45 give 80 52 01 01 02 02
            // 2D. On success buffer receives the data and buflen its length.
            int outlen = 258;
            // Status bytes are cleared so a short answer cannot be mistaken for the previous
            // command's status.
            recvBytes[0] = 0;
            recvBytes[1] = 0;
            byte[] sendBytes = { 0x80, 0x52, 0x00, 0x00, 0x02, 0x00, 0x00 };

            if (buftype != 0x01 && buftype != 0x02)
            {
                SetError(ERR_READ, "Bad buffer type");
                return (ERR_GENERAL);
            }

            // Sizes above 255 do not fit the single size byte.
            if (readsize > 255)
            {
                SetError(ERR_READ, "Bad read size");
                return (ERR_GENERAL);
            }

            sendBytes[0] = 0x80;
            sendBytes[1] = 0x52;

            sendBytes[2] = (byte)((offset >> 8) & 0xff);
            sendBytes[3] = (byte)((offset) & 0xff);
            sendBytes[4] = 0x02;
            sendBytes[5] = (byte)buftype;
            sendBytes[6] = (byte)readsize;

            DoLog("READ BUFFER");
            DoLog("==>" + HexEncoding.ToString(sendBytes, sendBytes.Length));
            int ret = SCReader.ExchangeData(sendBytes, sendBytes.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }

            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (-1);
            }

            // With data present, the trailing status decides success. On any other status the data
            // is still copied but ERR_INVALID_RESPONSE is returned, and getBuffer then discards
            // it.
            if (outlen > 2)
            {

                if (recvBytes[outlen - 2] == 0x90 && recvBytes[outlen - 1] == 0x00)
                {
                    Array.Copy(recvBytes, 0, buffer, 0, outlen - 2);
                    buflen = outlen - 2;
                    SetError(ERR_NONE, "SUCCESS");
                    return (0);
                }
                else 
                {
                    Array.Copy(recvBytes, 0, buffer, 0, outlen - 2);
                    buflen = outlen - 2;
                    SetError(ERR_INVALID_RESPONSE, "Read buffer - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}", recvBytes[0], recvBytes[1]));
                    return (ERR_INVALID_RESPONSE);
                }
            }

            // A bare 9000 means the card had nothing to return, while 61xx means the data waits
            // and is fetched with GET RESPONSE.
            if (recvBytes[0] == 0x90 && recvBytes[1] == 0x00)
            {
                SetError(ERR_READ, "No data returned");
                return (ERR_READ);
            }

            if (recvBytes[0] == 0x61)
            {
                if (getAllResponse(recvBytes[1], ref buffer, ref buflen) != 0)
                {
                    SetError(ERR_READ, "Buffer Read Failed!");
                    return (ERR_READ);
                }
                else
                {
                    SetError(ERR_NONE, "SUCCESS");
                    return (0);
                }
            }

            SetError(ERR_INVALID_RESPONSE, "Read buffer - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}", recvBytes[0], recvBytes[1]));
            return (ERR_INVALID_RESPONSE);
        }

        /// <summary>
        /// Reads the CHUID container, a 0x53 header and value. It arrives partly in the first
        /// response and, when the status begins with 0x61, the rest through GET RESPONSE. The
        /// assembled container must match the length its header declares. Its value is then split
        /// by parseCHUID into the caller's buffers and returned in chuidContainer.
        /// </summary>
        private int readCHUID(ref byte[] fascn, ref byte[] guid, ref byte[] expiredate, ref byte[] chuidsign, ref byte[] chuidverify, ref byte[] chuidContainer)
        {
            int outlen = 258;
            int ret = 0;
            byte r1 = 0;
            byte r2 = 0;
            int flen = 0;
            int full = 0;
            int CHUIDLength =  TEMP_SIZE;
            int index = 0;
            byte[] CHUIDbuff = new byte[CHUIDLength];
            int rlen = CHUIDLength;
            int tlength = 0;
            byte[] CHUIDfull = new byte[TEMP_SIZE];

            DoLog("READ CHUID");
            DoLog("==>" + HexEncoding.ToString(apduReadCHUID, apduReadCHUID.Length));
            ret = SCReader.ExchangeData(apduReadCHUID, apduReadCHUID.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                // A transport failure sets ERR_READ text and returns -1; the reader's own error is
                // only logged.
                SetError(ERR_READ, "Error reading CHUID Container");
                DoLog("Error: " + SCReader.ErrString);
                return (-1);
            }

            DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));

            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (-1);
            }

            //get the status word
            r1 = recvBytes[outlen - 2];
            r2 = recvBytes[outlen - 1];

            // The status word is the last two received bytes, and flen counts the data in front of
            // it.
            flen = outlen - 2;


            if (flen == 0 && r1 != 0x61)
            {
                // An empty answer with a status other than 61xx means the container could not be
                // read.
                SetError(ERR_READ, "Read CHUID Error - " + r1.ToString("X2") + r2.ToString("X2"));
                return (ERR_READ);
            }

            if (flen > 0)
            {
                // ber_tlv_length reads the length after the tag and leaves index at the value's
                // start. 53 82 01 2C gives 300 with index 4, so the whole container is 304 bytes.
                tlength = ber_tlv_length(recvBytes, ref index);

                CHUIDLength = tlength + index;
                DoLog("CHUID  Container is: " + CHUIDLength);

                CHUIDfull = new byte[CHUIDLength];
                // The first chunk is copied whole, header included, so index still points at the
                // value's start within CHUIDfull.
                System.Buffer.BlockCopy(recvBytes, 0, CHUIDfull, 0, flen);
                full += flen;

                // When more data waits, it is fetched into a buffer sized to the whole container
                // and appended after the first chunk.
                if (r1 == 0x61)
                {
                    CHUIDbuff = new byte[CHUIDLength];
                    rlen = CHUIDLength;
                    if ((ret = getAllResponse(r2, ref CHUIDbuff, ref rlen)) != 0)
                    {
                        SetError(ERR_READ, "CHUID read failed (1)");
                        return (ERR_READ);
                    }
                    System.Buffer.BlockCopy(CHUIDbuff, 0, CHUIDfull, flen, rlen);
                    full += rlen;
                }
            }
            else if (r1 == 0x61)
            {
                tlength = CHUIDfull.Length;

                if ((ret = getAllResponse(r2, ref CHUIDbuff, ref rlen)) != 0)
                {
                    SetError(ERR_READ, "CHUID read failed (2)");
                    return (ERR_READ);
                }

                // When the first response carried only a status, the header is parsed from the
                // fetched data instead, and all of that data is copied.
                tlength = ber_tlv_length(CHUIDbuff, ref index);
                CHUIDLength = tlength + index;

                DoLog("CHUID  Container is: " + CHUIDLength);

                CHUIDfull = new byte[CHUIDLength];
                System.Buffer.BlockCopy(CHUIDbuff, 0, CHUIDfull, 0, rlen);
                full = rlen;

            }
            else
            {
                SetError(ERR_INVALID_RESPONSE, "Read CHUID - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}", r1, r2));
                return (ERR_INVALID_RESPONSE);
            }

            // Any difference between the bytes received and the header's total is treated as an
            // incomplete read.
            if (full != CHUIDLength)
            {
                SetError(ERR_PARSE, "Did not read full container length! (" + full + "/" + CHUIDLength + ")");
                return (ERR_READ); //we didnt read it all 
            }

            // The container passed back and parsed is the value alone, without the 0x53 header.
            chuidContainer = new byte[tlength];

            Array.Copy(CHUIDfull, index, chuidContainer, 0, tlength);

            DoLog("==>CHUID Len: " + tlength.ToString() + " CHUID Container: " + HexEncoding.ToString(chuidContainer));

            if (parseCHUID(chuidContainer, tlength, ref fascn, ref guid, ref expiredate, ref chuidsign, ref chuidverify) != 0)
            {
                SetError(ERR_PARSE, "Error Parsing CHUID!");
                return(ERR_READ); 
            }


            SetError(ERR_NONE, "SUCCESS");
            return (0);
        }

        /// <summary>
        /// Reads the TPK container and copies the value of tag 0xC0, up to 16 bytes, into tpk.
        /// Unlike the other readers it tests the first response byte rather than the trailing
        /// status: 9000 means nothing came back, 0x53 means the container arrived directly, and
        /// 0x61 means it must be fetched.
        /// </summary>
        private int readTPK(ref byte[] tpk)
        {
            int outlen = 258;
            int ret = 0;
            int tlength = 0;
            recvBytes[0] = 0;
            recvBytes[1] = 0;

            byte[] p = new byte[128];


            DoLog("READ TPK");
            DoLog("==>" + HexEncoding.ToString(apduReadTPK, apduReadTPK.Length));
            ret = SCReader.ExchangeData(apduReadTPK, apduReadTPK.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else 
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }


            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            if (recvBytes[0] == 0x90 && recvBytes[1] == 0x00)
            {
                SetError(ERR_READ, "No data returned");
                return (ERR_READ);
            }

            if (recvBytes[0] == 0x53)
            {
                // parseTPK is given the full length of recvBytes and walks from the 0x53 header
                // until it finds the key tag.
                if (parseTPK(recvBytes, recvBytes.Length, ref tpk) != 0)
                {
                    SetError(ERR_PARSE, "Error Parsing TPK!");
                    return (ERR_PARSE);

                }
                else
                {
                    SetError(ERR_NONE, "SUCCESS");
                    return (0);
                }
            }

            if (recvBytes[0] == 0x61)
            {
                tlength = p.Length;

                if ((ret = getAllResponse(recvBytes[1], ref p, ref tlength)) != 0)
                {
                    SetError(ERR_READ, "TPK Read Failed!");
                    return (ERR_READ);
                }
                // The fetched data sits in the 128-byte p, and parsing stops at the key tag.
                if (parseTPK(p, p.Length, ref tpk) != 0)
                {
                    SetError(ERR_PARSE, "Error Parsing TPK!");
                    return (ERR_PARSE);

                }
                else
                {
                    SetError(ERR_NONE, "SUCCESS");
                    return (0);
                }
            }



            SetError(ERR_INVALID_RESPONSE, "Read TPK - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
            return (ERR_INVALID_RESPONSE);
        }

        /**
         * Reads a fingerprint container and extracts the biometric data
         * 
         * @return int - 0 on success, error code otherwise
         */

        private int readFinger(ref byte[] fingerBuff, ref int len, byte[] apdu, ref byte[] container)
        {
            // Reads a biometric container with the given GET DATA command, copies its value
            // without the 0x53 header into container, and extracts the 0xBC value into fingerBuff
            // with its length in len. Returns 0 once the container is assembled, whether or not
            // the 0xBC tag was found; when it is missing, len keeps its incoming value.
            int outlen = 258;
            int ret = 0;
            byte r1 = 0;
            byte r2 = 0;

            int flen = 0;
            int index = 0;
            int tlength = 0;

            // fingerbuff2 receives the GET RESPONSE data. full2 starts at its 10800-byte capacity,
            // and getAllResponse overwrites it with the number of bytes fetched.
            int tempLength =  10800 ;
            byte[] fingerTemp = new byte[10800];
            byte[] fingerbuff2 = new byte[tempLength];
            int full2 = tempLength;


            recvBytes[0] = 0;
            recvBytes[1] = 0;

            DoLog("READ FINGER");
            DoLog("==>" + HexEncoding.ToString(apdu, apdu.Length));
            ret = SCReader.ExchangeData(apdu, apdu.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }


            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            //get the status word
            r1 = recvBytes[outlen - 2];
            r2 = recvBytes[outlen - 1];

            flen = outlen - 2;

            if (flen == 0 && r1 != 0x61)
            {
                SetError(ERR_READ, "No data returned");
                return (ERR_READ);
            }

            if (flen > 0)
            {
                index = 0;
                // The header at the start of the first response gives the container's full size:
                // 53 82 0F A0 means a 4000-byte value and a 4004-byte container.
                tlength = ber_tlv_length(recvBytes, ref index);

                //get the length of the container
                tempLength = tlength + index;

                DoLog("Container is: " + tempLength);

                fingerTemp = new byte[tempLength];

                System.Buffer.BlockCopy(recvBytes, 0, fingerTemp, 0, flen);
                full2 += flen;

                if (r1 == 0x61)
                {
                    if ((ret = getAllResponse(r2, ref fingerbuff2, ref full2)) != 0)
                    {
                        SetError(ERR_READ, "Container read failed (1)");
                        return (ERR_READ);
                    }
                    // Fetched bytes are appended right after the first chunk's data.
                    System.Buffer.BlockCopy(fingerbuff2, 0, fingerTemp, flen, full2);
                    full2 += flen;
                }
            }
            else if (r1 == 0x61)
            {
                if ((ret = getAllResponse(r2, ref fingerbuff2, ref full2)) != 0)
                {
                    SetError(ERR_READ, "CHUID read failed (2)");
                    return (ERR_READ);
                }

                index = 0;
                tlength = ber_tlv_length(fingerbuff2, ref index);
                tempLength = tlength + index;

                DoLog("Container is: " + tempLength);

                fingerTemp = new byte[tempLength];
                System.Buffer.BlockCopy(fingerbuff2, 0, fingerTemp, 0, full2);
                flen = full2;

            }
            else
            {
                SetError(ERR_INVALID_RESPONSE, "Read Finger - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
                return (ERR_INVALID_RESPONSE);
            }


            // container gets the value alone, starting after the header.
            container = new byte[tlength];
            Array.Copy(fingerTemp, index, container, 0, tlength);

            // getTag steps into the 0x53 value and copies the first 0xBC element into fingerBuff;
            // both outcomes leave a success status.
            if (getTag(FINGER_TAG, fingerTemp, tempLength, ref fingerBuff, ref len) != 0)
            {
                SetError(ERR_NONE, "SUCCESS");
            }
            else
            {
                SetError(ERR_NONE, "SUCCESS");
            }
            DoLog("==>Finger Len: " + len.ToString() + " Finger data: " + HexEncoding.ToString(fingerBuff));

            return (0);
        }

        /**
         * Reads a data object container and returns its value without the tag and length
         * 
         * @return int - 0 on success, error code otherwise
         */

        private int readContainer(ref byte[] container, ref int len, byte[] apdu)
        {
            // General container reader used for the discovery, CCC, face and security objects. It
            // fetches the whole container, checks that the bytes received equal the header's
            // total, and returns the value without the 0x53 header, with its length in len. On
            // failure container and len are left as the caller passed them.
            int outlen = 258;
            int ret = 0;
            byte r1 = 0;
            byte r2 = 0;

            int flen = 0;
            int index = 0;
            int tlength = 0;
            int full = 0;
            int tempLength = 0;

            int bufflen = 0;
            // The 75000-byte buffer is used only when the first response carries no data; the
            // other path replaces it with one sized to the container.
            byte[] buffer = new byte[75000];


            DoLog("READ Container");
            DoLog("==>" + HexEncoding.ToString(apdu, apdu.Length));
            ret = SCReader.ExchangeData(apdu, apdu.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                // A transport failure sets ERR_READ text and returns -1; the reader's own error is
                // only logged.
                SetError(ERR_READ, "Error reading Container");
                DoLog("Error: " + SCReader.ErrString);
                return (-1);
            }
            DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));


            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (-1);
            }

            //get the status word
            r1 = recvBytes[outlen - 2];
            r2 = recvBytes[outlen - 1];

            flen = outlen - 2;             //eat the retcode off the end


            if (flen == 0 && r1 != 0x61)
            {
                SetError(ERR_READ, "Read Container Error - " + r1.ToString("X2") + r2.ToString("X2"));
                return (ERR_READ);
            }

            if (flen > 0)
            {
                index = 0;
                tlength = ber_tlv_length(recvBytes, ref index);

                // bufflen is header plus value, the number of bytes that must arrive in total.
                bufflen = tlength + index;
                DoLog("Container is: " + bufflen);

                buffer = new byte[bufflen];
                System.Buffer.BlockCopy(recvBytes, 0, buffer, 0, flen);
                full += flen;

                if (r1 == 0x61)
                {
                    byte[] tempBuffer = new byte[bufflen];
                    tempLength = bufflen;

                    if ((ret = getAllResponse(r2, ref tempBuffer, ref tempLength)) != 0)
                    {
                        SetError(ERR_READ, "Container read failed (1)");
                        return (ERR_READ);
                    }
                    System.Buffer.BlockCopy(tempBuffer, 0, buffer, flen, tempLength);
                    full += tempLength;
                }
            }
            else if (r1 == 0x61)
            {
                // tlength starts as the buffer's capacity, becomes the fetched byte count, and is
                // then replaced by the value length from the header.
                tlength = buffer.Length;

                if ((ret = getAllResponse(r2, ref buffer, ref tlength)) != 0)
                {
                    SetError(ERR_READ, "Container read failed (2)");
                    return (ERR_READ);
                }

                full = tlength;
                index = 0;
                tlength = ber_tlv_length(buffer, ref index);
                bufflen = tlength + index;
                DoLog("Container is: " + bufflen);
            }
            else
            {
                SetError(ERR_INVALID_RESPONSE, "Read Container - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}", r1, r2));
                return (ERR_INVALID_RESPONSE);
            }


            // A mismatch between received and declared bytes is reported as an incomplete read.
            if (full != bufflen)
            {
                SetError(ERR_PARSE, "Did not read full container length! (" + full + "/" + bufflen + ")");
                return (ERR_READ); //we didnt read it all 
            }

            container = new byte[tlength];
            len = tlength;

            Array.Copy(buffer, index, container, 0, tlength);

            DoLog("==>Container Len: " + len + " Container: " + HexEncoding.ToString(container));
            SetError(ERR_NONE, "SUCCESS");

            return (0);
        }

        private int readSecurityObject(ref byte[] soBuff, ref int len, byte[] apdu)
        {
            // Reads a security object into a fixed 1024-byte buffer, dropping the 0x53 header when
            // the first response carries data. It returns the concatenated bytes in soBuff and
            // their count in len.
            int outlen = 258;
            int ret = 0;
            byte r1 = 0;
            byte r2 = 0;

            int flen = 0;

            int fsoLen = 1024;
            byte[] fso = new byte[fsoLen];


            recvBytes[0] = 0;
            recvBytes[1] = 0;

            DoLog("READ SECURITY OBJECT");
            DoLog("==>" + HexEncoding.ToString(apdu, apdu.Length));
            ret = SCReader.ExchangeData(apdu, apdu.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }

            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            //get the status word
            r1 = recvBytes[outlen - 2];
            r2 = recvBytes[outlen - 1];

            flen = outlen - 2;


            if (flen == 0 && r1 != 0x61)
            {
                SetError(ERR_READ, "No data returned");
                return (ERR_READ);
            }

            if (flen > 0)
            {
                int unIndex = 0; //unstructured index
                int unSo = 0;
                unSo = ber_tlv_length(recvBytes, ref unIndex);

                // The first chunk's value is stored without its header. The full declared value
                // length is then fetched with a GET RESPONSE starting at Le 0, and unReadJet marks
                // where those bytes continue.
                Buffer.BlockCopy(recvBytes, unIndex, fso, 0, flen - unIndex);

                int unReadJet = flen - unIndex;
                int unLeftOver = unSo;

                byte[] unTempBuffer = new byte[unLeftOver];

                if ((ret = getAllResponse(0, ref unTempBuffer, ref unLeftOver)) != 0)
                {
                    SetError(ERR_READ, "Unstructured read failed");
                    return (ERR_READ);
                }
                System.Buffer.BlockCopy(unTempBuffer, 0, fso, unReadJet, unLeftOver);

                fsoLen = unReadJet + unLeftOver;
            }
            else if (r1 == 0x61)
            {
                fsoLen = fso.Length;

                if ((ret = getAllResponse(recvBytes[1], ref fso, ref fsoLen)) != 0)
                {
                    SetError(ERR_READ, "SO Read Failed!");
                    return (ERR_READ);
                }
            }
            else
            {
                SetError(ERR_INVALID_RESPONSE, "SO Finger - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
                return (ERR_INVALID_RESPONSE);
            }

            soBuff = new byte[fsoLen];
            len = fsoLen;
            Array.Copy(fso, soBuff, len);
            SetError(ERR_NONE, "SUCCESS");
            return (0);
        }
        private int readPIB(ref string cname, ref string affiliation, ref string serialNumber, ref string issuerID, ref string organization, ref byte[] pibContainer)
        {
            // Reads the PIB container, keeps a copy in pibContainer, and decodes five tags as
            // ASCII into the string parameters. A tag that is absent leaves its string as passed
            // in.
            int outlen = 258;
            int ret = 0;
            byte r1 = 0;
            byte r2 = 0;

            int fpibLen = 1024;
            byte[] fpib = new byte[fpibLen];

            int flen = 0;
            byte[] pibBuff = new byte[128];

            int findex = 0;

            recvBytes[0] = 0;
            recvBytes[1] = 0;


            System.Text.Encoding enc = System.Text.Encoding.ASCII;

            DoLog("READ PIB");
            DoLog("==>" + HexEncoding.ToString(apduReadPIB, apduReadPIB.Length));
            ret = SCReader.ExchangeData(apduReadPIB, apduReadPIB.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }

            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            //get the status word
            r1 = recvBytes[outlen - 2];
            r2 = recvBytes[outlen - 1];

            flen = outlen - 2;

            if (flen == 0 && r1 != 0x61)
            {
                DoLog("No PIB Data found");
                SetError(ERR_READ, "No data returned");
                return (ERR_READ);
            }

            if (flen > 0)
            {
                int piIndex = 0; //unstructured index
                int piLength = ber_tlv_length(recvBytes, ref piIndex);

                // In this path the header is dropped and fpib holds only the value; in the
                // fetch-only path below it keeps the header. getTag handles both because it steps
                // into a leading 0x53 element.
                Buffer.BlockCopy(recvBytes, piIndex, fpib, 0, flen - piIndex);

                int readJet = flen - piIndex;
                int leftOver = 0;
                fpibLen = readJet;

                if (r1 == 0x61)
                {
                    // The full value length is requested as remaining data, and the buffer is
                    // sized to it; the count actually fetched then replaces it.
                    leftOver = piLength;

                    byte[] tempBuffer = new byte[leftOver];
                    if ((ret = getAllResponse(r2, ref tempBuffer, ref leftOver)) != 0)
                    {
                        SetError(ERR_READ, "CHUID read failed");
                        return (ERR_READ);
                    }
                    System.Buffer.BlockCopy(tempBuffer, 0, fpib, readJet, leftOver);

                    fpibLen = readJet + leftOver;
                }
            }
            else if (r1 == 0x61)
            {
                fpibLen = fpib.Length;

                if ((ret = getAllResponse(r2, ref fpib, ref fpibLen)) != 0)
                {
                    SetError(ERR_READ, "PIB Read Failed!");
                    return (ERR_READ);
                }
            }
            else
            {
                SetError(ERR_INVALID_RESPONSE, "Read PIB - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
                return (ERR_INVALID_RESPONSE);
            }

            pibContainer = new byte[fpibLen]; //byte array to hold complete pib container
            Array.Copy(fpib, pibContainer, fpibLen);

            // getTag overwrites findex with the tag's length, so its starting value is only a
            // placeholder. pibBuff.Initialize leaves a byte array's contents as they are, but
            // GetString reads only findex bytes, so leftovers from an earlier tag are never
            // decoded.
            findex = CNAME_LENGTH;
            if (getTag(TAG_CNAME, fpib, fpibLen, ref pibBuff, ref findex) == 0)
            {
                cname = enc.GetString(pibBuff, 0, findex);
            }


            findex = CNAME_LENGTH;
            pibBuff.Initialize();
            if (getTag(TAG_AFFIL, fpib, fpibLen, ref pibBuff, ref findex) == 0)
            {
                DoLog("Setting Affiliation: " + enc.GetString(pibBuff, 0, findex));
                affiliation = enc.GetString(pibBuff, 0, findex);
            }

            findex = CNAME_LENGTH;
            pibBuff.Initialize();
            if (getTag(TAG_SERIAL, fpib, fpibLen, ref pibBuff, ref findex) == 0)
            {
                serialNumber = enc.GetString(pibBuff, 0, findex);
            }

            findex = CNAME_LENGTH;
            pibBuff.Initialize();
            if (getTag(TAG_ISSUER, fpib, fpibLen, ref pibBuff, ref findex) == 0)
            {
                issuerID = enc.GetString(pibBuff, 0, findex);
            }

            findex = CNAME_LENGTH;
            pibBuff.Initialize();
            if (getTag(TAG_ORGANIZATION1, fpib, fpibLen, ref pibBuff, ref findex) == 0)
            {
                organization = enc.GetString(pibBuff, 0, findex);
            }

            SetError(ERR_NONE, "SUCCESS");
            return (0);
        }

        //this method reads the discovery object container and returns how long the discovery object is
        private int readDiscoveryObject(ref byte[] data, ref byte[] container)
        {
            // The data parameter is not touched. container is replaced only when readContainer
            // succeeds, and the returned length is 0 on failure.
            int discoLength = 0;
            readContainer(ref container, ref discoLength, apduReadDO);
            return discoLength;
        }

        private int readCCCObject(ref byte[] container)
        {
            // Same pattern for the CCC; a failure leaves container as passed.
            int cccLength = 0;
            readContainer(ref container, ref cccLength, apduReadCCC);
            return cccLength;
        }

        private int readFace(ref byte[] faceBuff, ref int len, ref byte[] container)
        {
            // readContainer's result is not checked: on failure container stays as passed and len
            // stays 0, so getTag finds nothing. The face is the 0xBC value, and one shorter than
            // the 88-byte CBEFF header also gives len 0. Returns 0 with a success status in every
            // case.
            len = 0;

            readContainer(ref container, ref len, apduReadFace);



            if (getTag(FACE_TAG, container, len, ref faceBuff, ref len) != 0 || len < CBEFF_HEADER_LENGTH)
            {
                SetError(ERR_PARSE, "Error parsing facial image");
                len = 0;
            }
            SetError(ERR_NONE, "SUCCESS");
            return (0);

        }
        private int readFaceX(ref byte[] faceBuff, ref int len, ref byte[] container)
        {
            // Face reader with its own GET DATA handling. It parses the header from the first
            // response, copies the value without the header into tempData, and, when that response
            // carries data, fetches the declared value length with GET RESPONSE. It then searches
            // the result for the 0xBC value.
            int outlen = 258;
            int ret = 0;
            byte r1 = 0;
            byte r2 = 0;

            int flen = 0;
            int index = 0;
            int tlength = 0;

            int tDatalen = 0;
            byte[] tempData = new byte[FACE_LENGTH];



            recvBytes[0] = 0;
            recvBytes[1] = 0;

            DoLog("READ FACE");
            DoLog("==>" + HexEncoding.ToString(apduReadFace, apduReadFace.Length));
            ret = SCReader.ExchangeData(apduReadFace, apduReadFace.Length, ref recvBytes, ref outlen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
            }
            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            //get the status word
            r1 = recvBytes[outlen - 2];
            r2 = recvBytes[outlen - 1];

            flen = outlen - 2;

            if (flen == 0 && r1 != 0x61)
            {
                SetError(ERR_READ, "No data returned");
                return (ERR_READ);
            }

            if (flen > 0)
            {
                index = 0;
                tlength = ber_tlv_length(recvBytes, ref index);

                DoLog("Face Container is: " + tlength);

                tempData = new byte[tlength];

                int unIndex = 0;
                int unSo = ber_tlv_length(recvBytes, ref unIndex);

                Buffer.BlockCopy(recvBytes, unIndex, tempData, 0, flen - unIndex);

                int unReadJet = flen - unIndex;
                int unLeftOver = unSo;

                byte[] unTempBuffer = new byte[unLeftOver];

                if ((ret = getAllResponse(r2, ref unTempBuffer, ref unLeftOver)) != 0)
                {
                    SetError(ERR_READ, "Face read failed");
                    return (ERR_READ);
                }
                System.Buffer.BlockCopy(unTempBuffer, 0, tempData, unReadJet, unLeftOver);

                tDatalen = unReadJet + unLeftOver;

            }
            else if (r1 == 0x61)
            {
                tDatalen = tempData.Length;

                if ((ret = getAllResponse(r2, ref tempData, ref tDatalen)) != 0)
                {
                    SetError(ERR_READ, "Face Read Failed!");
                    return (ERR_READ);
                }
            }
            else
            {
                SetError(ERR_INVALID_RESPONSE, "Read Face - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
                return (ERR_INVALID_RESPONSE);
            }

            container = new byte[tlength];

            Array.Copy(tempData, index, container, 0, tlength);


            // len is set to the face value's length only when getTag finds it; otherwise it
            // becomes 0 and a success status is still set.
            if (getTag(FACE_TAG, tempData, tDatalen, ref faceBuff, ref len) != 0)
            {
                SetError(ERR_PARSE, "Error parsing facial image");
                len = 0;
            }

            SetError(ERR_NONE, "SUCCESS");
            return (0);


        }
        /**
         *  reads cak
         */
        public int ReadCAK(ref byte[] cbytes)
        {

            // Reads the CAK container and copies the 0x70 certificate into cbytes and the 0x71
            // info byte into a two-byte buffer. It then either gzip-decompresses the certificate
            // (non-zero info byte) or trims cbytes to the certificate's length. The caller's
            // cbytes must be at least as long as the certificate, since getTag refuses larger
            // values.
            int okLen = 258;

            byte[] cakTemp = new byte[TEMP_SIZE];
            byte[] cakbuff = new byte[2];

            int cak_slize = 0;
            int cakSize = 0;

            int len = 0;

            int ret = 0;

        
            byte r1 = 0;
            byte r2 = 0;

            DoLog("READ CAK");
			DoLog("==>" + HexEncoding.ToString(apduReadCAK, apduReadCAK.Length));
            ret = SCReader.ExchangeData(apduReadCAK, apduReadCAK.Length, ref recvBytes, ref okLen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(recvBytes, okLen));
            }
            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            //get the status word
            r1 = recvBytes[okLen - 2];
            r2 = recvBytes[okLen - 1];

            int flen = okLen - 2;

            if (flen == 0 && r1 != 0x61)
            {
                SetError(ERR_READ, "No data returned");
                return (ERR_READ);
            }

            if (flen > 0)
            {
                int unIndex = 0;
                int unSo = ber_tlv_length(recvBytes, ref unIndex);

                DoLog("CAK Container is: " + unSo);

                // cakTemp is sized to the value alone, and the header is dropped when copying the
                // first chunk.
                cakTemp = new byte[unSo];

                Buffer.BlockCopy(recvBytes, unIndex, cakTemp, 0, flen - unIndex);

                int unReadJet = flen - unIndex;
                int unLeftOver = 0;
                // cakSize counts the value bytes received so far and becomes the search length for
                // getTag.
                cakSize = unReadJet;

                if (r1 == 0x61)
                {
                    unLeftOver = unSo;
                    byte[] unTempBuffer = new byte[unLeftOver];

                    if ((ret = getAllResponse(r2, ref unTempBuffer, ref unLeftOver)) != 0)
                    {
                        SetError(ERR_READ, "CAK read failed");
                        return (ERR_READ);
                    }
                    System.Buffer.BlockCopy(unTempBuffer, 0, cakTemp, unReadJet, unLeftOver);

                    cakSize += unLeftOver;
                }

            }
            else if (r1 == 0x61)
            {
                cakSize = cbytes.Length;

                // In the fetch-only path the header stays in cakTemp, which getTag handles by
                // stepping into the 0x53 element; cakSize comes back as the fetched count.
                if ((ret = getAllResponse(r2, ref cakTemp, ref cakSize)) != 0)
                {
                    SetError(ERR_READ, "CAK Read Failed!");
                    return (ERR_READ);
                }
            }
            else
            {
                SetError(ERR_INVALID_RESPONSE, "Read CAK - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
                return (ERR_INVALID_RESPONSE);
            }

            if (getTag(TAG_CAK, cakTemp, cakSize, ref cbytes, ref len) != 0)
            {
                SetError(ERR_PARSE, "Error parsing CAK");
                return (ERR_PARSE);
            }

            // Because of cakbuff's size, getTag refuses an info value longer than two bytes.
            if (getTag(TAG_CAKINFO, cakTemp, cakSize, ref cakbuff, ref cak_slize) != 0)
            {
                SetError(ERR_PARSE, "Error parsing CERTINFO");
                return (ERR_PARSE);
            }


            // Any non-zero info byte triggers decompression here, whereas ReadPAK tests only bit
            // 0: an info byte of 0x02 decompresses a CAK but not a PAK.
            if (cakbuff[0] > 0)
            {
                try
                {
                    //we need to decompress the cert
                    byte[] cakUncompressedbytes = new byte[10000];
                    int count = 0;

                    // The stream covers only the first len bytes of cbytes, and decompressed data
                    // is read in 10000-byte chunks until Read returns 0. cbytes is then replaced
                    // by an array of exactly the decompressed length.
                    using (MemoryStream cakmemStream = new MemoryStream(cbytes, 0, len))
                    {
                        using (Stream gzStream = new GZipStream(cakmemStream, CompressionMode.Decompress, false))
                        {
                            using (MemoryStream cakuncmemStream = new MemoryStream())
                            {
                                while ((count = gzStream.Read(cakUncompressedbytes, 0, cakUncompressedbytes.Length)) > 0)
                                {
                                    cakuncmemStream.Write(cakUncompressedbytes, 0, count);
                                }
                                cbytes = new byte[cakuncmemStream.Length];
                                Array.Copy(cakuncmemStream.ToArray(), cbytes, cakuncmemStream.Length);
                                len = (int)cakuncmemStream.Length;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    SetError(ERR_PARSE, "Error decompressing certificate");
                    return (ERR_PARSE);
                }
            }
            else
            {
                DoLog("Uncompressed length is " + len);
                // Uncompressed certificates are trimmed from the large caller buffer to exactly
                // len bytes.
                byte[] tmparray = new byte[len];
                Array.Copy(cbytes, tmparray, len);
                cbytes = tmparray;
            }

            DoLog("==> CAK Certificate");
            DoLog("==>" + HexEncoding.ToString(cbytes));
            DoLog("==>++++++++++++++++++++");

            SetError(ERR_NONE, "SUCCESS");
            return (ERR_NONE);
        }

        /**
         *  reads pak.  May not have a PAK, so handle this
         */
        public int ReadPAK(ref byte[] cbytes)
        {
            // Reads the PAK container the same way ReadCAK reads the CAK, with the same 0x70 and
            // 0x71 tags, but runs entirely inside a handler that turns any exception into
            // ERR_PARSE. The compression flag is bit 0 of the info byte.
            byte[] pakTemp = new byte[TEMP_SIZE];
            byte[] pakbuff = new byte[2];

            int pak_slize = 0;
            int pakSize = 0;

            int len = 0;

            int ret;
            int outlen = 258;

            byte r1 = 0;
            byte r2 = 0;

            try
            {
                DoLog("READ PAK CERTIFICATE");
                DoLog("==>" + HexEncoding.ToString(apduReadPAK, apduReadPAK.Length));
                ret = SCReader.ExchangeData(apduReadPAK, apduReadPAK.Length, ref recvBytes, ref outlen);
                if (ret != 0)
                {
                    DoLog("Error: " + SCReader.ErrString);
                }
                else
                {
                    DoLog("<==" + HexEncoding.ToString(recvBytes, outlen));
                }
                if (ret != 0)
                {
                    ErrStr = SCReader.ErrString;
                    ErrCode = SCReader.ErrCode;
                    return (ret);
                }

                //get the status word
                r1 = recvBytes[outlen - 2];
                r2 = recvBytes[outlen - 1];

                int flen = outlen - 2;

                if (flen == 0 && r1 != 0x61)
                {
                    SetError(ERR_READ, "No data returned");
                    return (ERR_READ);
                }

                if (flen > 0)
                {
                    int unIndex = 0;
                    int unSo = ber_tlv_length(recvBytes, ref unIndex);

                    DoLog("PAK Container is: " + unSo);

                    pakTemp = new byte[unSo];

                    Buffer.BlockCopy(recvBytes, unIndex, pakTemp, 0, flen - unIndex);

                    int unReadJet = flen - unIndex;
                    int unLeftOver = 0;
                    pakSize = unReadJet;

                    if (r1 == 0x61)
                    {
                        unLeftOver = unSo;
                        byte[] unTempBuffer = new byte[unLeftOver];

                        if ((ret = getAllResponse(r2, ref unTempBuffer, ref unLeftOver)) != 0)
                        {
                            SetError(ERR_READ, "PAK read failed");
                            return (ERR_READ);
                        }
                        System.Buffer.BlockCopy(unTempBuffer, 0, pakTemp, unReadJet, unLeftOver);

                        pakSize += unLeftOver;
                    }

                }
                else if (r1 == 0x61)
                {
                    pakSize = cbytes.Length;

                    if ((ret = getAllResponse(r2, ref pakTemp, ref pakSize)) != 0)
                    {
                        SetError(ERR_READ, "PAK Read Failed!");
                        return (ERR_READ);
                    }
                }
                else
                {
                    SetError(ERR_INVALID_RESPONSE, "Read PAK - Invalid Response: " + String.Format("0x{0:X} 0x{1:X}",recvBytes[0], recvBytes[1]));
                    return (ERR_INVALID_RESPONSE);
                }


                DoLog("==>PAK RAW CONTAINER DATA++");
                DoLog("==>" + HexEncoding.ToString(pakTemp));
                DoLog("==>++++++++++++++++++++++++++");
                // The certificate is searched under the same tags as the CAK; a container without
                // them fails with ERR_PARSE.
                if (getTag(TAG_CAK, pakTemp, pakSize, ref cbytes, ref len) != 0)
                {
                    SetError(ERR_PARSE, "Error parsing PAK");
                    return (ERR_PARSE);
                }

                if (getTag(TAG_CAKINFO, pakTemp, pakSize, ref pakbuff, ref pak_slize) != 0)
                {
                    SetError(ERR_PARSE, "Error parsing CERTINFO");
                    return (ERR_PARSE);
                }


                DoLog("Checking for Certficate compression -> " + pakbuff[0]);

                if ((pakbuff[0] & 0x01) != 0)
                {
                    try
                    {
                        //we need to decompress the cert
                        DoLog("->Uncompressing Certificate");
                        byte[] pakUncompressedbytes = new byte[10000];
                        int count = 0;

                        // Same decompression as in ReadCAK: only the first len bytes are read, and
                        // cbytes becomes an exactly sized array.
                        using (MemoryStream pakmemStream = new MemoryStream(cbytes, 0, len))
                        {
                            using (Stream gzStream = new GZipStream(pakmemStream, CompressionMode.Decompress, false))
                            {
                                using (MemoryStream pakuncmemStream = new MemoryStream())
                                {
                                    while ((count = gzStream.Read(pakUncompressedbytes, 0, pakUncompressedbytes.Length)) > 0)
                                    {
                                        pakuncmemStream.Write(pakUncompressedbytes, 0, count);
                                    }
                                    DoLog("Uncompressed PAK length: " + pakuncmemStream.Length + " - " + count);
                                    cbytes = new byte[pakuncmemStream.Length];
                                    Array.Copy(pakuncmemStream.ToArray(), cbytes, pakuncmemStream.Length);
                                    DoLog("Return array length: " + cbytes.Length);
                                    len = (int)pakuncmemStream.Length;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        SetError(ERR_PARSE, "Error decompressing certificate");
                        return (ERR_PARSE);
                    }
                }
                else
                {
                    DoLog("Uncompressed length is " + len);
                    byte[] tmparray = new byte[len];
                    Array.Copy(cbytes, tmparray, len);
                    cbytes = tmparray;
                }


                DoLog("==>PAK CERT DATA");
                DoLog("==>" + HexEncoding.ToString(cbytes));
                DoLog("++++");
                SetError(ERR_NONE, "SUCCESS");
                DoLog("PAK READ COMPLETE");
                return (ERR_NONE);
            }
            catch (Exception e)
            {
                DoLog("Error reading PAK: " + e.Message);
                SetError(ERR_PARSE, "Eror Reading PAK: " + e.Message);
                return (ERR_PARSE);
            }
        }


        /// <summary>
        /// Walks the CHUID value as a flat list of TLV elements, copying FASC-N, GUID, expiration
        /// date and signature into the caller's arrays. It also builds chuidverify from every
        /// element except the signature, header bytes included, in their original order. Returns -1
        /// when a fixed-length element has the wrong size or the signature is too long.
        /// </summary>
        public static int parseCHUID(byte[] CHUIDbuff, int bufflen, ref byte[] fascn, ref byte[] guid, ref byte[] expiredate, ref byte[] chuidsign,ref byte[] chuidverify)
        {
            int index = 0;
            int rvallength = bufflen;
            int sizeCAK;
            byte type = 0;

            byte[] tempBuff = new byte[rvallength];
            int tempLen = 0;

            while (index < rvallength)
            {
                int tindex = index;
                // tindex keeps the element's start so that its tag and length bytes can be copied
                // too.
                sizeCAK = ber_tlv_length_v2(CHUIDbuff, ref type, ref index);

                switch (type)
                {
                    case TAG_FASCN:
                        if (sizeCAK != FASCN_LENGTH)
                            return (-1);
                        Array.Copy(CHUIDbuff, index, fascn, 0, sizeCAK);
                        break;
                    case TAG_GUID:
                        if (sizeCAK != GUID_LENGTH)
                            return (-1);
                        Array.Copy(CHUIDbuff, index, guid, 0, sizeCAK);
                        break;

                    case TAG_EXPIREDATE:
                        if (sizeCAK != EXPIREDATE_LENGTH)
                            return (-1);
                        Array.Copy(CHUIDbuff, index, expiredate, 0, sizeCAK);
                        break;

                    case TAG_CHUID_SIGN:
                        if (sizeCAK > CHUID_SIGN_LENGTH)
                            return (-1);
                        Array.Copy(CHUIDbuff, index, chuidsign, 0, sizeCAK);
                        break;
                    default:
                        break;
                }
                if (type != TAG_CHUID_SIGN)
                {
                    // index minus (index minus tindex) is tindex, so the copy starts at the tag:
                    // an element 30 19 followed by 25 FASC-N bytes adds 27 bytes to chuidverify.
                    Array.Copy(CHUIDbuff, index - (index - tindex), tempBuff, tempLen, sizeCAK + (index - tindex));
                    tempLen += sizeCAK + (index - tindex);
                }
                index += sizeCAK;
            }
            //now copy out the bytes that will be later used for signature verification

            chuidverify = new byte[tempLen];
            Buffer.BlockCopy(tempBuff, 0, chuidverify, 0, tempLen);
            tempBuff = null;

            return (0);
        }

        /// <summary>
        /// Scans the TPK container: a 0x53 header is stepped into, other elements are skipped, and
        /// the first 0xC0 value of at most 16 bytes is copied into tpk. Returns -1 when no key tag
        /// is found or the key is too long.
        /// </summary>
        private int parseTPK(byte[] TPKbuff, int bufflen, ref byte[] tpk)
        {
            int index = 0;
            int rvallength = bufflen;
            int sizeCAK;

            while (index < rvallength)
            {
                switch (TPKbuff[index])
                {
                    case 0x53:
                        sizeCAK = ber_tlv_length(TPKbuff, ref index);
                        //skip to next bit
                        break;
                    case TAG_TPK:
                        sizeCAK = ber_tlv_length(TPKbuff, ref index);
                        if (sizeCAK > TPK_LENGTH)
                            return (-1);
                        for (int i = 0; i < sizeCAK; i++)
                        {
                            tpk[i] = TPKbuff[index];
                            index++;
                        }
                        return (0);
                    default:
                        sizeCAK = ber_tlv_length(TPKbuff, ref index);
                        index += sizeCAK;
                        break;
                }
            }
            return (-1);
        }

        /// <summary>
        /// Same scan as parseTPK, but for the 0xBC fingerprint value, limited to FINGER_LENGTH
        /// bytes, with the copied count returned in len.
        /// </summary>
        private int parseFingers(byte[] fingerBuff, int bufflen, ref byte[] fingers, ref int len)
        {
            int index = 0;
            int rvallength = bufflen;
            int sizeCAK;
            int i = 0;

            while (index < rvallength)
            {
                switch (fingerBuff[index])
                {
                    case 0x53:
                        sizeCAK = ber_tlv_length(fingerBuff, ref index);
                        //skip to next bit
                        break;
                    case FINGER_TAG:
                        sizeCAK = ber_tlv_length(fingerBuff, ref index);
                        if (sizeCAK > FINGER_LENGTH)
                            return (-1);
                        for (i = 0; i < sizeCAK; i++)
                        {
                            fingers[i] = fingerBuff[index];
                            index++;
                        }
                        len = i;
                        return (0);
                    default:
                        sizeCAK = ber_tlv_length(fingerBuff, ref index);
                        index += sizeCAK;
                        break;
                }

            }
            return (-1);
        }

        /// <summary>
        /// Finds the first element with a one-byte tag in a TLV list and copies its value into
        /// data. A 0x53 element is entered by moving the search end to the end of its value; other
        /// elements are skipped whole. For 53 08 70 03 AA BB CC 71 01 00 and tag 0x71, it enters
        /// the 0x53 value, skips the 0x70 element and copies 00 with datalen 1. Returns 0 when
        /// found, -1 when the value exceeds bufflen, data or buffer, and -2 when absent.
        /// </summary>
        public static int getTag(byte tag, byte[] buffer, int bufflen, ref byte[] data, ref int datalen)
        {
            int index = 0;
            int rvallength = bufflen;
            int sizeCAK;
            int i = 0;

            while (index < rvallength && index < buffer.Length)
            {
                if (buffer[index] == tag)
                {
                    sizeCAK = ber_tlv_length(buffer, ref index);

                    if (sizeCAK > bufflen || sizeCAK > data.Length || index + sizeCAK > buffer.Length)
                    {
                        return (-1);
                    }

                    for (i = 0; i < sizeCAK; i++)
                    {
                        data[i] = buffer[index];
                        index++;
                    }
                    datalen = i;
                    return (0);
                }
                else if (buffer[index] == 0x53)
                {
                    sizeCAK = ber_tlv_length(buffer, ref index);
                    rvallength = sizeCAK + index;
                }
                else
                {
                    sizeCAK = ber_tlv_length(buffer, ref index);
                    index += sizeCAK;
                }
            }
            return (-2);
        }

        /// <summary>
        /// Reads the length that follows a one-byte tag at pIndex and moves pIndex to the value's
        /// start. A byte below 0x80 is the length itself, 0x81 takes one following byte and 0x82
        /// two, big-endian: 70 81 C8 gives 200 and moves pIndex by 3. Any other length form returns
        /// 0 and leaves pIndex unchanged.
        /// </summary>
        public static int ber_tlv_length(byte[] tlv_buffer, ref int pIndex)
        {
            int len;
            int x = pIndex;
            len = 0;
            if (tlv_buffer[x+1] < 0x80)
            {
                len = tlv_buffer[x + 1];
                pIndex = pIndex + 2;
            }
            else if (tlv_buffer[x + 1] == 0x81)
            {
                len = tlv_buffer[x + 2];
                pIndex = pIndex + 3;
            }
            else if (tlv_buffer[x + 1] == 0x82)
            {
                len = tlv_buffer[x + 2];
                len = len << 8;
                len |= tlv_buffer[x + 3];
                pIndex = pIndex + 4;
            }
            return (len);
        }


        /// <summary>
        /// Same length decoding as ber_tlv_length, and also returns the tag byte found at pIndex.
        /// </summary>
        public static int ber_tlv_length_v2(byte[] tlv_buffer, ref byte tag, ref int pIndex)
        {
            int len;
            int x = pIndex;
            len = 0;
            tag = tlv_buffer[x];

            if (tlv_buffer[x + 1] < 0x80)
            {
                len = tlv_buffer[x + 1];
                pIndex = pIndex + 2;
            }
            else if (tlv_buffer[x + 1] == 0x81)
            {
                len = tlv_buffer[x + 2];
                pIndex = pIndex + 3;
            }
            else if (tlv_buffer[x + 1] == 0x82)
            {
                len = tlv_buffer[x + 2];
                len = len << 8;
                len |= tlv_buffer[x + 3];
                pIndex = pIndex + 4;
            }
            return (len);
        }

        /**
         * private API
         */

        private int getResponse(byte inLen, ref byte[] respBuf, ref int bufLen, ref byte sw1, ref byte sw2)
        {
            // Sends GET RESPONSE asking for inLen bytes, where 0 asks for up to 256. On return
            // bufLen counts only the data, and the two trailing status bytes go to sw1 and sw2. An
            // empty answer leaves sw1 and sw2 as the caller set them.
            byte[] sendBuf = {0x00,0xC0,0x00,0x00,0x00};
            sendBuf[4] = inLen;
            int ret = 0;

            DoLog("==>" + HexEncoding.ToString(sendBuf, sendBuf.Length));
            ret = SCReader.ExchangeData(sendBuf, sendBuf.Length, ref respBuf, ref bufLen);
            if (ret != 0)
            {
                DoLog("Error: " + SCReader.ErrString);
            }
            else
            {
                DoLog("<==" + HexEncoding.ToString(respBuf, bufLen));
            }

            if (ret != 0)
            {
                ErrStr = SCReader.ErrString;
                ErrCode = SCReader.ErrCode;
                return (ret);
            }

            if (bufLen > 0)
            {
                sw1 = respBuf[bufLen - 2];
                sw2 = respBuf[bufLen - 1];
                bufLen = bufLen - 2;
            }
            return (ret);
        }

        /// <summary>
        /// Sends GET RESPONSE while the status is 61xx, each time asking for the count in the
        /// status's second byte, and appends all data to respBuf. A 6Cxx status gets one repeat
        /// with the exact length it gives. For 61 00, then 256 bytes with 61 2C, then 44 bytes with
        /// 90 00, bufLen ends at 300. Nothing here checks respBuf's length, so it must hold all the
        /// data.
        /// </summary>
        private int getAllResponse(byte inLen, ref byte[] respBuf, ref int bufLen)
        {
            int respLen = 0;

            byte[] tempBuff = new byte[512];

            byte r1 = 0x61;
            byte r2 = inLen;

            int ret = 0;
            byte lastr1 = 0;

            int tlen = 0;

            while ((r1 == 0x61) && (ret == 0))
            {
                lastr1 = r2;

                r1 = 0;
                r2 = 0;

                tlen = tempBuff.Length;

                ret = getResponse(lastr1, ref tempBuff, ref tlen, ref r1, ref r2);
                if (r1 == 0x6c)
                {
                    lastr1 = r2;
                    r1 = 0;
                    r2 = 0;
                    tlen = tempBuff.Length;
                    ret = getResponse(lastr1, ref tempBuff, ref tlen, ref r1, ref r2);
                }
                // An error or an empty answer ends the loop, with the bytes gathered so far
                // counted in bufLen.
                if ((ret == 0) && (tlen > 0))
                {
                    for (int i = 0; i < tlen; i++)
                    {
                        respBuf[respLen + i] = tempBuff[i];
                    }
                    respLen += tlen;
                }
                else
                {
                    bufLen = respLen;
                    return (ret);
                }
            }
            bufLen = respLen;

            return (ret);
        }

        /// <summary>
        /// ErrCode holds the code as hexadecimal text: ERR_READ gives 0x8004 and -1 gives
        /// 0xFFFFFFFF.
        /// </summary>
        private void SetError(int errCode, string userStr)
        {
            ErrCode = String.Format("0x{0:X}", errCode);
            ErrStr = userStr;
            DoLog("--> Set Error: " + userStr);
        }

        /// <summary>
        /// Decodes a 25-byte FASC-N as forty five-bit characters, 200 bits read from the most
        /// significant bit of each byte. Each character is four data bits, least significant first,
        /// plus a parity bit that must make the count of ones odd. The start sentinel opens
        /// decoding, each field separator closes a field, and the end sentinel closes the last
        /// field and returns 0. Returns -2 on a parity error, -3 on a misplaced sentinel, and -10
        /// if 200 bits pass without an end sentinel.
        /// </summary>
        public static int parseFASCN(byte[] fascnBytes, ref ArrayList outarray)
        {

            int index = 0;
            int indx = 0;
            int count = 0;
            byte m = 0x80;
            byte tmp = 0;
            bool started = false;
            int counter = 0;
            System.Text.StringBuilder sb = null;
            for (count = 0; count < 200; count++)
            {
                // Every eight bits the mask returns to the top bit of the next byte, so a
                // character can span a byte boundary.
                if ((count % 8 == 0) && count > 0)
                {
                    m = 0x80;
                    index++;
                }

                if ((fascnBytes[index] & m) != 0)
                {
                    // Bits arrive least significant first: the sequence 1 1 0 1 0 builds 0x0B, the
                    // start sentinel, with three ones, so parity holds.
                    tmp = (byte)(tmp | (1 << indx));
                    counter++;
                }

                indx++;
                m >>= 1;
                if (indx == 5)
                {
                    if ((counter % 2) == 0)
                    {
                        return (-2);
                    }
                    switch (tmp)
                    {
                        case SS:
                            if (started)
                            {
                                return (-3);
                            }
                            started = true;
                            sb = new System.Text.StringBuilder();
                            break;
                        case FS:
                            if (!started)
                                return (-3);

                            if (sb != null)
                            {
                                // Fields closed by a separator are added as StringBuilder objects,
                                // while the last field, closed by the end sentinel, is added as a
                                // string.
                                outarray.Add(sb);
                                sb = new System.Text.StringBuilder();
                            }

                            break;
                        case ES:
                            if (!started)
                                return (-3);

                            if (sb != null)
                            {
                                outarray.Add(sb.ToString());
                            }
                            return (0);

                        default:
                            // Digits keep only their four data bits: the sequence 1 1 1 0 0 gives
                            // 7.
                            tmp &= 0xf;
                            sb.Append(tmp.ToString());
                            break;
                    }
                    indx = 0;
                    tmp = 0;
                    counter = 0;
                }

            }
            return (-10);

        }


        /// <summary>
        /// Decrypts with Rijndael using a 128-bit block and key, which is AES-128, in ECB mode
        /// without padding; the zero IV has no effect in ECB. The decryptor is created from
        /// keybytes directly, so the key must be 16 bytes, and the output has the same length as
        /// the input.
        /// </summary>
        private byte[] decryptAES(byte[] cryptbytes, int cryptlen, byte[] keybytes)
        {
            byte[] IV = new byte[16];
            IV.Initialize();

            MemoryStream DataStream = new MemoryStream();
            Rijndael Crypto = Rijndael.Create();
            Crypto.Key = keybytes;
            Crypto.Padding = PaddingMode.None;
            Crypto.Mode = CipherMode.ECB;
            Crypto.KeySize = 128;
            Crypto.BlockSize = 128;
            Crypto.IV = IV;

            CryptoStream cs = new CryptoStream(DataStream, Crypto.CreateDecryptor(keybytes, IV), CryptoStreamMode.Write);
            cs.Write(cryptbytes, 0, cryptlen);
            cs.Close();
            return (DataStream.ToArray());
        }

        /// <summary>
        /// Splits a CBEFF record into an 88-byte header, the biometric data and its signature. The
        /// data length is big-endian at bytes 2 to 5 and the signature length at bytes 6 and 7.
        /// With lengths 1000 and 512 the record must be at least 1600 bytes: data is bytes 88 to
        /// 1087, signature 1088 to 1599, and fingerverify the first 1088 bytes. The FASC-N is the
        /// 25 bytes at offset 59.
        /// </summary>
        public static int parseCBEFF(byte[] finger, int len, ref byte[] fingers,ref byte[] fingersign, ref byte[] fingerfascn, ref byte[] fingerverify)
        {

            if (finger == null || len < CBEFF_HEADER_LENGTH || len > finger.Length)
            {
                return (-1);
            }

            if (finger[0] != 0x03)
            {
                return (-1);
            }

            int tsize = ((finger[2] << 24) | (finger[3] << 16) | (finger[4] << 8) | finger[5]);
            int ssize = (((finger[6] << 8) & 0xff00) | ((finger[7]) & 0x00ff));

            // A data length with its top bit set comes out negative after the shifts and is
            // refused, along with any lengths that would run past len.
            if (tsize < 0 || tsize > len - CBEFF_HEADER_LENGTH || ssize > len - CBEFF_HEADER_LENGTH - tsize)
            {
                return (-1);
            }

            if (tsize > 0)
            {
                fingers = new byte[tsize];
                Array.Copy(finger, CBEFF_HEADER_LENGTH, fingers, 0, tsize);
            }
            else
            {
                fingers = null;
            }

            if (ssize > 0)
            {
                fingersign = new byte[ssize];
                Array.Copy(finger, CBEFF_HEADER_LENGTH + tsize, fingersign, 0, ssize);
            }
            else
            {
                fingersign = null;
            }

            //the FASC-N sits near the end of the CBEFF header
            fingerfascn = new byte[FASCN_LENGTH];
            Array.Copy(finger, CBEFF_HEADER_LENGTH - FASCN_LENGTH - 4, fingerfascn, 0, FASCN_LENGTH);

            fingerverify = new byte[CBEFF_HEADER_LENGTH + tsize];
            Array.Copy(finger, 0, fingerverify, 0, CBEFF_HEADER_LENGTH + tsize);

            return (0);
        }


        public byte[] SendAuthenticateChallenge(long keyLength, int key, byte[] challenge)
        {
            // Sends a GENERAL AUTHENTICATE whose data is a 0x7C template holding an empty 0x82
            // element and the challenge under tag 0x81, or under 0x85 when the algorithm byte is
            // 0x11. keyLength 128 selects algorithm 0x06, 256 selects 0x07, and anything else
            // 0x11. The template goes out in pieces of at most 250 bytes. Returns the value of the
            // 0x82 element in the card's answer, or null on failure.
            byte[] outBytes = new byte[0x0800];
            int retval;
            byte[] inBytes = new byte[0x0800];
            int inBytesOffset = 0;
            int recvLength = 258;
            int rsaAlg;
            int chlen;

            byte[] ret2 = new byte[512];

            switch ((int)keyLength)
            {
                case 128:
                    rsaAlg = 0x06;
                    break;
                case 256:
                    rsaAlg = 0x07;
                    break;
                default:
                    rsaAlg = 0x11;
                    break;
            }
            chlen = challenge.Length;
            inBytesOffset = 0;
            inBytes[inBytesOffset++] = 0x7c;
            int cpLength = 0;
            // A 128-byte challenge is sent as 7C 81 85, then 82 00 81 81 80 and the challenge, 136
            // bytes in all. A 256-byte challenge starts 7C 82 01 06 and totals 266 bytes. cpLength
            // ends as the total to send.
            if ((chlen + 5) > 255)
            {
                cpLength = chlen + 6;
                inBytes[inBytesOffset++] = 0x82;
                inBytes[inBytesOffset++] = (byte)((cpLength & 0xff00) >> 8);
                inBytes[inBytesOffset++] = (byte)(cpLength & 0x00ff);
                cpLength += 4;
            }
            else if ((chlen + 5) > 127)
            {
                cpLength = chlen + 5;
                inBytes[inBytesOffset++] = 0x81;
                inBytes[inBytesOffset++] = (byte)cpLength;
                cpLength += 3;
            }
            else
            {
                cpLength = chlen + 4;
                inBytes[inBytesOffset++] = (byte)cpLength;
                cpLength += 2;
            }
            inBytes[inBytesOffset++] = 0x82;
            inBytes[inBytesOffset++] = 0x00;
            if (rsaAlg == 0x11)
            {
                inBytes[inBytesOffset++] = 0x85;
            }
            else
            {
                inBytes[inBytesOffset++] = 0x81;
            }
            if ((chlen) > 255)
            {
                inBytes[inBytesOffset++] = 0x82;
                inBytes[inBytesOffset++] = (byte)((chlen & 0xff00) >> 8);
                inBytes[inBytesOffset++] = (byte)(chlen & 0x00ff);
            }
            else if ((chlen) > 127)
            {
                inBytes[inBytesOffset++] = 0x81;
                inBytes[inBytesOffset++] = (byte)(chlen);
            }
            else
            {
                inBytes[inBytesOffset++] = (byte)(chlen);
            }
            try
            {
                Array.Copy(challenge, 0, inBytes, inBytesOffset, chlen);
            }
            catch (Exception e)
            {
                SetError(-1, "Unable to copy challenge -" + e.Message);
            }
            try
            {
                DoLog("CAK AUTHENTICATE");
                int rem = cpLength;
                int lsend = 0;
                retval = 0;
                // Each piece is a complete command, and every piece except the last sets class
                // byte 0x10 to mark chaining. A 266-byte template goes as 250 bytes with class
                // 0x10, then 16 bytes with class 0x00 and a trailing Le of 0x00, unless the
                // algorithm byte is 0x11.
                while (rem > 0)
                {
                    byte[] data = new byte[256];
                    data[0] = 0; //CLA
                    data[1] = 0x87;
                    data[2] = (byte)rsaAlg;
                    data[3] = (byte)key;
                    if (rem > 250)
                    {
                        data[0] |= 0x10; //chaining CLA
                        lsend = 250;
                    }
                    else
                    {
                        data[0] = 0;
                        lsend = rem;
                    }
                    // retval serves here as the offset into the template of the next piece.
                    Array.Copy(inBytes, retval, data, 5, lsend);
                    retval += lsend;
                    rem -= lsend;
                    data[4] = (byte)lsend;
                    if ((rem > 0) || rsaAlg == 0x11)
                    {
                        lsend += 5;
                    }
                    else
                    {
                        /* chaining on last Tx has expected return Lc ie 256 */
                        data[lsend + 5] = 0x00; //expected length return
                        lsend += 6;
                    }

                    recvLength = 258;
                    if (SCReader.ExchangeData(data, lsend, ref outBytes, ref recvLength) != 0)
                    {
                        SetError(-1, "Unable to send authenticate msg - (" + SCReader.ErrCode + ") " + SCReader.ErrString);
                        return (null);
                    }
                    // An intermediate status other than 90xx is only logged, and sending
                    // continues.
                    if (rem > 0)

                    {
                        byte r1 = outBytes[recvLength - 2];
                        byte r2 = outBytes[recvLength - 1];
                        int datalen = recvLength - 2;
                        if (r1 != 0x90)
                        {
                            DoLog("Error chaining challenge");
                        }
                    }
                }
                // Only the last answer is kept in outBytes; a 61xx status appends the remaining
                // data after its data bytes.
                if (rem == 0)
                {
                    byte r1 = outBytes[recvLength - 2];
                    byte r2 = outBytes[recvLength - 1];
                    int datalen = recvLength - 2;
                    if (r1 == 0x61)
                    {
                        int maxlen = 1024;
                        byte[] fulldata = new byte[maxlen];
                        if (getAllResponse(r2, ref fulldata, ref maxlen) != 0)
                        {
                            SetError(-1, "Could not retrieve entire challange response");
                            return (null);
                        }
                        Array.Copy(fulldata, 0, outBytes, datalen, maxlen);
                        datalen += maxlen;
                    }
                    else if (r1 != 0x90)
                    {
                        SetError(-1, "Error getting auth response" + r1.ToString("X") + "-" + r2.ToString("X"));
                        return (null);
                    }
                }
            }
            catch (Exception e)
            {
                SetError(-1, "Exception sending challenge apdu - " + e.Message);
                return (null);
            }

            //check the challenge response

            // The response should be in a DynamicAuth_Template, ISO 7816-8 section 5.6

            // Tag for Dynamic_Auth_Template
            if (outBytes[0] != 0x7C)
            {
                SetError(-1, "Auth - wrong tag");
                return (null);
            }

            // The answer must be a 0x7C template whose first element is 0x82. The first length
            // read moves rval past the template header onto that element, and the second moves it
            // onto the element's value, which is copied out.
            int rval = 0;

            int rvallen = ber_tlv_length(outBytes, ref rval);
            if (outBytes[rval] != 0x82)
            {
                SetError(-1, "Auth - wrong response type");
                return (null);
            }

            rvallen = ber_tlv_length(outBytes, ref rval);
            try
            {
                ret2 = new byte[rvallen];
                Array.Copy(outBytes, rval, ret2, 0, rvallen);
            }
            catch (Exception e)
            {
                SetError(-1, "Exception getting encrypted challenge - " + e.Message);
                return (null);
            }

            return (ret2);
        }

        public int CAKAuthenticate(byte[] cak)
        {
            // Checks the card's answer to a random challenge against the CAK certificate's public
            // key, without a PIN. It sends 128 random bytes to key reference 0x9E, applies the
            // public key to the answer with OpenSSL and no padding, and compares the last 128
            // bytes of the result with the challenge. Only 128-byte and 256-byte keys are
            // accepted. Returns 0 on a match, ERR_GENERAL when the certificate cannot be loaded,
            // and -1 otherwise.
            byte[] recvBytes = new byte[0x0800];
            int rval;
            byte[] sendBytes = new byte[0x0800];
            int sendBytesOffset = 0;
            int recvLength = 258;
            int rsaAlg;
            int keyRef = 0x9e;
            int ret;

            byte[] ret2 = new byte[2048];


            if ((ret = SelectApplet(PIVAID)) != 0)
            {
                return (-1); // they need to reauth
            }


            X509Certificate2 mycert = new X509Certificate2();
            try
            {
                mycert.Import(cak);
            }
            catch (Exception)
            {
                SetError(ERR_GENERAL, "Can't load certificate");
                return (ERR_GENERAL);
            }
            byte[] der = mycert.Export(X509ContentType.Cert);

            // keyLength is the modulus size in bytes, 128 for a 1024-bit key and 256 for 2048
            // bits, and it selects the algorithm byte below.
            long keyLength = mycert.PublicKey.Key.KeySize / 8;
            long keySize = (keyLength * 8);

            if (keySize < 11)
            {
                SetError(-1, "Invalid Key Length ->" + Convert.ToString(keySize));
                return (-1);
            }
            int challenge_len = 128;
            try
            {
                using (RNGCryptoServiceProvider r = new RNGCryptoServiceProvider())
                {
                    ret2 = new byte[challenge_len];
                    r.GetBytes(ret2);
                }
            }
            catch (Exception e)
            {
                SetError(-1, challenge_len + "-" + e.Message);
                return (-1);
            }


            switch (keyLength)
            {
                case 128: rsaAlg = 0x06;
                    break;
                case 256: rsaAlg = 0x07;
                    break;
                default: SetError(-1, "Invalid key length"); 
                    return (-1); //error
            }

            /* Formulate the Dynamic_Auth_Template request (ISO 7816-8 section 5.6) */
            sendBytes[0] = 0x00; //CLA
            sendBytes[1] = 0x87; //INS - GENERAL_AUTH
            sendBytes[2] = (byte)rsaAlg; //P1 - RSA algorithm
            sendBytes[3] = (byte)keyRef; //P2 - Card Authentication key-ref from SP800-78

            sendBytes[5] = 0x7c; //Tag Dynamic_Auth_Template
            sendBytesOffset = 6;
            // With the fixed 128-byte challenge the template is 7C 81 85 82 00 81 81 80 followed
            // by the challenge. sendBytesOffset reaches 13, Lc is 136, and 141 bytes are sent with
            // no Le byte.
            if ((challenge_len + 1) > 127)
            {
                sendBytes[sendBytesOffset++] = 0x81;
                sendBytes[sendBytesOffset++] = (byte)(challenge_len + 5);
            }
            else
            {
                sendBytes[sendBytesOffset++] = (byte)(challenge_len + 4);
            }
            sendBytes[sendBytesOffset++] = 0x82;
            sendBytes[sendBytesOffset++] = 0x00;
            sendBytes[sendBytesOffset++] = 0x81;
            if (challenge_len > 127)
            {
                sendBytes[sendBytesOffset++] = 0x81;
                sendBytes[sendBytesOffset++] = (byte)challenge_len;
            }
            else
            {
                sendBytes[sendBytesOffset++] = (byte)challenge_len;
            }

            try
            {
                Array.Copy(ret2, 0, sendBytes, sendBytesOffset, challenge_len);
            }
            catch (Exception e)
            {
                SetError(-1, "Unable to copy challenge -" + e.Message);
            }
            sendBytes[4] = (byte)(sendBytesOffset - 5 + challenge_len);

            //send the challenge to the card
            try
            {
                DoLog("CAK AUTHENTICATE");
                if ((ret = SCReader.ExchangeData(sendBytes, sendBytesOffset + challenge_len, ref recvBytes, ref recvLength)) != 0)
                {
                    SetError(-1, "Unable to send authenticate msg - (" + SCReader.ErrCode + ") " + SCReader.ErrString);
                    return (-1);
                }
                // The status word ends the first answer; a 61xx status appends the rest after its
                // data.
                byte r1 = recvBytes[recvLength - 2];
                byte r2 = recvBytes[recvLength - 1];

                int datalen = recvLength - 2;
                if (r1 == 0x61)
                {
                    int maxlen = 1024;
                    byte[] fulldata = new byte[maxlen];
                    if (getAllResponse(r2, ref fulldata, ref maxlen) != 0)
                    {
                        SetError(-1, "Could not retrieve entire challange response");
                        return (-1);
                    }
                    Array.Copy(fulldata, 0, recvBytes, datalen, maxlen);
                    datalen += maxlen;
                }
                else if (r1 != 0x90)
                {
                    SetError(-1, "Error getting auth response");
                    return (-1);
                }
            }
            catch (Exception e)
            {
                SetError(-1, "Exception sending challenge apdu - " + e.Message);
                return (-1);
            }

            //check the challenge response
            if (recvBytes[0] != 0x7C)
            {
                SetError(-1, "Auth - wrong tag");
                return (-1);
            }

            rval = 0;

            int rvallen = ber_tlv_length(recvBytes, ref rval);
            if (recvBytes[rval] != 0x82)
            {
                SetError(-1, "Auth - wrong response type");
                return (-1);
            }

            rvallen = ber_tlv_length(recvBytes, ref rval);
            try
            {
                byte[] outbuf = new byte[256];
                byte[] cryptbytes = new byte[rvallen];
                Array.Copy(recvBytes, rval, cryptbytes, 0, rvallen);

                // OpenSSL rebuilds the certificate from its DER export to get the RSA key for a
                // raw public-key operation without padding.
                outbuf = OpenSSL.X509.X509Certificate.FromDER(new BIO(der)).PublicKey.GetRSA().PublicDecrypt(cryptbytes, OpenSSL.Crypto.RSA.Padding.None);

                if (outbuf.Length > 0)
                {
                    byte[] tmpbuf = new byte[challenge_len];
                    // The result is a block of the key's size with the challenge at its end: at
                    // offset 128 for a 256-byte key and offset 0 for a 128-byte key. Comparing the
                    // hex strings of both arrays is a byte-for-byte equality test.
                    Array.Copy(outbuf, (int)(keyLength - challenge_len), tmpbuf, 0, challenge_len);

                    if (HexEncoding.ToString(ret2) != HexEncoding.ToString(tmpbuf))
                    {
                        SetError(-1, "Challenge and response do not match. Card not authenticated.");
                        return (-1);
                    }
                    else
                    {
                        return (0);
                    }
                }
                else
                {
                    SetError(-1, "ERROR DECRYPTING RESPONSE");
                    return (-1);
                }
            }
            catch (Exception e)
            {
                SetError(-1, "Exception decrypting challenge - " + e.Message);
                return (-1);
            }

        }

        public int PAKAuthenticate(byte[] pak, string pin)
        {
            // Same challenge check as CAKAuthenticate, but against key reference 0x9A and only
            // after the PIV PIN verifies. A failed select or PIN returns -1.
            byte[] recvBytes = new byte[0x0800];
            int rval;
            byte[] sendBytes = new byte[0x0800];
            int sendBytesOffset = 0;
            int recvLength = 258;
            int rsaAlg;
            int keyRef = 0x9a;
            int ret;

            byte[] ret2 = new byte[2048];


            if ((ret = SelectApplet(PIVAID)) != 0)
            {
                return (-1); // they need to reauth
            }

            if ((ret = VerifyPin(pin, Card.PIN_TYPE.PIV)) != 0)
            {
                return (-1); // they need to reauth
            }


            X509Certificate2 mycert = new X509Certificate2();

            System.Security.Cryptography.RSACryptoServiceProvider sigkey;

            try
            {
                mycert.Import(pak);
                // The cast throws for a key of another type, and the handler reports that as an
                // unloadable certificate with ERR_GENERAL.
                sigkey = (RSACryptoServiceProvider) mycert.PublicKey.Key;
               
            }
            catch (Exception)
            {
                DoLog("ERROR: Can't load certificate");
                SetError(ERR_GENERAL, "Can't load certificate");
                return (ERR_GENERAL);
            }

            DoLog("PAK - Algorithm: " + mycert.GetKeyAlgorithm() + Environment.NewLine);
            DoLog("PAK - Key Size : " + sigkey.KeySize + Environment.NewLine);

            System.Security.Cryptography.X509Certificates.PublicKey pk = mycert.PublicKey;

            byte[] der = mycert.Export(X509ContentType.Cert);

            long keyLength = pk.Key.KeySize / 8;

            if (keyLength < 11)
            {
                DoLog("ERROR: Invalid Key Length ->" + Convert.ToString(keyLength));
                SetError(-1, "Invalid Key Length ->" + Convert.ToString(keyLength));
                return (-1);
            }
            int challenge_len = 128;
            try
            {
                using (RNGCryptoServiceProvider r = new RNGCryptoServiceProvider())
                {
                    ret2 = new byte[challenge_len];
                    r.GetBytes(ret2);
                }
            }
            catch (Exception e)
            {
                SetError(-1, challenge_len + "-" + e.Message);
                return (-1);
            }


            switch (keyLength)
            {
                case 128: rsaAlg = 0x06;
                    break;
                case 256: rsaAlg = 0x07;
                    break;
                default: 
                    DoLog("ERROR: Invalid key length" + keyLength);
                    SetError(-1, "Invalid key length"); 
                    return (-1); //error
            }

            /* Formulate the Dynamic_Auth_Template request (ISO 7816-8 section 5.6) */
            sendBytes[0] = 0x00; //CLA
            sendBytes[1] = 0x87; //INS - GENERAL_AUTH
            sendBytes[2] = (byte)rsaAlg; //P1 - RSA algorithm
            sendBytes[3] = (byte)keyRef; //P2 - PIV Authentication key-ref from SP800-78

            sendBytes[5] = 0x7c; //Tag Dynamic_Auth_Template
            sendBytesOffset = 6;
            if ((challenge_len + 1) > 127)
            {
                sendBytes[sendBytesOffset++] = 0x81;
                sendBytes[sendBytesOffset++] = (byte)(challenge_len + 5);
            }
            else
            {
                sendBytes[sendBytesOffset++] = (byte)(challenge_len + 4);
            }
            sendBytes[sendBytesOffset++] = 0x82;
            sendBytes[sendBytesOffset++] = 0x00;
            sendBytes[sendBytesOffset++] = 0x81;
            if (challenge_len > 127)
            {
                sendBytes[sendBytesOffset++] = 0x81;
                sendBytes[sendBytesOffset++] = (byte)challenge_len;
            }
            else
            {
                sendBytes[sendBytesOffset++] = (byte)challenge_len;
            }

            try
            {
                Array.Copy(ret2, 0, sendBytes, sendBytesOffset, challenge_len);
            }
            catch (Exception e)
            {
                SetError(-1, "Unable to copy challenge -" + e.Message);
                return (-1);
            }
            // Lc covers the template and challenge, 136 bytes for the fixed 128-byte challenge.
            sendBytes[4] = (byte)(sendBytesOffset - 5 + challenge_len);

            //send the challenge to the card
            try
            {
                DoLog("PAK AUTHENTICATE");
                DoLog("==>" + HexEncoding.ToString(sendBytes, sendBytesOffset + challenge_len));
                int x = SCReader.ExchangeData(sendBytes, sendBytesOffset + challenge_len, ref recvBytes, ref recvLength);
                DoLog("<==" + HexEncoding.ToString(recvBytes, recvLength));
                if (x != 0)
                {
                    DoLog("ERROR: " + SCReader.ErrString);
                    SetError(-1, "Unable to send authenticate msg - (" + SCReader.ErrCode + ") " + SCReader.ErrString);
                    return (-1);
                }
                byte r1 = recvBytes[recvLength - 2];
                byte r2 = recvBytes[recvLength - 1];

                int datalen = recvLength - 2;
                if (r1 == 0x61)
                {
                    int maxlen = 1024;
                    byte[] fulldata = new byte[maxlen];
                    if (getAllResponse(r2, ref fulldata, ref maxlen) != 0)
                    {
                        SetError(-1, "Could not retrieve entire challange response");
                        return (-1);
                    }
                    Array.Copy(fulldata, 0, recvBytes, datalen, maxlen);
                    datalen += maxlen;
                }
                else if (r1 != 0x90)
                {
                    SetError(-1, "Error getting auth response");
                    return (-1);
                }
            }
            catch (Exception e)
            {
                SetError(-1, "Exception sending challenge apdu - " + e.Message);
                return (-1);
            }

            //check the challenge response
            if (recvBytes[0] != 0x7C)
            {
                SetError(-1, "Auth - wrong tag");
                return (-1);
            }

            rval = 0;

            int rvallen = ber_tlv_length(recvBytes, ref rval);
            if (recvBytes[rval] != 0x82)
            {
                SetError(-1, "Auth - wrong response type");
                return (-1);
            }

            rvallen = ber_tlv_length(recvBytes, ref rval);
            try
            {
                byte[] outbuf = new byte[256];
                byte[] cryptbytes = new byte[rvallen];
                Array.Copy(recvBytes, rval, cryptbytes, 0, rvallen);

                outbuf = OpenSSL.X509.X509Certificate.FromDER(new BIO(der)).PublicKey.GetRSA().PublicDecrypt(cryptbytes, OpenSSL.Crypto.RSA.Padding.None);

                if (outbuf.Length > 0)
                {
                    byte[] tmpbuf = new byte[challenge_len];
                    // The challenge is expected in the last 128 bytes of the decrypted block.
                    Array.Copy(outbuf, (int)(keyLength - challenge_len), tmpbuf, 0, challenge_len);

                    if (HexEncoding.ToString(ret2) != HexEncoding.ToString(tmpbuf))
                    {
                        SetError(-1, "Challenge and response do not match. Card not authenticated.");
                        return (-1);
                    }
                    else
                    {
                        return (0);
                    }
                }
                else
                {
                    SetError(-1, "ERROR DECRYPTING RESPONSE");
                    return (-1);
                }
            }
            catch (Exception e)
            {
                SetError(-1, "Exception decrypting challnge - " + e.Message);
                return (-1);
            }

        }

        private void DoLog(String logstr)
        {
            // Log lines are delivered synchronously on the calling thread and dropped when nobody
            // subscribes.
            if (LogEvent != null)
            {
                LogEvent(logstr);
            }
        }
    }
}
