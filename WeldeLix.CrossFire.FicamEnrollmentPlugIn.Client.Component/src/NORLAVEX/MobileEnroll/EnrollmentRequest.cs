/*
 * Turns an XML enrollment document into a CardEnrollment and answers questions about it. It gives
 * out biometric templates, FASCN fields, the card identifier, a CHUID hash and details of the CAK
 * and PAK certificates. The XML constructor deserializes the card once and wraps each certificate
 * in an OpenSSLHelper; every later getter reads only that stored state. Certificate failures are
 * swallowed there, so the key and issuer getters return null or 0 instead of throwing.
 * OpenSSLHelper wraps one DER certificate, and its two static methods build a random 128-byte
 * challenge for an RSA public key and recover a challenge from the card's response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;

using WeldeLix.Common;
using WeldeLix.FICAM;
using FIPSCardLib;
using OpenSSL.X509;
using OpenSSL.Core;
using OpenSSL.Crypto;

namespace NORLAVEX.MobileEnroll
{

    public class EnrollmentRequest
    {
        public string ErrorString = "";

        /// <summary>
        /// Holds the deserialized card; after a successful parse Card refers to the same object.
        /// </summary>
        private CardEnrollment inCard;

        public CardEnrollment Card;

        public string Username;
        public string Password;
        public string DeviceName;

        /// <summary>
        /// Set to true only by the XML constructor after deserialization succeeds; the
        /// parameterless constructor leaves it false.
        /// </summary>
        public Boolean isReadSuccessful;

        /// <summary>
        /// Stay null when the card has no certificate or when parsing it failed; every CAK and PAK
        /// getter checks for null and falls back to null or 0.
        /// </summary>
        private OpenSSLHelper CAKCertificate;
        private OpenSSLHelper PAKCertificate;

        /// <summary>
        /// Any failure in loading or deserializing the XML is rethrown as a plain Exception whose
        /// message starts with "Parse Error:", and the original exception type is lost.
        /// </summary>
        public EnrollmentRequest(string strXML)
        {
            try
            {
                inCard = new CardEnrollment();
                XmlDocument xdsPIN = new XmlDocument();

                // The XML is first loaded into an XmlDocument, and its InnerXml is then fed to the
                // serializer, so malformed XML fails here before deserialization starts.
                xdsPIN.LoadXml(strXML);
                XmlSerializer m_oSerializer = new XmlSerializer(typeof(CardEnrollment));
                using (StringReader rdr = new StringReader(xdsPIN.InnerXml))
                {
                    inCard = (CardEnrollment)m_oSerializer.Deserialize(rdr);
                }
                this.Username = inCard.username;
                this.Password = inCard.password;
                this.DeviceName = "";
                this.isReadSuccessful = true;

                Card = inCard;

                // Each certificate is parsed in its own try, so a bad CAK does not stop the PAK
                // from loading, and neither failure aborts the constructor.
                try
                {
                    // A null CAKCertificate array throws NullReferenceException here, and the
                    // empty catch below absorbs it, leaving the helper null.
                    if (Card.CAKCertificate.Length > 0)
                    {
                        CAKCertificate = new OpenSSLHelper(Card.CAKCertificate);
                    }

                }
                catch
                {
                }

                try
                {
                    if (Card.PAKCertificate.Length > 0)
                    {
                        PAKCertificate = new OpenSSLHelper(Card.PAKCertificate);
                    }
                }
                catch
                {
                }
            }
            catch (Exception e)
            {
                throw new Exception("Parse Error:" + e.Message);
            }
        }
        /// <summary>
        /// Produces an empty card with no certificate helpers, so the CAK and PAK getters return
        /// null or 0 until Card is filled in.
        /// </summary>
        public EnrollmentRequest()
        {
            Card = new CardEnrollment();
        }

        /// <summary>
        /// Get the ANSI385 Image trimmed
        /// </summary>
        /// <returns></returns>
        public byte[] getFaceImageData()
        {
            byte[] pictureData = null;

            // Data shorter than 88 bytes yields null. With exactly 88 bytes, an empty array is
            // passed to readFacialTemplate.
            if (Card.pictureData != null && Card.pictureData.Length >= 88)
            {
                // The first 88 bytes are dropped and the rest is parsed as a facial template. For
                // example, 1,088 bytes of picture data leave a 1,000-byte buffer.
                pictureData = new byte[Card.pictureData.Length - 88];

                System.Array.Copy(Card.pictureData, 88, pictureData, 0, Card.pictureData.Length - 88);
                ansi385.FacialImageData template = ansi385.readFacialTemplate(pictureData);

                return template.ImageData;
            }
            return null;
        }

        /// <summary>
        ///  combination of getting Fingerprint Template from existing object
        /// if PIV then parse
        /// TWIC - Decrypt with TPK
        /// </summary>
        /// <returns></returns>
        public byte[] getFingerTemplate()
        {
            // Returns null when the PIV fingerprint data is empty and neither a live capture nor a
            // TWIC card supplies the template.
            if (Card.fingerprintCapture1 == null && Card.cardType != 2 &&
                (Card.fingerprintPIVData == null || Card.fingerprintPIVData.Length == 0))
            {
                return null;
            }

            // The sources are tried in a fixed order: a live capture wins over the card data,
            // cardType 2 uses the decrypted TWIC data, and every other type falls through to the
            // PIV container.
            if (Card.fingerprintCapture1 != null)
            {
                return Card.fingerprintCapture1;
            }
            else if (Card.cardType == 2)
            {
                return getTWICFingers();
            }

            return getPIVFingers();
        }

        /// <summary>
        /// splits the FASCN into its named fields
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> getFASCNParts()
        {
            // parseFASCN fills this list; the code below reads six entries from it and expects the
            // sixth to be at least 16 characters long.
            ArrayList fascnFields = new ArrayList();
            Dictionary<string, string> fascnParts = new Dictionary<string, string>();
            try
            {
                // When parseFASCN returns anything but 0, the dictionary comes back empty rather
                // than null.
                if (WeldeLix.Common.FipsFunctions.parseFASCN(Card.fascn, ref fascnFields) == 0)
                {
                    fascnParts.Add("Agency", fascnFields[0].ToString());
                    fascnParts.Add("System", fascnFields[1].ToString());
                    fascnParts.Add("Credential", fascnFields[2].ToString());
                    fascnParts.Add("CS", fascnFields[3].ToString());
                    fascnParts.Add("ICI", fascnFields[4].ToString());
                    // The sixth field is cut into fixed slices. For "ABCDEFGHIJKLMNOP", PI is
                    // "ABCDEFGHIJ", OC is "K", OI is "LMNO" and POA is "P".
                    fascnParts.Add("PI", fascnFields[5].ToString().Substring(0, 10));
                    fascnParts.Add("OC", fascnFields[5].ToString().Substring(10, 1));
                    fascnParts.Add("OI", fascnFields[5].ToString().Substring(11, 4));
                    fascnParts.Add("POA", fascnFields[5].ToString().Substring(15, 1));
                }
            }
            catch
            {
                // A short sixth field, too few list entries or any exception from parseFASCN makes
                // the method return null instead of a partial dictionary.
                fascnParts = null;
            }
            return fascnParts;
        }

        /// <summary>
        /// Gets the PIV fingerprints from the Set. 
        /// </summary>
        /// <returns></returns>
        public byte[] getPIVFingers()
        {
            // Only null is checked here; an empty array is passed on to getTag, and
            // getFingerTemplate is the method that screens out empty PIV data.
            if (Card.fingerprintPIVData == null)
            {
                return null;
            }

            int nLength = 0;
            // The same 4096-byte array is first the output of getTag, with its used length in
            // nLength, and then the ref output of parseCBEFF. What is returned is therefore
            // whatever parseCBEFF writes back.
            byte[] fingerprintTags = new byte[4096];

            byte[] fingerTemplate = null;
            byte[] faceTemplate = null;
            byte[] irisTemplate = null;


            // get raw data from FINGERPRINT
            FIPScard.getTag(0xBC, Card.fingerprintPIVData, Card.fingerprintPIVData.Length, ref fingerprintTags, ref nLength);

            // A nonzero result from parseCBEFF makes the method return null; getTWICFingers throws
            // in the same case instead.
            if (WeldeLix.Common.FipsFunctions.parseCBEFF(fingerprintTags, nLength, ref fingerprintTags,
                ref faceTemplate, ref irisTemplate, ref fingerTemplate) != 0)
            {
                return null;
            }

            return fingerprintTags;

        }

        /// <summary>
        /// Gets the fingertemplate out of the TWIC fingerprtint bytearray.
        /// NOTE: it is assumed to be encrypted using the TPK
        /// </summary>
        /// <returns></returns>
        public byte[] getTWICFingers()
        {
            if (Card.fingerprintTWICData != null)
            {
                // The TWIC data is decrypted with the card's tpk before the CBEFF wrapper can be
                // parsed.
                byte[] twicCBEFFWrapper = WeldeLix.Common.FipsFunctions.decryptAES(Card.fingerprintTWICData, Card.fingerprintTWICData.Length, Card.tpk);

                byte[] bioDataReturned = null;
                
                byte[] fingerData = null;
                byte[] iris = null;
                byte[] face = null;

                // In this call the parsed block comes back in the third argument, bioDataReturned,
                // and that is the value returned. The other outputs are ignored.
                if (WeldeLix.Common.FipsFunctions.parseCBEFF(twicCBEFFWrapper, twicCBEFFWrapper.Length, ref bioDataReturned, ref fingerData, ref iris, ref face) != 0)
                {
                    throw new Exception ( "Invalid CBEFF Header" );
                }
                return bioDataReturned;
            }
            return null;
        }

        /// <summary>
        /// returns the public key from the CAK
        /// </summary>
        /// <returns></returns>
        public string getCAKKey()
        {
            if (CAKCertificate != null)
            {
                return CAKCertificate.getPEMKeyFromCertificate();
            }
            return null;
        }
        /// <summary>
        /// returns the issuer distingushed name of the CAKIssuer
        /// </summary>
        /// <returns></returns>
        public string getCAKIssuer()
        {
            if (CAKCertificate != null)
            {
                return CAKCertificate.getIssuer();
            }
            return null;
        }
        /// <summary>
        /// returns the length of the PEM encoded CAK public Key
        /// </summary>
        /// <returns></returns>
        public int getCAKKeySize()
        {
            if (CAKCertificate != null)
            {
                // Returns the character count of the PEM text, not the key's bit size. It is also
                // 0 when getPEMKeyFromCertificate swallows an error and returns an empty string.
                return CAKCertificate.getPEMKeyFromCertificate().Length;
            }
            return 0;
        }
        /// <summary>
        /// returns the key type of the CAK
        /// </summary>
        /// <returns></returns>
        public int getCAKKeyType()
        {
            if (CAKCertificate != null)
            {
                // Returns the OpenSSL key type number of the certificate's public key, not the
                // private OID mapping in getKeyType below.
                return CAKCertificate.getKeyType();
            }
            return 0;
        }
        /// <summary>
        /// returns the length of the PEM encoded PAK Public Key
        /// </summary>
        /// <returns></returns>
        public int getPAKKeySize()
        {
            if (PAKCertificate != null)
            {
                return PAKCertificate.getPEMKeyFromCertificate().Length;
            }
            return 0;
        }
        /// <summary>
        /// returns the issuer of the PAK certificate
        /// </summary>
        /// <returns></returns>
        public string getPAKIssuer()
        {
            if (PAKCertificate != null)
            {
                return PAKCertificate.getIssuer();
            }
            return null;
        }
        /// <summary>
        /// returns the public key of the PAK
        /// </summary>
        /// <returns></returns>
        public string getPAKKey()
        {
            if (PAKCertificate != null)
            {
                return PAKCertificate.getPEMKeyFromCertificate();
            }
            return null;
        }
        /// <summary>
        /// returns the type of pak key
        /// </summary>
        /// <returns></returns>
        public int getPAKKeyType()
        {
            if (PAKCertificate != null)
            {
                return PAKCertificate.getKeyType();
            }
            return 0;
        }

        /// <summary>
        /// returns the identifier of the card. for PIV/TWIC it is the FASCN.
        /// for PIV-I it is the GUID
        /// </summary>
        /// <returns></returns>
        public byte[] getCardIdentifier()
        {
            // Both guid and fascn must be present even though only one of them is returned, so a
            // card lacking either gives null.
            if (Card.guid == null || Card.fascn == null)
            {
                return null;
            }
            byte[] identifier = null;
            // cardType 5 is identified by its guid; every other type is identified by its fascn.
            if (Card.cardType == 5)
            {
                identifier = Card.guid;
            }
            else
            {
                identifier = Card.fascn;
            }
            return identifier;
        }

        public string getCardIdentifierHex()
        {
            // Hex-encodes whatever getCardIdentifier returns, including the null case.
            return HexEncoding.ToString(getCardIdentifier());
        }

        /// <summary>
        /// returns the SHA256 Hash of the chuidContainer for signing.
        /// </summary>
        /// <returns></returns>
        public byte[] getChuidHash()
        {
            if (Card.chuidContainer == null)
            {
                return null;
            }
            else
            {
                // Produces a 32-byte SHA-256 digest of the raw CHUID container bytes.
                System.Security.Cryptography.SHA256CryptoServiceProvider oHash = new System.Security.Cryptography.SHA256CryptoServiceProvider();
                return oHash.ComputeHash(Card.chuidContainer);
            }
        }

        /// <summary>
        ///  takes an OID string representation and maps it to a Java HSM Int Key value
        ///  RSA=6;DSA=116;DH=28;ECC=408
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
        private int getKeyType(string oid)
        {
            // Maps the standard public-key algorithm OIDs (rsaEncryption, DSA, Diffie-Hellman and
            // id-ecPublicKey) to fixed integers; any other OID gives 0.
            int keyType = 0;
            switch (oid)
            {
                case "1.2.840.113549.1.1.1":
                    {
                        keyType = 6;
                        break;
                    }
                case "1.2.840.10040.4.1":
                    {
                        keyType = 116;
                        break;
                    }
                case "1.2.840.10046.2.1":
                    {
                        keyType = 28;
                        break;
                    }
                case "1.2.840.10045.2.1":
                    {
                        keyType = 408;
                        break;
                    }
            }
            return keyType;
        }

        private string getCardType()
        {
            return "";
        }

        /// <summary>
        /// Method to parse CardHolder names that are in the format 
        /// [LastName],[FirstName],[Middle]*,(Pre-|Suffix:? )
        /// </summary>
        /// <param name="cardName">the Cardholder Name as on the Card</param>
        /// <param name="nameArray">out string[3] array to pass back the first, middle and last names</param>
        /// <returns></returns>
        public static bool getCardHolderNameParts(string cardName, out string[] nameArray)
        {
            // Null or empty input returns false, but nameArray is still a fresh three-slot array,
            // so callers may index it safely. Slot 0 is first, 1 is middle and 2 is last.
            if ((cardName == null) || (cardName == ""))
            {
                nameArray = new string[3];
                return false;
            }

            nameArray = new string[3];
            try
            {
                if (cardName != null)
                {
                    if (cardName.Contains(",")) // Last,First,Middle etc
                    {
                        // Only the first comma is used. "Doe, John A" gives last "Doe"
                        // (untrimmed), and the part after the comma is trimmed and split on spaces
                        // into first "John" and middle "A". Any further comma parts are ignored.
                        string[] parts = cardName.Split(',');
                        nameArray[2] = parts[0];
                        if (parts.GetUpperBound(0) > 0)
                        {
                            // With nothing after the comma, as in "Doe,", the first name becomes
                            // an empty string and the middle name stays null.
                            string[] fMs = parts[1].Trim().Split(' ');
                            int fMBound = fMs.GetUpperBound(0);
                            nameArray[0] = fMs[0];
                            if (fMBound > 0)
                            {
                                nameArray[1] = fMs[1];
                            }
                        }
                    }
                    else // First [middle...] last
                    {
                        // The text is split on single spaces, so a run of spaces produces empty
                        // parts that count toward the cases below.
                        string[] parts = cardName.Trim().Split(' ');
                        int partBound = parts.GetUpperBound(0);
                        if (partBound == 0)  // only lastname in here
                        {
                            nameArray[2] = parts[0];
                        }
                        else if (partBound == 1) // first last
                        {
                            nameArray[0] = parts[0];
                            nameArray[2] = parts[1];
                        }
                        else if (partBound == 2)//first middle last
                        {
                            nameArray[0] = parts[0];
                            nameArray[1] = parts[1];
                            nameArray[2] = parts[2];
                        }
                        else  // first middle rest - concatenate remaining parts into the last name
                        {
                            // With four or more parts, everything after the middle name is joined
                            // into the last name. "John Q Public Jr" gives first "John", middle
                            // "Q" and last "Public Jr"; the trailing space added by the loop is
                            // trimmed off.
                            nameArray[0] = parts[0];
                            nameArray[1] = parts[1];
                            for (int i = 2; i <= partBound; i++)
                            {
                                nameArray[2] += parts[i] + " ";
                            }
                            nameArray[2] = nameArray[2].Trim();
                        }
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                // Any exception during splitting returns false, and nameArray may then be partly
                // filled.
                return false;
            }

        }
    }

    /// <summary>
    /// Wraps one parsed X.509 certificate for EnrollmentRequest and also provides static RSA
    /// challenge helpers that work from a PEM public key instead of the stored certificate.
    /// </summary>
    class OpenSSLHelper
    {
        private X509Certificate cert;



        /// <summary>
        /// The bytes must be a DER-encoded certificate. Parse failures are not caught here; they
        /// propagate to the caller, where EnrollmentRequest's constructor swallows them.
        /// </summary>
        public OpenSSLHelper(byte[] rawCert)
        {
            BIO bio = new BIO(rawCert);
            cert = X509Certificate.FromDER(bio);
        }

        public string  getPEMKeyFromCertificate()
        {
            string pem = "";
            try
            {
                // The public key is written as PEM into a memory BIO and read back as text; any
                // failure along the way returns an empty string instead of throwing.
                CryptoKey key = cert.PublicKey;
                BIO bio = BIO.MemoryBuffer();
                key.WritePublicKey(bio);

                return bio.ReadString();
            }
            catch (Exception)
            { };

            return pem;
        }

        public int getKeyType()
        {
            return (int)cert.PublicKey.Type;
        }

        public string getIssuer()
        {
            // Returns the issuer name in OpenSSL's one-line text form.
            return cert.Issuer.OneLine;
        }





        /// <summary>
        /// Creates a random challenge of 128 bytes and determines the key type, 0x06 or 0x07,
        /// for a keysize of 1024 or 2048
        /// </summary>
        /// <param name="pemKey"></param>
        /// <param name="pAlgorithm"></param>
        /// <param name="pKey"></param>
        /// <param name="pChallenge"></param>
        /// <returns></returns>
        public static bool createChallenge(string pemKey, ref string pAlgorithm, ref byte pKey, ref byte[] pChallenge)
        {
            bool bReturn = false;
            int keyBits;
            int keyLen;
            int challengeLength = 128;
            byte keyType;

            byte[] challengeBuffer;

            try
            {

                // rsa.Size is the modulus length in bytes. A 2048-bit key gives Size 256, so
                // keyBits is 2048 and keyLen is 256.
                OpenSSL.Crypto.RSA rsa =
                    OpenSSL.Crypto.RSA.FromPublicKey(new BIO(pemKey));
                keyBits = rsa.Size * 8;
                keyLen = rsa.Size;

                if (keyBits < 11)
                {
                    throw new Exception("Invalid Key Length ->" + Convert.ToString(keyBits));
                }
                // create a challenge string that is 128 bytes in length
                try
                {
                    // The 128 challenge bytes always come from the platform's cryptographic random
                    // generator, whatever the key size.
                    using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create())
                    {
                        challengeBuffer = new byte[challengeLength];
                        random.GetBytes(challengeBuffer);
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Random generate error: " + challengeLength.ToString() + "-" + e.Message);
                }

                // Only 128-byte (1024-bit) and 256-byte (2048-bit) moduli are accepted. A 2048-bit
                // key gives 0x07, and any other size throws.
                switch (keyLen)
                {
                    case 128:
                        keyType = 0x06;
                        break;
                    case 256:
                        keyType = 0x07;
                        break;
                    default:
                        throw new Exception("Invalid key type");
                }
            }
            catch (Exception e)
            {
                // Every failure, including a bad PEM or an unsupported size, is rethrown as a
                // plain Exception with the same message, and the ref parameters are left
                // unchanged.
                throw new Exception(e.Message);
            }


            // Results are delivered only through the ref parameters; the bool result does not
            // report success.
            pAlgorithm = "RSA";
            pKey = keyType;
            pChallenge = challengeBuffer;

            return bReturn;
        }

        /// <summary>
        /// given the response from the card, this method unwraps the challenge
        /// </summary>
        /// <param name="pemKey"></param>
        /// <param name="encryptedChallenge"></param>
        /// <param name="pChallengeResponse"></param>
        /// <returns></returns>
        public static bool decryptChallenge(string pemKey, byte[] encryptedChallenge, ref byte[] pChallengeResponse)
        {
            bool bReturn = false;
            byte[] challengeString = null;

            try
            {
                OpenSSL.Crypto.RSA rsa =
                    OpenSSL.Crypto.RSA.FromPublicKey(new BIO(pemKey));
                int keyBits = rsa.Size * 8;
                int keyLen = rsa.Size;

                if (keyBits < 11)
                {
                    throw new Exception("Invalid Key Length ->" + Convert.ToString(keyBits));
                }
                int challengeLength = 128;
                // With no padding, the call returns the raw recovered block, as long as the
                // modulus: 256 bytes for a 2048-bit key.
                byte[] result = rsa.PublicDecrypt(encryptedChallenge, OpenSSL.Crypto.RSA.Padding.None);
                challengeString = new byte[challengeLength];
                // The challenge is taken from the last 128 bytes. For a 256-byte key the copy
                // starts at offset 128, for a 128-byte key at offset 0, and a smaller key gives a
                // negative offset that Array.Copy rejects.
                System.Array.Copy(result, keyLen - challengeLength, challengeString, 0, challengeLength);
            }
            catch (Exception e)
            {
                // Any failure surfaces as a plain Exception carrying the original message, and
                // pChallengeResponse is then not assigned.
                throw new Exception(e.Message);
            }

            pChallengeResponse = challengeString;
            return bReturn;
        }


    }
}
