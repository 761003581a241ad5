/*
 * Include or exclude kind for protocol match rules; Unknown lacks EnumMember, so it is outside the
 * data contract.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System.Runtime.Serialization;
 using LanneDex.CrossFire.Common.Objects;
 
 [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
 public enum MatchCriteria
 {
  Unknown = -1,
  [EnumMember]
  Include = 0,
  [EnumMember]
  Exclude = 1,
 }
}
