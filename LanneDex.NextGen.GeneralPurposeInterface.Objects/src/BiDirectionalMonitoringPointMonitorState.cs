/*
 * Serializable monitor state of a monitoring point; it differs from the device state by tracking
 * activation instead of communication failure.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System.Runtime.Serialization;
 using LanneDex.CrossFire.Common.Objects;
 
 [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
 public enum BiDirectionalMonitoringPointMonitorState
 {
  [EnumMember]
  Unknown = 0,
  [EnumMember]
  Activated = 1,
  [EnumMember]
  Deactivated = 2,
  [EnumMember]
  Disabled = 3,
 }
}
