/*
 * Defines the guard tour format base, which holds the tour code enum and the tag keys, and four
 * messages numbered 0 to 3: a state change, a failure with a reason, a general message and a
 * reached stop. Each message starts with the tour as the primary object and the guard as the
 * secondary object. Each returns an empty MessageOptions and keeps its ObjectID one higher than
 * its MessageId.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using System.Collections.Generic;

    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class GuardTourFormat : MessageFormatBase
    {
        /// <summary>
        /// There are two codes, GuardTourSucceeded and GuardTourFailed, which take 0 and 1 by
        /// default enum numbering.
        /// </summary>
        public enum JournalLogGuardTourCode
        {
            GuardTourSucceeded,
            GuardTourFailed,          
        }

        /// <summary>
        /// These are keys for the tour as a whole. GuardTourFormat0 reads the succeeded state code,
        /// GuardTourFormat1 reads the failed one, and formats 1 and 2 read the reason and the
        /// general message.
        /// </summary>
        public const string TAG_Tour_SucceededStateCode = "SucceededStateCode";
        public const string TAG_Tour_FailedStateCode = "FailedStatedCode";

        public const string TAG_Tour_Reason = "Reason";
        public const string TAG_Tour_GeneralMessage = "GeneralMessage";

        /// <summary>
        /// These are keys for a single stop; GuardTourFormat3 reads the stop name and the stop
        /// state code.
        /// </summary>
        public const string TAG_Stop_StateCode = "StopStateCode";
        public const string TAG_Stop_Time = "StopTime";
        public const string TAG_Stop_Name = "StopName";

        /// <summary>
        /// These are timing and monitoring keys; GuardTourFormat0 reads TAG_MonitorState.
        /// </summary>
        public const string TAG_End_Time = "EndTime";
        public const string TAG_Start_Time = "StartTime";
        public const string TAG_TimeZoneName = "TimeZoneName";
        public const string TAG_MonitorState = "MonitorState";
    }

    public class GuardTourFormat0 : GuardTourFormat
    {
        public override int ObjectID
        {
            get { return 1; }
        }

        public override int MessageId
        {
            get { return 0; }
        }

        public override string FormatKey
        {
            get { return "GuardTourFormatString_0"; }
        }

        public override string DefaultFormatString
        {
            get { return "Guard Tour '{0}' for Guard '{1}' State changed to '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The succeeded state code and the monitor state are both marked for Resource
                // translation, while the tour and guard names are not.
                return new List<FormatTagData>
                {
                    new FormatTagData(TAG_PrimaryObjectName),
                    new FormatTagData(TAG_SecondaryObjectName),
                    new FormatTagData(TAG_Tour_SucceededStateCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_MonitorState, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }

        /// <summary>
        /// Returns an empty string rather than null, and formats 1 to 3 do the same.
        /// </summary>
        public override string MessageOptions
        {
            get { return ""; }
        }
    }

    public class GuardTourFormat1 : GuardTourFormat
    {
        public override int ObjectID
        {
            get { return 2; }
        }

        public override int MessageId
        {
            get { return 1; }
        }

        public override string FormatKey
        {
            get { return "GuardTourFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // {2} is the failed state code and {3}, in brackets, is the reason; both are marked
            // for Resource translation.
            get { return "Guard Tour '{0}' for Guard '{1}' was not '{2}': [{3}]."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag list is rebuilt on every read, so each caller gets its own array.
                return new List<FormatTagData>
                {
                    new FormatTagData(TAG_PrimaryObjectName),
                    new FormatTagData(TAG_SecondaryObjectName),
                    new FormatTagData(TAG_Tour_FailedStateCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Tour_Reason, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }

        public override string MessageOptions
        {
            get { return ""; }
        }
    }

    public class GuardTourFormat2 : GuardTourFormat
    {
        public override int ObjectID
        {
            get { return 3; }
        }

        public override int MessageId
        {
            get { return 2; }
        }

        public override string FormatKey
        {
            get { return "GuardTourFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            // A single slot, {2}, holds the general message, which still passes through Resource
            // translation.
            get { return "Guard Tour '{0}' for Guard '{1}' : {2}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData(TAG_PrimaryObjectName),
                    new FormatTagData(TAG_SecondaryObjectName),
                    new FormatTagData(TAG_Tour_GeneralMessage, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }

        public override string MessageOptions
        {
            get { return ""; }
        }
    }

    public class GuardTourFormat3 : GuardTourFormat
    {
        public override int ObjectID
        {
            get { return 4; }
        }

        public override int MessageId
        {
            get { return 3; }
        }

        public override string FormatKey
        {
            get { return "GuardTourFormatString_3"; }
        }

        public override string DefaultFormatString
        {
            // {2} is the stop name and {3} is the stop's state code. Here the stop name is
            // resource-translated like the codes.
            get { return "Guard Tour '{0}' for Guard '{1}':   Stop '{2}' was reached. ({3}).";  }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData(TAG_PrimaryObjectName),
                    new FormatTagData(TAG_SecondaryObjectName),
                    new FormatTagData(TAG_Stop_Name, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Stop_StateCode, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }

        public override string MessageOptions
        {
            get { return ""; }
        }
    }
}
