using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Represents a document type.
    /// </summary>
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum DocumentType
    {
        /// <summary>
        /// A file document type.
        /// </summary>
        [EnumMember]
        File = 1,
	
        /// <summary>
        /// An URL document type.
        /// </summary>
        [EnumMember]
        URL = 2,
    }
}
