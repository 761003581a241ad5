/*
 * Defines the intrusion zone activity formats: a base class with the tag names and the info code
 * enum, and seven formats that all open with the zone name and its info code. Formats 2 to 7 add
 * 'by' and bracketed sources, growing step by step from the secondary object to two cause names
 * and then a user tag. Formats 2 and 4 put the literal text [Host Command] where a cause could go.
 * ObjectID equals MessageId in each format, from 1 to 7, and every format lists its tags in
 * placeholder order and names the assembly's Properties.Resources set.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Shared by the seven numbered formats; it supplies the tag names and the info code enum and
    /// overrides nothing itself.
    /// </summary>
    public class IntrusionZoneFormat : MessageFormatBase
    {
        #region Constants

        /// <summary>
        /// In every format below, the info code tag is the second entry, matching {1}, and it
        /// carries the Resource option.
        /// </summary>
        public const string TAG_IntrusionZone_InfoCode = "InfoCode";
        public const string TAG_IntrusionZone_CauseName1 = "CauseName1";
        public const string TAG_IntrusionZone_CauseName2 = "CauseName2";
        /// <summary>
        /// Only format 7 uses the User tag, as {5}. It carries the Resource option, unlike the two
        /// cause names.
        /// </summary>
        public const string TAG_IntrusionZone_CauseUser = "User";

        #endregion

        #region Enums

        /// <summary>
        /// Specifies the Intrusion Zone InfoCodes.
        /// </summary>
        public enum JournalLogIntrusionZoneInfoCode
        {
            /// <summary>
            /// Intrusion Zone Armed State
            /// </summary>
            IntrusionZoneArmed,

            /// <summary>
            /// Intrusion Zone Disarmed
            /// </summary>
            IntrusionZoneDisarmed,

            /// <summary>
            /// Intrusion Zone Force Armed
            /// </summary>
            IntrusionZoneForceArmed,
            
            /// <summary>
            /// Intrusion Zone Violated
            /// </summary>
            IntrusionZoneViolated,
            
            /// <summary>
            /// Intrusion Zone Violated Clear
            /// </summary>
            IntrusionZoneViolatedClear,
            
            /// <summary>
            /// Intrusion Zone Show Mode Status
            /// </summary>
            IntrusionZoneShowModeStatus,
            
            /// <summary>
            /// Intrusion Zone Show Offnormal Points
            /// </summary>
            IntrusionZoneShowOffnormalPoints
        }

        #endregion
    }

    public class IntrusionZoneFormat1 : IntrusionZoneFormat
    {
        public override int ObjectID
        {
            // ObjectID, MessageId and the FormatKey suffix share one number in each of these
            // formats, here 1.
            get { return 1; }
        }

        public override int MessageId
        {
            get { return 1; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // The shortest form, zone name then info code: zone 'Z1' with IntrusionZoneArmed reads
            // 'Z1', then that code's resource text and a period.
            get { return "'{0}' {1}."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                // Each read builds a fresh array, and the order of entries is the order of the
                // placeholders.
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_InfoCode,LogFormatTranslationOptions.Resource),
              }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                // For an assembly named A this yields A.Properties.Resources; every format here
                // computes it the same way.
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class IntrusionZoneFormat2 : IntrusionZoneFormat
    {
        public override int ObjectID
        {
            get { return 2; }
        }

        public override int MessageId
        {
            get { return 2; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            // 'Host Command' is literal text, not a placeholder, so this format needs only the two
            // tags that format 1 uses.
            get { return "'{0}' {1} by [Host Command]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                // This matches format 1's list; the two formats differ only in their ids, key and
                // DefaultFormatString.
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_InfoCode,LogFormatTranslationOptions.Resource),
              }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class IntrusionZoneFormat3 : IntrusionZoneFormat
    {
        public override int ObjectID
        {
            get { return 3; }
        }

        public override int MessageId
        {
            get { return 3; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneFormatString_3"; }
        }

        public override string DefaultFormatString
        {
            // {2} is SecondaryObjectName, the third tag. Zone 'Z1', code IntrusionZoneDisarmed and
            // secondary 'S1' give 'Z1', the code's text, then by [S1].
            get { return "'{0}' {1} by [{2}]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_InfoCode,LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName"), 
              }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class IntrusionZoneFormat4 : IntrusionZoneFormat
    {
        public override int ObjectID
        {
            get { return 4; }
        }

        public override int MessageId
        {
            get { return 4; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneFormatString_4"; }
        }

        public override string DefaultFormatString
        {
            // This is format 3 with [Host Command] as fixed text after the secondary object, so
            // the tag list is the same three entries.
            get { return "'{0}' {1} by [{2}][Host Command]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_InfoCode,LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName"), 
              }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class IntrusionZoneFormat5 : IntrusionZoneFormat
    {
        public override int ObjectID
        {
            get { return 5; }
        }

        public override int MessageId
        {
            get { return 5; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneFormatString_5"; }
        }

        public override string DefaultFormatString
        {
            // {3} is the first cause name, passed with no translation option.
            get { return "'{0}' {1} by [{2}][{3}]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_InfoCode,LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_CauseName1), 
              }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class IntrusionZoneFormat6 : IntrusionZoneFormat
    {
        public override int ObjectID
        {
            get { return 6; }
        }

        public override int MessageId
        {
            get { return 6; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneFormatString_6"; }
        }

        public override string DefaultFormatString
        {
            // Adds the second cause name as {4}; the list grows by one tag, CauseName2, placed
            // after CauseName1.
            get { return "'{0}' {1} by [{2}][{3}][{4}]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_InfoCode,LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_CauseName1), 
                    new FormatTagData(TAG_IntrusionZone_CauseName2), 
              }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class IntrusionZoneFormat7 : IntrusionZoneFormat
    {
        public override int ObjectID
        {
            get { return 7; }
        }

        public override int MessageId
        {
            get { return 7; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneFormatString_7"; }
        }

        public override string DefaultFormatString
        {
            // Six placeholders match six tags, and the last one, {5}, is the Resource-tagged User
            // tag. With zone 'Z1', secondary 'S1' and causes 'C1' and 'C2', the text ends by
            // [S1][C1][C2][user text].
            get { return "'{0}' {1} by [{2}][{3}][{4}][{5}]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_InfoCode,LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZone_CauseName1), 
                    new FormatTagData(TAG_IntrusionZone_CauseName2), 
                    new FormatTagData(TAG_IntrusionZone_CauseUser, LogFormatTranslationOptions.Resource), 
              }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }
}
