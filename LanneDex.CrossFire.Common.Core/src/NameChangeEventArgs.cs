/*
 * Event arguments recording an old and a new name within a context. Both names are public data
 * members with setters, so they can be changed after construction and are serialized together with
 * the inherited ContextId.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Xml.Serialization;

    /// <summary>
    /// Name change EventsAgs
    /// </summary>
    [Serializable]   
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class NameChangeEventArgs : CrossFireEventArgs
    {
        [DataMember]
        public string OldName { get; set; }
        [DataMember]
        public string NewName { get; set; }
        /// <summary>
        /// Constructor.
        /// </summary>
        public NameChangeEventArgs(String oldName, String newName, Guid contextId)
            : base(contextId)
        {
            OldName = oldName;
            NewName = newName;
        }


    }
}
