/*
 * Defines journal message formats for SSA agreement events in the same shape as the license
 * formats: a base class with two tag names, a will-expire format carrying a day count and an
 * expired format without one. Each constructor pairs the current application server, as the
 * primary object, with arguments ordered to match its tags and its format placeholders. The
 * parameterless constructors build no message. TAG_SSADaysLeft holds the same string, "DaysLeft",
 * as the license day-count tag.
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
    /// SSAActivityFormat class.
    /// </summary>
    public class SSAActivityFormat : SystemActivityFormat
    {
        /// <summary>
        /// TAG_SSAStatus constant.
        /// </summary>
        public const string TAG_SSAStatus = "SSAStatus";

        /// <summary>
        /// TAG_SSADaysLeft constant.
        /// </summary>
        public const string TAG_SSADaysLeft = "DaysLeft";
    }

    /// <summary>
    /// SSAActivityFormat_SSAWillExpire class.
    /// </summary>
    public class SSAActivityFormat_SSAWillExpire : SSAActivityFormat
    {
        /// <summary>
        /// SSAActivityFormat_SSAWillExpire constructor.
        /// </summary>
        public SSAActivityFormat_SSAWillExpire()
        {
        }

        /// <summary>
        /// SSAActivityFormat_SSAWillExpire constructor.
        /// </summary>
        /// <param name="daysLeft">daysLeft parameter.</param>
        /// <param name="serverName">serverName parameter.</param>
        public SSAActivityFormat_SSAWillExpire(int daysLeft, string serverName)
        {
            // Arguments run serverName, SSAStatus.WillExpire, daysLeft, lining up with
            // PrimaryObjectName, SSAStatus and DaysLeft and with {0}, {1} and {2}; the application
            // server is read from ApplicationServerClient.Instance when the object is built.
            BuildJournalMessage(new List<CoreDSO>() { new CoreDSO(ApplicationServerClient.Instance.ApplicationServer) }, new List<object>() { serverName, SSAStatus.WillExpire, daysLeft });
        }

        /// <summary>
        /// MessageId property.
        /// </summary>
        public override int MessageId
        {
            // The same id as the license will-expire format, so the FormatKey is what
            // distinguishes the two.
            get { return 1; }
        }

        /// <summary>
        /// FormatKey property.
        /// </summary>
        public override string FormatKey
        {
            // The suffix 1 follows the MessageId.
            get { return "SSAActivityFormatFormatString_1"; }
        }

        /// <summary>
        /// DefaultFormatString property.
        /// </summary>
        public override string DefaultFormatString
        {
            // {2} takes daysLeft and {1} the status, whose tag is marked for tag translation.
            get { return "The SSA Agreement for Server {0} {1} in {2} days."; }
        }

        /// <summary>
        /// MessageItemTags property.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // One tag per argument, in argument order; only the day count has no translation
                // option.
                return new List<FormatTagData>() { 
				new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.TranslateName),
				new FormatTagData(SSAActivityFormat.TAG_SSAStatus, LogFormatTranslationOptions.TranslateTag),
                new FormatTagData(SSAActivityFormat.TAG_SSADaysLeft)
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// SSAActivityFormat_SSAExpired class.
    /// </summary>
    public class SSAActivityFormat_SSAExpired : SSAActivityFormat
    {
        /// <summary>
        /// SSAActivityFormat_SSAExpired constructor.
        /// </summary>
        public SSAActivityFormat_SSAExpired()
        {
        }

        /// <summary>
        /// SSAActivityFormat_SSAExpired constructor.
        /// </summary>
        /// <param name="serverName">serverName parameter.</param>
        public SSAActivityFormat_SSAExpired(string serverName)
        {
            // Two arguments, serverName and SSAStatus.Expired, with no day count and no {2} in the
            // text.
            BuildJournalMessage(new List<CoreDSO>() { new CoreDSO(ApplicationServerClient.Instance.ApplicationServer) }, new List<object>() { serverName, SSAStatus.Expired });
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
            // The suffix 2 follows the MessageId.
            get { return "SSAActivityFormatFormatString_2"; }
        }

        /// <summary>
        /// DefaultFormatString property.
        /// </summary>
        public override string DefaultFormatString
        {
            // The text says 'Machine' here but 'Server' in the will-expire text; both take the
            // server name as {0}.
            get { return "The SSA Agreement for Machine {0} has {1}."; }
        }

        /// <summary>
        /// MessageItemTags property.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Two tags for the two arguments, in the same order as the argument list.
                return new List<FormatTagData>() { 
				new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.TranslateName),
				new FormatTagData(SSAActivityFormat.TAG_SSAStatus, LogFormatTranslationOptions.TranslateTag),
                }.ToArray();
            }
        }
    }
}
