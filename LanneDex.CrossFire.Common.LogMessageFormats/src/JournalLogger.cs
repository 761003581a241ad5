/*
 * Builds operator-activity journal entries and sends them. Each public LogOperatorActivity
 * overload calls CreateJournalEntry, which does four things: it creates the journal type resolved
 * by name through TypeManager, stamps the message type, partition rule, UTC and local times and
 * message code, and attaches the primary and secondary objects. The overload then adds its own
 * message items, sets the operator as ThirdObject and the current workstation as FourthObject, and
 * calls Send. The only shared state is the journal type cached in a static field. If the created
 * object is not an IJournaling4, nothing is sent.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// This class is used to log the messages 
    /// </summary>
    public class JournalLogger
    {
        /// <summary>
        /// Records an activity with no extra information. It forwards to the seven-argument
        /// overload with both empty info codes and null text, so the event code is not raised.
        /// </summary>
        public static void LogOperatorActivity(
            JournalLogOperatorActivityCode activityCode,
            IOperator currentOperator,
            IDataServiceObject primaryObject,
            IDataServiceObject secondaryObject)
        {
            LogOperatorActivity(
                activityCode,
                currentOperator,
                primaryObject,
                secondaryObject,
                JournalLogInfoTypeCode.JournalInfoTypeEmpty,
                JournalLogInfoCode.JournalInfoCodeEmpty,
                null);
        }

        /// <summary>
        /// Records an activity with an optional info type, info code and text. The operator name
        /// and machine name are added as message items on every sent entry; each info item is added
        /// only when it is set.
        /// </summary>
        public static void LogOperatorActivity(
            JournalLogOperatorActivityCode activityCode,
            IOperator currentOperator,
            IDataServiceObject primaryObject,
            IDataServiceObject secondaryObject,
            JournalLogInfoTypeCode infoType,
            JournalLogInfoCode infoCode,
            string infoText)
        {
            var workstation = Workstation.Current;
            int eventCode = (int)activityCode;
            // Any supplied info raises the code by one. For example, activity value 4 becomes 5,
            // and CreateJournalEntry then ORs in 16, giving 21. An empty string counts as no text
            // here.
            if (infoType != JournalLogInfoTypeCode.JournalInfoTypeEmpty
                || infoCode != JournalLogInfoCode.JournalInfoCodeEmpty
                || !string.IsNullOrEmpty(infoText))
            {
                eventCode++;
            }

            IJournaling4 journalLogEntry =
                CreateJournalEntry(
                    JournalLogMessageTypes.OperatorActivity.ToString(),
                    JournalXmlTagOperatorActivity.ActivityCode.ToString(),
                    activityCode.ToString(),
                    eventCode,
                    primaryObject,
                    secondaryObject,
                    JournalPartitionRule.NoPartition);

            if (journalLogEntry != null)
            {
                // A null operator is logged with an empty name rather than skipped.
                journalLogEntry.AddMessageItem(
                    JournalXmlTagOperatorActivity.Operator.ToString(),
                    currentOperator == null ? string.Empty : currentOperator.Name);
                journalLogEntry.AddMessageItem(
                    JournalXmlTagOperatorActivity.NodeName.ToString(),
                    CoreEnvironment.MachineName);

                // The as-cast leaves ThirdObject null when the operator is not a
                // DataServiceObject.
                journalLogEntry.ThirdObject = currentOperator as DataServiceObject;
                journalLogEntry.FourthObject = Workstation.Current;

                if (infoType != JournalLogInfoTypeCode.JournalInfoTypeEmpty)
                {
                    journalLogEntry.AddMessageItem(JournalXmlTagOperatorActivity.InfoTypeCode.ToString(), infoType.ToString());
                }

                if (infoCode != JournalLogInfoCode.JournalInfoCodeEmpty)
                {
                    journalLogEntry.AddMessageItem(JournalXmlTagOperatorActivity.InfoCode.ToString(), infoCode.ToString());
                }

                // This check differs from the one that raised the event code: it adds the item for
                // an empty string too, so empty text is recorded without changing the code.
                if (infoText != null)
                {
                    journalLogEntry.AddMessageItem(JournalXmlTagOperatorActivity.InfoText.ToString(), infoText.ToString());
                }

                journalLogEntry.Send();
            }
        }

        /// <summary>
        /// Records an activity with an action name and a reason code. The event code is fixed at 2
        /// whatever the activity, and no operator-name or machine-name items are added; the
        /// operator appears only as ThirdObject.
        /// </summary>
        public static void LogOperatorActivity(
            JournalLogOperatorActivityCode activityCode,
            IOperator currentOperator,
            IDataServiceObject primaryObject,
            IDataServiceObject secondaryObject,
            string actionName,
            JournalLogInfoTypeCode infoType,
            JournalLogInfoCode infoCode,
            JournalLogReasonInfoCode reasonCode)
        {
            // CreateJournalEntry ORs this with 16, so the sent code is 18.
            int eventCode = 2;

            IJournaling4 journalLogEntry =
                CreateJournalEntry(
                    JournalLogMessageTypes.OperatorActivity.ToString(),
                    JournalXmlTagOperatorActivity.ActivityCode.ToString(),
                    activityCode.ToString(),
                    eventCode,
                    primaryObject,
                    secondaryObject,
                    JournalPartitionRule.NoPartition);

            if (journalLogEntry != null)
            {
                journalLogEntry.ThirdObject = currentOperator as DataServiceObject;
                journalLogEntry.FourthObject = Workstation.Current;

                if (actionName != null)
                {
                    journalLogEntry.AddMessageItem(JournalXmlTagOperatorActivity.ActionName.ToString(), actionName);
                }

                if (infoType != JournalLogInfoTypeCode.JournalInfoTypeEmpty)
                {
                    journalLogEntry.AddMessageItem(JournalXmlTagOperatorActivity.InfoTypeCode.ToString(), infoType.ToString());
                }

                if (infoCode != JournalLogInfoCode.JournalInfoCodeEmpty)
                {
                    journalLogEntry.AddMessageItem(JournalXmlTagOperatorActivity.InfoCode.ToString(), infoCode.ToString());
                }

                if (reasonCode != JournalLogReasonInfoCode.JournalLogReasonInfoEmpty)
                {
                    journalLogEntry.AddMessageItem(JournalXmlTagOperatorActivity.InfoReason.ToString(), reasonCode.ToString());
                }

                journalLogEntry.Send();
            }
        }

        /// <summary>
        /// Holds the resolved journal entry type, filled on first use by JournalLogObjectType.
        /// </summary>
        private static Type _journalLogObjectType;

        private static Type JournalLogObjectType
        {
            get
            {
                // Only a non-null result is cached, so a lookup that returns null is repeated on
                // the next call.
                if (_journalLogObjectType == null)
                {
                    _journalLogObjectType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Journaling4"];
                }

                return _journalLogObjectType;
            }
        }

        /// <summary>
        /// Creates and stamps a journal entry. It returns null when the created instance does not
        /// implement IJournaling4, and callers then send nothing. Activator.CreateInstance throws
        /// if the resolved type is null.
        /// </summary>
        private static IJournaling4 CreateJournalEntry(string messageType, string messageTag, string messageText, int messageCode, IDataServiceObject primaryObject, IDataServiceObject secondaryObject, JournalPartitionRule pIdRule)
        {
            IJournaling4 journalLogEntry = Activator.CreateInstance(JournalLogObjectType) as IJournaling4;
            if (journalLogEntry != null)
            {
                journalLogEntry.MessageType = messageType;
                journalLogEntry.PartitionIDRule = pIdRule;
                journalLogEntry.MessageUTC = DateTime.UtcNow;
                journalLogEntry.MessageDateTime = DateTime.Now;
                // 16 is ORed in, not added, so a code that already has that bit is unchanged: 2
                // becomes 18, while 21 stays 21.
                journalLogEntry.SetMessageCode(messageTag, messageText, messageCode | 16);

                if (primaryObject != null)
                {
                    // The hard cast throws InvalidCastException if the object is not a
                    // DataServiceObject. AppName is taken from the namespace of the object's
                    // runtime type.
                    journalLogEntry.PrimaryObject = (DataServiceObject)primaryObject;
                    journalLogEntry.AppName = primaryObject.GetType().Namespace;
                }

                if (secondaryObject != null)
                {
                    journalLogEntry.SecondaryObject = (DataServiceObject)secondaryObject;
                    // The secondary object supplies AppName only when the primary object did not
                    // set it.
                    if (journalLogEntry.AppName == null)
                    {
                        journalLogEntry.AppName = secondaryObject.GetType().Namespace;
                    }
                }
            }

            return journalLogEntry;
        }
    }
}
