/*
 * Declares a COM-visible data-service contract that schedules a guard tour by tying together
 * personnel, a tour, a schedule and a notify group, each given both as an integer ID and as an
 * ObjectKey. Unlike the message link, it does not take part in import.
 */
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IGuardTourScheduling
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6611408B-3C7E-4AD6-BE23-13B5816A110C")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IGuardTourScheduling : IObject, IDataServiceObject
    {

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }

        int PersonnelID { get; set; }

        int GuardTourID { get; set; }

        int ScheduleID { get; set; }

        int NotifyGroupID { get; set; }

        /// <summary>
        /// NotifyGuard and Name are the only members here with no ObjectKey counterpart.
        /// </summary>
        bool NotifyGuard { get; set; }

        ObjectKey PersonnelKey { get; set; }

        ObjectKey GuardTourKey { get; set; }

        ObjectKey ScheduleKey { get; set; }

        ObjectKey NotifyGroupKey { get; set; }

    }
}
