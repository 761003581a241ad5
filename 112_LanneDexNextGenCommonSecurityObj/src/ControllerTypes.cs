using System;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents a controller type.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [Flags]
    public enum ControllerTypes
    {
        /// <summary>
        /// Unknown controller.
        /// </summary>
        [EnumMember]
        Unknown = 0, /* Hex - 0x0 */

        /// <summary>
        /// Controller type iStar.
        /// </summary>
        [EnumMember]
        iStar = 2,

        /// <summary>
        /// Controller type L600.
        /// </summary>
        [EnumMember]
        Chameleon = 8, /* Hex - 0x8 */

        /// <summary>
        /// Controller type iStarEdge.
        /// </summary>
        [EnumMember]
        iStarEdge = 16, /* Hex - 0x10 */

        /// <summary>
        /// Controller type iStarPro.
        /// </summary>
        [EnumMember]
        iStarProEncrypted = 32, /* Hex - 0x20 */

        /// <summary>
        /// Controller type ImStarUltra.
        /// </summary>
        [EnumMember]
        iStarUltra = 64, /* Hex - 0x40 */

        /// <summary>
        /// Controller type ImStarUltraEncrypted.
        /// </summary>
        [EnumMember]
        iStarUltraEncrypted = 128, /* Hex - 0x80 */

        /// <summary>
        /// Controller type iStarVideo.
        /// </summary>
        [EnumMember]
        iStarVideo = 256, /* Hex - 0x100 */

        /// <summary>
        /// Controller type iStarVideoEncrypted.
        /// </summary>
        [EnumMember]
        iStarVideoEncrypted = 512, /* Hex - 0x200 */

        /// <summary>
        /// Controller type iStarUltraLite.
        /// </summary>
        [EnumMember]
        iStarUltraLite = 1024, /* Hex - 0x400 */

        /// <summary>
        /// Controller type iStarUltraLiteEncrypted.
        /// </summary>
        [EnumMember]
        iStarUltraLiteEncrypted = 2048, /* Hex - 0x800 */
    }
}
