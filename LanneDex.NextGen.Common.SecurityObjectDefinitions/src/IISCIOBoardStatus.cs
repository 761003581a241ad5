using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCIOBoardStatus
    /// </summary>
    [System.Runtime.InteropServices.Guid("841DFB1C-0B75-4244-B0C0-74B84A1C5ACA")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCIOBoardStatus : IDataServiceObject
    {
        /// <summary>
        /// ControllerName
        /// </summary>
        string ControllerName { get; set; }

        /// <summary>
        /// SlotNumber
        /// </summary>
        short SlotNumber { get; set; }
        
        /// <summary>
        /// BoardRevision
        /// </summary>
        short BoardRevision { get; set; }
        
        /// <summary>
        /// BoardType
        /// </summary>
        ISCBoardTypes BoardType { get; set; }
        
        /// <summary>
        /// InputState
        /// </summary>
        byte[] InputState { get; set; }
        
        /// <summary>
        /// InputRaw
        /// </summary>
        byte[] InputRaw { get; set; }
        
        /// <summary>
        /// OutputTest
        /// </summary>
        byte[] OutputTest { get; set; }
        
        /// <summary>
        /// OutputState
        /// </summary>
        byte[] OutputState { get; set; }
	}
}
