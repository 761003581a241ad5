using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Base for secure reader formats; holds the shared tag and the activity codes logged by the
    /// reader.
    /// </summary>
    public class HighAssuranceReaderFormat : MessageFormatBase
    {
        #region Constants

        /// <summary>
        /// Same value as HighAssuranceReaderActivity.TAG_ActionCode; the two constants must change
        /// together.
        /// </summary>
        public const string TAG_HighAssuranceReader_AcitvityCode = "AcitvityCode";

        #endregion


        #region Enums

        /// <summary>
        /// Specifies the HighAssurance activity codes.
        /// </summary>
        public enum JournalLogHighAssuranceReaderAcitvityCode
        {
            /// <summary>
            /// Error Processing Card, Card Not available
            /// </summary>
            ErrorProcessingCard,
            
            /// <summary>
            /// Card Not In Authentication Database : Received unknow card no in
            /// </summary>
            CardNotInAuthenticationDatabase,
            
            /// <summary>
            /// CAK key data invalid : Received wrong CAK key
            /// </summary>
            CAKkeyDataInvalid,

            /// <summary>
            /// PAK key data invalid : Recieved wrong PAKKey
            /// </summary>
            PAKkeyDataInvalid,

            /// <summary>
            /// Challenge with Card Authentication Key (CAK) Failed : Challege with CAK failed
            /// </summary>
            ChallengeWithCardAuthenticationKeyFailed,
            
            /// <summary>
            /// Challenge with PIV Authentication Key (PAK) Failed: Challege with PAK failed
            /// </summary>
            ChallengeWithPIVAuthenticationkeyFailed,
            
            /// <summary>
            /// CAK validation passed.
            /// </summary>
            CAKValidationPassed,

            /// <summary>
            /// PAK Validation passed
            /// </summary>
            PAKValidationPassed,

            /// <summary>
            /// Card PIN verification failed
            /// </summary>
            CardPINVerificationFailed,

            /// <summary>
            /// User Entered Right PIN
            /// </summary>
            CardPINSucceeded,
            
            /// <summary>
            /// Any Other System error occurred.
            /// </summary>
            OtherSystemErrorOccurred,
            
            /// <summary>
            /// Biometric authentication failed.
            /// </summary>
            BiometricAuthenticationFailed,

            /// <summary>
            /// Bio metric data received from card was in invalid format.
            /// </summary>
            ErrorInBiometricData,
            
            /// <summary>
            /// Biometric authentication succeeded.
            /// </summary>
            BiometricMatched,

            /// <summary>
            /// Authentication State In Invalid.
            /// </summary>
            InvalidAuthenticationState,
            
            /// <summary>
            /// Error exchanging data with card.
            /// </summary>
            ErrorExchangingDataWithCard,
            
            /// <summary>
            /// Card In Revoked List
            /// </summary>
            CardRevoked,

            /// <summary>
            /// Card CAK Authority Record Invalid
            /// </summary>
            CAKAuthorityRecordInvalid,

            /// <summary>
            /// Card PAK Authority Record Invalid
            /// </summary>
            PIVAuthorityRecordInvalid,

            /// <summary>
            /// Card Authorized.
            /// </summary>
            AuthenticationSuccessful
        }

        #endregion
    }

    /// <summary>
    /// Reader name followed by the translated activity code, e.g. "'Front Door' Card Revoked." once
    /// the code is looked up in resources.
    /// </summary>
    public class HighAssuranceReaderFormat1 : HighAssuranceReaderFormat
    {
        public override int ObjectID
        {
            get { return 1; }
        }

        public override int MessageId
        {
            get { return 1; }
        }

        public override string FormatKey
        {
            get { return "HighAssuranceReaderFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            get { return "'{0}' {1}."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                new FormatTagData("PrimaryObjectName"), 
                new FormatTagData(TAG_HighAssuranceReader_AcitvityCode,LogFormatTranslationOptions.Resource),
              }.ToArray();
            }
        }
        /// <summary>
        /// Resolves translated strings from this assembly's resources rather than the base class
        /// default.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }
}
