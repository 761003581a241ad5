/*
 * Declares the COM-visible contract for one journal entry: message type and timestamps, the app
 * and server that produced it, a primary and a secondary object, an XML message body and an
 * incident GUID. Each of the two objects is described by name, type string, identity GUID,
 * ObjectKey, resolved DataServiceObject and partition ID and name. Unlike the other contracts here
 * it derives only from IDataServiceObject, not IObject.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("688AF863-F679-479b-9BF2-CB9D65D6703B")]
	[ComVisible(true)]
    public interface IJournal : IDataServiceObject
    {
        string MessageType { get; set; }

        DateTime MessageUTC { get; set; }
        
        int MessageLocaleOffset { get; set; }
        
        string AppName { get; set; }

        string ServerName { get; set; }

        DateTime ServerUTC { get; set; }

        /// <summary>
        /// ServerLocaleOffset has no setter while MessageLocaleOffset does, so the server offset
        /// cannot be assigned through this interface.
        /// </summary>
        int ServerLocaleOffset { get; }

        int FormatterID { get; }

        string PrimaryObjectName { get; set; }

        string PrimaryObjectType { get; set; }

        Guid PrimaryObjectIdentity { get; set; }

        string SecondaryObjectName { get; set; }

        string SecondaryObjectType { get; set; }

        Guid SecondaryObjectIdentity { get; set; }

        string XmlMessage { get; set; }

        Guid IncidentGUID { get; set; }

        DateTime LastModifiedTime { get; }
        
        /// <summary>
        /// MessageUTC + <c>MessageLocaleOffset</c>
        /// </summary>
        DateTime MessageDateTime { get; set; }

        /// <summary>
        /// ServerUTC + <c>ServerLocaleOffset</c>
        /// </summary>
        DateTime ServerDateTime { get; set; }

        string MessageText { get; }
        
        ObjectKey PrimaryObjectKey { get; set; }
        
        ObjectKey SecondaryObjectKey { get; set; }
        
        string LogType { get; }

        int MessageTypeId { get; set; }

        DataServiceObject PrimaryObject { get; set; }
        
        DataServiceObject SecondaryObject { get; set; }

        /// <summary>
        /// Takes a tag, the message text and a numeric code together in one call.
        /// </summary>
        void SetMessageCode(string tag, string messageText, int messageCode);

	    /// <summary>
	    /// FormatType, FinalFormatType and MessageOptions are write-only: callers can set them but
	    /// cannot read them back through this interface.
	    /// </summary>
	    int FormatType { set; }

	    int FinalFormatType { set; }

	    System.Globalization.CultureInfo Culture { get; set; }

	    string MessageOptions { set; }

        /// <summary>
        /// Returns the message as an object array; the meaning of each element is left to the
        /// implementation.
        /// </summary>
        object[] GetMessageArray();

        string StateCode { get; }

        int PrimaryPartitionID { get; set; }
        int SecondaryPartitionID { get; set; }
        string PrimaryPartitionName { get; set; }
        string SecondaryPartitionName { get; set; }

        int PartitionID { get; set; }
        ObjectKey PartitionKey { get; set; }

        JournalLogMessageTypes JournalLogMessageType { get; set; }
    }
}
