/*
 * Defines the journal message formats for video alarms and for state changes, as fixed data with
 * no logic of its own. JournalVideoAlarm and JournalStateChange each point, through
 * FormatBaseType, to a base format class. Every numbered subclass of that base supplies a message
 * id, a lookup key, a default composite format string and an ordered array of tags. In each
 * default string the placeholder indexes run from {0} up to one less than the number of tags in
 * its array, so the two must be changed together. Alarm ids run from 10001 to 10012 and
 * state-change ids from 11001 to 11006, and each id ends in the same number as its class and its
 * key.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Video.JournalMessage
{
    #region JournalVideoAlarm

    /// <summary>
    /// Log type for video alarms; FormatBaseType ties it to the JournalVideoAlarmFormat family, and
    /// it also carries the related-type list that IHybridMessageFormat requires.
    /// </summary>
    public class JournalVideoAlarm : JournalLogTypeBase, IHybridMessageFormat
    {
        #region IHybridMessageFormat Members

        /// <summary>
        /// Points the log type at JournalVideoAlarmFormat, the shared base of the twelve numbered
        /// alarm format classes below, rather than at any single one of them.
        /// </summary>
        public override Type FormatBaseType
        {
            get { return typeof(JournalVideoAlarmFormat); }
        }

        /// <summary>
        /// Builds a new one-item list on every read, holding the full type name of
        /// JournalVideoAlarm itself as a literal string; renaming the class or its namespace leaves
        /// this string unchanged unless it is edited by hand.
        /// </summary>
        public List<string> RelatedFormatTypeFullNames
        {
            get { return new List<string>() {"LanneDex.CrossFire.Video.JournalMessage.JournalVideoAlarm"}; }
        }

        #endregion IHybridMessageFormat Members
    }

    /// <summary>
    /// Shared base for the alarm formats; it adds only the tag-name constants that its subclasses
    /// put into their MessageItemTags arrays.
    /// </summary>
    public class JournalVideoAlarmFormat : MessageFormatBase
    {

        /// <summary>
        /// Tag for the alarm itself; every alarm format that uses it marks it with the Resource
        /// option, while the name and reason tags use Name.
        /// </summary>
        public const string TAG_Alarm = "Alarm";
        /// <summary>
        /// Tag for the alarm's name; formats 8, 9, 10 and 12 each place it right after TAG_Alarm,
        /// at index 5.
        /// </summary>
        public const string TAG_AlarmName = "AlarmName";
        /// <summary>
        /// Tag for the alarm reason; it sits at index 5 in format 11 and at index 6 in format 12,
        /// where the alarm name keeps index 5.
        /// </summary>
        public const string TAG_AlarmReason = "AlarmReason";

    }

    /// <summary>
    /// Alarm on a single object with no secondary object: three tags fill {0}, {1} and {2}.
    /// </summary>
    public class JournalVideoAlarmFormat1 : JournalVideoAlarmFormat
    {
        /// <summary>
        /// Id 10001; each alarm format here returns a distinct id from 10001 to 10012, matching the
        /// number in its class name.
        /// </summary>
        public override int MessageId
        {
            get { return 10001; }
        }

        /// <summary>
        /// The key ends in the same number as the class, so format N uses
        /// JournalVideoAlarmFormatString_N.
        /// </summary>
        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_1"; }
        }

        /// <summary>
        /// Read as a composite format, values Camera, Lobby and Motion give "Camera 'Lobby' is in
        /// Alarm: Motion." by positional substitution of {0} to {2}.
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "{0} '{1}' is in Alarm: {2}."; }
        }

        /// <summary>
        /// Builds a fresh list and copies it to an array on every read, so a caller that changes
        /// the returned array does not alter what later reads return.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Order matters here: the primary type and name fill {0} and {1}, and TAG_Alarm
                // fills {2}.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),           
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// Alarm on a primary object that sits on a secondary object; five tags, with the secondary
    /// type and name at {2} and {3} and the alarm at {4}.
    /// </summary>
    public class JournalVideoAlarmFormat2 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10002; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            get { return "{0} '{1}' on {2} '{3}' is in Alarm: {4}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),           
                }.ToArray();
            }
        }
    }


    /// <summary>
    /// Start of an alert on a primary object on a secondary one; it has the same five tags in the
    /// same order as format 2, and only the wording differs.
    /// </summary>
    public class JournalVideoAlarmFormat3 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10003; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_3"; }
        }

        public override string DefaultFormatString
        {
            // The alarm, at index 4, leads the text even though it is last in the tag array;
            // placeholders may appear in any order in the string while the array order stays
            // fixed.
            get { return "{4} alert begun for {0} '{1}' on {2} '{3}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),           
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// End-of-alert counterpart to format 3, with identical tags; only "begun" becomes "ended" in
    /// the default string.
    /// </summary>
    public class JournalVideoAlarmFormat4 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10004; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_4"; }
        }

        public override string DefaultFormatString
        {
            get { return "{4} alert ended for {0} '{1}' on {2} '{3}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),           
                }.ToArray();
            }
        }
    }


    /// <summary>
    /// Start of an alert on a single object; it uses the same three tags as format 1, with the
    /// alarm at {2} placed first in the text.
    /// </summary>
    public class JournalVideoAlarmFormat5 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10005; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_5"; }
        }

        public override string DefaultFormatString
        {
            get { return "{2} alert begun for {0} '{1}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),           
                }.ToArray();
            }
        }
    }


    /// <summary>
    /// End-of-alert counterpart to format 5, with the same three tags in the same order.
    /// </summary>
    public class JournalVideoAlarmFormat6 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10006; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_6"; }
        }

        public override string DefaultFormatString
        {
            get { return "{2} alert ended for {0} '{1}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),           
                }.ToArray();
            }
        }
    }


    /// <summary>
    /// The only alarm format without TAG_Alarm: the two primary-object tags fill {0} and {1} in a
    /// log-rotation message.
    /// </summary>
    public class JournalVideoAlarmFormat7 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10007; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_7"; }
        }

        public override string DefaultFormatString
        {
            get { return "{0} '{1}' rotated log file."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),               
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// Triggered alert that names the alarm: six tags, where TAG_AlarmName at {5} follows the alarm
    /// at {4}, and the secondary object is the source named after "from".
    /// </summary>
    public class JournalVideoAlarmFormat8 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10008; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_8"; }
        }

        public override string DefaultFormatString
        {
            get { return "{4} alert '{5}' triggered on {0} '{1}' from {2} '{3}'"; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_AlarmName, LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// Named-alert start for a primary object on a secondary one; its tags match format 8 one for
    /// one.
    /// </summary>
    public class JournalVideoAlarmFormat9 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10009; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_9"; }
        }

        public override string DefaultFormatString
        {
            get { return "{4} alert '{5}' begun for {0} '{1}' on {2} '{3}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_AlarmName, LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }


    /// <summary>
    /// Named-alert end, the counterpart to format 9 with the same six tags.
    /// </summary>
    public class JournalVideoAlarmFormat10 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10010; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_10"; }
        }

        public override string DefaultFormatString
        {
            get { return "{4} alert '{5}' ended for {0} '{1}' on {2} '{3}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_AlarmName, LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }

    #endregion

    #region JournalVideoAlarm

    /// <summary>
    /// Unnamed alert start that carries a reason: TAG_AlarmReason takes index 5, the slot that
    /// format 9 gives to the alarm name.
    /// </summary>
    public class JournalVideoAlarmFormat11 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10011; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_11"; }
        }

        public override string DefaultFormatString
        {
            get { return "{4} alert begun for {0} '{1}' on {2} '{3}' with reason '{5}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_AlarmReason, LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }


    /// <summary>
    /// Named alert start with a reason, and the only alarm format with seven tags; the name stays
    /// at {5} as in formats 8 to 10, and the reason moves to {6}.
    /// </summary>
    public class JournalVideoAlarmFormat12 : JournalVideoAlarmFormat
    {
        public override int MessageId
        {
            get { return 10012; }
        }

        public override string FormatKey
        {
            get { return "JournalVideoAlarmFormatString_12"; }
        }

        public override string DefaultFormatString
        {
            // Read as a composite format, values Camera, Lobby, Server, Main, Motion, Door and
            // Timeout give "Motion alert 'Door' begun for Camera 'Lobby' on Server 'Main' with
            // reason 'Timeout'."
            get { return "{4} alert '{5}' begun for {0} '{1}' on {2} '{3}' with reason '{6}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Alarm, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_AlarmName, LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_AlarmReason, LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }

    #endregion

    #region JournalStateChangeVideo

    // 11xxx are reserved for JournalStateChange messages

    public class JournalStateChange : JournalLogTypeBase
    {
        /// <summary>
        /// Links state-change log entries to JournalStateChangeFormat; unlike JournalVideoAlarm,
        /// this type does not implement IHybridMessageFormat and so has no related-type list.
        /// </summary>
        public override Type FormatBaseType
        {
            get { return typeof(JournalStateChangeFormat); }
        }
    }

    /// <summary>
    /// Shared base for the state-change formats; it adds the tag names that its six subclasses use.
    /// </summary>
    public class JournalStateChangeFormat : MessageFormatBase
    {
        /// <summary>
        /// Tag for the new state; it appears in all six state-change formats and, like TAG_Alarm,
        /// is marked with the Resource option.
        /// </summary>
        public const string TAG_NewState = "NewState";
        /// <summary>
        /// Tag for free text appended after the sentence; only formats 4 and 5 use it, and in both
        /// it is the last tag.
        /// </summary>
        public const string TAG_CustomText = "CustomText";

    }

    /// <summary>
    /// Plain state change on one object: the new state at {2} follows the primary type and name.
    /// </summary>
    public class JournalStateChange1 : JournalStateChangeFormat
    {
        /// <summary>
        /// Id 11001; the state-change ids run from 11001 to 11006 in step with the class numbers,
        /// kept apart from the 10xxx alarm ids.
        /// </summary>
        public override int MessageId
        {
            get { return 11001; }
        }

        public override string FormatKey
        {
            get { return "JournalStateChangeFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // For example, values Camera, Lobby and Offline give "Camera 'Lobby' Offline."
            get { return "{0} '{1}' {2}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_NewState, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// Same three tags as format 1 in the same order; only the default string differs, putting the
    /// new state first.
    /// </summary>
    public class JournalStateChange2 : JournalStateChangeFormat
    {
        public override int MessageId
        {
            get { return 11002; }
        }

        public override string FormatKey
        {
            get { return "JournalStateChangeFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            get { return "{2} on {0} '{1}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_NewState, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// State change caused by a secondary object; unlike the alarm formats, the new state sits at
    /// index 2 here, and the secondary type and name follow it at {3} and {4}.
    /// </summary>
    public class JournalStateChange3 : JournalStateChangeFormat
    {
        public override int MessageId
        {
            get { return 11003; }
        }

        public override string FormatKey
        {
            get { return "JournalStateChangeFormatString_3"; }
        }

        public override string DefaultFormatString
        {
            // Example: Camera, Lobby, Disabled, User and Admin give "Camera 'Lobby' Disabled by
            // User 'Admin'."
            get { return "{0} '{1}' {2} by {3} '{4}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_NewState, LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// State change with custom text appended; TAG_CustomText at {3} closes the default string.
    /// </summary>
    public class JournalStateChange4 : JournalStateChangeFormat
    {
        public override int MessageId
        {
            get { return 11004; }
        }

        public override string FormatKey
        {
            get { return "JournalStateChangeFormatString_4"; }
        }

        public override string DefaultFormatString
        {
            get { return "{0} '{1}' {2}.  {3}"; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_NewState, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_CustomText, LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// Combines formats 3 and 4: the secondary object fills {3} and {4}, and the custom text comes
    /// last, at {5}.
    /// </summary>
    public class JournalStateChange5 : JournalStateChangeFormat
    {
        public override int MessageId
        {
            get { return 11005; }
        }

        public override string FormatKey
        {
            get { return "JournalStateChangeFormatString_5"; }
        }

        public override string DefaultFormatString
        {
            get { return "{0} '{1}' {2} by {3} '{4}'. {5}"; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_NewState, LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_CustomText, LogFormatTranslationOptions.Name),
                }.ToArray();
            }
        }
    }

    /// <summary>
    /// State change of a primary object on a secondary one; here the secondary pair comes before
    /// the new state, which moves to {4}, so this array order differs from format 3.
    /// </summary>
    public class JournalStateChange6 : JournalStateChangeFormat
    {
        public override int MessageId
        {
            get { return 11006; }
        }

        public override string FormatKey
        {
            get { return "JournalStateChangeFormatString_6"; }
        }

        public override string DefaultFormatString
        {
            get { return "{0} '{1}' on {2} '{3}' {4}"; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.Type),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_NewState, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }
    }

    #endregion
}
