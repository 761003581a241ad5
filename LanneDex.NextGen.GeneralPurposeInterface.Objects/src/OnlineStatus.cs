/*
 * Online state of a device, as a data-contract enum whose members are each marked so they can be
 * sent in service calls.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System.Runtime.Serialization;
 using LanneDex.CrossFire.Common.Objects;
 using LanneDex.CrossFire.Common.Shared;
 
 [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
 [ObjectFilters("BiDirectionalDevice:Online,Offline")]
 public enum OnlineStatus
 {
  /// <summary>
  /// Zero, so a default or unset status reads as Unknown.
  /// </summary>
  [EnumMember]
  Unknown = 0,
  [EnumMember]
  Online = 1,
  [EnumMember]
  Offline = 2,
 }
}
