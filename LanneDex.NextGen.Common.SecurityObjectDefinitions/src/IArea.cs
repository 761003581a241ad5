/*
 * Defines two COM-visible interfaces: an area with passback settings and a link between an area
 * and a personnel group with occupancy and passthrough limits. The link names both ends twice, as
 * an int ID and as an ObjectKey. The interface does not keep the two forms in step.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("F1AB4F31-2C5D-49da-A5D9-8689C26EECF2")]
    public interface IArea : IObject, IDataServiceObject, IMaintenanceMode
    {
        #region General

        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        bool Template { get; set; }
        AreaViolationStatus ViolationStatus { get; set; }
        int UnitID { get; set; }
        int UserCountStatus { get; set; }
        /// <summary>
        /// MonitorState is get-only, so it is computed or loaded by the implementation, while
        /// UserCountStatus and ViolationStatus can be assigned.
        /// </summary>
        AreaMonitorState MonitorState { get; }
        ObjectKey PartitionKey { get; set; }

        ApEnforcementLevel ApEnforcementType { get; set; }

        /// <summary>
        /// The interval is a TimeSpan, and its get-only Display companion gives a string form.
        /// Callers set only the TimeSpan.
        /// </summary>
        TimeSpan TimedAPBInterval { get; set; }
        string TimedAPBIntervalDisplay { get; }
        bool EnableDynamicAreaManager { get; set; }
        bool EnableTimedPassThrough { get; set; }

        #endregion
    }

    [ComVisible(true), Guid("D412CAB9-8630-4c6d-9A0D-C2D5AAD2BDED")]
    public interface IAreaPersonnelGroupLink : IObject, IDataServiceObject
    {
        Guid GUID { get; set; }

        DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        int PersonnelGroupID { get; set; }

        ObjectKey PersonnelGroupObjectKey { get; set; }

        int AreaID { get; set; }

        ObjectKey AreaObjectKey { get; set; }

        /// <summary>
        /// Occupancy limits are ints, each with a get-only display string. The interface sets no
        /// bound between the minimum and the maximum.
        /// </summary>
        int MaximumOccupancy { get; set; }

        string MaximumOccupancyDisplay { get; }

        int MinimumOccupancy { get; set; }

        string MinimumOccupancyDisplay { get; }

        int UserCountStatus { get; set; }

        /// <summary>
        /// The passthrough interval pairs a TimeSpan with a get-only display string and works
        /// alongside PassthroughOption and EnableTimedPassThrough.
        /// </summary>
        TimeSpan PassthroughInterval { get; set; }

        string PassthroughIntervalDisplay { get; }

        PassthroughType PassthroughOption { get; set; }

        bool EnableTimedPassThrough { get; set; }
    }
}
