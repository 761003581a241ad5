/*
 * Serializable vendor kind for devices; Unknownn at -1 and Unknown at 0 are distinct values, and
 * both are in the contract.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System.Runtime.Serialization;
 using LanneDex.CrossFire.Common.Objects;
 
 [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
 public enum VendorType
 {
  [EnumMember]
  Unknownn = -1,
  [EnumMember]
  Unknown = 0,
  [EnumMember]
  General = 1,
  [EnumMember]
  Crossfire = 2,
 }
}
