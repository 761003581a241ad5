/*
 * Serializable transport kind for a device's port, serial or network, with Unknown as the zero
 * default.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System.Runtime.Serialization;
 using LanneDex.CrossFire.Common.Objects;
 
 [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
 public enum PortType
 {
  [EnumMember]
  Unknown = 0,
  [EnumMember]
  Serial = 1,
  [EnumMember]
  Network = 2,
 }
}
