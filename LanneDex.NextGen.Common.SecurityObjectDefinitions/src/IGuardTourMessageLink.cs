/*
 * Declares a COM-visible data-service contract that links a guard tour, a group and a message,
 * each given both as an integer ID and as an ObjectKey.
 */
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IGuardTourMessageLink
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("11F5BAB2-ACB4-4DE6-9F18-5973B66ED965")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IGuardTourMessageLink : IObject, IDataServiceObject, IImportableEntity
    {

        int TourID { get; set; }

        int GroupID { get; set; }

        int MessageID { get; set; }

        ObjectKey TourKey { get; set; }

        ObjectKey GroupObjectKey { get; set; }

        ObjectKey MessageObjectKey { get; set; }

        /// <summary>
        /// Only a getter is declared, so callers cannot set TargetName through this interface.
        /// </summary>
        string TargetName { get; }

    }
}
