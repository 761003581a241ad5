using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCQueryConfig
    /// </summary>
    [System.Runtime.InteropServices.Guid("0BE41CC3-A185-4f6c-B6C3-D1DDA350270F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCQueryConfig : IDataServiceObject
    {
        /// <summary>
        /// FlashMemory
        /// </summary>
        short FlashMemory { get; set; }
        
        /// <summary>
        /// RAMMemory
        /// </summary>
        short RAMMemory { get; set; }
        
        /// <summary>
        /// EnabledState
        /// </summary>
        bool EnabledState { get; set; }
        
        /// <summary>
        /// Boards
        /// </summary>
        ISCBoardTypes[] Boards { get; set; }
        
        /// <summary>
        /// ControllerName
        /// </summary>
		string ControllerName { get; set; }
        
        /// <summary>
        /// NodeID
        /// </summary>
		int NodeID { get; set; }
        
        /// <summary>
        /// IPAddress
        /// </summary>
        string IPAddress { get; set; }
        
        /// <summary>
        /// BoardRevisions
        /// </summary>
        short[] BoardRevisions { get; set; }
	}
}
