/*
 * Defines a COM-visible controller that combines configuration, timing and port settings with a
 * block of settable status values and firmware download members. COM clients depend on the fixed
 * Guid and on member order, so members should be added only at the end.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    [Guid("40F6ACC5-D972-432b-9C41-FA928FA37E58"), ComVisible(true)]
    public interface IApcController : IObject, IDataServiceObject, IController, IMaintenanceMode, IImportableEntity
    {
        bool Protected { get; set; }

        DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        int FolderID { get; set; }

        /// <summary>
        /// PortID and PortKey name the same port two ways, as an int ID and as an ObjectKey.
        /// </summary>
        int PortID { get; set; }

        int Address { get; set; }

        APCTypes APCType { get; set; }

        ConnectTypes ConnectType { get; set; }

        int RMLCDMessageSetID { get; set; }

        /// <summary>
        /// This interface does not fix the units of these int timing values.
        /// </summary>
        int PollPeriod { get; set; }

        int WaitTime { get; set; }

        int CommFailDelay { get; set; }

        int CommFailPollPeriod { get; set; }

        /// <summary>
        /// HostCommFailDelay is a DateTime, not an int like the other delay members, so int
        /// arithmetic used on those does not carry over to it.
        /// </summary>
        DateTime HostCommFailDelay { get; set; }

        int PercentFull { get; set; }

        ObjectKey PortKey { get; set; }

        ApcMonitorState MonitorState { get; }

        #region ControllerStatus

        /// <summary>
        /// The status members are settable, so status values can be written through the interface,
        /// not only read.
        /// </summary>
        string BoardsStateStatus { get; set; }

        string FirmwareVersionStatus { get; set; }

        int CurrentPersonalRecordsStatus { get; set; }

        apCConnectionTypeStatus ConnectionTypeStatus { get; set; }

        ApcCommState CommunicationStatus { get; set; }

        ApcPanelFullStatus PanelFullStatus { get; set; }

        ApcPanelNearlyFullStatus PanelNearlyFullStatus { get; set; }

        #endregion

        DownloadFirmwareRequest DownloadFirmware { get; set; }

        /// <summary>
        /// FirmwareFiles is get-only and returns System.IO.FileInfo objects. Each FileInfo caches
        /// its file attributes until it is refreshed.
        /// </summary>
        FileInfo[] FirmwareFiles { get; }

        string NewFirmwareVersion { get; set; }

        bool AlwaysUseShuntExpireOutput { get; set; }

        bool CardNumsViaKP { get; set; }

        bool DuressCodeUsed { get; set; }

        int TotalRAM { get; set; }

        int MaxPersonnelRecords { get; set; }

        int ControllerDefaultPriority { get; set; }

        int ControllerRunningStatus { get; set; }

        int DownloadStatus { get; set; }
    }
}
