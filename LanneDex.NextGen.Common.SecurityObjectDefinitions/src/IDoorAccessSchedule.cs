namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives

    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion

    /// <summary>
    /// Interface for DoorAccessSchedule Object.
    /// </summary>
    [Guid("29FDF5E8-6FBB-499b-9F4A-E1EDCDFB2755")]
    [ComVisible(true)]
    public interface IDoorAccessSchedule : IObject, IDataServiceObject, IImportable
    {
        /// <summary>
        /// Gets or sets the value of Protected
        /// </summary>
        bool Protected { get; set; }

        /// <summary>
        /// Gets or sets the value of LastModifiedTime
        /// </summary>
        System.DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// Gets or sets the value of LastModifiedByID
        /// </summary>
        int LastModifiedByID { get; set; }

        /// <summary>
        /// Gets or sets the value of PartitionID
        /// </summary>
        new int PartitionID { get; set; }

        /// <summary>
        /// Gets or sets the value of Template
        /// </summary>
        new bool Template { get; set; }


        /// <summary>
        /// Gets or sets the AccessMethod
        /// </summary>
        AccessMethod AccessMethod { get; set; }

        /// <summary>
        /// Gets or sets DoorMethod
        /// </summary>
        DoorAccessMethod DoorMethod { get; set; }

        /// <summary>
        /// Gets or sets ElevatorMethod
        /// </summary>
        ElevatorAccessMethod ElevatorMethod { get; set; }

        /// <summary>
        /// Gets or sets the ParentID
        /// </summary>
        int ParentID { get; set; }

        /// <summary>
        /// Gets or sets the ScheduleID
        /// </summary>
        new int ScheduleID { get; set; }

        /// <summary>
        /// Gets or sets the Side
        /// </summary>
        DoorSideValue Side { get; set; }

        /// <summary>
        /// Object Key
        /// </summary>
        ObjectKey ScheduleObjectKey { get; set; }

        /// <summary>
        /// Parent Class Type
        /// </summary>
        Type ParentClassType { get; set; }

        /// <summary>
        /// Gets or sets the source key.
        /// </summary>
        ObjectKey SourceKey { get; set; }
    }
}
