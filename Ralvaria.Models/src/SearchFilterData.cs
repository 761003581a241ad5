using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    /// <summary>
    /// SearchFilterData object. Used to retrieve search data with filtering and paging support.
    /// </summary>
    [DataContract]
    [Serializable]
    public class SearchFilterData
    {
        /// <summary>
        /// Free text to filter data by (name, badge number, etc.)
        /// </summary>
        [DataMember]
        public string sFilterText;

        /// <summary>
        /// Start date/time. If null, all history is searched. Otherwise, filters to >= start date/time
        /// </summary>
        [DataMember]
        public DateTime? dtStart;

        /// <summary>
        /// End date/time. If null, all data is searched forward from start time if provided. Otherwise, filters to <= end date/time.
        /// </summary>
        [DataMember]
        public DateTime? dtEnd;

        /// <summary>
        /// Zero-based page number for retrieving data in pages. If provided, must have valid PageSize as well.
        /// </summary>
        [DataMember]
        public int iCurrentPage;

        /// <summary>
        /// Page size for retrieving data in pages. If provided, must have valid iCurrentPage.
        /// </summary>
        [DataMember]
        public int iPageSize;

        /// <summary>
        /// Constructor for SearchFilterData.
        /// </summary>
        /// <param name="sFilter">Free text to filter</param>
        /// <param name="startTime">Optional start time</param>
        /// <param name="endTime">Optional end time</param>
        /// <param name="currentPage">Optional page number</param>
        /// <param name="pageSize">Optional page size</param>
        public SearchFilterData(string sFilter, DateTime? startTime = null, DateTime? endTime = null, int currentPage = 0, int pageSize = 0)
        {
            // These defaults are always overwritten below, so sFilterText can still end up null if
            // null is passed in.
            sFilterText = "";
            dtStart = null;
            dtEnd = null;
            iCurrentPage = 0;
            iPageSize = 0;

            sFilterText = sFilter;
            dtStart = startTime;
            dtEnd = endTime;
            // No check ties page and size together; a size of 0 is left for the consumer to read
            // as no paging.
            iCurrentPage = currentPage;
            iPageSize = pageSize;
        }

        /// <summary>
        /// String representation of the search filter
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string description = "";

            if (!String.IsNullOrEmpty(sFilterText))
                description += "Filter:'" + sFilterText + "' ";

            // DateTime.ToString uses the current culture, so this text is for display only and not
            // for parsing.
            if (dtStart != null)
                description += "Start:" + dtStart.ToString() + " ";

            if (dtEnd != null)
                description += "End:" + dtEnd.ToString() + " ";

            // Page 0 is a valid zero-based page, but it is left out of the text the same way as
            // the unset default.
            if (iCurrentPage > 0)
                description += "Page:" + iCurrentPage.ToString() + " ";

            if (iPageSize > 0)
                description += "Size:" + iPageSize.ToString() + " ";
            return description.TrimEnd(' ');
        }
    }
}
