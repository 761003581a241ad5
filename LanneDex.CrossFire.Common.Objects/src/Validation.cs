/*
 * Holds shared numeric limits for name and description lengths, the cluster node address range,
 * event timing and priority caps, and intervals per schedule. It also provides a character check
 * for control names.
 */
using System;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Holds all validation bounds for the Objects namespace.
    /// </summary>
    public static class Validation
    {
        #region General
        /// <summary>
        /// General bounds.
        /// </summary>
        public const int NAME_FIELD_LENGTH = 100;
        /// <summary>
        /// Matches the Size = 500 declared on UnifiedMapLayer.Description, while NAME_FIELD_LENGTH
        /// matches the Size = 100 declared on Name.
        /// </summary>
        public const int DESCRIPTION_FIELD_LENGTH = 500;
        #endregion

        #region Clusters
        public const int NODE_ADDRESS_MINIMUM = 257;
        public const int NODE_ADDRESS_MAXIMUM = 999;
        #endregion

        #region Event Management
        public const int MAX_EVENT_ACTIVATION_DELAY_TIME = 3600000;
        public const int MAX_EVENT_MIN_ACTIVATE_TIME = 3600000;
        public const int MAX_EVENT_MAX_NO_ACK_TIME = 360000;
        public const int MAX_EVENT_PRIORITY_VALUE = 200;
        #endregion 

        #region Schedules
        public const int MAX_TIME_INTERVALS_PER_SCHEDULE = 154;
        #endregion

        /// <summary>
        /// Accepts only underscores, upper-, lower- and title-case letters, and decimal digits. For
        /// example, "Door_1" passes and "Door-1" fails at the hyphen. An empty string returns true
        /// because the loop never runs, and a null name throws when name.Length is read.
        /// </summary>
        public static bool IsControlNameValid(string name)
        {
            for (int i = 0; i < name.Length; ++i)
            {
                char c = name[i];
                // The underscore is accepted before the category switch because its Unicode
                // category is ConnectorPunctuation, which the switch would otherwise reject.
                if (c == '_') continue;
                switch (Char.GetUnicodeCategory(c))
                {
                    case (UnicodeCategory.UppercaseLetter):
                    case (UnicodeCategory.LowercaseLetter):
                    case (UnicodeCategory.TitlecaseLetter):
                    case (UnicodeCategory.DecimalDigitNumber):
                        continue;
                    default:
                        return false;
                } }
            return true;
        }
    }
}
