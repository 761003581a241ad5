/*
 * Serializable event-argument payload extending CrossFireEventArgs that carries a readiness flag,
 * a collection of ObjectKey entries, an untyped cause collection, one action object and a node
 * identifier string, all exposed as data contract members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    [Serializable()]
    [DataContract]
    public class EventManagerResultFromSingletonArgs : CrossFireEventArgs
    {
        [DataMember]
        public bool IsSystemReady { get; set; }

        [DataMember]
        public ICollection<ObjectKey> ActionList { get; set; }

        [DataMember]
        public ICollection<object> CauseList { get; set; }

        [DataMember]
        public object ActionObj { get; set; }

        [DataMember]
        public string LiteNodeIdentifier { get; set; }
    }
}
