namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using System;
    using System.Runtime.InteropServices;
    
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// Interface for Door
    /// </summary>
    [Guid("9A83243B-CBF1-4edf-9543-F5275A4A0822")]
    [ComVisible(true)]
    public interface IDoor : IObject, IDataServiceObject, ITimeZoneAware, IControllerReference, IMaintenanceMode
    {
        /// <summary>
        /// Gets or sets the Door Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets the Door GUID
        /// </summary>
        Guid GUID { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the Door is Protected or not
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedTime
        /// </summary>
        System.DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedByID
        /// </summary>
        int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the partition's universal ID.
        /// </summary>
        int PartitionID { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the Door is Template or not
        /// </summary>
        bool Template { get; set; }
        /// <summary>
        /// Gets or sets the InReaderID
        /// </summary>
        int InReaderID { get; set; }
        /// <summary>
        /// Gets or sets the OutReaderID
        /// </summary>
        int OutReaderID { get; set; }
        /// <summary>
        /// Gets the entry area id.
        /// </summary>
        int EntryAreaID { get; }
         /// <summary>
        /// Gets the exit area id.
        /// </summary>
        int ExitAreaID { get; }
        /// <summary>
        /// Gets or sets the door BoardID
        /// </summary>
        int BoardID { get; set; }
        /// <summary>
        /// Gets or sets the DoorSwitchID
        /// </summary>
        int DoorSwitchID { get; set; }
        /// <summary>
        /// Gets or sets the Door lock id
        /// </summary>
        int DoorLockID { get; set; }
        /// <summary>
        /// Gets or sets the RTEID
        /// </summary>
        int RTEID { get; set; }
        /// <summary>
        /// Gets the ControllerName
        /// </summary>
        string ControllerName { get; }
        /// <summary>
        /// Gets or sets the ControllerObjectKey
        /// </summary>
        ObjectKey ControllerObjectKey { get; set; }
        /// <summary>
        /// Gets or sets the Controller for this Door
        /// </summary>
        IDataServiceObject Controller { get; set; }
        /// <summary>
        /// Gets or sets the InReaderObjectKey
        /// </summary>
        ObjectKey InReaderObjectKey { get; set; }        
        /// <summary>
        /// Gets or sets the OutReaderObjectKey
        /// </summary>
        ObjectKey OutReaderObjectKey { get; set; }
        /// <summary>
        /// Gets or sets the DoorSwitchObjectKey
        /// </summary>
        ObjectKey DoorSwitchObjectKey { get; set; }
        /// <summary>
        /// Gets or sets the DoorLockObjectKey
        /// </summary>
        ObjectKey DoorLockObjectKey { get; set; }       
        /// <summary>
        /// Gets or sets the RTEObjectKey
        /// </summary>
        ObjectKey RTEObjectKey { get; set; }
        /// <summary>
        /// Gets or sets the RelockAfterOpen
        /// </summary>
        bool RelockAfterOpen { get; set; }
        /// <summary>
        /// Gets or sets the InDirectionalLinkTime
        /// </summary>
        int InDirectionalLinkTime { get; set; }
        /// <summary>
        /// Gets or sets the OutDirectionalLinkTime
        /// </summary>
        int OutDirectionalLinkTime { get; set; }
        /// <summary>
        /// Gets or sets the ParentID
        /// </summary>
        int ParentID { get; set; }
        /// <summary>
        /// Gets or sets the ParentClassType
        /// </summary>
        Type ParentClassType { get; set; }
        /// <summary>
        /// Gets the ParentName
        /// </summary>
        string ParentName { get; }
        /// <summary>
        /// Gets or sets the ModeStatus
        /// </summary>
        DoorModeStatus ModeStatus { get; set; }
        /// <summary>
        /// Gets or sets the AlarmStateStatus
        /// </summary>
        DoorAlarmStateStatus AlarmStateStatus { get; set; }
        /// <summary>
        /// Gets or sets the OpenStatus
        /// </summary>
        DoorOpenStatus OpenStatus { get; set; }
        /// <summary>
        /// Gets or sets the MomentaryUnlockStatus
        /// </summary>
        DoorMomentaryUnlockStatus MomentaryUnlockStatus { get; set; }
        /// <summary>
        /// Gets or sets the AdmitStatus
        /// </summary>
        DoorAdmitStatus AdmitStatus { get; set; }
        /// <summary>
        /// Gets or sets the AdmitUID1
        /// </summary>
        int AdmitUID1 { get; set; }
        /// <summary>
        /// Gets or sets the AdmitUID2
        /// </summary>
        int AdmitUID2 { get; set; }
        /// <summary>
        /// Gets or sets the SendToMonitorStation
        /// </summary>
        bool SendToMonitorStation { get; set; }
        /// <summary>
        /// Gets or sets the SendToJournal
        /// </summary>
        bool SendToJournal { get; set; }
        /// <summary>
        /// Gets the MonitorState
        /// </summary>
        DoorMonitorState MonitorState { get; }
        /// <summary>
        /// Gets or sets the EntryAreaName of this Door
        /// </summary>
        string EntryAreaName { get; set; }
        /// <summary>
        /// Gets or sets the ExitAreaName of this Door
        /// </summary>
        string ExitAreaName { get; set; }
        /// <summary>
        /// Gets or sets the EntryArea for this Door
        /// </summary>
        IDataServiceObject EntryArea { get; set; }
        /// <summary>
        /// Gets or sets the ExitArea for this Door
        /// </summary>
        IDataServiceObject ExitArea { get; set; }
        /// <summary>
        /// Gets or sets ClearanceFilterStatus
        /// </summary>
        string ClearanceFilterStatus { get; set; }

        /// <summary>
        /// Gets or sets VisitorManagementStatus
        /// </summary>
        DoorVisitorManagementStatus VisitorManagement { get; set; }

        /// <summary>
        /// Returns true if the controller is "ultra" zero or APC "ultra" one.
        /// </summary>
        /// <returns>Either true or false.</returns>
        bool IsControllerUltra();

        /// <summary>
        /// Returns true if the controller supports secondary reader.
        /// </summary>
        /// <returns>Either true or false.</returns>
        bool SupportSecondaryReader();

        /// <summary>
        /// Gets or sets a value indicating whether the door requires manual action instructions.
        /// </summary>
        bool RequireManualActionInstructions { get; set; }
    }
}
