/*
 * Builds a journal state-change message for an event cleared by automatic culling, carrying free
 * custom text. The six-argument constructor picks a display name for each of the two objects,
 * falling back from Name to GUID to "***". It passes both objects and six ordered values to
 * BuildJournalMessage. The override properties then describe that message, and their placeholders
 * and tags index into the same six positions, so all three must change together.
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
    /// </summary>
    public class EventClearedByCauseCountLimit : JournalStateChangeFormat
    {
        /// <summary>
        /// Creates an instance without building any message; the override properties below still
        /// return their fixed values.
        /// </summary>
        public EventClearedByCauseCountLimit()
        {
        }

        /// <summary>
        /// Both objects are dereferenced directly for their keys and TypeFullName. For example, an
        /// object with no Name key but a GUID key is named by the GUID's string form, and one with
        /// neither is named "***".
        /// </summary>
        public EventClearedByCauseCountLimit(CoreDSO objectThatChanged, CoreDSO coreDSOCausingChange, object stateChangeEnum, string customMessageText)
        {
            string objectThatChangedName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                // A Name key holding null yields a null name here rather than falling through to
                // the GUID branch.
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

            // Value order matters: index 0 type, 1 name, 2 new state, 3 causing type, 4 causing
            // name, 5 custom text, matching both DefaultFormatString's placeholders and the
            // MessageItemTags entries.
            this.BuildJournalMessage(
                new List<CoreDSO>() { objectThatChanged, coreDSOCausingChange },
                new List<object>() { 
                    objectThatChanged.TypeFullName, 
                    objectThatChangedName, 
                    stateChangeEnum, 
                    coreDSOCausingChange.TypeFullName, 
                    coreDSOCausingChangeName, 
                    customMessageText
                }
            );
        }

        /// <summary>
        /// Seven keeps this format apart from the variant without custom text, which returns eight.
        /// </summary>
        public override int MessageId
        {
            get { return 7; }
        }

        public override string FormatKey
        {
            get { return "EventClearedByCauseCountLimit_1"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // Only placeholders 0 to 2 and 5 appear here, so the secondary type at index 3 and
                // the secondary name at index 4 are collected and tagged but not shown by the
                // default text. Placeholder 5 holds the custom text.
                return "{0} '{1}' {2} by Automatic {0} Culling. {5}";
            }
        }

        /// <summary>
        /// A new array is built on each read; its six tags follow the constructor's value order, so
        /// the last tag marks the custom text with no translation.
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
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.TranslateObjectIdToCurrentObjectDescription),
                    new FormatTagData("CustomText", LogFormatTranslationOptions.None)
                }.ToArray();
            }
        }
    }
}
