using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Encapsulates a group of schedule time intervals that defines a schedule for a software
    /// event.
    /// </summary>

    [ComVisible(true)]
    [Guid("8C4B610B-F79E-4DC9-A567-D044B4665DC4")]
    public interface IVictorRecurringSchedule : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// A value specifying if the schedule is active
        /// </summary> 
        bool Active { get; set; }

        /// <summary>
        /// Only Active, Description and Enabled are declared here.
        /// </summary>
        string Description { get; set; }
        bool Enabled { get; set; }
    }
}
