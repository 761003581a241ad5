using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public static class PlatformValues
    {
        /// <summary>
        /// Unix epoch in UTC. These fields are public and not readonly, so any code can reassign
        /// them.
        /// </summary>
        public static DateTime MinDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Lowest value of the SQL Server datetime type; its Kind is Unspecified, unlike MinDate.
        /// </summary>
        public static DateTime MicrosoftMinDate = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
        /// <summary>
        /// Object id 0: no object selected.
        /// </summary>
        public const int DefaultID0 = 0;
        /// <summary>
        /// Object id 1: the first record, such as the default partition.
        /// </summary>
        public const int DefaultID1 = 1;
    }
}
