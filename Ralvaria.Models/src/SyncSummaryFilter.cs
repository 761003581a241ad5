/*
 * Carries the criteria for listing sync summaries: sync types, statuses, text filters, start and
 * end time filters, and a date range. Every criterion is null by default except
 * ExcludePushActivitySync, which starts true. ToString lists only the criteria that are set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [Serializable]
    [DataContract]
    public class SyncSummaryFilter
    {
        [DataMember]
        public List<int> SyncTypes = null;

        [DataMember]
        public List<int> Statuses = null;

        [DataMember]
        public string DataManagerContains = null;

        [DataMember]
        public string SummaryContains = null;

        [DataMember]
        public DateTimeFilterValue StartTimeFilter = null;

        [DataMember]
        public DateTimeFilterValue EndTimeFilter = null;

        [DataMember]
        public DateTime? DateRangeStart = null;

        [DataMember]
        public DateTime? DateRangeEnd = null;

        /// <summary>
        /// Defaults to true, and ToString always prints it, unlike the other fields.
        /// </summary>
        [DataMember]
        public bool ExcludePushActivitySync = true;

        public override string ToString()
        {
            // Builds key=value parts joined by "|". Empty lists and empty strings are skipped just
            // like null. For example, SyncTypes {1,3} with nothing else set gives
            // "SyncTypes=1,3|ExcludePush=True".
            var parts = new List<string>();
            if (SyncTypes     != null && SyncTypes.Count     > 0) parts.Add("SyncTypes=" + string.Join(",", SyncTypes));
            if (Statuses      != null && Statuses.Count      > 0) parts.Add("Statuses=" + string.Join(",", Statuses));
            if (!string.IsNullOrEmpty(DataManagerContains))       parts.Add("DM=" + DataManagerContains);
            if (!string.IsNullOrEmpty(SummaryContains))           parts.Add("Summary=" + SummaryContains);
            // A time filter prints its operator and Value1, followed by ",Value2" only when Value2
            // is not null.
            if (StartTimeFilter != null)                          parts.Add("StartTime=" + StartTimeFilter.Operator + ":" + StartTimeFilter.Value1 + (StartTimeFilter.Value2 != null ? "," + StartTimeFilter.Value2 : ""));
            if (EndTimeFilter   != null)                          parts.Add("EndTime="   + EndTimeFilter.Operator   + ":" + EndTimeFilter.Value1   + (EndTimeFilter.Value2   != null ? "," + EndTimeFilter.Value2   : ""));
            // The "o" round-trip format keeps the full date, time and kind information in the
            // text.
            if (DateRangeStart.HasValue)                          parts.Add("RangeStart=" + DateRangeStart.Value.ToString("o"));
            if (DateRangeEnd.HasValue)                            parts.Add("RangeEnd="   + DateRangeEnd.Value.ToString("o"));
            parts.Add("ExcludePush=" + ExcludePushActivitySync);
            return string.Join("|", parts);
        }
    }
}
