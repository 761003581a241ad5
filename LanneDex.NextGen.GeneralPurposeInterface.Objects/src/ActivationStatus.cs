/*
 * Serializable state of each monitoring-point message slot; Unknown is zero, so an unset field
 * defaults to it.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System.Runtime.Serialization;
 using LanneDex.CrossFire.Common.Objects;
 
 [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
 public enum ActivationStatus
 {
  [EnumMember]
  Unknown = 0,
  [EnumMember]
  Activated = 1,
  [EnumMember]
  Deactivated = 2,
 }
}
