/*
 * Personalizes and reads a contactless card application through the Card object, keeping all key
 * material and cardholder fields as instance state between calls. Callers set keys and fields
 * through the setters and properties, then call Personalize, which connects, derives per-card keys
 * with DiversifyKey, replaces the card and application keys, writes the data files and finally
 * wipes the per-card state with ClearData. For reading, GetCard connects and authenticates with
 * the read key, after which ReadData or the private Read methods fetch files. Every record written
 * except the plain 16-byte data block carries an 8-byte CMAC from Signature, keyed by newDivOcpsk
 * and the card UID, which the readers recompute and compare.
 */
using System;
using System.Text;
using IniFileLib;

namespace SmartCardLib
{
    class InfinitasEV1
    {
        DESFireEV1 Card;      // Instance of Generic DESFire EV1 Interface card Class
        PCSCUtils SCReader;                 // Instance of SCReader class for this reader
        /// <summary>
        /// Supplies the CMAC used both for key diversification and for record signatures.
        /// </summary>
        EV1Crypto Crypto;
        byte[] _fingerprints;
        byte[] _wiegandData;
        byte[] _data;
        /// <summary>
        /// Application identifier used by the parameterless GetCard overload; Personalize and the
        /// other GetCard overload take the AID from the caller instead.
        /// </summary>
        byte[] InfinitasAppId = { 0xF5, 0x32, 0xF0 };
        /// <summary>
        /// Three-byte identifier that Personalize selects as its last step; nothing in this class
        /// writes to it after construction.
        /// </summary>
        byte[] cardApp = new byte[3];
        /// <summary>
        /// The current keys (Appmk, Appvk, Ocpsk, CMK) are what the card holds now and are used to
        /// authenticate; the setters copy into these fixed 16-byte arrays, so the caller's array is
        /// not kept.
        /// </summary>
        byte[] Appmk = new byte[16];
        byte[] Appvk = new byte[16];
        int AppvkNo = 0x01;
        byte[] Ocpsk = new byte[16];
        byte[] CMK = new byte[16];
        /// <summary>
        /// The new* keys are the values Personalize writes to the card; clearing one to null
        /// through its setter makes DiversifyKey return null, and for the application keys
        /// Personalize then skips that change.
        /// </summary>
        byte[] newAppmk = new byte[16];
        byte[] newAppvk = new byte[16];
        byte[] newOcpsk = new byte[16];
        byte[] newCMK = new byte[16];
        /// <summary>
        /// Per-card forms of the current keys; when diversification is off they refer to the same
        /// arrays as the current keys, because DiversifyKey then returns its input unchanged.
        /// </summary>
        byte[] divAppmk = null;
        byte[] divAppvk = null;
        byte[] divOcpsk = null;
        byte[] divCMK = null;
        /// <summary>
        /// Per-card forms of the new keys; newDivOcpsk is also the key Signature uses, taken from
        /// newOcpsk by Personalize and from the current OCPSK by GetCard.
        /// </summary>
        byte[] newDivAppmk = null;
        byte[] newDivAppvk = null;
        byte[] newDivOcpsk = null;
        byte[] newDivCMK = null;
        /// <summary>
        /// UID returned by Card.Connect; DiversifyKey and Signature use its first seven bytes, and
        /// ClearData resets it to null.
        /// </summary>
        byte[] EV1Uid = null;
        /// <summary>
        /// Written as the key version in every key change and, BCD-encoded, into the card-ID
        /// record; KeyVersion keeps it within 1 to 99.
        /// </summary>
        int _keyVersion = 1;
        string _credentialID = "";
        string _siteCode = "";
        string _userName = "";
        string _pin = "";
        string _reissueCode = "";
        /// <summary>
        /// Shared by reference: ClearData points every diversified-key field at this one array, so
        /// writing into any of those fields in place would change all of them at once.
        /// </summary>
        byte[] keyZero = new byte[16];
        /// <summary>
        /// Passed as the encryption flag to each Card.ReadData call except the useNXPStandard path
        /// of ReadData, which always passes false.
        /// </summary>
        bool encryptCard = false;
        /// <summary>
        /// Copied from AppvkNo on each connect; Personalize itself uses AppvkNo directly when
        /// changing the read key.
        /// </summary>
        int newDivAppvkNo = 0x01;

        /**
         * @param cardReader - allows communication with smart cards
         */
        public InfinitasEV1(PCSCUtils cardReader)
        {
            // The reader is shared with the Card object, which carries out every card command;
            // construction does not contact the card.
            SCReader = cardReader;
            Card = new DESFireEV1(SCReader);
            Crypto = new EV1Crypto();
        }

        /// <summary>
        /// Returns null for a null key and the same array, not a copy, when diversification is off.
        /// Otherwise it builds a 31-byte input: byte 0 is 0x01, bytes 1 to 7 are the first seven
        /// UID bytes and the remaining 23 bytes stay zero; the result is the CMAC of that input
        /// under keyin with a zero IV, so uid must hold at least seven bytes.
        /// </summary>
        private byte[] DiversifyKey(byte[] keyin, byte[] uid, bool diversifyKeys = false)
        {
            if (keyin == null)
            {
                return null;
            }
            else if (!diversifyKeys)
            {
                return keyin;
            }

            byte[] iv = new byte[16];
            byte[] key = new byte[1 + 7 + 1 + 8 + 7 + 7];

            key[0] = 0x01;
            Array.Copy(uid, 0, key, 1, 7);

            byte[] outkey = Crypto.CalculateCMAC(keyin, iv, key, 0, key.Length);

            return outkey;
        }

        /// <summary>
        /// Connects and recomputes every diversified key for this card. The newDiv* slots are
        /// derived here from the current keys, not the new* keys, so after Connect the current and
        /// new per-card keys are equal. Any failure is rethrown as a plain Exception carrying only
        /// the message.
        /// </summary>
        public void Connect(bool useNXPStandard = false)
        {
            try
            {
                EV1Uid = Card.Connect();
                divAppmk = DiversifyKey(Appmk, EV1Uid, useNXPStandard);
                divAppvk = DiversifyKey(Appvk, EV1Uid, useNXPStandard);
                divOcpsk = DiversifyKey(Ocpsk, EV1Uid, useNXPStandard);
                divCMK = DiversifyKey(CMK, EV1Uid, useNXPStandard);
                newDivAppmk = DiversifyKey(Appmk, EV1Uid, useNXPStandard);
                newDivAppvk = DiversifyKey(Appvk, EV1Uid, useNXPStandard);
                newDivAppvkNo = AppvkNo;
                newDivOcpsk = DiversifyKey(Ocpsk, EV1Uid, useNXPStandard);
                newDivCMK = DiversifyKey(CMK, EV1Uid, useNXPStandard);
            }
            catch (Exception Ex)
            {
                throw new Exception("Could not connect to card: " + Ex.Message);
            }
        }

        /// <summary>
        /// Resets the cardholder fields and drops the card context so one card's values cannot
        /// carry into the next; with EV1Uid null, Signature cannot run again until Personalize,
        /// Connect or GetCard reconnects. _data, the Encrypted flag and the key fields are left as
        /// they are, so the same keys can personalize the next card.
        /// </summary>
        private void ClearData()
        {
            _keyVersion = 1;
            _fingerprints = null;
            _credentialID = "";
            _siteCode = "";
            _userName = "";
            _pin = "";
            _reissueCode = "";
            _wiegandData = null;

            EV1Uid = null;
            divAppmk = keyZero;
            divAppvk = keyZero;
            divOcpsk = keyZero;
            divCMK = keyZero;
            newDivAppmk = keyZero;
            newDivAppvk = keyZero;
            newDivOcpsk = keyZero;
            newDivCMK = keyZero;
        }

        /*
         * Set the read/write master keys etc.
         */
        public void Personalize(bool erase, byte[] AID, int fileNo, bool useNXPStandard = false, int formatLength = 0)
        {
            byte[] keySettings = new byte[2];
            byte[] keySchedule = new byte[8];
            UTF8Encoding utf8 = new UTF8Encoding();

            /*
             * Card connection procedure
             */
            try
            {
                // Unlike Connect, the newDiv* keys here come from the new* keys, so the values
                // written below are the new ones while authentication uses the current ones.
                EV1Uid = Card.Connect();
                divCMK = DiversifyKey(CMK, EV1Uid, useNXPStandard);
                divAppmk = DiversifyKey(Appmk, EV1Uid, useNXPStandard);
                divAppvk = DiversifyKey(Appvk, EV1Uid, useNXPStandard);
                divOcpsk = DiversifyKey(Ocpsk, EV1Uid, useNXPStandard);
                newDivCMK = DiversifyKey(newCMK, EV1Uid, useNXPStandard);
                newDivAppmk = DiversifyKey(newAppmk, EV1Uid, useNXPStandard);
                newDivAppvk = DiversifyKey(newAppvk, EV1Uid, useNXPStandard);
                newDivAppvkNo = AppvkNo;
                newDivOcpsk = DiversifyKey(newOcpsk, EV1Uid, useNXPStandard);
            }
            catch (Exception Ex)
            {
                throw new Exception("Could not connect to card: " + Ex.Message);
            }

            /*
             * Three steps to authenticate for access to change keys using Card Master Key
             *
             * 1. authenticate using current card master key (zero if none assigned previously)
             * 2. if no set card master key following previous authentication
             * 3. authenticate using the new card master key (especially if not previously set)
             */
            try
            {
                // Any failure in this DES block is swallowed, leaving divCMK at its current
                // diversified value whenever the card rejects the zero DES key.
                Card.AuthenticateDES(keyZero, 0x00);     // step 1
                if (newDivCMK == null)                                  // step 2
                {
                    newDivCMK = keyZero;
                }

                Card.ChangeKeyDES(128, newDivCMK, _keyVersion);          // step 3
                // From here divCMK is the key just written, so the AES authentication below tries
                // it first.
                divCMK = newDivCMK;
            }
            catch
            {
                // if we are here then the card master key has already been set, it may already be the required new CMK
            }

            try
            {
                // If both the diversified and the raw CMK are rejected, personalization stops
                // here; by then only the DES block above may have changed the card.
                Card.AuthenticateAES(divCMK, 0x00);
            }
            catch
            {
                // previous authentication failed - try the undiversified keys
                try
                {
                    Card.AuthenticateAES(CMK, 0x00);
                }
                catch (Exception Ex)
                {
                    throw new Exception("Personalize: Can't access card\n" + Ex.Message);
                }
            }

            /* 
             * Three steps to change the master key of a newly issued eV1 card (from zero to a set key)
             *
             * 1. Set new key settings
             * 2. authenticate with new settings
             * 3. change the actual key and version
             */
            try
            {
                // A failure here aborts personalization, unlike the DES block above whose errors
                // are ignored.
                Card.ChangeKeySettings(0x09);         //Step 1
            }
            catch (Exception Ex)
            {
                throw new Exception("Cannot change key settings\n" + Ex.Message);
            }
            // newDivCMK is null only when newCMK was cleared and the DES authentication failed
            // before keyZero could be substituted; the master key is then left unchanged.
            if (newDivCMK != null)
            {
                try
                {
                    Card.ChangeKeyAES(128, newDivCMK, _keyVersion);  // step 2 and 3
                    // The session is re-established with the key just written, so the later
                    // application commands run under the new master key.
                    Card.AuthenticateAES(newDivCMK, 0x00);
                }
                catch (Exception Ex)
                {
                    throw new Exception("Personalize: Can't change card master key\n" + Ex.Message);
                }
            }

            /*
             * Now setup the application at AID
             * 1. Erase card (optional)
             * 2. Create new application
             * 3. Select new application
             * 4. If is application key not blank then
             * 4.1 Authenticate with application master key
             * 4.2 Change authentication parameters
             * 4.3  Change key and version
             * 5. If read only key not blank then change the key
             * 6. write user data
             * 7. change file settings to make them free access read and encrypted write
             */
            try
            {
                // Formatting runs only when erase is set, under the card-master session obtained
                // above.
                if (erase == true)
                    Card.Format();

                bool newAppCreated = false;
                // A failed create is taken to mean the application already exists, so its error is
                // swallowed and the current application keys are used below instead of keyZero.
                try
                {
                    CreateApplication(AID); // create application if it is new
                    newAppCreated = true;
                }
                catch
                {
                }

                Card.SelectApp(AID);       // then select it

                if (newAppCreated)
                {
                    Card.AuthenticateAES(keyZero, 0x00);    // application master key is zero it is newly created
                }
                else
                {
                    Card.AuthenticateAES(divAppmk, 0x00);  // authenticate using current application master key
                }

                // if new application master key is not blank then update it
                if (newDivAppmk != null)
                {
                    Card.ChangeKeyAES(0x00, newDivAppmk, _keyVersion);
                    Card.SelectApp(AID);                // reselect the app is mandatory
                    Card.AuthenticateAES(newDivAppmk, 0x00);  // re-authenticate
                }

                // if new application read-only key is not blank then update it (from zero if the application has just been created)
                if (newAppCreated && newDivAppvk != null)
                {
                    // The old value given for the key at AppvkNo is keyZero for a new application,
                    // matching how it was authenticated above, and divAppvk otherwise; both run
                    // under the application master key session.
                    Card.ChangeKeyAES(AppvkNo, keyZero, newDivAppvk, _keyVersion);
                }
                else if (newDivAppvk != null)
                {
                    Card.ChangeKeyAES(AppvkNo, divAppvk, newDivAppvk, _keyVersion);
                }

                // if this is a NXP standard reader then we need to make specific files on Master Application
                if ((useNXPStandard == true) && ((fileNo == 1) || (fileNo == 2)))
                {
                    // Create NXP PACS application file
                    CreatePACS(formatLength);
                    // This path writes the signed PACS record to file 1 and the signed user record
                    // to file 2, whatever fileNo was; every other case writes _data to fileNo
                    // through WriteData.
                    CreateUser();
                }
                else
                {
                    // write card data
                    WriteData(fileNo);
                }

                // fileNo was created just above on both paths, so these settings always apply to a
                // file this method wrote.
                if ((useNXPStandard == true) && ((fileNo == 1) || (fileNo == 2)))
                {
                    Card.ChangeFileSettings(fileNo, 0x00, 8176);
                }
                else
                {
                    Card.ChangeFileSettings(fileNo, 0x03, 8176);
                }

                //clear all data before re-using this card class
                ClearData();
                // Runs after ClearData, so only a successful pass wipes the state; after an
                // exception the per-card fields keep this card's values until the next connect
                // overwrites them.
                Card.SelectApp(cardApp);
            }
            catch (Exception Ex)
            {
                // Each failure in the application phase is rethrown with its message prefixed, so
                // the original exception type and stack are not kept.
                throw new Exception("Personalize: " + Ex.Message);
            }
        }

        /// <summary>
        /// Creates the application with two fixed settings bytes; any card error is replaced by a
        /// message suggesting a format, which Personalize swallows to detect an existing
        /// application.
        /// </summary>
        private void CreateApplication(byte[] appid)
        {
            byte _general_settings = 0x09;
            byte _general_settings2 = 0x82;

            try
             {
                 Card.CreateApplication(appid, _general_settings, _general_settings2);
             }
             catch (Exception)
             {
                 throw new Exception("Could not create application - card already used?\nTry formatting card");
             }

        }

        /// <summary>
        /// Builds a 32-byte record written as file 0: an ASCII marker at the start, three fixed
        /// bytes at 0x10 to 0x12, the key version in BCD at 0x17 and the signature over the first
        /// 24 bytes in the last 8.
        /// </summary>
        private void CreateCardId()
        {
            byte[] data = new byte[32];
            try
            {
                UTF8Encoding utf8 = new UTF8Encoding();
                byte[] utf8Data = utf8.GetBytes("PELVEVEL");
                Array.Copy(utf8Data, 0, data, 0, utf8Data.Length);

                // add protocol version
                data[0x10] = 0xCA;
                data[0x11] = 0x02;
                data[0x12] = 0x01;

                // key version - convert integer to BCD
                int tens;
                // Converts to one BCD byte: version 42 gives tens 4 and ones 2, so 0x42; version 7
                // gives 0x07. KeyVersion's 1 to 99 range keeps tens to a single digit.
                int ones = _keyVersion;
                tens = ones / 10;
                ones = ones - (tens * 10);
                data[0x17] = (byte)((tens << 4) | ones);

                Array.Copy(Signature(data, 0, data.Length - 8), 0, data, data.Length - 8, 8);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreateCardId: Data Error - " + Ex.Message);
            }

            try
            {
                Card.CreateFile(0x00, 0x00, 0xE000, data.Length);
                Card.WriteData(0x00, 0x00, data.Length, data);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreateCardId: " + Ex.Message);
            }
        }

        /// <summary>
        /// Right-aligns _data in a 16-byte block with leading zero padding, so a 5-byte value lands
        /// in bytes 11 to 15; the Data setter's 16-byte limit keeps the offset non-negative. The
        /// copy runs outside the try, so a missing _data is not prefixed with "WriteData:". The
        /// block is written unsigned.
        /// </summary>
        public void WriteData(int fileNo)
        {
            byte[] data = new byte[16];

            Array.Copy(_data, 0, data, data.Length - _data.Length, _data.Length);

            try
            {
                Card.CreateFile(fileNo, 0x00, 0x1000, data.Length);
                Card.WriteData(fileNo, 0x00, data.Length, data);
            }
            catch (Exception Ex)
            {
                throw new Exception("WriteData: " + Ex.Message);
            }
        }

        /// <summary>
        /// Builds the 66-byte signed record written as file 1: bytes 0-1 a fixed header, 2-17
        /// credential ID, 18-27 site code, 28-29 reissue code, 30-37 PIN, 38-57 the 20-byte Wiegand
        /// field and 58-65 the signature over bytes 0-57. Unused bytes of each text slot stay zero,
        /// and ReadPACS and the useNXPStandard path of ReadData read the same offsets.
        /// </summary>
        private void CreatePACS(int formatLength = 0)
        {
            byte[] data = new byte[2 + 16 + 10 + 2 + 8 + 20 + 8];
            UTF8Encoding utf8 = new UTF8Encoding();

            _wiegandData = CreateWiegandData(_data, formatLength);

            // add parity bit
            byte[] utf8Data;
            // Sets the bit just before the last formatLength bits of the 160-bit field, counting
            // bit 0 as the top bit of byte 0. With formatLength 26, shift is 133, loc is 16 and
            // the mask is 0x80 >> 5 = 0x04; ReadData looks for this first set bit to find where
            // the value starts.
            int shift = 160 - formatLength - 1;
            int loc = (shift) / 8;
            byte b = (byte)(0x80 >> (shift % 8));
            _wiegandData[loc] |= b;

            try
            {
                data[0] = 0x01;
                data[1] = 0x00;

                utf8Data = utf8.GetBytes(_credentialID);
                Array.Copy(utf8Data, 0, data, 2, utf8Data.Length);

                utf8Data = utf8.GetBytes(_siteCode);
                Array.Copy(utf8Data, 0, data, 18, utf8Data.Length);

                utf8Data = utf8.GetBytes(_reissueCode);
                Array.Copy(utf8Data, 0, data, 28, utf8Data.Length);

                utf8Data = utf8.GetBytes(_pin);
                Array.Copy(utf8Data, 0, data, 30, utf8Data.Length);

                Array.Copy(_wiegandData, 0, data, 38, _wiegandData.Length);

                Array.Copy(Signature(data, 0, data.Length - 8), 0, data, data.Length - 8, 8);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreatePACS: Data Error - " + Ex.Message);
            }

            try
            {
                Card.CreateFile(0x01, 0x00, 0x1000, data.Length);
                Card.WriteData(0x01, 0x00, data.Length, data);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreatePACS: " + Ex.Message);
            }
        }

        /// <summary>
        /// Shifts the source bits right by Count minus formatLength and right-aligns the resulting
        /// bytes in a 20-byte buffer with leading zero bytes; a result longer than 20 bytes makes
        /// the copy offset negative and throws. CreatePACS calls it outside its try, so such an
        /// error is not prefixed.
        /// </summary>
        private byte[] CreateWiegandData(byte[] source, int formatLength)
        {
            BitDeque newDeque = new BitDeque(source);
            newDeque.ShiftRight(newDeque.Count - formatLength);
            byte[] bstr = newDeque.ToByteArray();
            byte[] wstr = new byte[20];
            Array.Copy(bstr, 0, wstr, wstr.Length - bstr.Length, bstr.Length);
            return wstr;
        }

        /// <summary>
        /// Builds the 74-byte record for file 2: the UTF-8 user name cut to at most 66 bytes and
        /// zero-padded, then the signature over those 66 bytes, the layout ReadUser checks.
        /// </summary>
        private void CreateUser()
        {
            byte[] data = new byte[66 + 8];
            UTF8Encoding utf8 = new UTF8Encoding();

            try
            {
                byte[] utf8Data = utf8.GetBytes(UserName);
                Array.Copy(utf8Data, data, (utf8Data.Length > 66 ? 66 : utf8Data.Length));
                Array.Copy(Signature(data, 0, data.Length - 8), 0, data, data.Length - 8, 8);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreateUser: Data Error - " + Ex.Message);
            }

            try
            {
                Card.CreateFile(0x02, 0x00, 0x1000, data.Length);
                Card.WriteData(0x02, 0x00, data.Length, data);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreateUser: " + Ex.Message);
            }
        }

        /// <summary>
        /// Builds a 1510-byte record for file 3: a two-byte length, the fingerprint bytes and the
        /// 8-byte signature placed right after them rather than at the end, with zeros after that.
        /// A 300-byte template puts the length at 0-1, data at 2-301 and signature at 302-309; with
        /// no template the signature sits at 2-9.
        /// </summary>
        private void CreateFingers()
        {
            byte[] data = new byte[2 + 1500 + 8];
            ushort fingerSize;
            int seek = 0;
            UTF8Encoding utf8 = new UTF8Encoding();

            try
            {
                seek = 0;

                if (_fingerprints != null)
                {
                    fingerSize = (ushort)_fingerprints.Length;
                    // BitConverter writes in machine byte order, while ReadFingers decodes the low
                    // byte first, so the two agree on little-endian machines.
                    Array.Copy(BitConverter.GetBytes(fingerSize), data, 2);
                    seek += 2;

                    Array.Copy(_fingerprints, 0, data, seek, _fingerprints.Length);
                    seek += _fingerprints.Length;
                }
                else
                {
                    fingerSize = 0;
                    Array.Copy(BitConverter.GetBytes(fingerSize), data, 2);
                    seek += 2;
                }

                Array.Copy(Signature(data, 0, seek), 0, data, seek, 8);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreateFingers: Data Error - " + Ex.Message);
            }

            try
            {
                Card.CreateFile(0x03, 0x00, 0x1000, data.Length);
                Card.WriteData(0x03, 0x00, data.Length, data);
            }
            catch (Exception Ex)
            {
                throw new Exception("CreateUser: " + Ex.Message);
            }
        }

        /// <summary>
        /// Uses the default application identifier with diversification off.
        /// </summary>
        public void GetCard()
        {
            GetCard(InfinitasAppId);
        }

        /// <summary>
        /// Prepares a read session: derives only the read key and OCPSK for this card, points
        /// newDivOcpsk at the current OCPSK so Signature checks records against the key already on
        /// the card, then selects the application and authenticates with the read key at AppvkNo.
        /// Errors propagate unchanged.
        /// </summary>
        public void GetCard(byte[] AID, bool useNXPStandard = false)
        {
            try
            {
                EV1Uid = Card.Connect();
                divAppvk = DiversifyKey(Appvk, EV1Uid, useNXPStandard);
                divOcpsk = DiversifyKey(Ocpsk, EV1Uid, useNXPStandard);
                newDivOcpsk = divOcpsk;

                Card.SelectApp(AID);
                Card.AuthenticateAES(divAppvk, AppvkNo);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the whole file 3, takes the length from bytes 0-1 low byte first (0x2C, 0x01 gives
        /// 300), recomputes the signature over the length plus 2 bytes and compares it with the 8
        /// bytes that follow. A zero length leaves _fingerprints at its previous value.
        /// </summary>
        void ReadFingers()
        {
            byte[] data = new byte[2 + 1500 + 8];

            try
            {
                Card.ReadData(0x03, 0x00, 1500 + 8 + 2, ref data, encryptCard);

                int fingerSize = (data[1] << 8) + data[0];

                byte[] verify = Signature(data, 0, fingerSize + 2);

                int vlen = fingerSize + 2;
                for (int seek = 0; seek < 8; seek++)
                {
                    if (verify[seek] != data[vlen++])
                        throw new Exception("Fingerprint signature invalid");
                }

                if (fingerSize > 0)
                {
                    byte[] newFinger = new byte[fingerSize];
                    Array.Copy(data, 2, newFinger, 0, fingerSize);
                    _fingerprints = newFinger;
                }
            }
            catch (Exception Ex)
            {
                throw new Exception("Read Fingers: " + Ex.Message);
            }
        }

        /// <summary>
        /// Reads the 74-byte user record, verifies the trailing signature over the first 66 bytes
        /// and decodes those bytes as ASCII; the zero padding from CreateUser is not trimmed, so a
        /// shorter name keeps trailing NUL characters.
        /// </summary>
        void ReadUser()
        {
            byte[] data = new byte[66 + 8];

            try
            {
                Card.ReadData(0x02, 0x00, data.Length, ref data, encryptCard);

                byte[] verify = Signature(data, 0, data.Length - 8);

                int seek = data.Length - 8;
                for (int vseek = 0; vseek < 8; vseek++)
                {
                    if (verify[vseek] != data[seek++])
                        throw new Exception("User signature invalid");
                }

                _userName = System.Text.Encoding.ASCII.GetString(data, 0, data.Length - 8);
            }
            catch (Exception Ex)
            {
                throw new Exception("Read User: " + Ex.Message);
            }
        }

        /// <summary>
        /// With useNXPStandard and file 1 it reads only the 20-byte Wiegand field at offset 38 of
        /// the PACS record, unencrypted, shifts left until First is set and once more, which
        /// matches the marker bit CreatePACS places before the value. Otherwise it reads the first
        /// 16 bytes of fileNo using the Encrypted flag. Neither path checks a signature; the result
        /// replaces _data.
        /// </summary>
        public void ReadData(int fileNo, bool useNXPStandard = false)
        {
            try
            {
                byte[] data = new byte[16];
                if ((useNXPStandard == true) && (fileNo == 01))
                {
                    byte[] readData = new byte[20];
                    Card.ReadData(fileNo, 38, readData.Length, ref readData, false);
                    BitDeque deque = new BitDeque(readData);
                    while (!deque.First.Value)
                    {
                        deque.ShiftLeft(1);
                    }

                    deque.ShiftLeft(1);
                    _data = deque.ToByteArray();
                }
                else
                {
                    Card.ReadData(fileNo, 0x00, data.Length, ref data, encryptCard);
                    _data = data;
                }
            }
            catch (Exception Ex)
            {
                throw new Exception("Read data : " + Ex.Message);
            }
        }

        /// <summary>
        /// Reads the 66-byte PACS record, verifies the signature over bytes 0-57 and decodes the
        /// text slots as ASCII at the offsets CreatePACS wrote; the header and Wiegand field are
        /// not decoded, and zero padding stays in the strings.
        /// </summary>
        void ReadPACS()
        {
            byte[] data = new byte[66];

            try
            {
                Card.ReadData(0x01, 0x00, data.Length, ref data, encryptCard);

                byte[] verify = Signature(data, 0, data.Length - 8);

                int seek = data.Length - 8;
                for (int vseek = 0; vseek < 8; vseek++)
                {
                    if (verify[vseek] != data[seek++])
                        throw new Exception("PACS Info signature invalid");
                }

                _credentialID = System.Text.Encoding.ASCII.GetString(data, 2, 16);
                _siteCode = System.Text.Encoding.ASCII.GetString(data, 18, 10);
                _reissueCode = System.Text.Encoding.ASCII.GetString(data, 28, 02);
                _pin = System.Text.Encoding.ASCII.GetString(data, 30, 8);
            }
            catch (Exception Ex)
            {
                throw new Exception("Read PACS : " + Ex.Message);
            }
        }

        /*
         * Generate an 8 byte signature: the CMAC of the data using the new diversified OCPSK,
         * with the card UID as initial vector
         */
        public byte[] Signature(byte[] data, int offset, int dlen)
        {
            // The IV is the first seven UID bytes followed by nine zero bytes, and only the first
            // 8 bytes of the CMAC are kept. EV1Uid and newDivOcpsk must be set, which Personalize,
            // Connect and GetCard do and ClearData undoes for EV1Uid.
            byte[] IV = new byte[16];
            byte[] signature = new byte[8];
            Array.Copy(EV1Uid, IV, 7);

            Array.Copy(Crypto.CalculateCMAC(newDivOcpsk, IV, data, offset, dlen), signature, 8);
            return signature;
        }

        /// <summary>
        /// Turns each byte into two decimal digits, high nibble first: {0x12, 0x05} gives "1205". A
        /// nibble above 9 throws, and an empty array gives an empty string.
        /// </summary>
        private string BCDToString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                int upper = b >> 4;
                int lower = b & 0x0f;

                if (upper > 9 || lower > 9)
                    throw new ArgumentException(String.Format("Not a valid BCD value: 0x{0:X2}", b));

                sb.Append(String.Format("{0}{1}", upper, lower));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Inverse of BCDToString: an odd-length string gets one leading '0', so "123" becomes
        /// "0123" and then {0x01, 0x23}. Even positions set the high nibble of a new byte and odd
        /// positions fill its low nibble; any byte outside '0' to '9', including every byte of a
        /// non-ASCII character, throws.
        /// </summary>
        private byte[] StringToBCD(string inStr)
        {
            int idx = 0;
            string cardStr = inStr.PadLeft((inStr.Length + (inStr.Length % 2)), '0');
            byte[] bcdStr = new byte[cardStr.Length / 2];
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] inStrBytes = utf8.GetBytes(cardStr);

            for (int i = 0; i < inStrBytes.Length; i++)
            {
                if (inStrBytes[i] < (byte)'0' || inStrBytes[i] > (byte)'9')
                    throw new ArgumentException("Input not numeric");

                if (((i & 0x01) == 0))
                    bcdStr[idx] = (byte)((inStrBytes[i] - '0') << 4);
                else
                    bcdStr[idx++] |= (byte)((inStrBytes[i] - '0') & 0x0f);
            }
            return bcdStr;
        }

        /// <summary>
        /// The key setters require exactly 16 bytes and copy them into the existing array, so later
        /// changes to the caller's array do not reach this object.
        /// </summary>
        public void setAPPMK(byte[] key)
        {
            if (key.Length != 16)
                throw new Exception("Invalid Key Length");

            Array.Copy(key, Appmk, 16);
        }

        /// <summary>
        /// Accepts key numbers 0 to 14; Personalize changes, and GetCard authenticates with, the
        /// key at this number.
        /// </summary>
        public void setAPPVKNo(int keyNo)
        {
            if (keyNo < 0 || keyNo > 14)
                throw new Exception("Invalid Key Number");

            AppvkNo = keyNo;
        }

        public void setAPPVK(byte[] key)
        {
            if (key.Length != 16)
                throw new Exception("Invalid Key Length");

            Array.Copy(key, Appvk, 16);
        }

        public void setCMK(byte[] key)
        {
            if (key.Length != 16)
                throw new Exception("Invalid Key Length");

            Array.Copy(key, CMK, 16);
        }

        public void setOCPSK(byte[] key)
        {
            if (key.Length != 16)
                throw new Exception("Invalid Key Length");

            Array.Copy(key, Ocpsk, 16);
        }

        /// <summary>
        /// Null makes DiversifyKey return null, so Personalize leaves the application master key
        /// unchanged.
        /// </summary>
        public void setNewAPPMK(byte[] key)
        {
            if (key == null)
            {
                newAppmk = null;
            }
            else
            {
                if (key.Length != 16)
                    throw new Exception("Invalid Key Length");

                Array.Copy(key, newAppmk, 16);
            }
        }

        /// <summary>
        /// Null makes Personalize skip the read-key change.
        /// </summary>
        public void setNewAPPVK(byte[] key)
        {
            if (key == null)
            {
                newAppvk = null;
            }
            else
            {
                if (key.Length != 16)
                    throw new Exception("Invalid Key Length");
                Array.Copy(key, newAppvk, 16);
            }
        }

        /// <summary>
        /// Null makes Personalize use keyZero as the new master key when the DES step
        /// authenticates, and leave the master key unchanged when it does not.
        /// </summary>
        public void setNewCMK(byte[] key)
        {
            if (key == null)
            {
                newCMK = null;
            }
            else
            {
                if (key.Length != 16)
                    throw new Exception("Invalid Key Length");
                Array.Copy(key, newCMK, 16);
            }
        }

        /// <summary>
        /// This key only signs records: Personalize diversifies it into newDivOcpsk, which
        /// Signature uses for every record written in that pass.
        /// </summary>
        public void setNewOCPSK(byte[] key)
        {
            if (key == null)
            {
                newOcpsk = null;
            }
            else
            {
                if (key.Length != 16)
                    throw new Exception("Invalid Key Length");
                Array.Copy(key, newOcpsk, 16);
            }
        }

        /// <summary>
        /// The 1 to 99 range lets CreateCardId store the version as a single BCD byte.
        /// </summary>
        public int KeyVersion
        {
            get
            {
                return _keyVersion;
            }
            set
            {
                if (value < 1 || value > 99)
                    throw new ArgumentOutOfRangeException("Key Version must be in the range 1 to 99");
                _keyVersion = value;
            }
        }

        /// <summary>
        /// The property setters cap lengths to the slots of the signed records; here 2 characters
        /// for bytes 28-29 of the PACS record. The caps count characters, while the writers copy
        /// UTF-8 bytes.
        /// </summary>
        public string ReissueCode
        {
            get
            {
                if (_reissueCode != null)
                    return _reissueCode;
                return null;
            }
            set
            {
                if (value.Length > 2)
                    throw new Exception("Reissue Code Length > 8");
                _reissueCode = value;
            }
        }

        /// <summary>
        /// 16 characters, matching bytes 2-17 of the PACS record.
        /// </summary>
        public string CredentialID
        {
            get
            {
                if (_credentialID != null)
                    return _credentialID;
                return null;
            }
            set
            {
                if (value.Length > 16)
                    throw new Exception("CredentialID Length > 16");
                _credentialID = value;
            }
        }

        /// <summary>
        /// 16 bytes, the block WriteData right-aligns into; the array is stored by reference, not
        /// copied.
        /// </summary>
        public byte[] Data
        {
            get
            {
                if (_data != null)
                    return _data;
                return null;
            }
            set
            {
                if (value.Length > 16)
                    throw new Exception("Data Length > 16");
                _data = value;
            }
        }

        /// <summary>
        /// 10 characters, matching bytes 18-27 of the PACS record.
        /// </summary>
        public string SiteCode
        {
            get
            {
                if (_siteCode != null)
                    return _siteCode;
                return null;
            }
            set
            {
                if (value.Length > 10)
                    throw new Exception("SiteCode Length > 10");
                _siteCode = value;
            }
        }

        /// <summary>
        /// 8 characters, matching bytes 30-37 of the PACS record.
        /// </summary>
        public string Pin
        {
            get
            {
                if (_pin != null)
                    return _pin;
                return null;
            }
            set
            {
                if (value.Length > 8)
                    throw new Exception("Pin Length > 8");
                _pin = value;
            }
        }

        /// <summary>
        /// 66 characters, the name area of the user record.
        /// </summary>
        public string UserName
        {
            get
            {
                if (_userName != null)
                    return _userName;
                return null;
            }
            set
            {
                if (value.Length > 66)
                    throw new Exception("UserName Length > 8");
                _userName = value;
            }
        }

        /// <summary>
        /// 1500 bytes, which keeps length, data and signature inside CreateFingers' 1510-byte
        /// buffer.
        /// </summary>
        public byte[] Fingerprints
        {
            get
            {
                if (_fingerprints != null)
                    return _fingerprints;
                return null;
            }
            set
            {
                if (value.Length > 1500)
                    throw new Exception("Fingerints Length > 1500");
                _fingerprints = value;
            }
        }

        /// <summary>
        /// 20 bytes; CreatePACS replaces this value with the field it computes from Data.
        /// </summary>
        public byte[] WiegandData
        {
            get
            {
                if (_wiegandData != null)
                    return _wiegandData;
                return null;
            }
            set
            {
                if (value.Length > 20)
                    throw new Exception("WiegandData Length > 20");
                _wiegandData = value;
            }
        }

        /// <summary>
        /// Chooses encrypted reads for the Read methods, apart from the useNXPStandard path of
        /// ReadData.
        /// </summary>
        public bool Encrypted
        {
            get
            {
                return encryptCard;
            }
            set
            {
                encryptCard = value;
            }
        }
    }
}
