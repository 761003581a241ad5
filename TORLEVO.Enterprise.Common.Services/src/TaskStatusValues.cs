using System;
using System.Threading.Tasks;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Triplet of status, start of task time, and cancel status received the journal. This is a struct in order to have value copy semantics.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public struct TaskStatusValues
    {
        /// <summary>
        /// If not Idle, these are the values
        /// </summary>
        [DataMember]
        public LogVolumeTaskType TaskType { get; set; }

        /// <summary>
        /// Like the other members, this is serialized through the data contract. Because the type
        /// is a struct, copies never share state with the source.
        /// </summary>
        [DataMember]
        public LogVolumeTaskStatus TaskStatus { get; set; }

        [DataMember]
        public DateTime TaskStartTime { get; set; }

        [DataMember]
        public bool Cancelling { get; set; }
    }
}
