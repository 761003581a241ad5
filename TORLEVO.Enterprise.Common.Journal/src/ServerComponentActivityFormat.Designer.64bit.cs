using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Format for Activity Journal messages related to Server Component actions.
    /// </summary>
    public partial class ServerComponentActivityFormat : SystemActivityFormat
    {
        #region type constants for JournalLogFormatData, Journal Message Database values   
        /// <summary>
        /// TAG Server Component Name
        /// </summary>
        public const string TAG_ServerComponentName = "ServerComponentName";
        /// <summary>
        /// TAG Server Component Status Change
        /// </summary>
        public const string TAG_ServerComponentStatusChange = "ServerComponentStatusChange";

        #endregion

        #region ### Begin Constructors ###

        /// <summary>
        /// ServerComponentActivityFormat Constructor.
        /// </summary>
        public ServerComponentActivityFormat()
            : base()
        {
        }
        /// <summary>
        /// ServerComponentActivityFormat Constructor with Parameters.
        /// </summary>
        /// <param name="appServerObject">The Application Server Object</param>
        /// <param name="serverComponentName">The name of the server Component</param>
        /// <param name="serverComponentStatusChange">The status of the server Component</param>
        /// <param name="serverName">The name of the server</param>
        public ServerComponentActivityFormat(DataServiceObject appServerObject, string serverComponentName, ServerComponentStatusChange serverComponentStatusChange, string serverName)
        {
            // The application server object is wrapped in a new CoreDSO and becomes the primary
            // object. Its name fills the third tag, PrimaryObjectName, which appears as {2}, the
            // machine name.
            base.BuildJournalMessage
                (
                        new List<CoreDSO>(new CoreDSO[] { 
 new CoreDSO(appServerObject, false, true, false)
 }),
                        new List<object>(new object[] { 
 serverComponentName,
 serverComponentStatusChange, 
 serverName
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
                return "ServerComponentActivityFormatString_1";
            }
        }

        /// <summary>
        /// Message format string if there is no translation
        /// </summary>
        public override string DefaultFormatString
        {
            get
            {
                // Example: with component "Journal", a status change that renders as "stopped" and
                // server "SRV1", the default text reads "The Journal has stopped on machine
                // SRV1.".
                return "The {0} has {1} on machine {2}.";
            }
        }

        /// <summary>
        /// Specifies the selected tags from CoreLogMessageFormatBase.MasterTagList.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The values are serverComponentName, then the status change, then serverName.
                // They map to these three tags by position, so the passed serverName fills the
                // PrimaryObjectName slot.
                return new List<FormatTagData>(new FormatTagData[] { 
new FormatTagData(TAG_ServerComponentName, LogFormatTranslationOptions.ObjectNameByName),
new FormatTagData(TAG_ServerComponentStatusChange, LogFormatTranslationOptions.AdditionalInformation),
new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ObjectNameByName)
 }).ToArray();
            }
        }
        #endregion ### End Public Properties ###
    }
}
