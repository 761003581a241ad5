using System;
using System.Runtime.InteropServices;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IJournalLogBase interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("0C276734-7430-4b2a-9252-6AB60174CA0D")]
    public interface IJournalLogBase : IDataServiceObject
    {
        #region Required API

        /// <summary>
        /// Gets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID 
        { get; }

        /// <summary>
        /// Gets or sets the type of the message.
        /// </summary>
        /// <value>The type of the message.</value>
        string MessageType 
        { get; set; }

        /// <summary>
        /// Gets or sets the message time UTC.
        /// </summary>
        /// <value>The message time UTC.</value>
        DateTime MessageUTC 
        { get; set; }

        /// <summary>
        /// Gets or sets the message locale offset.
        /// This needs to be set indepently of setting the date and time.
        /// </summary>
        /// <value>The message locale offset.</value>
        int MessageLocaleOffset 
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the app.
        /// </summary>
        /// <value>The name of the app.</value>
        string AppName 
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        string ServerName 
        { get; set; }

        /// <summary>
        /// Gets or sets the server UTC.
        /// </summary>
        /// <value>The server UTC.</value>
        DateTime ServerUTC 
        { get; set; }

        /// <summary>
        /// Gets the server locale offset.
        /// </summary>
        /// <value>The server locale offset.</value>
        int ServerLocaleOffset 
        { get; }

        /// <summary>
        /// Gets the formatter ID.
        /// </summary>
        /// <value>The formatter ID.</value>
        int FormatterID 
        { get; }

        /// <summary>
        /// Gets or sets the name of the primary object.
        /// </summary>
        /// <value>The name of the primary object.</value>
        string PrimaryObjectName 
        { get; set; }

        /// <summary>
        /// Gets or sets the type of the primary object.
        /// </summary>
        /// <value>The type of the primary object.</value>
        string PrimaryObjectType 
        { get; set; }

        /// <summary>
        /// Gets or sets the primary object's identity.
        /// </summary>
        /// <value>The identity.</value>
        Guid PrimaryObjectIdentity 
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the secondary object.
        /// </summary>
        /// <value>The name of the secondary object.</value>
        string SecondaryObjectName 
        { get; set; }

        /// <summary>
        /// Gets or sets the type of the secondary object.
        /// </summary>
        /// <value>The type of the secondary object.</value>
        string SecondaryObjectType 
        { get; set; }

        /// <summary>
        /// Gets or sets the secondary object identity.
        /// </summary>
        /// <value>The identity.</value>
        Guid SecondaryObjectIdentity 
        { get; set; }

        /// <summary>
        /// Gets or sets the XML message.
        /// </summary>
        /// <value>The XML message.</value>
        string XmlMessage 
        { get; set; }

        /// <summary>
        /// Gets or sets the incident GUID.
        /// </summary>
        Guid IncidentGUID 
        { get; set; }

        /// <summary>
        /// Gets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        DateTime LastModifiedTime 
        { get; }

        /// <summary>
        /// Gets or sets the message DateTime.
        /// </summary>
        DateTime MessageDateTime 
        { get; set; }

        /// <summary>
        /// Gets or sets the server DateTime.
        /// </summary>
        DateTime ServerDateTime 
        { get; set; }

        /// <summary>
        /// Gets the message text.
        /// </summary>
        /// <value>The message text.</value>
        string MessageText 
        { get; }

        /// <summary>
        /// Primary Object Key.
        /// </summary>
        ObjectKey PrimaryObjectKey 
        { get; set; }

        /// <summary>
        /// Secondary Object Key.
        /// </summary>
        ObjectKey SecondaryObjectKey 
        { get; set; }

        /// <summary>
        /// Journal Message Type ID.
        /// </summary>
        int MessageTypeId 
        { get; set; }

        /// <summary>
        /// Primary Object reference.
        /// </summary>
        DataServiceObject PrimaryObject 
        { get; set; }

        /// <summary>
        /// Seconday Object reference.
        /// </summary>
        DataServiceObject SecondaryObject 
        { get; set; }

        /// <summary>
        /// Gets the type of the log.
        /// </summary>
        /// <value>The type of the log.</value>
        string LogType 
        { get; }

        /// <summary>
        /// Sets the message code.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="messageText">The message text.</param>
        /// <param name="messageCode">The message code.</param>
        void SetMessageCode(string tag, string messageText, int messageCode);

        /// <summary>
        /// Adds the message item.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="messageItem">The message item.</param>
        void AddMessageItem(string tag, string messageItem);

        /// <summary>
        /// Adds the message item.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="messageItem">The message item.</param>
        void AddMessageItem(string tag, object messageItem);

        /// <summary>
        /// Adds the message item.
        /// </summary>
        /// <param name="messageItemXml">The message item XML.</param>
        void AddMessageItem(string messageItemXml);

        /// <summary>
        /// Adds the type of the object.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="objectType">Type of the object.</param>
        void AddObjectType(string tag, Type objectType);

        /// <summary>
        /// Sets the format type.
        /// </summary>
        /// <value>The format type.</value>
        int FormatType 
        { set; }

        /// <summary>
        /// Sets the final format type.
        /// </summary>
        /// <value>The final format type.</value>
        int FinalFormatType 
        { set; }

        /// <summary>
        /// Sets the culture.
        /// </summary>
        /// <value>The culture.</value>
        System.Globalization.CultureInfo Culture 
        { get; set; }

        /// <summary>
        /// Sets the message options.
        /// </summary>
        /// <value>The message options.</value>
        string MessageOptions 
        { set; }

        /// <summary>
        /// Gets the message array.
        /// </summary>
        /// <returns>A list of object.</returns>
        object[] GetMessageArray();

        /// <summary>
        /// Gets the state code.
        /// </summary>
        /// <value>The state code.</value>
        string StateCode 
        { get; }

        /// <summary>
        /// Resets the message.
        /// </summary>
        void ResetMessage();

        /// <summary>
        /// Secondary object actions/tasks assigned to this message (server) after server type overrides are applied.
        /// </summary>
        object[] SecondaryServerTasks 
        { get; set; }

        /// <summary>
        /// Gets or sets the Persistence Option of this message.
        /// </summary>
        /// <value>The Persistence Option.</value>
        JournalLogProcessControlEnum PersistOption 
        { get; set; }

        /// <summary>
        /// The actual partition id for the primary object.
        /// </summary>
        int PrimaryPartitionID 
        { get; set; }

        /// <summary>
        /// The actual partition id for the secondary object or 0.
        /// </summary>
        int SecondaryPartitionID 
        { get; set; }

        /// <summary>
        /// The actual partition name for the primary object.
        /// </summary>
        string PrimaryPartitionName 
        { get; set;}

        /// <summary>
        /// The actual partition name for the secondary object or 0.
        /// </summary>
        string SecondaryPartitionName 
        { get; set; }

        /// <summary>
        /// Gets or sets Journal Partition ID (zero is server default or assigned primary partition).
        /// </summary>
        int PartitionID 
        { get; set; }

        /// <summary>
        /// Gets or sets the Journal Partition ID rule.
        /// </summary>
        JournalPartitionRule PartitionIDRule 
        { get; set; }

        /// <summary>
        /// Gets or sets the key object for the partition ID.
        /// </summary>
        ObjectKey PartitionKey 
        { get; set; }

        /// <summary>
        /// Gets the actual message parent type id (excluding higher bits) used for journal recording after Filter-Out or Server/Client Overrides 
        /// (bits 19-27). These bits mirror JournalEvent Bits 1-9 in text.75.
        /// </summary>
        string JournalLogMessageType 
        { get; }

        /// <summary>
        /// Gets the message local DateTime for the given location code in UTC.
        /// </summary>
        DateTime MessageLocalDateTime 
        { get; }

        /// <summary>
        /// Gets component location details from log service.
        /// </summary>
        /// <value>The location field.</value>
        string LocationData 
        { get; }

        /// <summary>
        /// Gets component location details from log service.
        /// </summary>
        /// <value>The location field.</value>
        Location Location 
        { get; }

        #endregion
    }
}
