/*
 * Defines the intrusion zone error formats: a base class holding the tag names and the error info
 * code enum, plus three formats that each add one placeholder. They run from zone and code, to the
 * secondary object in brackets, to the first cause name as well. Every member returns fixed
 * values. The info code is the only tag marked Resource, and all three formats name the same
 * assembly resource set.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Holds the tag names and the info code enum shared by the three numbered error formats; it
    /// overrides nothing itself.
    /// </summary>
    public class IntrusionZoneErrorFormat : MessageFormatBase
    {
        #region Constants

        /// <summary>
        /// The value "ErrorInfoCode" differs from IntrusionZoneFormat's "InfoCode", while both
        /// cause name values match the ones there.
        /// </summary>
        public const string TAG_IntrusionZoneError_InfoCode = "ErrorInfoCode";
        public const string TAG_IntrusionZoneError_CauseName1 = "CauseName1";
        public const string TAG_IntrusionZoneError_CauseName2 = "CauseName2";

        #endregion

        #region Enums

        /// <summary>
        /// Specifies the Intrusion Zone InfoCodes.
        /// </summary>
        public enum JournalLogIntrusionZoneErrorInfoCode
        {
            /// <summary>
            /// Intrusion Zone Arm Failed
            /// </summary>
            IntrusionZoneArmFailed,
            
            /// <summary>
            /// Intrusion Zone Disarm Failed
            /// </summary>
            IntrusionZoneDisarmFailed,

            /// <summary>
            /// Intrusion Zone Arm Failed By Person Group
            /// </summary>
            IntrusionZoneArmFailedPersonGroup,

            /// <summary>
            /// Intrusion Zone Disarm Failed By Person Group
            /// </summary>
            IntrusionZoneDisarmFailedPersonGroup,

            /// <summary>
            /// Intrusion Zone Offnormal
            /// </summary>
            IntrusionZoneViolated
        }

        #endregion       
    }

    public class IntrusionZoneErrorFormat1 : IntrusionZoneErrorFormat
    {
        public override int ObjectID
        {
            // ObjectID and MessageId are equal in each error format, 1 to 3, and the FormatKey
            // suffix carries the same number.
            get { return 1; }
        }

        public override int MessageId
        {
            get { return 1; }
        }

        public override string FormatKey
        {
            get { return "IntrusionZoneErrorFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // {0} takes the zone name and {1} takes the Resource-tagged info code. So zone 'Z1'
            // with IntrusionZoneArmFailed gives 'Z1', then that code's resource text and a period.
            get { return "'{0}' {1}."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                // Built anew on each read, so changes to a returned array do not carry over to
                // later reads.
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZoneError_InfoCode,LogFormatTranslationOptions.Resource),
              }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                // For an assembly named A this yields A.Properties.Resources.
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class IntrusionZoneErrorFormat2 : IntrusionZoneErrorFormat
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
            get { return "IntrusionZoneErrorFormatString_2"; }
        }

        public override string DefaultFormatString
        {
            // {2} takes SecondaryObjectName, the third tag, and appears in brackets after 'by'.
            get { return "'{0}' {1} by [{2}]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZoneError_InfoCode,LogFormatTranslationOptions.Resource),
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

    public class IntrusionZoneErrorFormat3 : IntrusionZoneErrorFormat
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
            get { return "IntrusionZoneErrorFormatString_3"; }
        }

        public override string DefaultFormatString
        {
            // {3} takes CauseName1 as a plain value with no translation option and appears in a
            // second pair of brackets.
            get { return "'{0}' {1} by [{2}][{3}]."; }
        }

        public override LanneDex.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>() { 
                    new FormatTagData("PrimaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZoneError_InfoCode,LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName"), 
                    new FormatTagData(TAG_IntrusionZoneError_CauseName1), 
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
