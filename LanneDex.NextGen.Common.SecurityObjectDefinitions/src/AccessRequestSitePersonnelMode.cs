using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// AccessRequestSitePersonnelMode
    /// </summary>
    public enum AccessRequestSitePersonnelMode
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Requester
        /// </summary>
        [EnumMember]
        Requester = 1,

        /// <summary>
        /// Any personnel
        /// </summary>
        [EnumMember]
        AnyPersonnel = 2,

        /// <summary>
        /// Any personnel from site partition
        /// </summary>
        [EnumMember]
        AnyPersonnelFromSitePartition = 3,

        /// <summary>
        ///  Custom Partition List
        /// </summary>
        [EnumMember]
        CustomPartitionList = 4,
    }
}
