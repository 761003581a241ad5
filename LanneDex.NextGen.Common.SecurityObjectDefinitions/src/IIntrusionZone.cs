/*
 * Declares the COM-visible contract for an intrusion zone: identity and audit fields, the owning
 * controller, arm and disarm settings, entrance and exit delays, and the live mode, violation and
 * ready-to-arm status. Arm and disarm each pair a method value with an input referenced by ID,
 * class type and ObjectKey. The zone also takes part in import through IImportableEntity and
 * IImportable.
 */
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("5D9FE89D-5451-4742-9DB8-89DE1B604DEF")]
	[ComVisible(true)]
    public interface IIntrusionZone : IObject, IDataServiceObject, IImportableEntity, IImportable, ITimeZoneAware, IMaintenanceMode
    {
        string Name { get; set; }

        string Description { get; set; }

        Guid GUID { get; set; }

        bool Protected { get; set; }

        DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        int PartitionID { get; set; }

        bool Template { get; set; }

        bool Enabled { get; set; }

        /// <summary>
        /// The controller is set by ID, ObjectKey and class type, while the resolved Controller
        /// object at the end has only a getter.
        /// </summary>
        int ControllerID { get; set; }

        ObjectKey ControllerObjectKey { get; set; }

        Type ControllerClassType { get; set; }

        ModeStatus ModeStatus { get; set; }

        ViolationStateStatus ViolationStateStatus { get; set; }
        ReadyToArmStateStatus ReadyToArmStatus { get; set; }

        ModeChangedMethodStatus ModeChangedMethod { get; set; }

        DateTime ModeChangedMethodOccuredTime { get; set; }

        /// <summary>
        /// MonitorState has only a getter, unlike the settable status properties around it.
        /// </summary>
        InstrusionZoneMonitorState MonitorState { get; }

        string FirstViolatingCauseStatus { get; set; }
        DisarmMethod IntrusionZoneDisarmMethod { get; set; }

        int DisarmInputID { get; set; }

        Type DisarmInputClassType { get; set; }

        ObjectKey DisarmInputObjectKey { get; set; }

        ArmMethod IntrusionZoneArmMethod { get; set; }

        int ArmInputID { get; set; }

        Type ArmInputClassType { get; set; }

        ObjectKey ArmInputObjectKey { get; set; }

        /// <summary>
        /// Delays are TimeSpan values; the matching Display properties give read-only string forms
        /// of them.
        /// </summary>
        TimeSpan EntranceDelayTime { get; set; }

        TimeSpan ExitDelayTime { get; set; }

        string EntranceDelayTimeDisplay { get; }

        string ExitDelayTimeDisplay { get; }

        IDataServiceObject Controller { get; }
    }
}
