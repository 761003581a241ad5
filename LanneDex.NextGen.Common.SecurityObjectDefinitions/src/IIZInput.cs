using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IIZInput
    /// </summary>
    public interface IIZInput : IObject, IDataServiceObject
    {
        /// <summary>
        /// IntrusionZoneID
        /// </summary>
        int IntrusionZoneID { get; set; }

        /// <summary>
        /// ControllerID
        /// </summary>
		int ControllerID{get;set;}

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// ActiveStatus
        /// </summary>
        InputStateStatus ActiveStatus { get; set; }
        
        /// <summary>
        /// SupervisionStatus
        /// </summary>
        InputSupervisionStatus SupervisionStatus { get; set; }

        /// <summary>
        /// Intrusion Zone Status
        /// </summary>
        IntrusionZoneStatusValues InputIntrusionZoneStatus { get; set; }
	}
}
