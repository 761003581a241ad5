/*
 * Base for the framework's event arguments, carrying a context identifier, an optional fault and
 * lists of verbs. Only Fault and ContextId are marked as data members, so FilterVerbs and
 * RequiredVerbs are not carried by data-contract serialization.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Base event class with an embedded exception to send to the client.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2009/02", IsNullable = false)]
    public class CrossFireEventArgs : EventArgs
    {
        public CrossFireEventArgs()
        {
        }

        public CrossFireEventArgs(Guid contextId)
        {
            ContextId = contextId;
        }

        /// <summary>
        /// The only constructor that assigns FilterVerbs; the others leave it null.
        /// </summary>
        public CrossFireEventArgs(Guid contextId, List<CoreVerb> filterVerbs)
            : this(contextId)
        {
        	FilterVerbs = filterVerbs;
        }

        /// <summary>
        /// The exception to send.
        /// </summary>
        [DataMember]
        public CrossFireServiceFault Fault { get; set; }

        public List<CoreVerb> FilterVerbs
        {
            get;
            private set;
        }

        public List<CoreVerb> RequiredVerbs
        {
            get;
            private set;
        }

        /// <summary>
        /// Private setter, so the value is fixed by a constructor or restored by deserialization.
        /// </summary>
        [DataMember]
        public Guid ContextId { get; private set; }
    }
}
