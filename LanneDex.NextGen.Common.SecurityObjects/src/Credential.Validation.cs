using System;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The integer-field check ValidateIntegerFields reports from: the first field, in the order
    // the card fields are written, whose set value lies outside its range. A field with no value
    // is not checked.
    public partial class Credential
    {
        public string GetFirstInvalidField()
        {
            if (this["CardNumber"] != null && (CardNumber < 0 || CardNumber > UInt64.MaxValue || decimal.Truncate(CardNumber) != CardNumber))
                return Properties.Resources.CredentialFieldId_CardNumber;

            // A 32-character SmartID is read as hex (GetBytes); any other must be decimal digits.
            string smartID = SmartID;
            if (!string.IsNullOrEmpty(smartID))
            {
                if (smartID.Length == 32 && !smartID.All(c => c >= '0' && c <= '9'))
                {
                    if (!smartID.All(c => Uri.IsHexDigit(c)))
                        return Properties.Resources.CredentialFieldId_SmartID + "32";
                }
                else if (!smartID.All(c => c >= '0' && c <= '9'))
                {
                    return Properties.Resources.CredentialFieldId_SmartID;
                }
            }

            string[] fields = { "CardInt1", "CardInt2", "CardInt3", "CardInt4", "HMAC", "AgencyCode", "CredentialIssue",
                "CredentialSeries", "FacilityCode", "SystemCode", "IssueCode" };
            foreach (string field in fields)
            {
                object value = this[field];
                if (value != null && Convert.ToInt64(value) < 0)
                    return Properties.Resources.ResourceManager.GetString("CredentialFieldId_" + field, Properties.Resources.Culture);
            }
            return null;
        }

        // A SmartID is four card integers written out: 32 hex characters, 8 to an integer (read
        // through GetBytes), or 40 decimal digits, 10 to an integer. Any other SmartID is refused
        // with the message for its form; the integers are set only when encode is true.
        private void validateSmartIDAndUpdateCardInts(bool encode)
        {
            string smartID = SmartID;
            if (string.IsNullOrEmpty(smartID))
                return;

            long[] cardInts = new long[4];
            byte[] bytes = smartID.Length == 32 ? GetBytes(smartID) : null;
            if (bytes != null)
            {
                for (int i = 0; i < 4; i++)
                    cardInts[i] = ((long)bytes[4 * i] << 24) | ((long)bytes[4 * i + 1] << 16) | ((long)bytes[4 * i + 2] << 8) | bytes[4 * i + 3];
            }
            else if (smartID.Length == 40 && smartID.All(c => c >= '0' && c <= '9'))
            {
                for (int i = 0; i < 4; i++)
                    cardInts[i] = long.Parse(smartID.Substring(10 * i, 10), System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                bool hex = smartID.Length == 32;
                object[] data = { Properties.Resources.CredentialFieldId_SmartID + (hex ? "32" : ""), hex ? "'0123456789abcdefABCDEF'" : "'0123456789'" };
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(hex ? "Invalid32HexSmartID" : "Invalid40DecSmartID", typeof(Personnel), data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            if (encode)
            {
                CardInt1 = cardInts[0];
                CardInt2 = cardInts[1];
                CardInt3 = cardInts[2];
                CardInt4 = cardInts[3];
            }
        }
    }
}
