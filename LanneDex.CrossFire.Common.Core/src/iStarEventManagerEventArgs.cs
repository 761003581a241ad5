/*
 * Event arguments, extending CrossFireEventArgs, that carry the following as data contract
 * members: a source key, property and value; a target key and property; two priorities; start and
 * execute times; an action type name; four flags; an untyped list; an event server; a node ID; and
 * a function call string.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
    [Serializable()]
    [DataContract]
    public class iStarEventManagerEventArgs : CrossFireEventArgs
    {
        [DataMember]
        public ObjectKey SourceKey { get; set; }
        [DataMember]
        public string SourceProperty { get; set; }
        [DataMember]
        public string SourceValue { get; set; }
        [DataMember]
        public Int32 Priority { get; set; }
        [DataMember]
        public ObjectKey TargetKey { get; set; }
        [DataMember]
        public string TargetProperty { get; set; }
        [DataMember]
        public DateTime StartTime { get; set; }
        [DataMember]
        public DateTime ExecuteTime { get; set; }
        [DataMember]
        public string ActionTypeName { get; set; }
        [DataMember]
        public bool InsertIfNotTopCause { get; set; }
        [DataMember]
        public bool IgnorePriority { get; set; }
        [DataMember]
        public Int32 UnlatchPriority { get; set; }
        [DataMember]
        public bool Skip { get; set; }
        [DataMember]
        public bool KeepCause { get; set; }
        /// <summary>
        /// Elements are typed object, so serialization succeeds only when DataContractSerializer
        /// knows their runtime types.
        /// </summary>
        [DataMember]
        public object[] list { get; set; }
        [DataMember]
        public string EventServer { get; set; }
        [DataMember]
        public string LiteNodeID { get; set; }
        [DataMember]
        public string FunctionCall { get; set; }
    }
}
