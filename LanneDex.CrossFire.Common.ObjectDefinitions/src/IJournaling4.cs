using System;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IJournaling4 interface.
    /// </summary>
    public interface IJournaling4
    {
        #region Required API

        /// <summary>
        /// Gets or sets the object keys, event/person use primary and secondary.
        /// </summary>
        /// <value>The flags.</value>
        bool BypassJournalActions
        { get; set; }

        /// <summary>
        /// Gets or sets the additional journal DB info (AdditionalInfo).
        /// </summary>
        /// <value>The flags.</value>
        string AdditionalInfo
        { get; set; }

        /// <summary>
        /// True if journal forwarding is disabled.
        /// <remarks>
        /// Journal messages in the local database which have forwarding disabled will never be forwarded to the Master Site.
        /// </remarks>
        /// </summary>
        bool NoForward
        { get; set; }

        /// <summary>
        /// DateTime that addjournaling() was called by caller.
        /// </summary>
        DateTime MessageDateTime
        { get; set; }

        /// <summary>
        /// Actual host DateTime that the message entered server data processing.
        /// </summary>
        DateTime ServerDateTime
        { get; set; }

        /// <summary>
        /// Gets or sets the primary object key.
        /// </summary>
        ObjectKey PrimaryObjectKey
        { get; set; }

        /// <summary>
        /// Gets or sets the secondary object key.
        /// </summary>
        ObjectKey SecondaryObjectKey
        { get; set; }

        /// <summary>
        /// Extended Primary Object Key
        ///</summary>
        ObjectKey ThirdObjectKey
        { get; set; }

        /// <summary>
        /// Extended Primary Object Key
        ///</summary>
        ObjectKey FourthObjectKey
        { get; set; }

        /// <summary>
        /// Gets or sets the primary object.
        ///</summary>
        DataServiceObject PrimaryObject
        { get; set; }

        /// <summary>
        /// Gets or sets the primary object.
        ///</summary>
        DataServiceObject SecondaryObject
        { get; set; }

        /// <summary>
        /// Gets or sets the extended primary object.
        ///</summary>
        DataServiceObject ThirdObject
        { get; set; }

        /// <summary>
        /// Gets or sets the extended primary object.
        ///</summary>
        DataServiceObject FourthObject
        { get; set; }

        /// <summary>
        /// First three chars of journal event name.
        /// </summary>
        string StateCode
        { get; }

        /// <summary>
        /// Derives the name of the server application.
        /// </summary>
        string AppName
        { get; set; }

        /// <summary>
        /// Gets or sets the message option ID.
        /// </summary>
        int MessageOptionID
        { get; set; }

        /// <summary>
        /// Unresolved Message format object ID or 0.
        /// </summary>
        int FormatObjectID
        { get; set; }

        /// <summary>
        /// Secondary object actions/tasks assigned to this message (server) after server type overrides are applied.
        ///</summary>
        object[] SecondaryServerTasks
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
        /// Gets or sets the Persistence Option of this message.
        /// </summary>
        /// <value>The Persistence Option.</value>
        JournalLogProcessControlEnum PersistOption
        { get; set; }

        /// <summary>
        /// These options are used to pass additional information in cases where it can't be passed in the journal message.
        /// It is used for example to pass information the information reagrding about any errors which may have happened while processing the journal trigger.
        /// </summary>
        int MonitorState
        { get; set; }

        /// <summary>
        /// Represents additional location info about the journal message which is pushed to server.
        /// </summary>
        Location Location
        { get; set; }

        /// <summary>
        /// Unique identifier of the partition that this journal message is associated with. The server uses this to makes additional decisions about the message.
        /// </summary>
        int PartitionID
        { get; set; }

        /// <summary>
        /// Systemwide unique identifier (UUID) of the incident, this is normally used to implement the scenario when one incident
        /// contains one or more joural messages and all these messages have the same incident id.
        /// </summary>
        Guid IncidentGUID
        { get; set; }

        /// <summary>
        /// Type of the message that uses only a small segment of all the available message types depending on the log level.
        /// This property is used mainly for evaluation against the correlated journal trigger and sending the journal message to
        /// the destination only when it matches one of the journal triggers.
        /// </summary>
        string MessageType
        { get; set; }

        /// <summary>
        /// A timestamp (low resolution) which represents the time when the message was generated in UTC.
        /// </summary>
        DateTime MessageUTC
        { get; set; }

        /// <summary>
        /// Indication of a time zone in which the client is located. This value is being calculated as an offset between client local time and UTC time.
        /// </summary>
        int MessageLocaleOffset
        { get; set; }

        /// <summary>
        /// Indicates the name of the client application that has generated the message.
        /// </summary>
        string ServerName
        { get; set; }

        /// <summary>
        /// A timestamp when the message was processed by all the filters and interceptors
        /// and it was sent to the Host. It's in UTC.
        /// </summary>
        DateTime ServerUTC
        { get; set; }

        /// <summary>
        /// Indication of a time zone in which the host is located. This value is being calculated as an offset between client local time and UTC time.
        /// </summary>
        int ServerLocaleOffset
        { get; }

        /// <summary>
        /// A serialized string that holds all the message tags together to uniquely identify the message.
        /// </summary>
        string XmlMessage
        { get; }

        /// <summary>
        /// Name of the primary object. Depending on the journal message type this could be a name of a badge holder, output, input, etc.
        /// </summary>
        string PrimaryObjectName
        { get; }

        /// <summary>
        /// A string telling the type of the priamry object. Depending on the journal message type this could be a string Badge Holder, Controller, Device, etc.
        /// </summary>
        string PrimaryObjectType
        { get; }

        /// <summary>
        /// A GUID which holds the unique database identifier of the primary object. Example: 5E00BFC8-EA47-11da-961B-001E8C608BD7.
        /// </summary>
        Guid PrimaryObjectIdentity
        { get; }

        /// <summary>
        /// Name of the secondary object. Depending on the journal message type this could be: a name of a badge holder, output, input, etc.
        /// </summary>
        string SecondaryObjectName
        { get; }

        /// <summary>
        /// A string telling the type of the primary object. Depending on the journal message type this could be a string: badge holder, controller, device, etc.
        /// </summary>
        string SecondaryObjectType
        { get; }

        /// <summary>
        /// Unique database identifier of the secondary object which can be: a badge holder, controller, device, etc.
        /// </summary>
        Guid SecondaryObjectIdentity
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
        /// Adds the message item as a key-value pair.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <param name="messageItem">The message item.</param>
        void AddMessageItem(string tag, object messageItem);

        /// <summary>
        /// Adds the raw message (XML string).
        /// </summary>
        /// <param name="messageItemXml">The message.</param>
        void AddMessageItem(string messageItemXml);

        /// <summary>
        /// Gets the message array.
        /// </summary>
        /// <returns></returns>
        object[] GetMessageArray();

        /// <summary>
        /// Sends journal message to the Host side.
        /// </summary>
        /// <returns></returns>
        ServerResult Send();
        #endregion
    }
}
