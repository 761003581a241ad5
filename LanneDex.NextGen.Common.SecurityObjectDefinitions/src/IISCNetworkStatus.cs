using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCNetworkStatus
    /// </summary>
    [System.Runtime.InteropServices.Guid("76995310-6240-4c3b-B09C-FEF480859FED")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCNetworkStatus : IDataServiceObject
    {
        /// <summary>
        /// ControllerName
        /// </summary>
        string ControllerName { get; set; }
        
        /// <summary>
        /// CardDescription
        /// </summary>
        string CardDescription { get; set; }
        
        /// <summary>
        /// InterfaceType
        /// </summary>
        uint InterfaceType { get; set; }
        
        /// <summary>
        /// MaxPacketSize
        /// </summary>
        uint MaxPacketSize { get; set; }
        
        /// <summary>
        /// TransmissionSpeed
        /// </summary>
        uint TransmissionSpeed { get; set; }
        
        /// <summary>
        /// MacAddress
        /// </summary>
        string MacAddress { get; set; }
        
        /// <summary>
        /// IPAddress
        /// </summary>
		string IPAddress { get; set; }
        
        /// <summary>
        /// BytesIn
        /// </summary>
        uint BytesIn { get; set; }
        
        /// <summary>
        /// InUnicastPackets
        /// </summary>
		uint InUnicastPackets { get; set; }
        
        /// <summary>
        /// InMulticastPackets
        /// </summary>
        uint InMulticastPackets { get; set; }
        
        /// <summary>
        /// InDiscards
        /// </summary>
        uint InDiscards { get; set; }
        
        /// <summary>
        /// InErrors
        /// </summary>
        uint InErrors { get; set; }
        
        /// <summary>
        /// InProtocolErrors
        /// </summary>
        uint InProtocolErrors { get; set; }
        
        /// <summary>
        /// BytesOut
        /// </summary>
        uint BytesOut { get; set; }
        
        /// <summary>
        /// OutUnicastPackets
        /// </summary>
        uint OutUnicastPackets { get; set; }
        
        /// <summary>
        /// OutMulticastPackets
        /// </summary>
        uint OutMulticastPackets { get; set; }
        
        /// <summary>
        /// OutDiscards
        /// </summary>
        uint OutDiscards { get; set; }
        
        /// <summary>
        /// OutErrors
        /// </summary>
        uint OutErrors { get; set; }
	}
}
