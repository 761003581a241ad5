/*
 * Declares a COM-visible, importable time zone record: naming, audit, partition and protection
 * properties, then a system-state block of standard and daylight names, biases and transition
 * fields, and Localize and ToUniversalTime methods that each take and return a DateTime.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("39E6CB6E-96F8-4604-9EA8-7268E4D8F8F2")]
    public interface ITimeZone : IObject, IDataServiceObject, IImportable
    {
        #region Object Properties
        string Name { get; set; }

        /// <summary>
        /// Description has only a getter, unlike Name, so it cannot be assigned through this
        /// interface.
        /// </summary>
        string Description { get; }

        bool Enabled { get; set; }
        int LastModifiedByID { get; set; }
        DateTime LastModifiedTime { get; set; }
        int PartitionID { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        #endregion Object Properties

        #region SystemState Properties     
        string StandardName { get; set; }
        string DaylightName { get; set; }
        /// <summary>
        /// The three biases are ints while the transition fields below are shorts, so a transition
        /// value outside -32768 to 32767 cannot be stored in them.
        /// </summary>
        int Bias { get; set; }
        int DaylightBias { get; set; }
        int StandardBias { get; set; }
        /// <summary>
        /// The daylight and standard groups mirror each other field for field: month, day of week,
        /// day, hour, minute and second.
        /// </summary>
        short DaylightStartMonth { get; set; }
        short DaylightStartDayOfWeek { get; set; }
        short DaylightStartDay { get; set; }
        short DaylightStartHour { get; set; }
        short DaylightStartMinute { get; set; }
        short DaylightStartSecond { get; set; }
        short StandardStartMonth { get; set; }
        short StandardStartDayOfWeek { get; set; }
        short StandardStartDay { get; set; }
        short StandardStartHour { get; set; }
        short StandardStartMinute { get; set; }
        short StandardStartSecond { get; set; }
        long RegistryIndex { get; set; }
        #endregion SystemState Properties

        DateTime Localize(DateTime dateTime);
        DateTime ToUniversalTime(DateTime dateTime);

        bool DefaultRecord { get; set; }

        // Adding a property for Template
        /// <summary>
        /// ///Property Declaration for Template
        /// </summary>
        bool Template { get; set; }
    }
}
