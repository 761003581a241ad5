using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Each instance of this interface represents an day of week and start and end time used in
    /// defining a schedule.
    /// </summary>

    [ComVisible(true)]
    [Guid("28EB96CD-36B3-4dbd-A5DC-B7DAA6FEDDA7")]
    public interface ITimeSpec : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// Specfies whether or not the time spec is enabled or not.
        /// </summary>
        bool Active { get; set; }

        /// <summary>
        /// Each read creates a new time interval rather than returning a stored one.
        /// </summary>
        ITimeInterval CreateTimeInterval { get; }
        /// <summary>
        /// Removes the given interval from this time spec.
        /// </summary>
        void DeleteTimeInterval(ITimeInterval timeInt);
        int ParentScheduleID { get; set; }
        /// <summary>
        /// Marks the time spec as random.
        /// </summary>
        bool IsRandom { get; set; }
    }
}
