/*
 * Builds the journal entry for a procedure assigned to an event. The constructor resolves display
 * names for the event and the operator, with the same Name, then GUID, then '***' fallback as the
 * opened message, and passes them to the inherited BuildJournalMessage. The overridden properties
 * give the message id, the format key, the fallback text and three translation tags.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Journal;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    public class EventProcedureUploadMessage : JournalStateChangeFormat
    {
        #region Constructor
        public EventProcedureUploadMessage()
        {
        }

        /// <summary>
        /// Unlike the opened message, only eventDso and operatorDso go into the object list, yet
        /// the text list still carries three values: procedure, event name and operator name.
        /// </summary>
        public EventProcedureUploadMessage(string procedure, CoreDSO eventDso, CoreDSO operatorDso)
        {

            string eventName = string.Empty;
            // Both DSOs must be non-null, and a Name entry must hold a string or the cast throws.
            if (eventDso.ContainsKey("Name"))
            {
                eventName = (string)eventDso["Name"];
            }
            else if (eventDso.ContainsKey("GUID"))
            {
                eventName = eventDso["GUID"].ToString();
            }
            else
            {
                eventName = "***";
            }

            //operator..
            string operatorName = string.Empty;
            if (operatorDso.ContainsKey("Name"))
            {
                operatorName = (string)operatorDso["Name"];
            }
            else if (operatorDso.ContainsKey("GUID"))
            {
                operatorName = operatorDso["GUID"].ToString();
            }
            else
            {
                operatorName = "***";
            }

            // message gets constructed with the parameters supplied.
            BuildJournalMessage(
                new System.Collections.Generic.List<CoreDSO> { eventDso, operatorDso },
                new System.Collections.Generic.List<object> { procedure, eventName, operatorName });
        }
        #endregion Constructor

        #region JournalStateChangeFormat Members

        /// <summary>
        /// Fixed at 9; EventProcedureOpenedMessage uses 10.
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 9;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "EventProcedureUploadMessage";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // Example: procedure 'Evacuate', event Name 'Fire Alarm' and operator Name 'J.
                // Doe' fill this as Procedure 'Evacuate' assigned to 'Fire Alarm' by operator 'J.
                // Doe'.
                return "Procedure '{0}' assigned to '{1}' by operator '{2}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new System.Collections.Generic.List<FormatTagData>
                {
                    new FormatTagData("CustomText", LogFormatTranslationOptions.TranslateStringResource),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.TranslateStringResource),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.TranslateStringResource)
                }.ToArray();
            }
        }

        #endregion JournalStateChangeFormat Members


    }
}
