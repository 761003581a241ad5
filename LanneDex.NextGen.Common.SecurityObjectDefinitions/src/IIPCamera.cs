using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	/// <summary>
    /// IIPCamera - A camera using an ip address
	/// </summary>
    [System.Runtime.InteropServices.Guid("47be9ca0-59c3-11da-8cd6-0800200c9a66")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IIPCamera : IObject, IDataServiceObject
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
        /// Template
        /// </summary>
        bool Template { get; set; }

        /// <summary>
        /// VendorType
        /// </summary>
        string VendorType { get; set; }

        /// <summary>
        /// Resolution
        /// </summary>
        int Resolution { get; set; }

        /// <summary>
        /// PTZ
        /// </summary>
        bool PTZ { get; set; }

        /// <summary>
        /// CameraNumber
        /// </summary>
        int CameraNumber { get; set; }

        /// <summary>
        /// IPAddress
        /// </summary>
        string IPAddress { get; set; }

        /// <summary>
        /// PartitionID
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// PartitionKey - Partition this camera belongs to.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
    }
}
