/*
 * Event data carrying a single JournalNotification, declared as a data contract in the journal
 * namespace and marked with the client layer's PriorityNotification attribute.
 */
using System;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.Journal
{
    [LanneDex.CrossFire.Common.ClientInterfaceLayer.PriorityNotification]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="TORLEVO.Enterprise.Common.Journal")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TORLEVO.Enterprise.Common.Journal.JournalNotification))]
    public class JournalNotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Only serialized member; KnownType on the class registers its type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TORLEVO.Enterprise.Common.Journal.JournalNotification JournalNotification
        {
            get;
            set;
        }
}
}
