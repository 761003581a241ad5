/*
 * Pairs a journal log type with the message format for assessing an event. EventAssessMessage
 * points FormatBaseType at EventAssessFormat, which holds tag-name constants and an info-code
 * enum. The nested EventAssessFormat1 supplies the concrete message: identifiers, resource key,
 * default text and the three tags that fill it. The default text names the assessed object, then
 * the assessor in square brackets, then the time, all passed through untranslated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Shared;
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    /// <summary>
    /// EventAssessMessage
    /// </summary>
    public class EventAssessMessage : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            // Names the base format type, not the nested concrete one.
            get { return typeof(EventAssessFormat); }
        }

        public override string Name
        {
            get { return GetType().Name; }
        }

        public override string ResourceName
        {
            // For an assembly named A this gives "A.Properties.Resources", and GetType() makes it
            // follow the runtime type's assembly.
            get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }

    /// <summary>
    /// EventAssessFormat
    /// </summary>
    public class EventAssessFormat : MessageFormatBase
    {
        public const string TAG_EventAssess_InfoCode = "InfoCode";
        public const string TAG_EventAssess_AssessTime = "AssessTime";
        public const string TAG_EventAssess_EventName = "EventName";
        public const string TAG_EventAssess_User = "User";

        
        public enum JournalLogEventAssessInfoCode
        {
            /// <summary>
            /// Set to 1 explicitly instead of taking the default 0.
            /// </summary>
            EventAssessDone = 1
        }

        /// <summary>
        /// Nested inside the class it derives from, so code outside it refers to it as
        /// EventAssessFormat.EventAssessFormat1.
        /// </summary>
        public class EventAssessFormat1 : EventAssessFormat
        {
            
            public override int ObjectID
            {
                get
                {
                    return 1;
                }
            }
            public override int MessageId
            {
                get
                {
                    return 1;
                }
            }

            public override string FormatKey
            {
                get
                {
                    return "EventAssessFormatString_1";
                }
            }

            public override string DefaultFormatString
            {
                get
                {
                    return "'{0}' assessed by [{1}] at {2}.";
                }
            }
            

            public override FormatTagData[] MessageItemTags
            {
                get
                {
                    // Three tags for {0}, {1} and {2}: the primary object name, the secondary
                    // object name, and the value under "AssessTime", which equals
                    // TAG_EventAssess_AssessTime.
                    return new List<FormatTagData>() { new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.OmitTranslation), 
                                                       new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.OmitTranslation), 
                                                       new FormatTagData("AssessTime", LogFormatTranslationOptions.OmitTranslation)}.ToArray();
                }
            }
            public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; } }
        }
    }
}
