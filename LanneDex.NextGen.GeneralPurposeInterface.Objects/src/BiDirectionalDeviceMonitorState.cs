/*
 * Serializable health state that a bi-directional device reports through its read-only
 * MonitorState; Unknown is the zero default.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System.Runtime.Serialization;
 using LanneDex.CrossFire.Common.Objects;
 
 [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
 public enum BiDirectionalDeviceMonitorState
 {
  [EnumMember]
  Unknown = 0,
  [EnumMember]
  Online = 1,
  [EnumMember]
  CommFail = 2,
  [EnumMember]
  Disabled = 3,
 }
}
