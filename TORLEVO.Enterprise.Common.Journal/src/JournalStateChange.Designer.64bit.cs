using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// State change for an enterprise object that is publicly accessible.
    /// </summary>
    public partial class JournalStateChange : CoreJournalLogTypeBase
    {
        #region Log Messages
        /// <summary>
        /// Name of the format
        /// </summary>
        public override string Name
        {
            get
            {
                // The name comes from the runtime type, so renaming the class changes the name it
                // reports.
                return GetType().Name;
            }
        }

        /// <summary>
        /// Base class for JournalStateChangeFormat
        /// </summary>
        public override System.Type FormatBaseType
        {
            get
            {
                // State-change formats must derive from JournalStateChangeFormat to belong to this
                // log type.
                return typeof(JournalStateChangeFormat);
            }
        }
        #endregion
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Log Format for state changes.
    /// 
    /// </summary>
    public partial class JournalStateChangeFormat : CoreMessageFormatBase
    {
        /// <summary>
        /// NewState      
        /// </summary>
        public const string TAG_NewState = "NewState";
        /// <summary>
        /// CustomText      
        /// </summary>
        public const string TAG_CustomText = "CustomText";
    }

}
namespace TORLEVO.Enterprise.Common.Journal
{
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (1) '%t' '%s7' %l '%c'
    /// </summary>
    public partial class JournalStateChange1 : JournalStateChangeFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// JournalStateChange1 Constructor.
        /// </summary>
        public JournalStateChange1()
            : base()
        {
        }
        /// <summary>
        /// JournalStateChange1 Constructor with Parameters.
        /// </summary>
        /// <param name="objectThatChanged">The object that changed</param>
        /// <param name="stateChangeEnum">The state change enumator: NewState</param>
        public JournalStateChange1(CoreDSO objectThatChanged, object stateChangeEnum)
        {
            // The display name falls back from "Name" to "GUID" to "***". The same pattern repeats
            // in every state-change constructor. A null object throws on ContainsKey.
            string objectName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                // This cast throws InvalidCastException when Name is not a string.
                objectName = (string)objectThatChanged["Name"];
            }
            else if (objectThatChanged.ContainsKey("GUID"))
            {
                objectName = objectThatChanged["GUID"].ToString();
            }
            else
            {
                objectName = "***";
            }

            // Values follow tag order: type, name, new state. The state is kept as an object and
            // rendered by the journal layer.
            BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { objectThatChanged }),
                new List<object>(new object[] 
                {
                    objectThatChanged.TypeFullName,
                    objectName,
                    stateChangeEnum
                })
            );
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Unique account and deterministic identifier of messages within the format.  
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Used when language translation is available.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "JournalStateChangeFormatString_1";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: with type "X.Door", name "Front" and a state that renders as "Locked",
                // the default text reads "X.Door 'Front' Locked.".
                return "{0} '{1}' {2}.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order of these tags fixes which passed value each {n} refers to.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_NewState, LogFormatTranslationOptions.AdditionalInformation)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{

    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (2) '%s6' on '%t' '%s7' %l
    /// </summary>
    public partial class JournalStateChange2 : JournalStateChangeFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// JournalStateChange2 Constructor.
        /// </summary>
        public JournalStateChange2()
            : base()
        {
        }
        /// <summary>
        /// JournalStateChange2 Constructor with Parameters.
        /// </summary>
        /// <param name="objectThatChanged">The object that changed.</param>
        /// <param name="stateChangeEnum">The state change enumator: NewState</param>
        public JournalStateChange2(CoreDSO objectThatChanged, object stateChangeEnum)
        {
            // This uses the same Name, then GUID, then "***" fallback as JournalStateChange1.
            string objectName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                objectName = (string)objectThatChanged["Name"];
            }
            else if (objectThatChanged.ContainsKey("GUID"))
            {
                objectName = objectThatChanged["GUID"].ToString();
            }
            else
            {
                objectName = "***";
            }

            // The values are identical to format 1. Only the default text and key differ, so the
            // choice between them is made by which class is constructed.
            BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { objectThatChanged }),
                new List<object>(new object[] 
                {
                    objectThatChanged.TypeFullName,
                    objectName,
                    stateChangeEnum
                })
            );
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Unique account and deterministic identifier of messages within the format.  
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Used when language translation is available.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "JournalStateChangeFormatString_2";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // The placeholders are reordered, not the values. Example: "Locked on X.Door
                // 'Front'.".
                return "{2} on {0} '{1}'.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_NewState, LogFormatTranslationOptions.AdditionalInformation)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{

    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (3) '%t' '%s7' %l '%s9' by '%s10:%t' '%s11'.
    /// </summary>
    public partial class JournalStateChange3 : JournalStateChangeFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// JournalStateChange3 Constructor.
        /// </summary>
        public JournalStateChange3()
            : base()
        {
        }
        /// <summary>
        /// JournalStateChange3 Constructor with Parameters.
        /// </summary>
        /// <param name="objectThatChanged">The object that changed</param>
        /// <param name="coreDSOCausingChange">The object that caused change.</param>
        /// <param name="stateChangeEnum">The state change enumator: NewState</param>
        public JournalStateChange3(CoreDSO objectThatChanged, CoreDSO coreDSOCausingChange, object stateChangeEnum)
        {
            // The changed object's name is resolved first and fills PrimaryObjectName.
            string objectName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                objectName = (string)objectThatChanged["Name"];
            }
            else if (objectThatChanged.ContainsKey("GUID"))
            {
                objectName = objectThatChanged["GUID"].ToString();
            }
            else
            {
                objectName = "***";
            }

            // The causing object's name follows the same fallback and fills SecondaryObjectName. A
            // null coreDSOCausingChange throws here.
            string coreDSOCausingChangeObjectName = string.Empty;
            if (coreDSOCausingChange.ContainsKey("Name"))
            {
                coreDSOCausingChangeObjectName = (string)coreDSOCausingChange["Name"];
            }
            else if (coreDSOCausingChange.ContainsKey("GUID"))
            {
                coreDSOCausingChangeObjectName = coreDSOCausingChange["GUID"].ToString();
            }
            else
            {
                coreDSOCausingChangeObjectName = "***";
            }

            // Both objects are passed, primary first. The value order is: primary type, primary
            // name, state, secondary type, secondary name. This must stay aligned with the five
            // tags below.
            BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { objectThatChanged, coreDSOCausingChange }),
                new List<object>(new object[] 
                {
                    objectThatChanged.TypeFullName,
                    objectName,
                    stateChangeEnum,
                    coreDSOCausingChange.TypeFullName,
                    coreDSOCausingChangeObjectName
                })
            );
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Unique account and deterministic identifier of messages within the format.  
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Used when language translation is available.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "JournalStateChangeFormatString_3";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: "X.Door 'Front' Unlocked by X.Operator 'admin'.".
                return "{0} '{1}' {2} by {3} '{4}'.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Secondary type and name use the same translation options as the primary pair.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_NewState, LogFormatTranslationOptions.AdditionalInformation),
new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ObjectNameByName)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{

    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (4) '%t' '%s7' %l. '%s8'
    /// </summary>
    public partial class JournalStateChange4 : JournalStateChangeFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// JournalStateChange4 Constructor.
        /// </summary>
        public JournalStateChange4()
            : base()
        {
        }
        /// <summary>
        /// JournalStateChange4 Constructor with Parameters.
        /// </summary>
        /// <param name="objectThatChanged">The object that changed</param>
        /// <param name="stateChangeEnum">The state change enumator: NewState</param>
        /// <param name="customMessageText">Any custom journal message text</param>
        public JournalStateChange4(CoreDSO objectThatChanged, object stateChangeEnum, string customMessageText)
        {
            // The name is resolved with the same fallback used throughout this file.
            string objectName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                objectName = (string)objectThatChanged["Name"];
            }
            else if (objectThatChanged.ContainsKey("GUID"))
            {
                objectName = objectThatChanged["GUID"].ToString();
            }
            else
            {
                objectName = "***";
            }

            // The custom text is appended as the fourth value and fills CustomText, which is
            // written untranslated.
            BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { objectThatChanged }),
                new List<object>(new object[] 
                {
                    objectThatChanged.TypeFullName,
                    objectName,
                    stateChangeEnum,
                    customMessageText
                })
            );
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Unique account and deterministic identifier of messages within the format.  
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Used when language translation is available.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "JournalStateChangeFormatString_4";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // There are two spaces before {3}. Example: "X.Door 'Front' Locked.  note".
                return "{0} '{1}' {2}.  {3}";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_NewState, LogFormatTranslationOptions.AdditionalInformation),
new FormatTagData(TAG_CustomText, LogFormatTranslationOptions.None)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{

    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (5) '%t' '%s7' %l '%s9' by '%s10:%t' '%s11'. %l
    /// </summary>
    public partial class JournalStateChange5 : JournalStateChangeFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// JournalStateChange5 Constructor.
        /// </summary>
        public JournalStateChange5()
            : base()
        {
        }
        /// <summary>
        /// JournalStateChange5 Constructor with Parameters.
        /// </summary>
        /// <param name="objectThatChanged">The object that changed</param>
        /// <param name="coreDSOCausingChange">The object that caused change.</param>
        /// <param name="stateChangeEnum">The state change enumator: NewState</param>
        /// <param name="customMessageText">Any custom journal message text</param>
        public JournalStateChange5(CoreDSO objectThatChanged, CoreDSO coreDSOCausingChange, object stateChangeEnum, string customMessageText)
        {
            // The name of the changed object fills PrimaryObjectName.
            string objectName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                objectName = (string)objectThatChanged["Name"];
            }
            else if (objectThatChanged.ContainsKey("GUID"))
            {
                objectName = objectThatChanged["GUID"].ToString();
            }
            else
            {
                objectName = "***";
            }

            // The name of the causing object fills SecondaryObjectName. A null causing object
            // throws on ContainsKey.
            string coreDSOCausingChangeObjectName = string.Empty;
            if (coreDSOCausingChange.ContainsKey("Name"))
            {
                coreDSOCausingChangeObjectName = (string)coreDSOCausingChange["Name"];
            }
            else if (coreDSOCausingChange.ContainsKey("GUID"))
            {
                coreDSOCausingChangeObjectName = coreDSOCausingChange["GUID"].ToString();
            }
            else
            {
                coreDSOCausingChangeObjectName = "***";
            }

            // There are six values in tag order. The custom text is last and fills {5}.
            BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { objectThatChanged, coreDSOCausingChange }),
                new List<object>(new object[] 
                {
                    objectThatChanged.TypeFullName,
                    objectName,
                    stateChangeEnum,
                    coreDSOCausingChange.TypeFullName,
                    coreDSOCausingChangeObjectName,
                    customMessageText
                })
            );
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Unique account and deterministic identifier of messages within the format.  
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Used when language translation is available.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "JournalStateChangeFormatString_5";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: "X.Door 'Front' Unlocked by X.Operator 'admin'. note".
                return "{0} '{1}' {2} by {3} '{4}'. {5}";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_NewState, LogFormatTranslationOptions.AdditionalInformation),
new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_CustomText, LogFormatTranslationOptions.None)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{

    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (6) '%t' '%s7' on '%s10:%t' '%s11' %l
    /// </summary>
    public partial class JournalStateChange6 : JournalStateChangeFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// JournalStateChange6 Constructor.
        /// </summary>
        public JournalStateChange6()
            : base()
        {
        }
        /// <summary>
        /// JournalStateChange6 Constructor with Parameters.
        /// </summary>
        /// <param name="childDSO">The child object</param>
        /// <param name="parentDSO">The parent object</param>
        /// <param name="stateChangeEnum">The state change enumator: NewState</param>
        public JournalStateChange6(CoreDSO childDSO, CoreDSO parentDSO, object stateChangeEnum)
        {
            // The child is the primary object. Its name uses the Name, then GUID, then "***"
            // fallback.
            string childObjectName = string.Empty;
            if (childDSO.ContainsKey("Name"))
            {
                childObjectName = (string)childDSO["Name"];
            }
            else if (childDSO.ContainsKey("GUID"))
            {
                childObjectName = childDSO["GUID"].ToString();
            }
            else
            {
                childObjectName = "***";
            }

            // The parent is the secondary object and uses the same fallback.
            string parentObjectName = string.Empty;
            if (parentDSO.ContainsKey("Name"))
            {
                parentObjectName = (string)parentDSO["Name"];
            }
            else if (parentDSO.ContainsKey("GUID"))
            {
                parentObjectName = parentDSO["GUID"].ToString();
            }
            else
            {
                parentObjectName = "***";
            }

            // Here the state comes last, after both objects' type and name. This differs from
            // formats 3 and 5, so the tag list below puts NewState fifth to match.
            BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { childDSO, parentDSO }),
                new List<object>(new object[] 
                {
                    childDSO.TypeFullName,
                    childObjectName,
                    parentDSO.TypeFullName,
                    parentObjectName,
                    stateChangeEnum
                })
            );
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Unique account and deterministic identifier of messages within the format.  
        /// </summary>
        public override int MessageId
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Used when language translation is available.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "JournalStateChangeFormatString_6";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: "X.Reader 'R1' on X.Panel 'P1' Online".
                return "{0} '{1}' on {2} '{3}' {4}";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order is primary pair, secondary pair, then state, matching the
                // constructor's value order.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_NewState, LogFormatTranslationOptions.AdditionalInformation)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{

    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (7) 'SIP Proxy' '%s7' on '%t' '%s6'.
    /// </summary>
    public partial class JournalStateChangeSIP : JournalStateChangeFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// JournalStateChangeSIP Constructor.
        /// </summary>
        public JournalStateChangeSIP()
            : base()
        {
        }
        /// <summary>
        /// JournalStateChangeSIP Constructor with Parameters.
        /// </summary>
        /// <param name="objectThatChanged">The object that changed</param>
        /// <param name="stateChangeEnum">The state change enumator: NewState</param>
        public JournalStateChangeSIP(CoreDSO objectThatChanged, object stateChangeEnum)
        {
            // This uses the same name fallback as JournalStateChange1.
            string objectName = string.Empty;
            if (objectThatChanged.ContainsKey("Name"))
            {
                objectName = (string)objectThatChanged["Name"];
            }
            else if (objectThatChanged.ContainsKey("GUID"))
            {
                objectName = objectThatChanged["GUID"].ToString();
            }
            else
            {
                objectName = "***";
            }

            // The values match format 1 (type, name, state). The fixed "SIP Proxy" prefix lives
            // only in the format text.
            BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { objectThatChanged }),
                new List<object>(new object[] 
                {
                    objectThatChanged.TypeFullName,
                    objectName,
                    stateChangeEnum
                })
            );
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Unique account and deterministic identifier of messages within the format.  
        /// </summary>
        public override int MessageId
        {
            get
            {
                // MessageId 7 continues the numbering after JournalStateChange6 even though the
                // key ends in "SIP" rather than a number.
                return 7;
            }
        }

        /// <summary>
        /// Used when language translation is available.
        /// </summary>
        public override string FormatKey
        {
            get
            {
                return "JournalStateChangeFormatString_SIP";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: "SIP Proxy Online on X.Server 'S1'.".
                return "SIP Proxy {2} on {0} '{1}'.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_NewState, LogFormatTranslationOptions.AdditionalInformation)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
