using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Unknown has no EnumMember, so it is not part of the data contract.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public enum NotificationDirections
    {
        /// <summary>
        /// Unknown path status
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Notification toward master server
        /// </summary>
        [EnumMember]
        NotifyMaster = 1,

        /// <summary>
        /// Notification toward satellite server
        /// </summary>
        [EnumMember]
        NotifySatellite,

        /// <summary>
        /// Do not publish, bypass the queue
        /// </summary>
        [EnumMember]
        Bypass,

        /// <summary>
        /// No direction asked: the items take the usual path
        /// </summary>
        [EnumMember]
        Default
    }

    /// <summary>
    /// Values start at 0, so an unset field reads as Outdated.
    /// </summary>
    public enum RestartReason
    {
        Outdated = 0,
        VersionMismatch,
    }

}
