/*
 * Serializable counts of in-use, free, full and total buffers, with the same data members as
 * BufferMetrics.
 */
using System.Runtime.Serialization;

namespace UtilityLibrary
{
    [DataContract]
    public class BufferMetricsMT
    {
        [DataMember]
        public int NumberOfInUseBuffers { get; set; }

        [DataMember]
        public int NumberOfFreeBuffers { get; set; }

        [DataMember]
        public int NumberOfFullBuffers { get; set; }

        [DataMember]
        public int NumberOfBuffers { get; set; }
    }
}
