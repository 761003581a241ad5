using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// ISCInput
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("16929416-B154-40b5-A039-EEC774614D5A")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IISCInput : IInput, ITimeZoneAware, IControllerReference, IMaintenanceMode, IImportable
	{
        /// <summary>
        /// IsAlarmed
        /// </summary>
	    bool IsAlarmed { get; set; }
        
        /// <summary>
        /// ISCInputHWStatus
        /// </summary>
        ISCInputHWStatusValue ISCInputHWStatus { get; set; }
        
        /// <summary>
        /// ShuntedStatus
        /// </summary>
        InputShuntedStatus ShuntedStatus { get; set; }

        /// <summary>
        /// MonitorState
        /// </summary>
        ISCInputMonitorState MonitorState { get; }
	}
}
