using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Records a general purpose message and context information
    /// </summary>
    public partial class JournalLogGeneralMessageType : CoreJournalLogTypeBase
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
        /// Base class for LogGeneralMessageFormat
        /// </summary>
        public override System.Type FormatBaseType
        {
            get
            {
                // General message formats must derive from LogGeneralMessageFormat to belong to
                // this log type.
                return typeof(LogGeneralMessageFormat);
            }
        }
        #endregion
    }
}
namespace TORLEVO.Enterprise.Common.Journal
{
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Generic log message format. 
    /// Supports addition of custom journal messages. 
    /// </summary>
    public partial class LogGeneralMessageFormat : CoreMessageFormatBase
    {
        /// <summary>
        /// CustomText      
        /// </summary>
        public const string TAG_CustomText = "CustomText";

        #region ### Begin Constructors ###

        /// <summary>
        /// LogGeneralMessageFormat Constructor.
        /// </summary>
        public LogGeneralMessageFormat()
            : base()
        {
        }
        /// <summary>
        /// LogGeneralMessageFormat Constructor with Parameters.
        /// </summary>
        /// <param name="currentOperator">Current operator or user that is doing the message</param>
        /// <param name="customMessageText">Any custom testing</param>
        public LogGeneralMessageFormat(CoreDSO currentOperator, string customMessageText)
        {

            // The display name falls back from "Name" to "GUID" to the literal "***". A null
            // currentOperator throws on the ContainsKey call below.
            string objectName = string.Empty;
            if (currentOperator.ContainsKey("Name"))
            {
                // This cast throws InvalidCastException if the Name entry holds something other
                // than a string. A null Name value passes through as null.
                objectName = (string)currentOperator["Name"];
            }
            else
                if (currentOperator.ContainsKey("GUID"))
                {
                    objectName = currentOperator["GUID"].ToString();
                }
                else
                {
                    objectName = "***";
                }

            // The operator is the single primary object. Values follow tag order: type, display
            // name, custom text.
            base.BuildJournalMessage
            (
                new List<CoreDSO>(new CoreDSO[] { currentOperator }),
                new List<object>(new object[] {
                    currentOperator.TypeFullName,
                    objectName,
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
                return "LogGeneralMessageFormatString_1";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: with type "X.Operator", name "admin" and text "hi", the default text
                // reads "X.Operator 'admin' logged message(s) : hi".
                return "{0} '{1}' logged message(s) : {2}";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The type resolves through a system type lookup, the name by name, and the custom
                // text is written as given.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.LookupSystemType),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_CustomText, LogFormatTranslationOptions.None)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
