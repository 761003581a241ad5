/*
 * Builds the journal entry for a procedure opened on an event. The constructor resolves display
 * names for the event and the operator and passes three related objects and three text values to
 * the inherited BuildJournalMessage. The overridden properties supply the message id, the format
 * key, the fallback text and the translation tags.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Journal;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    public class EventProcedureOpenedMessage : JournalStateChangeFormat
    {
        #region Constructor
        public EventProcedureOpenedMessage()
        {
        }

        /// <summary>
        /// The object list is cause, event, operator and the text list is procedure, event name,
        /// operator name; the placeholders and tags below index the text list by position.
        /// </summary>
        public EventProcedureOpenedMessage(string procedure, CoreDSO eventCauseDso, CoreDSO eventDso, CoreDSO operatorDso)
        {
            // event info..
            string eventName = string.Empty;
            // Each name falls back from Name to the GUID's text to '***'. Name is cast to string,
            // and eventDso and operatorDso must be non-null because ContainsKey is called on them
            // directly.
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
                new System.Collections.Generic.List<CoreDSO> { eventCauseDso, eventDso, operatorDso },
                new System.Collections.Generic.List<object> { procedure, eventName, operatorName });
        }
        #endregion Constructor

        #region JournalStateChangeFormat Members

        /// <summary>
        /// Fixed at 10; EventProcedureUploadMessage uses 9.
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 10;
            }
        }

        public override string FormatKey
        {
            get
            {
                return "EventProcedureOpenedMessage";
            }
        }

        /// <summary>
        /// Example: procedure 'Evacuate', event Name 'Fire Alarm' and an operator with only a GUID
        /// fill this as Procedure 'Evacuate' opened for 'Fire Alarm' by operator '&lt;that GUID's
        /// text&gt;'.
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // The placeholders used here are {0}, {1} and {2}, matching the text list's
                // indexes 0 to 2.
                return "Procedure '{0}' opened for '{1}' by operator '{2}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new array is built on each read, and every tag is marked for string-resource
                // translation.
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
