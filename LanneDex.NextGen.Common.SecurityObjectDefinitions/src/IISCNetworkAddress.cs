using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCNetworkAddress
    /// </summary>
    [System.Runtime.InteropServices.Guid("4BFA1905-6C0A-4441-BEBA-6051AADD2190")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCNetworkAddress : IDataServiceObject
    {
        /// <summary>
        /// ControllerName
        /// </summary>
        string ControllerName { get; set; }
        
        /// <summary>
        /// InterfaceType
        /// </summary>
        byte InterfaceType { get; set; }
        
        /// <summary>
        /// GatewayIPAddress
        /// </summary>
        string GatewayIPAddress { get; set; }
        
        /// <summary>
        /// SubnetAddress
        /// </summary>
        string SubnetAddress { get; set; }
        
        /// <summary>
        /// BaseAddress
        /// </summary>
        string BaseAddress { get; set; }
        
        /// <summary>
        /// ISCNodeID
        /// </summary>
        ushort ISCNodeID { get; set; }
        
        /// <summary>
        /// ISCIPAddress
        /// </summary>
        string ISCIPAddress { get; set; }
        
        /// <summary>
        /// HostNodeID
        /// </summary>
        ushort HostNodeID { get; set; }
        
        /// <summary>
        /// HostIPAddress
        /// </summary>
        string HostIPAddress { get; set; }
	}
}
