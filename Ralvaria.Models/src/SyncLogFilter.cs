using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ralvaria.Models;

namespace Ralvaria.Models
{
    /// <summary>
    /// Synchronization log filter configuration
    /// </summary>
    [Serializable]
    [DataContract]
    public class SyncLogFilter
    {
        /// <summary>
        /// Log type filter
        /// </summary>
        [DataMember]
        public List<int> LogTypes;

        /// <summary>
        /// Data filter
        /// </summary>
        [DataMember]
        public string DataContains;

        /// <summary>
        /// Created at filter
        /// </summary>
        [DataMember]
        public DateTimeFilterValue CreatedAtFilter;

        /// <summary>
        /// Search text filter
        /// </summary>
        [DataMember]
        public string SearchText;

        /// <summary>
        /// Search column filter
        /// </summary>
        [DataMember]
        public string SearchColumn;

        /// <summary>
        /// Constructor
        /// </summary>
        public SyncLogFilter()
        {
        }

        /// <summary>
        /// Returns a string representation for debugging
        /// </summary>
        public override string ToString()
        {
            var parts = new List<string>();

            if (LogTypes != null && LogTypes.Count > 0)
            {
                // Log types are joined with commas; the parts themselves are separated by "|",
                // e.g. "LogTypes=1,3|Search=abc".
                parts.Add($"LogTypes=" + string.Join(",", LogTypes));
            }
            if (!string.IsNullOrEmpty(DataContains))
            {
                parts.Add($"Data={DataContains}");
            }
            if (CreatedAtFilter != null)
            {
                // Value2 is appended only when set, so a single-value filter reads like
                // "CreatedAt=op:value".
                parts.Add($"CreatedAt={CreatedAtFilter.Operator}:{CreatedAtFilter.Value1}" +
                         (CreatedAtFilter.Value2 != null ? $",{CreatedAtFilter.Value2}" : ""));
            }
            if (!string.IsNullOrEmpty(SearchText))
            {
                parts.Add($"Search={SearchText}");
            }
            if (!string.IsNullOrEmpty(SearchColumn))
            {
                parts.Add($"SearchCol={SearchColumn}");
            }

            return string.Join("|", parts);
        }
    }
}
