/*
 * Holds a data-contract copy of a journal transport's message fields, captured once in the
 * constructor; private setters keep those fields fixed afterwards.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.Journal
{
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Journal")]
    public class JournalNotification
    {
        public JournalNotification(JournalTransport transport)
        {
            MessageType = transport.MessageType;
            TimeStamp = transport.MessageUTC;
            IncidentGuid = transport.IncidentGUID;
            MessageObjects = transport.MessageObjects;
            XmlMessage = transport.FixJournalXmlMessage;
            SecondaryServerTasks = transport.SecondaryServerTasks;
            MessageActionType = transport.JournalActionType;
            AdditionalInfo = transport.AdditionalInfo;
        }

        /// <summary>
        /// The action type is serialized through this int field rather than through the enum
        /// property, which converts the value in both directions.
        /// </summary>
        [DataMember]
        private int _actionType;

        public JournalMessageActionType MessageActionType
        {
            get => (JournalMessageActionType)_actionType;
            private set => _actionType = (int)value;
        }

        [DataMember]
        public string XmlMessage { get; private set; }

        [DataMember]
        public Guid IncidentGuid { get; private set; }

        /// <summary>
        /// Has no DataMember attribute, so a data-contract serializer leaves it out of the
        /// serialized form.
        /// </summary>
        public object[] SecondaryServerTasks { get; private set; }

        [DataMember]
        public string MessageType { get; private set; }

        [DataMember]
        public List<CoreDSO> MessageObjects { get; private set; }

        [DataMember]
        public DateTime TimeStamp { get; private set; }

        [DataMember]
        public string AdditionalInfo { get; private set; }
    }
}
