/*
 * Defines a COM-visible view that pairs a clearance ID with a controller ID and the controller's
 * class type.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("9AD53A7D-3DB6-4286-A20C-DBCBDB07EEFA"), ComVisible(true)]
    public interface IApcControllerClearanceView
    {
        /// <summary>
        /// ClassType is get-only. ControllerClassType is settable and, with ControllerObjectID,
        /// says which controller class the ID belongs to.
        /// </summary>
        Type ClassType { get; }

        int ClearanceObjectID { get; set; }

        int ControllerObjectID { get; set; }

        Type ControllerClassType { get; set; }
    }
}
