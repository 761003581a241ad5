/*
 * Declares the COM-visible contract for a security output point: identity and audit fields, its
 * controller, board and owner, drive settings such as slot, energized state and momentary timing,
 * and several status values. Board and owner follow the same ID, class type, ObjectKey, object and
 * read-only name pattern as IInput. It takes part in import through IImportable only, without
 * IImportableEntity.
 */
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("6D3DD34A-C3E0-42bb-BDAA-F4C2D3EF4BA1")]
	[ComVisible(true)]
    public interface IOutput : IObject, IDataServiceObject, IImportable, ITimeZoneAware, IControllerReference, IMaintenanceMode
    {
        string Name { get; set; }

        string Description { get; set; }

        Guid GUID { get; set; }

        bool Protected { get; set; }

        DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        int PartitionID { get; set; }

        bool Template { get; set; }

        /// <summary>
        /// The controller is given here by ObjectKey and object, with a read-only name, but no ID
        /// or class type.
        /// </summary>
        ObjectKey ControllerObjectKey { get; set; }

        IDataServiceObject Controller { get; set; }

        string ControllerName { get; }
        
        IDataServiceObject Board { get; set; }

        int BoardID { get; set; }

        Type BoardClassType { get; set; }

        ObjectKey BoardObjectKey { get; set; }
        
        string BoardName { get; }

        int OwnerID { get; set; }

        Type OwnerClassType { get; set; }

        ObjectKey OwnerObjectKey { get; set; }

        IDataServiceObject Owner { get; set; }

        string OwnerName { get; }

        OutputTypes OutputType { get; set; }

        /// <summary>
        /// SlotIndex is an int here, while IInput uses a short.
        /// </summary>
        int SlotIndex { get; set; }

        bool Enabled { get; set; }

        bool NormallyEnergized { get; set; }

        bool Momentary { get; set; }

        /// <summary>
        /// MomentaryTime is a TimeSpan paired with the Momentary flag above.
        /// </summary>
        TimeSpan MomentaryTime { get; set; }

        /// <summary>
        /// ActiveMode and ModeStatus share the OutputModes type.
        /// </summary>
        OutputModes ActiveMode { get; set; }

        bool Annunciate { get; set; }

        int ParentID { get; set; }

        bool SendToMonitorStation { get; set; }

        bool SendToJournal { get; set; }

        Type ParentClassType { get; set; }

        OutputStateStatus ActiveStatus { get; set; }
        
        OutputActiveStateStatus ActiveStateStatus { get; set; }

        OutputModes ModeStatus { get; set; }
        
        OutputActiveReasonStatus ActiveReasonStatus { get; set; }

        /// <summary>
        /// MonitorState has only a getter, unlike the settable status properties above it.
        /// </summary>
        OutputMonitorState MonitorState { get; }

        ObjectKey PartitionKey { get; set; }
    }
}
