/*
 * Defines two COM-visible contracts, a door and an input, that add timing, relay and supervision
 * settings to the shared IDoor and IInput. Both are time-zone aware, reference a controller and
 * support maintenance mode. Relays are named both by int ID and by ObjectKey. IApcDoor derives
 * from the door interface.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("6F64991C-4913-4513-A63D-B12BD79167D8")]
    public interface ICC8xDoor : IDoor, ITimeZoneAware, IControllerReference, IMaintenanceMode
    {
        bool UnlockDoorOnRTE { get; set; }

        bool ShuntDSMOnRTE { get; set; }

        bool ContinuouslyActive { get; set; }

        bool ShuntCancelDisable { get; set; }

        bool RelockExpiration { get; set; }

        bool AlwaysUseShuntExpire { get; set; }

        /// <summary>
        /// Each relay appears as an int ID and as an ObjectKey. The int suits stored links and the
        /// key suits import, and nothing here keeps them equal.
        /// </summary>
        int SecondaryRelayID { get; set; }
        int ShuntExpirationRelayID { get; set; }
        ObjectKey SecondaryRelayObjectKey { get; set; }
        ObjectKey ShuntExpirationRelayObjectKey { get; set; }

        // Time (Duration)
        int DelayRelockTime { get; set; }
        int UnlockTime { get; set; }
        int ShuntTime { get; set; }
        /// <summary>
        /// Two shunt-related times come as an int paired with a DateTime, so each has both a
        /// duration field and a separate DateTime field.
        /// </summary>
        int AlternateShuntTime { get; set; }
        DateTime AlternateShuntDateTime { get; set; }
        int ShuntExpRelayTime { get; set; }
        DateTime ShuntExpRelayDateTime { get; set; }

        // Time (Grace Time)
        int UnlockGraceTime { get; set; }
        int OpenGraceTime { get; set; }
        int CloseDebounceTime { get; set; }
    }

    [ComVisible(true), Guid("AA7F9393-6F64-494a-95AA-46CA5D95D094")]
    public interface ICC8xInput : IInput, ITimeZoneAware, IControllerReference, IMaintenanceMode
    {
        bool ArmedByDefault { get; set; }
        InputSupervisionStatus SupervisionStatus { get; set; }
        InputSupervisionErrorStatus SupervisionErrorStatus { get; set; }
        iSTARInputHWStatusValue iStarInputHWStatus { get; set; }
        bool ReverseSenseOfInput { get; set; }

        /// <summary>
        /// IsArmed is get-only, while ArmedByDefault is the settable default. An implementation
        /// derives the current state.
        /// </summary>
        bool IsArmed { get; }

        IDataServiceObject Parent { get; }

        iStarInputMonitorState MonitorState { get; }

        /// <summary>
        /// The only method here. Per its name it sets the input type from the slot index, which the
        /// parent board supplies.
        /// </summary>
        void SetNewInputTypeFromSlotIndex();
    }
}
