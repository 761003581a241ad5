using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
  /// <summary>
  /// Represent the Signature validation status of a Journal object. 
  /// The Journal has a signature validation component which is responsible 
  /// from checking if a journal entry is signed and if the signature is intact.
  /// </summary>
  [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
  public enum JournalSignatureValidation
  {
    /// <summary>
    /// Unknown / N/A
    /// </summary>
    [EnumMember]
    Unknown,
    /// <summary>
    /// The message is not signed.
    /// </summary>
    [EnumMember]
    MessageNotSigned,
    /// <summary>
    /// The signature is invalid.
    /// </summary>
    [EnumMember]
    SignatureInvalid,
    /// <summary>
    /// The signature is valid.
    /// </summary>
    [EnumMember]
    SignatureValid
  }
}
