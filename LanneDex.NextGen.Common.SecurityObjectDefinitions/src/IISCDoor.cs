using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCDoor
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("6D383169-7363-4c5d-9B95-BD6C4F38DAA1")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IISCDoor : IDoor, ITimeZoneAware, IControllerReference, IMaintenanceMode, IImportableEntity
	{
        /// <summary>
        /// BoardClassType
        /// </summary>
        Type BoardClassType { get; set; }
        
        /// <summary>
        /// Board
        /// </summary>
        IDataServiceObject Board { get; set; }

        /// <summary>
        /// SlotIndex
        /// </summary>
        short SlotIndex { get; set; }
	    
        /// <summary>
        /// IsAlarmed
        /// </summary>
	    bool IsAlarmed { get; set; }
        
        /// <summary>
        /// BondSensorID
        /// </summary>
        int BondSensorID { get; set; }
        
        /// <summary>
        /// BondSensorObjectKey
        /// </summary>
        ObjectKey BondSensorObjectKey { get; set; }
        
        /// <summary>
        /// EntranceReaderStatus
        /// </summary>
        ISCReaderStatus EntranceReaderStatus { get; set; }
        
        /// <summary>
        /// ExitReaderStatus
        /// </summary>
	    ISCReaderStatus ExitReaderStatus { get; set; }
        
        /// <summary>
        /// REXStatus
        /// </summary>
	    ISCREXStatus REXStatus { get; set; }

        /// <summary>
        /// SendToMonitorStation flag
        /// </summary>
        bool SendToMonitorStation { get; set; }

        /// <summary>
        /// SendToJournal flag
        /// </summary>
        bool SendToJournal { get; set; }
	}
}
