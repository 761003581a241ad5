using System.Collections.Generic;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Records a special message that is a string parameter and a number code.
    /// </summary>
    public partial class GeneralPurposeInterfaceFormat : CoreMessageFormatBase
    {
        /// <summary>
        /// TAG GeneralPurposeInterface InfoCode
        /// </summary>
        public const string TAG_GeneralPurposeInterface_InfoCode = "InfoCode";
        /// <summary>
        /// TAG GeneralPurposeInterface Name
        /// </summary>
        public const string TAG_GeneralPurposeInterface_Name = "Name";
        /// <summary>
        /// TAG GeneralPurposeInterface Message
        /// </summary>
        public const string TAG_GeneralPurposeInterface_Message = "Message";
    }

}
namespace TORLEVO.Enterprise.Common.Journal
{
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// (1) 'PrimaryObjectName' %l
    /// </summary>
    public partial class GeneralPurposeInterfaceFormat1 : GeneralPurposeInterfaceFormat
    {
        #region ### Begin Constructors ###
        /// <summary>
        /// GeneralPurposeInterfaceFormat1 Constructor.
        /// </summary>
        public GeneralPurposeInterfaceFormat1()
            : base()
        {
        }
        /// <summary>
        /// GeneralPurposeInterfaceFormat1 Constructor with Parameters.
        /// </summary>
        /// <param name="message">The journal message</param>
        /// <param name="infoCode">The info code</param>
        public GeneralPurposeInterfaceFormat1(string message, object infoCode)
        {
            // No object list is passed, only values. The values fill the tags in MessageItemTags
            // by position: message fills PrimaryObjectName and infoCode fills InfoCode.
            this.BuildJournalMessage(null, new List<object>(new object[] { message, infoCode }));
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Specifies an index value established by the Enterprise Server platform for Journal formats.  
        /// </summary>
        public override int ObjectID
        {
            get
            {
                // This matches MessageId here. Changing either number changes how journal entries
                // already written are matched back to this format.
                return 1;
            }
        }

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
                // This key selects the translated text. The default string below is used only when
                // no translation exists for it.
                return "GeneralPurposeInterfaceFormatString_1";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: with message "Door A" and an info code that renders as 5, the default
                // text reads "'Door A' 5.".
                return "'{0}' {1}.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order here must match the value order passed to BuildJournalMessage and the
                // {n} indexes in DefaultFormatString. Reordering one of the three without the
                // others shifts every placeholder.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByGuid),
new FormatTagData(TAG_GeneralPurposeInterface_InfoCode, LogFormatTranslationOptions.AdditionalInformation)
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
    /// (2) '%o' '%s7' %l
    /// </summary>
    public partial class GeneralPurposeInterfaceFormat2 : GeneralPurposeInterfaceFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// GeneralPurposeInterfaceFormat2 Constructor.
        /// </summary>
        public GeneralPurposeInterfaceFormat2()
            : base()
        {
        }
        /// <summary>
        /// GeneralPurposeInterfaceFormat2 Constructor with Parameters.
        /// </summary>
        /// <param name="primaryDSO">The primary CoreDataServiceObject of message</param>
        /// <param name="changedObjectString">The object that changed message</param>
        /// <param name="infoCode">The info code</param>
        public GeneralPurposeInterfaceFormat2(CoreDSO primaryDSO, string changedObjectString, object infoCode)
        {
            // The primary object is read here, before the base call, so a null primaryDSO throws
            // at this point. Values go in tag order: message text, then the object's "Name" entry,
            // then the info code.
            this.BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { 
		 primaryDSO
 }), new List<object>(new object[] { 
             changedObjectString,
					primaryDSO[TAG_GeneralPurposeInterface_Name],
 infoCode
 }));
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Specifies an index value established by the Enterprise Server platform for Journal formats.  
        /// </summary>
        public override int ObjectID
        {
            get
            {
                // Every format in this family gives ObjectID and MessageId the same number.
                return 2;
            }
        }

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
                return "GeneralPurposeInterfaceFormatString_2";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Three values fill {0}..{2} in the order set by MessageItemTags.
                return "'{0}' {1} {2}.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Message and name are written as given, with no translation. Only the info code
                // goes through AdditionalInformation.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData(TAG_GeneralPurposeInterface_Message, LogFormatTranslationOptions.None),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
new FormatTagData(TAG_GeneralPurposeInterface_InfoCode, LogFormatTranslationOptions.AdditionalInformation)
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
    /// (3) '%o' '%s7' %l
    /// </summary>
    public partial class GeneralPurposeInterfaceFormat3 : GeneralPurposeInterfaceFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// GeneralPurposeInterfaceFormat3 Constructor.
        /// </summary>
        public GeneralPurposeInterfaceFormat3()
            : base()
        {
        }
        /// <summary>
        /// GeneralPurposeInterfaceFormat3 Constructor with Parameters.
        /// </summary>
        /// <param name="primaryDSO">The primary CoreDataServiceObject of message</param>
        /// <param name="journalMessage">The journal message</param>
        /// <param name="infoCode">The info code</param>
        public GeneralPurposeInterfaceFormat3(CoreDSO primaryDSO, string journalMessage, object infoCode)
        {
            // This builds the same value layout as format 2: the message text, then
            // primaryDSO["Name"], then the info code.
            this.BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { 
		 primaryDSO
 }), new List<object>(new object[] { 
             journalMessage,
					primaryDSO[TAG_GeneralPurposeInterface_Name],
 infoCode
 }));
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Specifies an index value established by the Enterprise Server platform for Journal formats.  
        /// </summary>
        public override int ObjectID
        {
            get
            {
                return 3;
            }
        }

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
                return "GeneralPurposeInterfaceFormatString_3";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // {0} is the journal message, {1} the object's name and {2} the info code.
                return "'{0}' {1} {2}.";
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
new FormatTagData(TAG_GeneralPurposeInterface_Message, LogFormatTranslationOptions.None),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
new FormatTagData(TAG_GeneralPurposeInterface_InfoCode, LogFormatTranslationOptions.AdditionalInformation)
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
    /// (4) '%t' '%s7' %l
    /// </summary>
    public partial class GeneralPurposeInterfaceFormat4 : GeneralPurposeInterfaceFormat
    {
        #region ### Begin Constructors ###

        /// <summary>
        /// GeneralPurposeInterfaceFormat4 Constructor.
        /// </summary>
        public GeneralPurposeInterfaceFormat4()
            : base()
        {
        }
        /// <summary>
        /// GeneralPurposeInterfaceFormat4 Constructor with Parameters.
        /// </summary>
        /// <param name="primaryDSO">The primary CoreDataServiceObject of message</param>
        /// <param name="infoCode">The info code</param>
        public GeneralPurposeInterfaceFormat4(CoreDSO primaryDSO, object infoCode)
        {
            // The first value is the object's TypeFullName, and it fills the Message tag slot by
            // position. The second value is the object's "Name" entry.
            this.BuildJournalMessage(new List<CoreDSO>(new CoreDSO[] { 
		 primaryDSO
 }), new List<object>(new object[] { 
						primaryDSO.TypeFullName,
					primaryDSO[TAG_GeneralPurposeInterface_Name],
 infoCode
 }));
        }
        #endregion
        #region ### Begin Public Properties ###

        /// <summary>
        /// Specifies an index value established by the Enterprise Server platform for Journal formats.  
        /// </summary>
        public override int ObjectID
        {
            get
            {
                return 4;
            }
        }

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
                return "GeneralPurposeInterfaceFormatString_3";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: with type "T", name "Gate" and an info code that renders as 2, the
                // default text reads "'T' Gate 2.".
                return "'{0}' {1} {2}.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The first slot resolves by GUID and the second by name, unlike formats 2 and 3,
                // which take both as plain text.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData(TAG_GeneralPurposeInterface_Message, LogFormatTranslationOptions.ObjectNameByGuid),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_GeneralPurposeInterface_InfoCode, LogFormatTranslationOptions.AdditionalInformation)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
