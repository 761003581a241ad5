/*
 * Builds the same journal state-change message as the custom-text variant, minus the custom text.
 * The three-argument constructor resolves each object's display name from Name, then GUID, then
 * "***", and hands both objects and five ordered values to BuildJournalMessage. Message id 8 and
 * the format key suffix _2 keep it apart from that variant. Its format string and tag array stop
 * at index 4, so the value list, placeholders and tags share one five-slot order.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    using System.Collections.Generic;

    using TORLEVO.Enterprise.Common.Journal;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Represents a specialized classful of the Status Change Format
    /// used for clearing an arbitrary event by a limit being reached
    /// in the event queue
    /// but NoLogMessage has no facility to define any custom message
    /// text in the resulting log message
    /// </summary>
    public class EventClearedByCauseCountLimitNoLogMessage : JournalStateChangeFormat
    {

        /// <summary>
        /// Builds no message; the override properties still return their fixed values.
        /// </summary>
        public EventClearedByCauseCountLimitNoLogMessage()
        {
        }

        // Used for clearing an arbitrary event
        public EventClearedByCauseCountLimitNoLogMessage(
            CoreDSO objectThatChanged, 
            CoreDSO coreDSOCausingChange, 
            object stateChangeEnum)
        {
            // The initial empty string is always replaced, because the three branches cover every
            // case.
            string objectThatChangedName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                objectThatChangedName = (string)objectThatChanged["Name"];
            }
            else if (objectThatChanged.ContainsKey("GUID"))
            {
                objectThatChangedName = objectThatChanged["GUID"].ToString();
            }
            else
            {
                objectThatChangedName = "***";
            }

            // Same fallback for the causing object: one with only a GUID key is named by the
            // GUID's string form.
            string coreDSOCausingChangeName = string.Empty;
            if (coreDSOCausingChange.ContainsKey("Name"))
            {
                coreDSOCausingChangeName = (string)coreDSOCausingChange["Name"];
            }
            else if (coreDSOCausingChange.ContainsKey("GUID"))
            {
                coreDSOCausingChangeName = coreDSOCausingChange["GUID"].ToString();
            }
            else
            {
                coreDSOCausingChangeName = "***";
            }

            // With no custom text slot, index 4, the causing object's name, is the last value; the
            // default format string shows neither index 3 nor 4, although MessageItemTags still
            // tags them.
            this.BuildJournalMessage(
                new List<CoreDSO>() { objectThatChanged, coreDSOCausingChange },
                new List<object>() { 
                    objectThatChanged.TypeFullName, 
                    objectThatChangedName, 
                    stateChangeEnum, 
                    coreDSOCausingChange.TypeFullName, 
                    coreDSOCausingChangeName
                }
            );
        }

        public override int MessageId
        {
            get { return 8; }
        }

        public override string FormatKey
        {
            get { return "EventClearedByCauseCountLimit_2"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // With raw values such as type Alarm, name Door and state Cleared, this reads
                // "Alarm 'Door' Cleared by Automatic Alarm Culling."; placeholder {0} appears
                // twice.
                return "{0} '{1}' {2} by Automatic {0} Culling.";
            }
        }

        /// <summary>
        /// A new array is built on each read, in the same five-slot order as the constructor's
        /// value list.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslateObjectTypeClassNameToLabel),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.TranslateObjectIdToCurrentObjectDescription),
                    new FormatTagData("NewState", LogFormatTranslationOptions.TranslateStateEnumToLabelWithEditEvent),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.TranslateObjectTypeClassNameToLabel),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.TranslateObjectIdToCurrentObjectDescription)
                }.ToArray();
            }
        }
    }
}
