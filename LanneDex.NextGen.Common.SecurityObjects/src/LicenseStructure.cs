using System;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The licence's fixed values: the model a licence is issued for, the site key texts that tell
    /// a time-limited licence from one that is not, the text stored where a field does not apply,
    /// and the quantity the structure itself grants a type. The quantities a site may use come
    /// only from the licence provider; this structure can verify none, so it grants none.
    /// </summary>
    public static class LicenseStructure
    {
        /// <summary>The model of a licence, stored as an int in License.Model.</summary>
        public enum ModelTypes
        {
            Production = 0,
            Evaluation = 1
        }

        /// <summary>The models as the int that ILicense.Model holds.</summary>
        public static class LicenseType
        {
            public const int Production = (int)ModelTypes.Production;

            public const int Evaluation = (int)ModelTypes.Evaluation;
        }

        /// <summary>Site key of a licence with a feature that expires.</summary>
        public const string TimeLimitedLicense = "TimeLimited";

        /// <summary>Site key of a licence with no feature that expires.</summary>
        public const string NotTimeLimitedLicense = "NotTimeLimited";

        /// <summary>Stored in licence fields that the licence provider does not fill.</summary>
        public const string NotApplicableString = "N/A";

        /// <summary>
        /// The quantity of a type that the licence structure grants by itself under a model: none,
        /// whatever the type or model. Only the provider's metered values license a quantity.
        /// </summary>
        public static int LicensedQuantity(Type type, ModelTypes model)
        {
            return 0;
        }
    }
}
