/*
 * Defines journal message formats for trial-license events: a base class holding two tag names,
 * and two formats, one for a license that will expire in a given number of days and one for a
 * license that has expired. Each format's constructor builds its message from the current
 * application server as the primary object plus an argument list. The order of that list matches
 * both the format's MessageItemTags and the placeholders of its DefaultFormatString. The
 * parameterless constructors build no message.
 */
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace TORLEVO.Enterprise.Common.Services.Authorization
{
    /// <summary>
    /// LicenseActivityFormat class.
    /// </summary>
    public class LicenseActivityFormat : SystemActivityFormat
    {
        /// <summary>
        /// TAG_LicenseStatus constant.
        /// </summary>
        public const string TAG_LicenseStatus = "LicenseStatus";

        /// <summary>
        /// TAG_DaysLeft constant.
        /// </summary>
        public const string TAG_DaysLeft = "DaysLeft";
    }

    /// <summary>
    /// LicenseActivityFormat_LicenseWillExpire class.
    /// </summary>
    public class LicenseActivityFormat_LicenseWillExpire : LicenseActivityFormat
    {
        /// <summary>
        /// LicenseActivityFormat_LicenseWillExpire constructor.
        /// </summary>
        public LicenseActivityFormat_LicenseWillExpire()
        {
        }

        /// <summary>
        /// LicenseActivityFormat_LicenseWillExpire constructor.
        /// </summary>
        /// <param name="daysLeft">daysLeft parameter.</param>
        /// <param name="serverName">serverName parameter.</param>
        public LicenseActivityFormat_LicenseWillExpire(int daysLeft, string serverName)
        {
            // Reads ApplicationServerClient.Instance.ApplicationServer at construction time. The
            // arguments go in the order serverName, status, daysLeft, matching the tags
            // PrimaryObjectName, LicenseStatus and DaysLeft and the placeholders {0}, {1} and {2};
            // reordering one of these without the others would pair values with the wrong slot.
            BuildJournalMessage(new List<CoreDSO>() { new CoreDSO(ApplicationServerClient.Instance.ApplicationServer) }, new List<object>() { serverName, LicenseStatus.WillExpire, daysLeft });
        }

        /// <summary>
        /// MessageId property.
        /// </summary>
        public override int MessageId
        {
            // The id is 1 here and 2 for the expired format; the SSA formats reuse the same
            // numbers, so only the FormatKey tells them apart.
            get { return 1; }
        }

        /// <summary>
        /// FormatKey property.
        /// </summary>
        public override string FormatKey
        {
            // The key ends in this format's MessageId, 1.
            get { return "LicenseActivityFormatFormatString_1"; }
        }

        /// <summary>
        /// DefaultFormatString property.
        /// </summary>
        public override string DefaultFormatString
        {
            // The {1} slot is the status position, whose tag below is marked TranslateTag.
            get { return "The Trial License for Server {0} {1} in {2} days."; }
        }

        /// <summary>
        /// MessageItemTags property.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Three tags, one per argument: the server name is marked TranslateName, the
                // status TranslateTag, and the day count has no translation option.
                return new List<FormatTagData>() { 
				new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.TranslateName),
				new FormatTagData(LicenseActivityFormat.TAG_LicenseStatus, LogFormatTranslationOptions.TranslateTag),
                new FormatTagData(LicenseActivityFormat.TAG_DaysLeft)
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// LicenseActivityFormat_LicenseExpired class.
    /// </summary>
    public class LicenseActivityFormat_LicenseExpired : LicenseActivityFormat
    {
        /// <summary>
        /// LicenseActivityFormat_LicenseExpired constructor.
        /// </summary>
        public LicenseActivityFormat_LicenseExpired()
        {
        }

        /// <summary>
        /// LicenseActivityFormat_LicenseExpired constructor.
        /// </summary>
        /// <param name="serverName">serverName parameter.</param>
        public LicenseActivityFormat_LicenseExpired(string serverName)
        {
            // Only two arguments, serverName then LicenseStatus.Expired, so there is no day count
            // and the text has no {2}.
            BuildJournalMessage(new List<CoreDSO>() { new CoreDSO(ApplicationServerClient.Instance.ApplicationServer) }, new List<object>() { serverName, LicenseStatus.Expired });
        }

        /// <summary>
        /// MessageId property.
        /// </summary>
        public override int MessageId
        {
            // Matches the 2 at the end of the FormatKey below.
            get { return 2; }
        }

        /// <summary>
        /// FormatKey property.
        /// </summary>
        public override string FormatKey
        {
            // The key ends in this format's MessageId, 2.
            get { return "LicenseActivityFormatFormatString_2"; }
        }

        /// <summary>
        /// DefaultFormatString property.
        /// </summary>
        public override string DefaultFormatString
        {
            // The text says 'Machine' where the will-expire format says 'Server', though both
            // receive the server name as {0}.
            get { return "The Trial License for Machine {0} has {1}."; }
        }

        /// <summary>
        /// MessageItemTags property.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Two tags to match the two arguments; the comma after the last entry is allowed
                // in a C# collection initializer and adds nothing.
                return new List<FormatTagData>() { 
				new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.TranslateName),
				new FormatTagData(LicenseActivityFormat.TAG_LicenseStatus, LogFormatTranslationOptions.TranslateTag),
                }.ToArray();
            }
        }
    }
}
