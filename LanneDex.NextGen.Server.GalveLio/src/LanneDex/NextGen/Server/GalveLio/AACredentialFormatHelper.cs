using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Linq;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Static helpers that turn badge fields into the credential string and format the door service
    /// expects, and map a CHUID format key to a card format.
    /// </summary>
    public class AACredentialFormatHelper
    {
        #region Credential related methods

        /// <summary>
        /// Generate credential key in hex or decimal
        /// according to the card format type and the given chuid, badgeNumber, FC , IC and expTime.
        /// </summary>
        /// <param name="chuid">CardHolder chuid.</param>
        /// <param name="facilityCode">Facility code.</param>
        /// <param name="badgeNumber">Badge number.</param>
        /// <param name="issueCode">Issue code.</param>
        /// <param name="expirationTime">Expiration time.</param>
        /// <param name="cardFormat">Card into which the data should be converted.</param>
        public static string GenerateCredentialKey(string chuid, long facilityCode,
            decimal badgeNumber, int issueCode, DateTime expirationTime, CardFormat cardFormat)
        {
            return DigestCredentialDetails(chuid, facilityCode, badgeNumber, issueCode, expirationTime,
                cardFormat, true);
        }

        /// <summary>
        /// Get credential value for hex or decimal credential according to the card format type and the given chuid, badgeNumber, FC , IC and expTime.
        /// </summary>
        /// <param name="badge">BadgeInformation.</param>
        /// <param name="cardFormat">Card into which the data should be converted.</param>
        public static string GetCredentialValue(BadgeInformation badge, CardFormat cardFormat)
        {
            return DigestCredentialDetails(badge.CHUID, badge.FacilityCode, badge.BadgeNumber, 
                badge.IssueCode, badge.ExpirationTimeAsEntered, cardFormat, false);
        }

        /// <summary>
        /// Only Wiegand, Proximity and HID_Prox are handled; any other technology returns null, so
        /// callers must expect null.
        /// </summary>
        private static string DigestCredentialDetails(string chuid, long facilityCode, decimal badgeNumber, 
            int issueCode, DateTime expirationTime, CardFormat cardFormat, bool addPrefix)
        {
            string credentialValue = null;

            // Conversion will be last 10 characters of the card number, Converted Number Wiegand Logic.
            switch (cardFormat.CardTechnology)
            {
                // Convert.ToInt32 throws OverflowException for facility codes beyond the int
                // range, so only values that fit in an int reach the conversion.
                case CardTechnologyType.Wiegand:
                    credentialValue = CardFormatConversion.MagStripeCardNumber(
                        cardFormat, Convert.ToInt32(facilityCode), 0, badgeNumber, issueCode, expirationTime);
                    
                    // In CCURE it allow to define custom format of cards where the last 10 digits from the GetPrimaryCredentialEx include leading zeroes. 
                    // For example: there are 6 fields with bit lengths and values: [3, 0, 4, 84, 4, 2, 10, 510, 15, 7190, 3, 7] (with zero value first digit)
                    // and the output of GetPrimaryCredentialEx is: 0047190        
                    // In this case we have to remove the leading zero because of the hard-coded Convert.ToUInt64 in the transformation to C++ object (BadgeBuilder.cpp).
                    credentialValue = credentialValue.TrimStart('0');

                    // The prefix is added only for credential keys; GetCredentialValue passes
                    // false and gets the bare digits.
                    if (addPrefix)
                    {
                        credentialValue = Constants.DecimalNumberPrefix + credentialValue;
                    }

                    break;
                // H10302 Card contains facility code,Issue Code and card number.
                // Bit string is created by the combining all these fields according to H10302 Card format.
                case CardTechnologyType.Proximity:
                case CardTechnologyType.HID_Prox:

                    // Convert.ToUInt64 rounds the decimal badge number and throws on negative
                    // values, so a negative badge number fails here rather than producing a value.
                    credentialValue = CardFormatConversion.ProxyCardHexCredentialNumber(
                        chuid, cardFormat, (long)Convert.ToUInt64(badgeNumber),
                        Convert.ToInt64(facilityCode), Convert.ToInt64(issueCode));

                    // In CCURE it allow to define custom format of cards where the last 10 digits from the GetPrimaryCredentialEx include leading zeroes, and the bit length starts from 0 to some bigger number. 
                    // For example: there are 6 fields with bit lengths and values: [1, 85, 5, 1, 5, 0, 5, 31, 20, 232064, 1, 0] (with the last '0' first digit)
                    // and the output of GetPrimaryCredentialEx is: 000009782ED600    
                    // In this case we have to remove the leading zero because of the hard-coded Convert.ToInt64 in the transformation to C++ object (BadgeBuilder.cpp).

                    credentialValue = credentialValue.TrimStart('0');

                    // Hex credentials get the bit string prefix, while Wiegand ones get the
                    // decimal prefix, so the two kinds of key stay distinguishable.
                    if (addPrefix)
                    {
                        credentialValue = Constants.BitStringPrefix + credentialValue;
                    }

                    break;
            }

            return credentialValue;
        }

        /// <summary>
        /// Returns null for unsupported technologies; callers must not assume a format exists for
        /// every card.
        /// </summary>
        public static CredentialFormat? GetCredentialFormat(CardFormat cardFormat)
        {
            switch (cardFormat.CardTechnology)
            {
                case CardTechnologyType.Wiegand:

                    // A Wiegand card read as raw proximity data is sent as PROX_RAW, and every
                    // other Wiegand card is sent as magnetic track 2.
                    if (cardFormat.ReversibleRead == ReverseReadType.PROX_RAW)
                    {
                        return CredentialFormat.PROX_RAW;
                    }
                    return CredentialFormat.MAGNETIC_TRACK_2;

                case CardTechnologyType.Proximity:
                case CardTechnologyType.HID_Prox:
                    return CredentialFormat.PROX_RAW;

            }

            return null;
        }

        internal static CardFormat GetCardFormat(ObjectKey CHUIDFormatObjectKey)
        {
            var assaAbloyCardFormat = CacheManager.AssaAbloyCardFormat.GetByCHUIDFormatKey(CHUIDFormatObjectKey);

            if (assaAbloyCardFormat == null) return null;
            // A CHUID format mapped to zero or to several card formats is treated as unresolved,
            // because there is no single format to choose.
            if (assaAbloyCardFormat.Count != 1) return null;

            var cardFormatKey = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.CardFormat),
                assaAbloyCardFormat[0].CardFormatID);
            return CacheManager.CardFormat.Get(cardFormatKey);
        }
        #endregion
    }
}
