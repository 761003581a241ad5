/*
 * Lists input supervision wirings by resistor arrangement and value. Members count implicitly from
 * Unknown = 0 to NONCSeriesParallel10K = 15, and OnePointFourKEnd is pinned at 16, directly after
 * them.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ResistorConfiguration
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        NOSeriesParallel1K,
        [EnumMember]
        NCSeriesParallel1K,
        [EnumMember]
        NCSeriesParallel5K,
        [EnumMember]
        NOSeriesParallel5K,
        [EnumMember]
        NCSeriesParallel10K,
        [EnumMember]
        NOSeriesParallel10K,
        [EnumMember]
        NCParallel5K,
        [EnumMember]
        NOParallel5K,
        [EnumMember]
        NCParallel10K,
        [EnumMember]
        NOParallel10K,
        [EnumMember]
        NCNonSupervised,
        [EnumMember]
        NONonSupervised,
        [EnumMember]
        NONCSeriesParallel1K,
        [EnumMember]
        NONCSeriesParallel5K,
        /// <summary>
        /// The last implicit member, value 15. A member added after it would take 16 and collide
        /// with OnePointFourKEnd.
        /// </summary>
        [EnumMember]
        NONCSeriesParallel10K,
        // names that callers use (113)
        [EnumMember]
        OnePointFourKEnd = 16,
    };
}
