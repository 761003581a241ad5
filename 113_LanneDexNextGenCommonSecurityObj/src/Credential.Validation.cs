using System;
using System.Linq;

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
    }
}
