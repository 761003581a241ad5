/*
 * Describes three guard tour log message formats. Each one pairs an ObjectID and a MessageId with
 * a resource key, an English fallback string and the ordered tags that fill its placeholders.
 * Every member returns fixed values, so the classes share no state and need no call order. Formats
 * 5 and 6 fill placeholders with a start and an end time tagged Datetime, and format 6 also adds a
 * time zone name as {5}.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Guard tour format whose placeholders are the tour, the guard, the state and a bracketed
    /// reason; MessageItemTags lists five tags against placeholders {0}..{3}.
    /// </summary>
    public class GuardTourFormat4 : GuardTourFormat
    {
        /// <summary>
        /// ObjectID and MessageId are separate numbers, so one cannot stand in for the other. Here
        /// they are 5 and 4, and in the next two formats 6/5 and 7/6.
        /// </summary>
        public override int ObjectID
        {
            get { return 5; }
        }

        public override int MessageId
        {
            get { return 4; }
        }

        public override string FormatKey
        {
            // The key's suffix is the MessageId, 4, as in the other two formats' keys.
            get { return "GuardTourFormatString_4"; }
        }

        public override string DefaultFormatString
        {
            get { return "Guard Tour '{0}' for Guard '{1}' State changed to '{2}'. [{3}]"; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                // A new list and array are built on each read, so a caller that changes the
                // returned array does not alter the next read.
                return new List<FormatTagData>() { 
                new FormatTagData("PrimaryObjectName"), 
                new FormatTagData("SecondaryObjectName"), 
                new FormatTagData(TAG_Tour_SucceededStateCode,LogFormatTranslationOptions.Resource),
                new FormatTagData(TAG_Tour_Reason,LogFormatTranslationOptions.Resource),
                new FormatTagData(TAG_MonitorState,LogFormatTranslationOptions.Resource),
              }.ToArray();
            }
        }


        public override string MessageOptions
        {
            get { return ""; }
        }
    }

    public class GuardTourFormat5 : GuardTourFormat
    {
        public override int ObjectID
        {
            get { return 6; }
        }

        public override int MessageId
        {
            get { return 5; }
        }

        public override string FormatKey
        {
            get { return "GuardTourFormatString_5"; }
        }

        public override string DefaultFormatString
        {
            // The tags run in placeholder order: PrimaryObjectName fills {0} and
            // SecondaryObjectName fills {1}. The Resource-tagged general message fills {2`, and
            // the Datetime start and end times fill {3} and {4}. So tour 'Lobby' for guard 'G1'
            // reads Guard Tour 'Lobby' for Guard 'G1'., then the message and both times.
            get { return "Guard Tour '{0}' for Guard '{1}'.   {2} between  '{3}' and {4}"; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                new FormatTagData("PrimaryObjectName"), 
                new FormatTagData("SecondaryObjectName"), 
                new FormatTagData(TAG_Tour_GeneralMessage,LogFormatTranslationOptions.Resource),
                new FormatTagData(TAG_Start_Time,LogFormatTranslationOptions.Datetime),
                new FormatTagData(TAG_End_Time,LogFormatTranslationOptions.Datetime),
              }.ToArray();
            }
        }


        public override string MessageOptions
        {
            get { return ""; }
        }
    }

    public class GuardTourFormat6 : GuardTourFormat
    {
        public override int ObjectID
        {
            get { return 7; }
        }

        public override int MessageId
        {
            get { return 6; }
        }

        public override string FormatKey
        {
            get { return "GuardTourFormatString_6"; }
        }

        public override string DefaultFormatString
        {
            // This is format 5 with the times in parentheses plus {5}, which comes from
            // TAG_TimeZoneName with no translation option, so six tags are listed.
            get { return "Guard Tour '{0}' for Guard '{1}'.   {2} (between  {3} and {4})  [{5}]"; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                new FormatTagData("PrimaryObjectName"), 
                new FormatTagData("SecondaryObjectName"), 
                new FormatTagData(TAG_Tour_GeneralMessage,LogFormatTranslationOptions.Resource),
                new FormatTagData(TAG_Start_Time,LogFormatTranslationOptions.Datetime),
                new FormatTagData(TAG_End_Time,LogFormatTranslationOptions.Datetime),
                new FormatTagData(TAG_TimeZoneName),
              }.ToArray();
            }
        }


        public override string MessageOptions
        {
            get { return ""; }
        }
    }
}
