/*
 * Declares the COM-visible contract for a security input point: identity and audit fields, its
 * controller, board and owner, wiring settings such as slot, normal mode, supervision and
 * debounce, and live active and armed status. Board and owner are each reachable five ways: an ID,
 * a class type, an ObjectKey, a resolved object and a read-only name. It also takes the
 * controller, time zone and maintenance mode members of the interfaces it extends.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The Guid attribute fixes the interface ID that COM clients bind to, so changing it breaks
    /// existing COM callers.
    /// </summary>
    [Guid("9FA6070D-C811-4784-81AB-E9773F2B527B")]
	[ComVisible(true)]
    public interface IInput : IObject, IDataServiceObject, ITimeZoneAware, IControllerReference, IMaintenanceMode
    {
        Type InputControllerClassType { get; }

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
        /// Controller is declared here only as a settable object and a read-only name, with no ID
        /// or class type of its own.
        /// </summary>
        string ControllerName { get; }
        IDataServiceObject Controller { get; set; }

        int BoardID { get; set; }
        Type BoardClassType { get; set; }
        ObjectKey BoardObjectKey { get; set; }
        string BoardName { get; }
        IDataServiceObject Board { get; set; }

        int OwnerID { get; set; }
        Type OwnerClassType { get; set; }
        ObjectKey OwnerObjectKey { get; set; }
        IDataServiceObject Owner { get; set; }
        string OwnerName { get; }

        InputTypes InputType { get; set; }
        /// <summary>
        /// SlotIndex is a short here, while IOutput declares its SlotIndex as int.
        /// </summary>
        short SlotIndex { get; set; }
        InputModes NormalMode { get; set; }
        bool Supervised { get; set; }
        Int64 Debounce { get; set; }
        bool Annunciate { get; set; }
        bool ActivateOnSupervision { get; set; }
        bool SendToMonitorStation { get; set; }
        bool SendToJournal { get; set; }
        int ParentID { get; set; }
        Type ParentClassType { get; set; }
        InputStateStatus ActiveStatus { get; set; }
        ObjectKey PartitionKey { get; set; }
        InputArmedStatus ArmedStatus { get; set; }
    }
}
