namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices; 
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Core;
    #endregion
    /// <summary>
    /// IMI interface for Elevator
    /// </summary>
    [Guid("C32FE593-FEAC-4738-B523-D0B59E9DF330")]
    [ComVisible(true)]
    public interface IElevator : IObject, IDataServiceObject, IImportableEntity, ITimeZoneAware, IControllerReference, IMaintenanceMode
    {
        /// <summary>
        /// Gets or sets the Elevator Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the Elevator Description
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets the Elevator GUID
        /// </summary>
        Guid GUID { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the elevator is protected or not
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedTime
        /// </summary>
        System.DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedByID
        /// </summary>
        int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the partition ID.
        /// </summary>
        int PartitionID { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the elevator is a template or not
        /// </summary>
        bool Template { get; set; }
        /// <summary>
        /// Gets or sets a flag indicating whether the elevator is enabled or not
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// The reader to which the elevator is attached
        /// </summary>
        int ReaderID { get; set; }
        /// <summary>
        /// Gets or sets the InputsUsed
        /// </summary>
        ElevatorInputsChoices InputsUsed { get; set; }
        /// <summary>
        /// Gets or sets the InputID
        /// </summary>
        int InputID { get; set; }
        /// <summary>
        /// Gets or sets the ButtonActivationTime
        /// </summary>
        TimeSpan ButtonActivationTime { get; set; }
        /// <summary>
        /// Gets or sets the ParentID
        /// </summary>
        int ParentID { get; set; }
        /// <summary>
        /// Gets or sets the ClassType for the Parent
        /// </summary>
        Type ParentClassType { get; set; }
        /// <summary>
        /// Gets name of the parent
        /// </summary>
        string ParentName { get; }
        /// <summary>
        /// Gets the ControllerName
        /// </summary>
        string ControllerName { get; }
        /// <summary>
        /// Gets or sets the ObjectKey for the controller where this Elevator exists.
        /// </summary>
        ObjectKey ControllerObjectKey { get; set; }
        /// <summary>
        /// Gets or sets the Controller for this Elevator
        /// </summary>
        IDataServiceObject Controller { get; set; }
        /// <summary>
        /// Gets or sets the ReaderKey
        /// </summary>
        ObjectKey ReaderKey { get; set; }
        /// <summary>
        /// Gets or sets the InputKey
        /// </summary>
        ObjectKey InputKey { get; set; }
        /// <summary>
        /// Gets or sets the CommStatus
        /// </summary>
        ElevatorCommStatus CommStatus { get; set; }
        /// <summary>
        /// Gets or sets the AdmitStatus
        /// </summary>
        DoorAdmitStatus AdmitStatus { get; set; }
        /// <summary>
        /// Gets or sets the OnlineStatus
        /// </summary>
        OnlineStatus OnlineStatus { get; set; }
        /// <summary>
        /// Gets or sets the TamperStatus Flag
        /// </summary>
        bool TamperStatus { get; set; }
        /// <summary>
        /// Gets or sets the SendToMonitorStation
        /// </summary>
        bool SendToMonitorStation { get; set; }
        /// <summary>
        /// Gets or sets the SendToJournal
        /// </summary>
        bool SendToJournal { get; set; }
        /// <summary>
        /// Gets the MonitorState
        /// </summary>
        ElevatorMonitorState MonitorState { get; }            
        /// <summary>
        /// Gets or sets the universal partition ID.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
        /// <summary>
        /// Gets or sets the ClearanceFilterStatus
        /// </summary>
        int ClearanceFilterStatus { get; set; }              
    }
}
