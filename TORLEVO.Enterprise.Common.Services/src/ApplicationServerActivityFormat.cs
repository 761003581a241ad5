/*
 * Defines two journal message formats for application server events, one for a status change and
 * one for a synchronization status change. Each constructor packs the server object as the primary
 * object and passes two message arguments to BuildJournalMessage: the server's Name and the new
 * status. The {0} and {1} placeholders in the format string line up with those arguments. They
 * also line up with the two entries of MessageItemTags, in the same order.
 */
using System.Collections.Generic;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Services
{
    public class ApplicationServerActivityFormatStatusChange : SystemActivityFormat
    {
        public const string TAG_ApplicationServerStatusChange = "StatusChange";

        public ApplicationServerActivityFormatStatusChange() { }

        /// <summary>
        /// Argument order matters: the server Name fills {0} and the status fills {1}, so swapping
        /// them would mismatch the tag list.
        /// </summary>
        public ApplicationServerActivityFormatStatusChange(DataServiceObject appServerObject, ApplicationServerStatus appServerStatusChange)
        {
            base.BuildJournalMessage(new List<CoreDSO>() { new CoreDSO(appServerObject, false) }
                , new List<object>() { appServerObject.Property["Name"], appServerStatusChange });
        }

        /// <summary>
        /// Message id 1 separates this format from the synchronization variant, which uses 2; the
        /// FormatKey suffix carries the same number.
        /// </summary>
        public override int MessageId
        {
            get { return 1; }
        }
        public override string FormatKey
        {
            get { return "ApplicationServerActivityFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            get { return "Application Server '{0}' is {1}."; }
        }

        /// <summary>
        /// The first tag renders the primary object by its key type and name. The second tag, keyed
        /// by the StatusChange constant, is run through a translation string rather than printed
        /// raw. A new list and array are built on each read.
        /// </summary>
        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                        new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.UseObjectKeyTypeAndName)
                        , new FormatTagData(TAG_ApplicationServerStatusChange, LogFormatTranslationOptions.TranslateUsingTranslationString)
                    }.ToArray();
            }
        }
    }

    public class ApplicationServerActivityFormatSynchStatusChange : SystemActivityFormat
    {
        public const string TAG_ApplicationServerSynchronizationStatusChange = "SyncStatusChange";

        public ApplicationServerActivityFormatSynchStatusChange() { }

        /// <summary>
        /// Same layout as the status change constructor, with a synchronization status in place of
        /// the server status.
        /// </summary>
        public ApplicationServerActivityFormatSynchStatusChange(DataServiceObject appServerObject, ApplicationServerSynchronizationStatus syncStatus)
        {
            base.BuildJournalMessage(new List<CoreDSO>() { new CoreDSO(appServerObject, false) }
                , new List<object>() { appServerObject.Property["Name"], syncStatus });
        }

        public override int MessageId
        {
            get { return 2; }
        }
        public override string FormatKey
        {
            get { return "ApplicationServerActivityFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            get { return "Application Server '{0}' synchronization status changed to: {1}."; }
        }

        /// <summary>
        /// Tag order mirrors the argument order: the object name first, then the translated
        /// synchronization status.
        /// </summary>
        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                        new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.UseObjectKeyTypeAndName)
                        , new FormatTagData(TAG_ApplicationServerSynchronizationStatusChange, LogFormatTranslationOptions.TranslateUsingTranslationString)
                    }.ToArray();
            }
        }
    }
}
