using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// This interface is published by objects that need to be localized
    /// to a given time zone.
    /// </summary>
    [ComVisible(true)]
    [Guid("EF3D3325-7B06-4107-AFEA-FCA621B8A8A2")]
    public interface ITimeZoneAware : IDataServiceObject
    {
        /// <summary>
        /// ID of the zone used to localize this object's times.
        /// </summary>
        int TimeZoneID { get; set; }
    }
}
