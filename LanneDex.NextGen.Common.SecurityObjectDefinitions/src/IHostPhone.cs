using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IHostPhone
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0F86BABC-A2B6-490F-A562-36518B8250B3")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IHostPhone : IObject, IDataServiceObject, IImportable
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
        /// HostModemID
        /// </summary>
        int HostModemID { get; set; }

        /// <summary>
        /// HostModemPhoneNumber
        /// </summary>
        string HostModemPhoneNumber { get; set; }

        /// <summary>
        /// PartitionKey - Partition this phone belongs to.
        /// </summary>
        ObjectKey PartitionKey { get; set; }

        /// <summary>
        /// HostModemKey - This is the point to the modem the host defines to call the controller.
        /// </summary>
        ObjectKey HostModemKey { get; set; }

        /// <summary>
        /// Order qualifier
        /// </summary>
        int OrderQualifier { get; set; }
    }
}
