using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Indicates the type of key pair, and which algorithm the key pair should be used with.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum KeyTypeEnum
    {
        /// <summary>
        /// Unknown key pair type.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        
        /// <summary>
        /// RSA Key, specifically it's an InvariantRSA, and those keys can be used for data encryption as well as signing.
        /// </summary>
        [EnumMember]
        RSA = 6,
        
        /// <summary>
        /// Prime for key exchange, this is a module value not a key.  The hub manages these.  You can't use these for data signing nor encryption.  Also most HSM's do not support Diffie-Hellman based key pairs.
        /// </summary>
        [EnumMember]
        DH = 28,
        
        /// <summary>
        /// DSA Key Type.  You probably can't use this with SafeNet... Most HSM's do not support DSA with public keys.
        /// </summary>
        [EnumMember]
        DSA = 116,
        
        /// <summary>
        /// EC Key, which supports Microsoft Concrete keys only at this time, so they can only be used in host based management jobs.  These are the preferred key signing key algorithm at this time.
        /// </summary>
        [EnumMember]
        EC = 408,
    }
}
