/*
 * Drives an EV1/EV2 smart card through a PC/SC reader. ExchangeData wraps each native command byte
 * sequence in an ISO 7816 APDU, and the card's status byte and data land in the shared
 * rxBuff/rxLen. Callers run Connect, then SelectApp and AuthenticateDES or AuthenticateAES, before
 * the key, file and data commands. Each command sends its bytes, then reads the reply through one
 * of the GetResponse overloads. After AES authentication, sessionKey and iVector hold the chaining
 * state: UpdateIV runs a CMAC over each command, and replies are checked against a CMAC or
 * decrypted with that IV, so commands must run in the order the card receives them.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using IniFileLib;

namespace SmartCardLib
{
    /// <summary>
    /// Receive buffers and session state are shared by all methods, so each reply in rxBuff must be
    /// read before the next exchange overwrites it.
    /// </summary>
    internal class DESFireEV1
    {
        public enum COMM_TYPE : byte
        {
            PLAIN = 0x00,
            MAC = 0x01,
            ENCRYPT = 0x03
        }

        /// <summary>
        /// Offsets into the GetVersion reply used by Connect: bytes 0, 3 and 4 are compared with
        /// fixed values, and UID_SIZE bytes starting at offset 14 become the returned UID.
        /// </summary>
        private const int VDATA_MAN = 0;
        private const int VDATA_MAJOR = 3;
        private const int VDATA_MINOR = 4;
        private const int VDATA_UID = 14;

        private const int UID_SIZE = 7;

        /// <summary>
        /// authMode selects the secure messaging: MODE_AES turns on CMAC chaining in UpdateIV and
        /// the CMAC checks in GetResponse, while MODE_NDES leaves commands and replies unprotected.
        /// </summary>
        private const int MODE_NDES = 0;
        private const int MODE_TDES = 1;
        private const int MODE_AES = 2;

        private PCSCUtils SCReader;
        private EV1Crypto Crypto = new EV1Crypto();

        private Byte[] recvBytes = new Byte[69];
        private int recvLen = 0;

        /// <summary>
        /// apduTx/apduRx hold the raw ISO 7816 frames; 69 bytes fits the largest command built
        /// here, a WriteData frame of CLA, INS, P1, P2, Lc, 53 data bytes and Le (59 bytes).
        /// </summary>
        private Byte[] apduRx = new Byte[69];
        private int apduRxLen = 0;
        private Byte[] apduTx = new Byte[69];

        /// <summary>
        /// rxBuff holds the unwrapped reply: byte 0 is the card's status code and bytes 1..rxLen-1
        /// are the data, so rxLen counts the status byte too.
        /// </summary>
        private Byte[] rxBuff = new Byte[69];
        private int rxLen = 0;

        /// <summary>
        /// AES chaining vector: null until an authentication sets it to zeros, then replaced by
        /// UpdateIV, encrypted commands and encrypted reads; these must happen in the card's
        /// command order or this object's IV no longer matches the card's.
        /// </summary>
        private Byte[] iVector = null;

        /// <summary>
        /// Application ID that Connect selects; SelectApp sends it in reverse byte order.
        /// </summary>
        private Byte[] cardApp = new Byte[3];

        private int authMode = MODE_NDES;
        /// <summary>
        /// Built from the two challenges at the end of a successful authentication and used as the
        /// key for CMAC, AES encryption and ChangeKeyDES.
        /// </summary>
        private Byte[] sessionKey = null;

        public DESFireEV1(PCSCUtils cardReader)
        {
            SCReader = cardReader;
        }

        /// <summary>
        /// Checks for a card through its ATR, selects cardApp and reads the version data. The reply
        /// is accepted only when byte 0 is 0x04, byte 3 is 0x01 or 0x12 and byte 4 is 0x00. Returns
        /// the 7 UID bytes copied from offset 14 of that reply.
        /// </summary>
        public Byte[] Connect()
        {
            string	szResult;
            Byte[]	UID = new Byte[7];
            Byte[]	vdata = null;

            // Reset before any exchange so an AES session left from an earlier card does not make
            // GetVersion's reply go through CMAC checking.
            authMode = MODE_NDES;

            szResult = SCReader.GetATRString();

            if (szResult == null)
                throw new Exception("Error getting ATR: " + SCReader.ErrString);

            try
            {
                SelectApp(cardApp);

                vdata = GetVersion();

                if ((vdata[VDATA_MAN] != 0x04) || 
                    ((vdata[VDATA_MAJOR] != 0x01) && (vdata[VDATA_MAJOR] != 0x12)) || 
                    (vdata[VDATA_MINOR] != 0x00))
                    throw new Exception("Not an EV1 or EV2 card");

                Array.Copy(vdata, VDATA_UID, UID, 0, UID_SIZE);

            }
            catch
            {
                throw;
            }

            return UID;
        }

        /// <summary>
        /// The AID goes out low byte first, so appid {0x01,0x02,0x03} is sent as 0x5A 0x03 0x02
        /// 0x01. authMode is cleared before the exchange, so the status check and later commands
        /// run without CMAC until a new Authenticate call.
        /// </summary>
        public void SelectApp(Byte[] appid)
        {
            Byte[] appdata = new Byte[4] { 0x5a, appid[2], appid[1], appid[0] };
            
            authMode = MODE_NDES;

            try
            {
                ExchangeData(appdata, appdata.Length);
            }
            catch
            {
                throw;
            }

            // Only status 0x00 counts as success; no reply data is read.
            if (rxBuff[0] != 0x00)
                throw new Exception("SelectApp: " + GetError(rxBuff[0]));
        }

        /// <summary>
        /// Reads the version data, collecting every 0xAF continuation frame through GetResponse;
        /// the combined reply must fit the 29-byte buffer.
        /// </summary>
        public Byte[] GetVersion()
        {
            Byte[]	Version = new Byte[29];
            Byte[]	InBuffer = new Byte[] { 0x60 };

            try
            {
                ExchangeData(InBuffer, InBuffer.Length);

                // In AES mode the command byte enters the CMAC chain so GetResponse can verify the
                // reply's CMAC; doing this after ExchangeData works because ExchangeData never
                // touches iVector.
                UpdateIV(InBuffer, 0, InBuffer.Length);

                GetResponse(ref Version, false);

                return Version;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the two reply bytes; in AES mode the command byte is CMAC'd first so the reply's
        /// CMAC can be verified and stripped.
        /// </summary>
        public Byte[] GetKeySettings()
        {
            Byte[] inBuffer = new Byte[] { 0x45 };
            Byte[] result = new Byte[2];

            try
            {
                UpdateIV(inBuffer, 0, 1);

                ExchangeData(inBuffer, inBuffer.Length);

                GetResponse(ref result, false);

                return result;
            }
            catch
            {
                throw;
            }
        }

        public Byte[] GetFileSettings(int fileNo)
        {
            Byte[]	fileSet = new Byte[7];
            Byte[]	inBuffer = new Byte[] { 0xf5, 0x00 };

            if (fileNo > 31)
                throw new Exception("GetFileSettings: Invalid File Number > 31");

            try
            {
                inBuffer[1] = (Byte)fileNo;

                UpdateIV(inBuffer, 0, 2);

                ExchangeData(inBuffer, inBuffer.Length);

                GetResponse(ref fileSet, false);

                return fileSet;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends 0x5F, the file number, comSet and the two access bytes in BitConverter order (low
        /// byte first on little-endian hosts).
        /// </summary>
        public void ChangeFileSettings(int fileNo, Byte comSet, UInt16 access)
        {
            int		i = 0;
            Byte[]	inBuffer = new Byte[18];

            if (fileNo > 31)
                throw new Exception("ChangeFileSettings: Invalid File Number > 31");

            inBuffer[i++] = 0x5f;
            inBuffer[i++] = (Byte)fileNo;
            inBuffer[i++] = comSet;
            Array.Copy(BitConverter.GetBytes(access), 0, inBuffer, i, 2);
            i += 2;

            // In AES mode, comSet and the access bytes plus a CRC32 over all five command bytes
            // are zero-padded to one 16-byte block and encrypted with the session key and current
            // IV. The ciphertext replaces the plain settings from index 2, giving an 18-byte
            // command, and also becomes the new IV.
            if (authMode == MODE_AES)
            {
                Byte[]	toEncrypt = new Byte[16];

                Array.Copy(inBuffer, 2, toEncrypt, 0, 3);
                Array.Copy(Crypto.ComputeCRC32Bytes(inBuffer, i), 0, toEncrypt, 3, 4);
                
                i = 2;
                Array.Copy(Crypto.AES128(true, sessionKey, iVector, toEncrypt, 16), 0, inBuffer, i, 16);
                Array.Copy(inBuffer, i, iVector, 0, 16);
                i += 16;
            }
            else if (authMode != MODE_NDES)
                throw new Exception("ChangeFileSettings: Auth Mode Not Supported");

            try
            {
                ExchangeData(inBuffer, i);
                // Checks status 0x00 and, in AES mode, the CMAC over that status byte.
                GetResponse();
            }
            catch (Exception ex)
            {
                throw new Exception("ChangeFileSettings: " + ex.Message);
            }
        }

        /// <summary>
        /// Uses the ChangeFileSettings scheme with one setting byte. In AES mode, setting plus the
        /// CRC32 of (0x54, setting) is padded, encrypted into bytes 1..16 and kept as the new IV.
        /// 17 bytes are sent in both modes, so in plain mode the setting is followed by 15 zero
        /// bytes.
        /// </summary>
        public void ChangeKeySettings(Byte setting)
        {
            Byte[] inBuffer = new Byte[17];

            inBuffer[0] = 0x54;
            inBuffer[1] = setting;

            if (authMode == MODE_AES)
            {
                Byte[]	toEncrypt = new Byte[16];

                toEncrypt[0] = setting;
                Array.Copy(Crypto.ComputeCRC32Bytes(inBuffer, 2), 0, toEncrypt, 1, 4);
                Array.Copy(Crypto.AES128(true, sessionKey, iVector, toEncrypt, 16), 0, inBuffer, 1, 16);
                Array.Copy(inBuffer, 1, iVector, 0, 16);
            }
            else if (authMode != MODE_NDES)
                throw new Exception("ChangeKeySettings: Auth Mode Not Supported");

            try
            {
                ExchangeData(inBuffer, 17);

                GetResponse();
            }
            catch (Exception ex)
            {
                throw new Exception("ChangeFileSettings: " + ex.Message);
            }
        }

        /// <summary>
        /// Two-pass DES challenge with the given key. The card sends enc(RndB); the reader answers
        /// with RndA and RndB rotated left one byte, both run through chained DESDecrypt; the card
        /// must return RndA rotated. On success the session key is built from the challenges, and
        /// authMode stays MODE_NDES, so no CMAC checks follow.
        /// </summary>
        public void AuthenticateDES(Byte[] key, int keyNumber)
        {
            int		recBufCnt;
            Byte[]	encRndB = new Byte[8];
            Byte[]	decRndB = null;
            Byte[]	decRndA = new Byte[8];
            Byte[]	decRndAB = new Byte[16];
            Byte	temp;
            int		i;

            Byte[] outBuffer = new Byte[17];

            outBuffer[0] = 0x0a;
            outBuffer[1] = (Byte)keyNumber;

            try
            {
                ExchangeData(outBuffer, 2);
            }
            catch
            {
                throw;
            }

            if (rxBuff[0] != 0xaf)
                throw new Exception("AuthenticateDES - " + GetError(rxBuff[0]));

            // rxLen includes the status byte, so exactly 8 data bytes (one DES block) are
            // required.
            recBufCnt = rxLen - 1;

            if (recBufCnt != 8)
                throw new Exception("AuthenticateDES: rndB - not enough data " + recBufCnt.ToString());

            Array.Copy(rxBuff, 1, encRndB, 0, 8);

            decRndB = Crypto.DESDecrypt(key, encRndB);

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(decRndA);

            // encRndB is reused to hold RndB rotated left one byte, so B0..B7 becomes B1..B7,B0.
            Array.Copy(decRndB, 1, encRndB, 0, 7);
            encRndB[7] = decRndB[0];

            byte[]	encRndA = new byte[16];

            // The outgoing blocks come from DESDecrypt: block one is D(RndA), block two is
            // D(rotated RndB XOR block one), a CBC-style chain with decryption as the sending
            // cipher.
            Array.Copy(Crypto.DESDecrypt(key, decRndA), encRndA, 8);

            for (i = 0; i < 8; i++)
                encRndB[i] ^= encRndA[i];

            Array.Copy(Crypto.DESDecrypt(key, encRndB), 0, encRndA, 8, 8);

            outBuffer[0] = 0xaf;

            Array.Copy(encRndA, 0, outBuffer, 1, 16);

            try
            {
                ExchangeData(outBuffer, 17);
            }
            catch
            {
                throw;
            }

            if (rxBuff[0] != 0x00)
                throw new Exception("AuthenticateDES - " + GetError(rxBuff[0]));

            recBufCnt = rxLen - 1;

            if (recBufCnt != 8)
                throw new Exception("AuthenticateDES: rndA - not enough data " + recBufCnt.ToString());

            // The card's single block holds RndA rotated left; it is decrypted here and rotated
            // right below before the comparison.
            Array.Copy(rxBuff, 1, encRndB, 0, 8);

            decRndAB = Crypto.DESDecrypt(key, encRndB);

            // Rotates right by one byte, turning A1..A7,A0 back into A0..A7.
            temp = decRndAB[7];

            Array.Copy(decRndAB, 0, decRndAB, 1, 7);

            decRndAB[0] = temp;

            for (i = 0; i < 8; i++)
            {
                if (decRndA[i] != decRndAB[i])
                    throw new Exception("AuthenticateDES: compare failed");
            }

            // Session key is RndA[0..3] followed by RndB[0..3], repeated to fill 16 bytes; iVector
            // resets to eight zero bytes.
            sessionKey = new Byte[16];
            Array.Copy(decRndA, 0, sessionKey, 0, 4);
            Array.Copy(decRndB, 0, sessionKey, 4, 4);
            Array.Copy(sessionKey, 0, sessionKey, 8, 8);

            iVector = new Byte[8];

            authMode = MODE_NDES;
        }

        /// <summary>
        /// The card's 16-byte enc(RndB) is decrypted with a zero IV. The reader sends enc(RndA +
        /// RndB rotated left), chained from the card's ciphertext, then checks that the decrypted
        /// reply equals RndA after rotating right. A status other than 0xAF then 0x00, a reply that
        /// is not exactly 16 data bytes, or a mismatch throws and leaves sessionKey, iVector and
        /// authMode as they were.
        /// </summary>
        public void AuthenticateAES(Byte[] key, int keyNumber)
        {
            Byte[]	iv = new Byte[16];
            Byte[]	encRndB = new Byte[16];
            Byte[]	decRndB = new Byte[16];
            Byte[]	decRndA = new Byte[16];
            Byte[]	decRndAB = new Byte[32];
            Byte[]	encRndAB;
            Byte	temp;
            int		recBufCnt;
            int		i;

            Byte[] outBuffer = new Byte[34];

            outBuffer[0] = 0xaa;
            outBuffer[1] = (Byte)keyNumber;

            try
            {
                ExchangeData(outBuffer, 2);
            }
            catch
            {
                throw;
            }

            if (rxBuff[0] != 0xaf)
                throw new Exception("AuthenticateAES - " + GetError(rxBuff[0]));

            recBufCnt = rxLen - 1;

            if (recBufCnt != 16)
                throw new Exception("AuthenticateAES: rndB - not enough data " + recBufCnt.ToString());

            Array.Copy(rxBuff, 1, encRndB, 0, 16);

            decRndB = Crypto.AES128(false, key, iv, encRndB, 16);

            // All 32 bytes are randomized, but only bytes 0..15 serve as RndA; bytes 16..31 are
            // overwritten next with RndB rotated left.
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(decRndAB);

            Array.Copy(decRndB, 1, decRndAB, 16, 15);
            decRndAB[31] = decRndB[0];

            // The IV is the card's ciphertext encRndB, continuing the CBC chain from the card's
            // first message.
            encRndAB = Crypto.AES128(true, key, encRndB , decRndAB, 32);

            outBuffer[0] = 0xaf;

            Array.Copy(encRndAB, 0, outBuffer, 1, 32);

            try
            {
                ExchangeData(outBuffer, 33);
            }
            catch
            {
                throw;
            }

            if (rxBuff[0] != 0x00)
                throw new Exception("AuthenticateAES - " + GetError(rxBuff[0]));

            recBufCnt = rxLen - 1;

            if (recBufCnt != 16)
                throw new Exception("AuthenticateAES: rndA - not enough data " + recBufCnt.ToString());

            // The chain continues again: the IV for decrypting the card's reply is the last
            // ciphertext block this side sent.
            Array.Copy(encRndAB, 16, iv, 0, 16);
            Array.Copy(rxBuff, 1, encRndB, 0, 16);

            decRndA = Crypto.AES128(false, key, iv, encRndB, 16);

            temp = decRndA[15];
            Array.Copy(decRndA, 0, decRndA, 1, 15);
            decRndA[0] = temp;

            for (i = 0; i < 16; i++)
            {
                if (decRndA[i] != decRndAB[i])
                    throw new Exception("AuthenticateAES failed");
            }

            // Session key is RndA[0..3], RndB[0..3], RndA[12..15], RndB[12..15]. The IV resets to
            // 16 zero bytes, and MODE_AES enables CMAC chaining for the commands that follow.
            sessionKey = new Byte[16];
            Array.Copy(decRndA, 0, sessionKey, 0, 4);
            Array.Copy(decRndB, 0, sessionKey, 4, 4);
            Array.Copy(decRndA, 12, sessionKey, 8, 4);
            Array.Copy(decRndB, 12, sessionKey, 12, 4);

            iVector = new Byte[16];

            authMode = MODE_AES;
        }

        /// <summary>
        /// The AID is sent low byte first, as in SelectApp, followed by the two key setting bytes;
        /// in AES mode the six command bytes are CMAC'd so GetResponse can verify the reply.
        /// </summary>
        public void CreateApplication(Byte[]aid, Byte keyatt1, Byte keyatt2)
        {
            Byte[] outBuffer = new Byte[6];

            outBuffer[0] = 0xca;
            outBuffer[1] = aid[2];
            outBuffer[2] = aid[1];
            outBuffer[3] = aid[0];
            outBuffer[4] = keyatt1;
            outBuffer[5] = keyatt2;

            try
            {
                ExchangeData(outBuffer, outBuffer.Length);

                UpdateIV(outBuffer, 0, outBuffer.Length);

                GetResponse();
            }
            catch
            {
                throw; 
            }
        }

        public void ChangeKeyDES(int keyNo, Byte[] newKey, int version)
        {
            Byte[] output = new Byte[26];

            // When either of the top two bits of keyNo is set, the low five bits must be zero
            // (0x80 passes, 0x81 throws); otherwise key numbers above 14 (VDATA_UID) are rejected.
            if ((keyNo & 0xC0) > 0)
            {
                if ((keyNo & 0x1F) != 0)
                    throw new Exception("ChangeKey: Mode bits only for PICC master key");
            }
            else
            {
                if (keyNo > VDATA_UID)
                    throw new Exception("ChangeKey: KeyNumber is greater than 14");
            }

            output[0] = 0xC4;
            output[1] = (Byte)keyNo;

            Byte[] enc = new Byte[24];

            // Builds a 24-byte plaintext: newKey bytes 0..7, then bytes 8..15 if newKey is longer
            // than 8 (else bytes 0..7 again), then a CRC16 over those 16 bytes at 16..17; bytes
            // 18..23 stay zero.
            Array.Copy(newKey, 0, enc, 0, 8);
            Array.Copy(newKey, newKey.Length > 8 ? 8 : 0, enc, 8, 8);
            Array.Copy(Crypto.ComputeCRC16Bytes(enc, 16), 0, enc, 16, 2);

            // Encrypted under the session key with DESNative. authMode is then forced to
            // MODE_NDES, so the reply's status is checked without a CMAC.
            Array.Copy(Crypto.DESNative(true, sessionKey, enc, 24), 0, output, 2, 24);

            authMode = MODE_NDES;

            try
            {
                ExchangeData(output, 26);
                GetResponse();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the new key itself, not XORed with an old one. The plaintext is key, version byte,
        /// a CRC32 over 0xC4, keyNo, key and version, then zero padding to 32 bytes, CBC-encrypted
        /// from the session IV. authMode then drops to MODE_NDES, so the reply is not CMAC-checked
        /// and later commands run unprotected until the next authentication.
        /// </summary>
        public void ChangeKeyAES(int keyNo, Byte[] newKey, int version)
        {
            Byte[] output = new Byte[34];

            if ((keyNo & 0xC0) > 0)
            {
                if ((keyNo & 0x1F) != 0)
                    throw new Exception("ChangeKeyAES: Mode bits only for PICC master key");
            }
            else
            {
                if (keyNo > VDATA_UID)
                    throw new Exception("ChangeKeyAES: KeyNumber is greater than 14");
            }

            output[0] = 0xC4;
            output[1] = (Byte)keyNo;

            Array.Copy(newKey, 0, output, 2, 16);
            output[18] = (Byte)version;

            // The CRC32 covers output[0..18], command byte and key number included; it lands at
            // 19..22, and bytes 23..33 stay zero as padding.
            Array.Copy(Crypto.ComputeCRC32Bytes(output, 19), 0, output, 19, 4);

            Byte[] enc = new Byte[32];

            Array.Copy(output, 2, enc, 0, 32);
            Array.Copy(Crypto.AES128(true, sessionKey, iVector, enc, 32), 0, output, 2, 32);
            // The last ciphertext block (output[18..33]) becomes the IV, continuing the CBC chain.
            Array.Copy(output, 18, iVector, 0, 16);
            
            authMode = MODE_NDES;

            try
            {
                ExchangeData(output, 34);
                GetResponse();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the XOR of the old and new keys and the version byte. A CRC32 over command, key
        /// number, XORed key and version goes at 19..22, and a CRC32 over the new key alone at
        /// 23..26; bytes 27..33 are zero padding. authMode stays AES, so GetResponse verifies the
        /// reply CMAC against the updated IV.
        /// </summary>
        public void ChangeKeyAES(int keyNo, Byte[] oldkey, Byte[] newKey, int version)
        {
            Byte[] output = new Byte[34];

            if ((keyNo & 0xC0) > 0)
            {
                if ((keyNo & 0x1F) != 0)
                    throw new Exception("ChangeKeyAES: Mode bits only for PICC master key");
            }
            else
            {
                if (keyNo > VDATA_UID)
                    throw new Exception("ChangeKeyAES: KeyNumber is greater than 14");
            }

            output[0] = 0xC4;
            output[1] = (Byte)keyNo;

            for (int i = 0; i < 16; i++)
                output[i + 2] = (Byte)(oldkey[i] ^ newKey[i]);

            output[18] = (Byte)version;

            Array.Copy(Crypto.ComputeCRC32Bytes(output, 19), 0, output, 19, 4);
            Array.Copy(Crypto.ComputeCRC32Bytes(newKey, 16), 0, output, 23, 4);

            Byte[] enc = new Byte[32];

            Array.Copy(output, 2, enc, 0, 32);
            Array.Copy(Crypto.AES128(true, sessionKey, iVector, enc, 32), 0, output, 2, 32);
            Array.Copy(output, 18, iVector, 0, 16);

            try
            {
                ExchangeData(output, 34);
                GetResponse();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Access rights go out as two bytes and size as its low three bytes in BitConverter order,
        /// so 0x01000010 is sent as 0x000010. In AES mode the eight command bytes are CMAC'd for
        /// the reply check.
        /// </summary>
        public void CreateFile(int fileNumber, Byte comSet, UInt16 access, int size)
        {
            Byte[] output = new Byte[8];

            if (fileNumber > 31)
                throw new Exception("CreateFile: File Number > 31");
            
            Byte[] bAccess = BitConverter.GetBytes(access);
            Byte[] bSize = BitConverter.GetBytes(size);

            output[0] = 0xCD;
            output[1] = (Byte)fileNumber;
            output[2] = comSet;
            output[3] = bAccess[0];
            output[4] = bAccess[1];
            output[5] = bSize[0];
            output[6] = bSize[1];
            output[7] = bSize[2];
        
            try
            {
                ExchangeData(output, 8);

                UpdateIV(output, 0, 8);

                GetResponse();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes length bytes from data in plain, split into frames. The first frame carries up to
        /// 54 bytes (command byte plus 53); each later frame is 0xAF plus up to 53 bytes and is
        /// sent only after the card answered 0xAF. For length 100, the 108-byte command goes out as
        /// frames of 54, 54 and 2 bytes.
        /// </summary>
        public void WriteData(int fileNo, int offSet, int length, Byte[] data)
        {
            Byte[]	output = new Byte[54];
            Byte[]	buff;
            Byte[]	temp = new Byte[8];
            
            int	    pos = 0;
            int	    outLen = 0;

            if (fileNo > 31)
                throw new Exception("WriteData: File Number > 31");
            
            temp[pos++] = 0x3D;
            temp[pos++] = (Byte)fileNo;

            Byte[]	bOffset = BitConverter.GetBytes(offSet);

            // Offset and length each go out as their low three bytes in BitConverter order.
            Array.Copy(bOffset, 0, temp, pos, 3);
            pos += 3;

            Byte[]	bLength = BitConverter.GetBytes(length);

            Array.Copy(bLength, 0, temp, pos, 3);
            pos += 3;

            using (MemoryStream memWrite = new MemoryStream())
            {
                memWrite.Write(temp, 0, pos);
                // data must contain at least length bytes, otherwise MemoryStream.Write throws.
                memWrite.Write(data, 0, length);

                buff = memWrite.ToArray();
            }

            // In AES mode the whole command, header and data together, is CMAC'd once before
            // framing, so the final GetResponse can verify the card's CMAC.
            UpdateIV(buff, 0, buff.Length);

            outLen = (buff.Length > 54 ? 54 : buff.Length);
            Array.Copy(buff, output, outLen);
            pos = outLen;

            try
            {
                ExchangeData(output, outLen);
            }
            catch
            {
                throw;
            }

            while (pos < buff.Length)
            {
                if (rxBuff[0] != 0xAF)
                    throw new Exception("WriteData: Not all data written");
                output[0] = 0xAF;
                outLen = (buff.Length - pos) > 53 ? 53 : buff.Length - pos;
                Array.Copy(buff, pos, output, 1, outLen);
                pos += outLen;
                outLen++;
                try
                {
                    ExchangeData(output, outLen);
                }
                catch
                {
                    throw;
                }
            }

            try
            {
                // After the last frame the card's status must be 0x00 and, in AES mode, its CMAC
                // must match.
                GetResponse();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// In plain mode, returns GetResponse's byte count, with the CMAC already checked and
        /// removed in AES mode. In encrypted mode, the reply is decrypted with the session key and
        /// IV, and the return value is the ciphertext length, not length: 16 for length 10.
        /// </summary>
        public int ReadData(int fileNo, int offset, int length, ref Byte[] buffer, bool encrypted)
        {
            Byte[] inBuffer = new Byte[8];

            int pos = 0;
            int recved = 0;

            if (fileNo > 31)
                throw new Exception("Read Data: Invalid File Number > 31");

            inBuffer[pos++] = 0xbd;
            inBuffer[pos++] = (Byte)fileNo;
            Array.Copy(BitConverter.GetBytes(offset), 0, inBuffer, pos, 3);
            pos += 3;
            Array.Copy(BitConverter.GetBytes(length), 0, inBuffer, pos, 3);
            pos += 3;

            try
            {
                UpdateIV(inBuffer, 0, inBuffer.Length);
                
                ExchangeData(inBuffer, inBuffer.Length);

                if (encrypted)
                {
                    if (authMode != MODE_AES)
                        throw new Exception("Read Data: Not Authenticated for encrypted transfer");

                    // Blocks needed for length data bytes plus a 4-byte CRC32, rounded up: length
                    // 10 gives (10+19)/16 = 1, length 13 gives 32/16 = 2 because 17 bytes exceed
                    // one block.
                    int numBlk = (length + 19) / 16;

                    Byte[] inData = new Byte[numBlk * 16];

                    recved = GetResponse(ref inData, true);

                    Byte[] recvBuffer = Crypto.AES128(false, sessionKey, iVector, inData, recved);

                    // The IV becomes the last ciphertext block received, keeping the CBC chain in
                    // step for the next command.
                    Array.Copy(inData, recved - 16, iVector, 0, 16);
                    Array.Copy(recvBuffer, 0, inData, 0, length);

                    // The CRC32 is computed over the plain data followed by one 0x00 byte and
                    // compared with the 4 bytes that follow the data in the decrypted reply.
                    inData[length] = 0;

                    Byte[] CRCCalc = Crypto.ComputeCRC32Bytes(inData, length + 1);

                    for (int i = 0; i < 4; i++)
                    {
                        if (CRCCalc[i] != recvBuffer[length + i])
                            throw new Exception("Read Data: Invalid CRC");
                    }

                    // buffer must hold at least length bytes; only the data is copied out, not the
                    // CRC or padding.
                    Array.Copy(recvBuffer, buffer, length);
                }
                else
                    recved = GetResponse(ref buffer, false);
            }
            catch (Exception e)
            {
                throw new Exception("Read Data: " + e.Message);
            }

            return recved;
        }

        /// <summary>
        /// Sends a lone 0xAF to fetch the next reply frame; ExchangeData then builds a header-only
        /// APDU with no Lc.
        /// </summary>
        public void GetFrame()
        {
            byte[] inBuffer = new byte[1];

            inBuffer[0] = 0xaf;
            try
            {
                ExchangeData(inBuffer, inBuffer.Length);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Collects a reply that may span several frames, starting from the frame already in
        /// rxBuff. Each 0xAF frame's data is appended and the next frame fetched, until a final
        /// frame whose status must be 0x00. Returns the number of bytes copied into outData, which
        /// must be large enough to hold them.
        /// </summary>
        public int GetResponse(ref Byte[] outData, bool encrypted)
        {
            Byte[] tempBytes;
            int outLen;

            MemoryStream memWrite = new MemoryStream();

            while (rxBuff[0] == 0xaf)
            {
                memWrite.Write(rxBuff, 1, rxLen - 1);
                try
                {
                    GetFrame();
                }
                catch
                {
                    throw;
                }
            }

            if (rxBuff[0] != 0x00)
                throw new Exception("GetResponse: " + GetError(rxBuff[0]));

            // With an AES session and a plain reply, the final frame ends in an 8-byte CMAC
            // computed over all data followed by the status byte. The stream is therefore rebuilt
            // as data, status, MAC. The first 8 bytes of the new IV must equal the MAC, and the 9
            // trailing bytes are left out of outLen.
            if (authMode == MODE_AES && !encrypted)
            {
                // rxLen counts the status byte, so less than 9 cannot hold 8 MAC bytes.
                if (rxLen < 9)
                    throw new Exception("GetResponse: No CMAC Data");

                memWrite.Write(rxBuff, 1, rxLen - 9);
                memWrite.Write(rxBuff, 0, 1);
                memWrite.Write(rxBuff, rxLen - 8, 8);

                tempBytes = memWrite.ToArray();
                int mac = tempBytes.Length - 8;
                iVector = UpdateIV(tempBytes, 0, mac);
                               
                for (int i = 0; i < 8; i++)
                    if (iVector[i] != tempBytes[mac++])
                        throw new Exception("Get Response: CMAC Error");

                outLen = tempBytes.Length - 9;
            }
            else
            {
                // Plain sessions, and encrypted replies that the caller decrypts, keep the whole
                // final frame, including any CRC or padding.
                memWrite.Write(rxBuff, 1, rxLen - 1);
                tempBytes = memWrite.ToArray();
                outLen = tempBytes.Length;
            }

            Array.Copy(tempBytes, 0, outData, 0, outLen);

            return outLen;
        }

        /// <summary>
        /// Checks a single-frame reply with no data of its own: status must be 0x00, and in AES
        /// mode the CMAC over just the status byte must equal the 8 bytes after it. A 0xAF status
        /// is treated as an error here.
        /// </summary>
        public void GetResponse()
        {
            Byte[] value;

            if (rxBuff[0] != 0x00)
                throw new Exception("GetResponse: " + GetError(rxBuff[0]));

            if (authMode == MODE_AES)
            {
                value = UpdateIV(rxBuff, 0, 1);
                                               
                for (int i = 0; i < 8; i++)
                    if (value[i] != rxBuff[i + 1])
                        throw new Exception("GetResponse: CMAC Error");
            }

        }

        /// <summary>
        /// In AES mode the command byte enters the CMAC chain before sending so the reply's CMAC
        /// can be checked.
        /// </summary>
        public void Format()
        {
            Byte[]	inBuffer = new Byte[1] { 0xfc };

            try
            {
                UpdateIV(inBuffer, 0, inBuffer.Length);

                ExchangeData(inBuffer, inBuffer.Length);

                GetResponse();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Wraps a native command as an ISO 7816 APDU: CLA 0x90, INS = indata[0], P1 = P2 = 0, then
        /// Lc and the remaining inLen-1 bytes if any, and Le = 0. For indata {0x5A,0x03,0x02,0x01}
        /// it sends 90 5A 00 00 03 03 02 01 00.
        /// </summary>
        private void ExchangeData(Byte[] indata, int inLen)
        {
            int	cnt = 0;

            apduTx[cnt++] = 0x90;
            apduTx[cnt++] = indata[0];
            apduTx[cnt++] = 0x00;
            apduTx[cnt++] = 0x00;
            if (inLen > 1)
            {
                apduTx[cnt++] = (Byte)(inLen - 1);
                Array.Copy(indata, 1, apduTx, cnt, inLen - 1);
                cnt += inLen - 1;
            }
            apduTx[cnt++] = 0x00;

            // apduRxLen goes in as the buffer capacity and comes back as the received length.
            apduRxLen = apduRx.Length;
            if (SCReader.ExchangeData(apduTx, cnt, ref apduRx, ref apduRxLen) != 0)
                throw new Exception("Exchange: " + SCReader.ErrString);
            
            // The reply must end in a status word whose first byte is 0x91; any other status word
            // throws with both bytes shown. At least two received bytes are assumed.
            if (apduRx[apduRxLen - 2] != 0x91)
                throw new Exception("Exchange: Unknown Response " + string.Format("0x{0:X2} 0x{1:X2}", apduRx[apduRxLen - 2], apduRx[apduRxLen - 1]));

            // The second status byte moves to rxBuff[0], followed by the data before the status
            // word; a reply of 8 data bytes plus 91 AF gives rxBuff = AF + data and rxLen = 9.
            rxBuff[0] = apduRx[apduRxLen - 1];
            Array.Copy(apduRx, 0, rxBuff, 1, apduRxLen - 2);
            rxLen = apduRxLen - 1;
        }

        /// <summary>
        /// Outside AES mode it returns iVector unchanged (null before any authentication). In AES
        /// mode it replaces iVector with Crypto.CalculateCMAC over the given bytes, keyed by
        /// sessionKey and given the current iVector. The result feeds the next command and is also
        /// the expected MAC in GetResponse.
        /// </summary>
        private Byte[] UpdateIV(Byte[] data, int offset, int len)
        {
            if (authMode == MODE_AES)
                iVector = Crypto.CalculateCMAC(sessionKey, iVector, data, offset, len);

            return iVector;
        }

        /// <summary>
        /// Turns a card status byte from rxBuff[0] into an exception message; codes not listed come
        /// back as "Unknown Error Code: 0xNN".
        /// </summary>
        private string GetError(Byte errCode)
        {
            string	errStr;
            
            switch (errCode)
            {
                case 0x00:
                    errStr = "Successful Operation";
                    break;
                case 0x0C:
                    errStr = "No Changes Applied";
                    break;
                case 0x0E: 
                    errStr = "Out of Memory";
                    break;
                case 0x1C:
                    errStr = "Illegal Command Code";
                    break;
                case 0x1E:
                    errStr = "Data Integrity Error";
                    break;
                case 0x40:
                    errStr = "Invalid Key Number";
                    break;
                case 0x7E:
                    errStr = "Invalid Command Length";
                    break;
                case 0x9D:
                    errStr = "Permission Denied";
                    break;
                case 0x9E:
                    errStr = "Parameter Error";
                    break;
                case 0xA0:
                    errStr = "Application Not Found";
                    break;
                case 0xA1:
                    errStr = "Unrecoverable Application Error";
                    break;
                case 0xAE:
                    errStr = "Authentication Status Does Not Allow Command";
                    break;
                case 0xAF:
                    errStr = "Additional Data Frame Expected";
                    break;
                case 0xBE:
                    errStr = "Attempt to R/W Past End";
                    break;
                case 0xC1:
                    errStr = "Unrecoverable Card Error - Card Disabled";
                    break;
                case 0xCA:
                    errStr = "Command Aborted";
                    break;
                case 0xCD:
                    errStr = "Card Disabled";
                    break;
                case 0xCE:
                    errStr = "Application Limit Exceeded";
                    break;
                case 0xDE:
                    errStr = "Application/File Already Exists";
                    break;
                case 0xEE:
                    errStr = "Could Not Complete Operation";
                    break;
                case 0xF0:
                    errStr = "File Not Found";
                    break;
                case 0xF1:
                    errStr = "Unrecoverable File Error - File Disabled";
                    break;
                default:
                    errStr = "Unknown Error Code: " + string.Format("0x{0:X2}", errCode);
                    break;
            }

            return errStr;
        }
    }
}
