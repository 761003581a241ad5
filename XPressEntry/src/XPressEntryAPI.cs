/*
 * Declares a data-contract fault that describes a cancelled operation, and a session-bound,
 * encrypted and signed WCF questionnaire service whose callback contract lets the server push
 * one-way notices of new questionnaire activity to the client.
 */
#pragma warning disable IDE1006 // Naming Styles

#nullable enable

using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace XPressEntry
{
    /// <remarks/>
    [DataContractAttribute()]
    public partial class TaskCancelledFault
    {
        /// <summary>
        /// Backing fields for the properties marked DataMember below; only those marked properties
        /// take part in data-contract serialization.
        /// </summary>
        private string _Message;
        private string _OperationName;
        private Guid _OperationId;
        private DateTime _CancelledAt;
        /// <remarks/>
        [DataMemberAttribute()]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }
        /// <remarks/>
        [DataMemberAttribute()]
        public string OperationName
        {
            get
            {
                return _OperationName;
            }
            set
            {
                _OperationName = value;
            }
        }
        /// <remarks/>
        [DataMemberAttribute()]
        public Guid OperationId
        {
            get
            {
                return _OperationId;
            }
            set
            {
                _OperationId = value;
            }
        }
        /// <remarks/>
        [DataMemberAttribute()]
        public System.DateTime CancelledAt
        {
            get
            {
                return _CancelledAt;
            }
            set
            {
                _CancelledAt = value;
            }
        }
    }
}

namespace XPressEntry
{
    /// <summary>
    /// SessionMode.Required runs every call inside a session, which WCF needs for a duplex contract
    /// so the server can reach the client's callback instance.
    /// </summary>
    [ServiceContractAttribute(CallbackContract=typeof(IXPressEntryQuestionnaireCallbacks), SessionMode=SessionMode.Required, ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryQuestionnaire : IXPressEntryCommonAPI
    {
        /// <summary>
        /// Returns a nullable DataTable and passes error text back through the ref sErr. The
        /// parameter dtTo comes before dtFrom, so positional callers must pass the end date before
        /// the start date.
        /// </summary>
        [OperationContractAttribute()]
        DataTable? GetQuestionnaireHistory(List<int> lstActFormID, ref string sErr, DateTime dtTo, DateTime dtFrom, int iUserID = -1, int iCompanyID = -1, int iReaderID = -1, bool bAccessGrantedOnly = false, bool bShowDeleted = false);

        /// <summary>
        /// Like the history call, it reports failure text through ref sErr alongside a nullable
        /// DataTable.
        /// </summary>
        [OperationContractAttribute()]
        DataTable? GetActivityFormFields(bool bRetrieveDeletedAtForms, ref string sErr);
    }
}

namespace XPressEntry
{
    [ServiceContractAttribute(SessionMode=SessionMode.Required, ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryQuestionnaireCallbacks
    {
        /// <summary>
        /// IsOneWay makes the server send this notice without waiting for a reply, so the method
        /// must return void.
        /// </summary>
        [OperationContractAttribute(IsOneWay=true)]
        void NewQuestionnaireActivity();
    }
}
