/*
 * Declares the COM-visible contract for a keypad command: identity and audit fields, references to
 * a cluster, panel event, door group and personnel group by integer ID, priority, keypad number,
 * validation type and touchscreen text, plus two validation calls. It takes part in import and
 * maintenance mode through the interfaces it extends.
 */
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("C9EA75BA-9429-45bd-A3D8-FAD4047D8D74")]
	[ComVisible(true)]
    public interface IKeypadCommand : IObject, IDataServiceObject, IImportableEntity, IImportable, IMaintenanceMode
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

        int ClusterID { get; set; }

        int PanelEventID { get; set; }

        int DoorGroupID { get; set; }

        int Priority { get; set; }

        int KeypadNumber { get; set; }

        KeypadCommandValidation ValidationType { get; set; }

        int PersonnelGroupID { get; set; }

        string TouchscreenText { get; set; }

        /// <summary>
        /// Checks a candidate entry and reports the result as a bool.
        /// </summary>
        bool ValidateTouchscreenText(string entry);
        
        /// <summary>
        /// Returns void, so no result comes back as a return value.
        /// </summary>
        void ValidateCommandUniqueness();
    }
}
