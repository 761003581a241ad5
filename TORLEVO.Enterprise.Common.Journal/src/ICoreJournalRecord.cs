using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary> 
    /// This interface groups the minimum information that a Journal Message should 
    //  have defined. It also turns a DataServiceObject into a JournalRecord so 
    //  it can be stored in the Journal table.
    /// </summary>
    public interface ICoreJournalRecord : IDataServiceObject
    {
        /// <summary>
        /// Time zone offset of the message
        /// </summary>
        int MessageLocaleOffset { get; set; }

        /// <summary>
        /// The message type the xml represents(i.e. CCL_Log_Operator_Login)
        /// </summary>
        string MessageType { get; set; }

        /// <summary>
        /// UTC Time of the Message
        /// </summary>
        DateTime MessageUTC { get; set; }

        /// <summary>
        /// GUID of the journal record. Unique ID for this record.
        /// </summary>
        Guid GUID { get; set; }

        /// <summary>
        /// Time zone offset of the Server
        /// </summary>
        int ServerLocaleOffset { get; }

        /// <summary>
        /// Name of the server that logs the message
        /// </summary>
        string ServerName { get; set; }

        /// <summary>
        /// Time of the Server that generated this message
        /// </summary>
        DateTime ServerUTC { get; set; }

        /// <summary>
        /// Status of the Signature for the xmlMessage
        /// </summary>
        JournalSignatureValidation Status { get; }

        /// <summary>
        /// XML representation of the journal message
        /// </summary>
        string XmlMessage { get; set; }
    }
}
