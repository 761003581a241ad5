using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Search criteria for a journal history report. UTCStart and UTCEnd are both in UTC, so local
    /// times must be converted before they are set. ReportType applies to the matches of these
    /// criteria as a whole, choosing whether only the matches are included or the matches are
    /// excluded.
    /// </summary>
    public interface IHistoricalQueryParams
    {
        /// <summary>
        /// Start date Utc
        /// </summary>
        DateTime UTCStart { get; set; }
        /// <summary>
        /// End date Utc
        /// </summary>
        DateTime UTCEnd { get; set; }

        /// <summary>
        /// Search helper for names
        /// </summary>
        ObjectSearchHelper SearchNames { get; set; }
        /// <summary>
        /// Search helper for Objects
        /// </summary>
        ObjectSearchHelper SearchObjects { get; set; }
        /// <summary>
        /// Search helper for routine type and names
        /// </summary>
        ObjectSearchHelper SearchTypes { get; set; }
        /// <summary>
        /// Search helper for Object Routines
        /// </summary>
        List<ObjectIdentifier> SearchObjectIdentifiers { get; set; }
        /// <summary>
        /// Method for executing the report. Entries include:
        ///   UnifiedReport - unified search criteria; this is the default
        ///   CollectionAuditReport - basic report search parameters
        /// Allows disabling unified searching (for performance critical 
        /// clients like the Journal Monitor).
        /// </summary>
        string ReportTemplate { get; set; }
        /// <summary>
        /// Sort for the report
        /// </summary>
        string Sort { get; set; }

        /// <summary>
        /// Report result type. Include only/exclude only the matches to the criteria
        /// </summary>
        ObservableCollectionCriteria.SearchType ReportType { get; set; }
    }
}
