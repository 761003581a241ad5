/*
 * Declares an importable link that assigns a guard tour to a person on a schedule. It adds a run
 * order, a random-run flag and minimum and maximum tour times.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Interface defining properties and methods for Guard Tour-Personnel link
    /// </summary>
    [Guid("77B18647-16E4-4DD5-9FFC-71E20FB5DD11")]
    [ComVisible(true)]
    public interface IPersonnelGuardTourLink : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		int PersonnelID { get; set; }
		int TourID { get; set; }
		int ScheduleID { get; set; }
		int RunOrder { get; set; }
		Boolean RunAsRandom { get; set; }
		/// <summary>
		/// Both tour-time bounds are typed as DateTime, not TimeSpan, and the interface does not
		/// require that the minimum be no greater than the maximum.
		/// </summary>
		DateTime MinTourTime { get; set; }
		DateTime MaxTourTime { get; set; }

        #region ObjectKey for Personnel, GuardTour and Schedule
        /// <summary>
        /// These keys duplicate PersonnelID, TourID and ScheduleID as ObjectKeys, and the interface
        /// does not keep the two forms in step.
        /// </summary>
        ObjectKey PersonnelKey { get; set; }
        ObjectKey TourKey { get; set; }
        ObjectKey ScheduleKey { get; set; }
        #endregion
    }
}
