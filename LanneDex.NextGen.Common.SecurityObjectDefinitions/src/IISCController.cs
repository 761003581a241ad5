using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCController
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("919C0378-12D8-41f1-AB80-788B5114081A")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IISCController : IObject, IDataServiceObject, IController, IMaintenanceMode, IImportableEntity
	{
		/// <summary>
		/// Protected
		/// </summary>
		bool Protected { get; set; }

        /// <summary>
        /// LastModifiedTime
        /// </summary>
        DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// LastModifiedByID
        /// </summary>
        int LastModifiedByID { get; set; }

        /// <summary>
        /// Automatic Download Flag
        /// </summary>
        bool AutomaticDownloadFlag { get; set; }

        /// <summary>
        /// BufferLimit
        /// </summary>
        int BufferLimit{get;set;}
        
        /// <summary>
        /// CommPortKey
        /// </summary>
        ObjectKey CommPortKey { get; set; }
        
        /// <summary>
        /// CommPortID
        /// </summary>
		int CommPortID{get;set;}
        
        /// <summary>
        /// ConnectionType
        /// </summary>
        ConnectionTypes ConnectionType { get; set; }

        /// <summary>
        /// IPAddress
        /// </summary>
        string IPAddress { get; set; }
        
        /// <summary>
        /// NodeAddress
        /// </summary>
		int NodeAddress{get;set;}
        
        /// <summary>
        /// ACFailTroubleStatus
        /// </summary>
        ISCACPowerStatus ACFailTroubleStatus { get; set; }
        
        /// <summary>
        /// BatteryChargerTroubleStatus
        /// </summary>
        ISCBatteryChargerStatus BatteryChargerTroubleStatus { get; set; }
        
        /// <summary>
        /// BatteryTroubleStatus
        /// </summary>
		ISCBatteryStatus BatteryTroubleStatus { get; set; }
        
        /// <summary>
        /// CardTroublesCountStatus
        /// </summary>
		int CardTroublesCountStatus { get; set; }
        
        /// <summary>
        /// CrashCodeStatus
        /// </summary>
		int CrashCodeStatus{get;set;}
        
        /// <summary>
        /// CardDownloadTimeStatus
        /// </summary>
        DateTime CardDownloadTimeStatus { get; set; }
        
        /// <summary>
        /// DataNotAvailableStatus
        /// </summary>
		int DataNotAvailableStatus { get; set; }
        
        /// <summary>
        /// DCFailTroubleStatus
        /// </summary>
        ISCDCPowerStatus DcfailTroubleStatus { get; set; }
        
        /// <summary>
        /// EarthTroubleStatus
        /// </summary>
		int EarthTroubleStatus{get;set;}
        
        /// <summary>
        /// EventQueueStatus
        /// </summary>
        ISCEventQueueStatus EventQueueStatus { get; set; }
        
        /// <summary>
        /// InitializationInProgressStatus
        /// </summary>
		int InitializationInProgressStatus { get; set; }
        
        /// <summary>
        /// LastResultStatus
        /// </summary>
		int LastResultStatus { get; set; }
        
        /// <summary>
        /// LeftPortGroundFaultStatus
        /// </summary>
		int LeftPortGroundFaultStatus { get; set; }
        
        /// <summary>
        /// MajorRevStatus
        /// </summary>
		int MajorRevStatus { get; set; }
        
        /// <summary>
        /// MaxAclgrpStatus
        /// </summary>
		int MaxAclgrpStatus { get; set; }
        
        /// <summary>
        /// MinorRevStatus
        /// </summary>
		int MinorRevStatus { get; set; }
        
        /// <summary>
        /// MiscTroublesCountStatus
        /// </summary>
		int MiscTroublesCountStatus { get; set; }
        
        /// <summary>
        /// MiswiredStatus
        /// </summary>
		int MiswiredStatus{get;set;}
        
        /// <summary>
        /// NetworkFailStatus
        /// </summary>
		int NetworkFailStatus { get; set; }
        
        /// <summary>
        /// NetworkNodeTroublesCountStatus
        /// </summary>
		int NetworkNodeTroublesCountStatus { get; set; }
        
        /// <summary>
        /// NetworkStyle7Or4Status
        /// </summary>
		int NetworkStyle7Or4Status { get; set; }
        
        /// <summary>
        /// NodeInitFailureStatus
        /// </summary>
		int NodeInitFailureStatus { get; set; }
        
        /// <summary>
        /// NodeMissingTroubleStatus
        /// </summary>
		int NodeMissingTroubleStatus { get; set; }
        
        /// <summary>
        /// EnabledStatus
        /// </summary>
        bool EnabledStatus { get; set; }

        /// <summary>
        /// PseudoTroublesCountStatus
        /// </summary>
        int PseudoTroublesCountStatus { get; set; }
        
        /// <summary>
        /// SimplexServiceTroubleStatus
        /// </summary>
		int SimplexServiceTroubleStatus { get; set; }
        
        /// <summary>
        /// SqaRevStatus
        /// </summary>
		int SqaRevStatus { get; set; }
        
        /// <summary>
        /// TamperTroubleStatus
        /// </summary>
        ISCTamperStatus TamperTroubleStatus { get; set; }
        
        /// <summary>
        /// TotalTroublesCountStatus
        /// </summary>
		int TotalTroublesCountStatus { get; set; }
        
        /// <summary>
        /// TroubleAckedStatus
        /// </summary>
        int TroubleAckedStatus { get; set; }
        
        /// <summary>
        /// TroubleStatus
        /// </summary>
		int TroubleStatus { get; set; }
        
        /// <summary>
        /// VcheckTroubleStatus
        /// </summary>
		int VcheckTroubleStatus { get; set; }
        
        /// <summary>
        /// VersionMismatchTroubleStatus
        /// </summary>
		int VersionMismatchTroubleStatus { get; set; }
        
        /// <summary>
        /// FolderID
        /// </summary>
		int FolderID { get; set; }

        /// <summary>
        /// AvailableAddresses
        /// </summary>
        int[] AvailableAddresses { get;}
        
        /// <summary>
        /// CurrentDownloadTask
        /// </summary>
        IscDownloadTasks CurrentDownloadTask { get; set; }
        
        /// <summary>
        /// DownloadStatus
        /// </summary>
        IscDownloadStatus DownloadStatus { get; set; }
        
        /// <summary>
        /// ControllerDownloadTime
        /// </summary>
        DateTime ControllerDownloadTime { get; set; }

        /// <summary>
        /// MonitorState
        /// </summary>
        ISCControllerMonitorState MonitorState { get; }
	}
}
