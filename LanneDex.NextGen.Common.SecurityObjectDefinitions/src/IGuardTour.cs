namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// Interface for GuardTour
    /// </summary>
    [Guid("81207598-5E5A-4455-A7DC-BA0BE7DEF35F")]    
    [ComVisible(true)]
    public interface IGuardTour : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// Gets or sets the Name of the GuardTour
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the Description of the GuardTour
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets a GUID of hte GuardTour
        /// </summary>
        Guid GUID { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the guard tour is protetced or not
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// Gets or sets the last modified time
        /// </summary>
        System.DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// Gets or sets the LastModifierID 
        /// </summary>
        int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the partition ID.
        /// </summary>
        int PartitionID { get; set; }
        /// <summary>
        /// Gets or sets the TourType for the guard tour
        /// </summary>
        GuardTourType TourType { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the guard tour is a Template or not
        /// </summary>
        bool Template { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the guard tour is enabled or not
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Gets or sets MinCompleteTime
        /// </summary>
        long MinCompleteTime { get; set; }
        /// <summary>
        /// Gets or sets MaxCompleteTime
        /// </summary>
        long MaxCompleteTime { get; set; }
        /// <summary>
        /// Gets or sets MaxSuspendTime
        /// </summary>
        long MaxSuspendTime { get; set; }
        /// <summary>
        /// Gets or sets CancelOnError
        /// </summary>
        bool CancelOnError { get; set; }
        /// <summary>
        /// Get or sets LogOnAction
        /// </summary>
        bool LogOnAction { get; set; }
        /// <summary>
        /// Gest or sets PersonnelID
        /// </summary>
        int PersonnelID { get; set; }
        /// <summary>
        /// Gets or sets MinRandomTime 
        /// </summary>
        long MinRandomTime { get; set; }
        /// <summary>
        /// Gets or sets MaxRandomTime
        /// </summary>
        long MaxRandomTime { get; set; }     
        /// <summary>
        /// Gets or sets Reader1Initiates
        /// </summary>
        bool Reader1Initiates { get; set; }
        /// <summary>
        /// Gets or sets the Reader1ScheduleID
        /// </summary>
        int Reader1ScheduleID { get; set; }
        /// <summary>
        /// Gets or sets the LastStopID
        /// </summary>
        int LastStopID { get; set; }
        /// <summary>
        /// Gets or sets the TourState
        /// </summary>
        GuardTourState TourState { get; set; }
        /// <summary>
        /// Gets or sets the TourStatus
        /// </summary>
        GuardTourStatus TourStatus { get; set; }
        /// <summary>
        /// Gets or sets the PercentComplete
        /// </summary>
        int PercentComplete { get; set; }
        /// <summary>
        /// Gets or sets the NumStopErrors
        /// </summary>
        int NumStopErrors { get; set; }
        /// <summary>
        /// Gets or sets the DefaultNotifyGroupID
        /// </summary>
        int DefaultNotifyGroupID { get; set; }
        /// <summary>
        /// Gets or sets the ErrorOccurred, whcih will be resent in tour started or tour resumed events
        /// </summary>
        bool ErrorOccurred { get; set; }
        /// <summary>
        /// Gets time zone id instead of a flag. This is for the OC filtering.
        /// </summary>
        int TimeZoneID { get; }
        /// <summary>
        /// Gets or sets bool that Tour is running or not
        /// </summary>
        bool TourRunning { get; set; }
        /// <summary>
        /// Gets or sets bool that this tour is in duress or not
        /// </summary>
        bool InDuress { get; set; }
        /// <summary>
        /// Gets or sets the universal partition ID.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
        /// <summary>
        /// Gets or sets the reader 1 schedule object key
        /// </summary>
        ObjectKey Reader1ScheduleKey { get; set; }
        /// <summary>
        /// Gets or sets the last stop object key
        /// </summary>
        ObjectKey LastStopKey { get; set; }
        /// <summary>
        /// Gets the MonitorState
        /// </summary>
        GuardTourMonitorState MonitorState { get; }
        /// <summary>
        /// Gets or sets the NewStopFromExecutorKey
        /// </summary>
        ObjectKey NewStopFromExecutorKey { get; set; }
        /// <summary>
        /// Gets the TourStatusString boxed from TourStatus
        /// </summary>
        string TourStatusString { get; }       
    }
}
