using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// GuardTourStop
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7B5F38C5-499E-4DAB-A041-C308616AD719")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IGuardTourStop : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        Guid GUID { get; set; }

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
        /// CheckInOrder
        /// </summary>
        int CheckInOrder { get; set; }

        /// <summary>
        /// DeviceType
        /// </summary>
        GuardTourStopDeviceType DeviceType { get; set; }

        /// <summary>
        /// DeviceID
        /// </summary>
        int DeviceID { get; set; }

        /// <summary>
        /// MinStopTime
        /// </summary>
        long MinStopTime { get; set; }

        /// <summary>
        /// MaxStopTime
        /// </summary>
        long MaxStopTime { get; set; }

        /// <summary>
        /// DuressDeviceID
        /// </summary>
        int DuressDeviceID { get; set; }

        /// <summary>
        /// TourID
        /// </summary>
        int TourID { get; set; }

        /// <summary>
        /// StopStatus
        /// </summary>
        GuardTourStopStatus StopStatus { get; set; }

        /// <summary>
        /// Class type of the device
        /// </summary>
        Type DeviceClassType { get; set; }

        /// <summary>
        /// PartitionKey - Partition this Guard Tour Stop belongs to.
        /// </summary>
        ObjectKey PartitionKey { get; set; }

        /// <summary>
        /// DeviceTypeString
        /// </summary>
        string DeviceTypeString { get; }

        /// <summary>
        /// DeviceKey
        /// </summary>
        ObjectKey DeviceKey { get; }

        /// <summary>
        /// DuressDeviceKey
        /// </summary>
        ObjectKey DuressDeviceKey { get; }

        /// <summary>
        /// IsRandomTour
        /// </summary>
        bool IsRandomTour { get; set; }
    }
}
