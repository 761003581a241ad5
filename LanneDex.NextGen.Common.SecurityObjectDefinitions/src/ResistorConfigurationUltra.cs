/*
 * Lists resistor wiring choices whose numbers mean different wirings from ResistorConfiguration:
 * value 1 is NOSeriesParallel1K there but DualNONC1k here. Members run implicitly from Unknown = 0
 * to Double5KNOSmplx = 22, then are pinned from 23 to 28 with no gap.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ResistorConfigurationUltra
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        DualNONC1k,
        [EnumMember]
        SingleSeriesNC1K,
        [EnumMember]
        SingleParallelNO1K,
        [EnumMember]
        DualNONC5K,
        [EnumMember]
        SingleSeries5KNC,
        [EnumMember]
        SingleParallel5KNO,
        [EnumMember]
        Dual10KNONC,
        [EnumMember]
        SingleSeries10KNC,
        [EnumMember]
        SingleParallel10KNO,
        [EnumMember]
        UnsupervisedNC,
        [EnumMember]
        UnsupervisedNO,
        [EnumMember]
        Double1K2KNCMDI,

        /// <summary>
        /// Double-resistor options come in pairs, with NC at the odd value and NO at the next even
        /// one, from 13/14 through 21/22.
        /// </summary>
        [EnumMember]
        Double6_8K_18KNCIFGS,
        [EnumMember]
        Double6_8K_18KNOIFGS,

        [EnumMember]
        Double200_10KNCIFGS,
        [EnumMember]
        Double200_10KNOIFGS,

        [EnumMember]
        Double1KNCCRGE,
        [EnumMember]
        Double1KNOCRGE,

        [EnumMember]
        Double10KNCAndvr,
        [EnumMember]
        Double10KNOAndvr,

        [EnumMember]
        Double5KNCSmplx,
        /// <summary>
        /// Implicitly 22. A member inserted above here would push this to 23 and clash with the
        /// first pinned value.
        /// </summary>
        [EnumMember]
        Double5KNOSmplx,        
        // names that callers use (107, 113)
        [EnumMember]
        ClosedWithTamperProtectionRedistance1KcarbonNoResisto = 23,
        /// <summary>
        /// None (24) is apart from Unknown (0) and from Supervision_Disabled (27), and each is its
        /// own value.
        /// </summary>
        [EnumMember]
        None = 24,
        [EnumMember]
        Open = 25,
        [EnumMember]
        Standard_4k7_Resistors = 26,
        [EnumMember]
        Supervision_Disabled = 27,
        [EnumMember]
        Three_Bit_Programmable = 28,
    }
}
