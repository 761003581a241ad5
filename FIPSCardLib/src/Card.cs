using System;

namespace FIPSCardLib
{
    /// <summary>
    /// What FIPScard read from one PIV, CAC or TWIC card: GetCard fills the card type and the
    /// CHUID, certificate and TWIC objects, ReadCAC and ReadPIV the holder's data, fingers and face.
    /// </summary>
    public class Card
    {
        /// <summary>
        /// The numbers up to PIVI are the ones the enrollment server's card types use, since the
        /// client hands the card type on as a byte.
        /// </summary>
        public enum CARD_TYPE : byte
        {
            UNK = 0,
            PIV = 1,
            TWIC = 2,
            CAC = 3,
            CACNG = 4,
            PIVI = 5,
            FIPS201
        }

        public enum PIN_TYPE
        {
            PIV,
            GLOBAL
        }

        public CARD_TYPE CardType;
        public PIN_TYPE PrimaryPin;

        // Containers as read from the card
        public byte[] DiscoveryContainer;
        public byte[] ChuidContainer;
        public byte[] CccContainer;
        public byte[] PibContainer;
        public byte[] SecurityObject;

        // CHUID
        public byte[] Fascn;
        public byte[] Guid;
        public DateTime Expires;
        public byte[] CHUIDSign;
        public byte[] CHUIDVerify;

        // Certificates (card authentication and PIV authentication keys) and the TWIC privacy key
        public byte[] CAK;
        public byte[] PAK;
        public byte[] TPK;

        // Fingerprints: the raw container, the templates, their signature, FASC-N and signed bytes
        public byte[] RawPIVFingers;
        public byte[] PIVFingerPrints;
        public byte[] PIVFingerSign;
        public byte[] PIVFingerFASCN;
        public byte[] PIVFingerVerify;
        public byte[] RawTWICFingers;
        public byte[] TWICFingerPrints;
        public byte[] TWICFingerSign;
        public byte[] TWICFingerFASCN;
        public byte[] TWICFingerVerify;

        // Facial image: the raw container and the image without its CBEFF header
        public byte[] RawPicture;
        public byte[] Face;

        // Printed information
        public string Name;
        public string EmpAffiliation1;
        public string OrgAffiliation1;
        public string SerialNumber;
        public string IssuerID;

        // CAC person instance
        public string PersonFirstName;
        public string PersonMiddleName;
        public string PersonLastName;
        public string PersonCadency;
        public string PersonIdentifier;
        public string PersonIdentifierType;
        public string PersonEDIPI;
        public string PersonSex;
        public DateTime PersonDOB;
        public DateTime PersonIssueDate;
        public DateTime PersonExpirationDate;
    }
}
