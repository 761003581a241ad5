/*
 * Key management policy values sent as data contract members; Unknown is 0, the default of an
 * unset field.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum KeyManagementPolicies
    {
        [EnumMember]
        Unknown = 0,
        
        [EnumMember]
        DefaultPolicy = 1,
        
        [EnumMember]
        HostBased = 2,
        
        /// <summary>
        /// Preinstalled follows at 11, leaving 4 to 10 unused.
        /// </summary>
        [EnumMember]
        ControllerBased = 3,
        // names that callers use (107)
        [EnumMember]
        Preinstalled = 11,
    }
}
