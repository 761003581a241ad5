/*
 * Contract for a video server object that adds read/write boolean flags for hardware, failover and
 * connection conditions to the shared server contract; VideoEdge4VideoServer implements every one
 * of them.
 */
namespace CalmeLio.Common.VideoEdge4.Objects
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;

    public interface INVR4VideoServer : IObject, IDataServiceObject, IVideoServer
    {
        bool HardDriveFailure { get; set; }

        bool Rebooted { get; set; }

        bool RAIDDegrading { get; set; }

        bool SwitchedToBackupServer { get; set; }

        bool FailoverOccurred { get; set; }

        bool Overheating { get; set; }

        bool Monitor { get; set; }

        bool IsSecureConnection { get; set; }

        bool IsWanMode { get; set; }
    }
}
