/*
 * Defines a COM-visible elevator button, tied by int IDs to an elevator, a floor, an output and an
 * input. Its parent is exposed as a typed IElevator.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("8FD104F1-071A-4e71-9C6C-37E8979644D0")]
    public interface IButton : IObject, IDataServiceObject, IImportable, IControllerReference
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        bool Template { get; set; }

        int ElevatorID { get; set; }
        int FloorID { get; set; }
        int OutputID { get; set; }
        int InputID { get; set; }
        /// <summary>
        /// Parent is get-only and typed IElevator, while ElevatorID is the settable int. Changing
        /// the ID is the way this interface offers to move a button.
        /// </summary>
        IElevator Parent { get; }
        ButtonControlledAccessStatus ControlledAccessStatus { get; set; }
        OnlineStatus OnlineStatus { get; set; }
        ObjectKey SourceKey { get; set; }

        /// <summary>
        /// MonitorState is get-only, while ControlledAccessStatus and OnlineStatus are settable.
        /// </summary>
        ElevatorButtonMonitorState MonitorState { get; }
    }
}
