using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IHostModem
    /// </summary>
	[System.Runtime.InteropServices.GuidAttribute("564149D7-7EB3-4DA3-B64F-A41BE32033DB")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public interface IHostModem : IObject, IDataServiceObject, IImportableEntity, IMaintenanceMode, IHardwareObject
    {
        /// <summary>
        /// Name
        /// </summary>
        /// <remarks>
        /// IMPORTANT: due to how we handle templates during CreateFromTemplate we have to duplicate Name and descriptions accrose objects.
        /// </remarks>
        string Name { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        /// <remarks>
        /// IMPORTANT: due to how we handle templates during CreateFromTemplate we have to duplicate Name and descriptions accrose objects.
        /// </remarks>
        string Description { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        Guid GUID { get; set; }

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
        /// PartitionID
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// PortID
        /// </summary>
        int PortID { get; set; }

        /// <summary>
        /// Template
        /// </summary>
        bool Template { get; set; }

        /// <summary>
        /// Enabled
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// PartitionKey - Partition this modem belongs to.
        /// </summary>
        ObjectKey PartitionKey { get; set; }

        /// <summary>
        /// Port Key - This is the point to the port that the modem is using and must enter a host connection for.
        /// </summary>
        ObjectKey PortKey { get; set; }

        /// <summary>
        /// HardwareFolderObjectKey - Logical folder name in which this modem object belongs to.
        /// </summary>
        ObjectKey HardwareFolderObjectKey { get; set; }

        /// <summary>
        /// Direction
        /// </summary>
        HostModemDirectionValue Direction { get; set; }

        /// <summary>
        /// ControllerType
        /// </summary>
        ControllerTypes ControllerType { get; set; }

    }
}
