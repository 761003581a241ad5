namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Provides functionality to fetch PersonnelActionItem data from procedure.
    /// </summary>
    internal class SP_ScheduleTimeZoneUsageCheck : CFStoredProcedure
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SP_ScheduleTimeZoneUsageCheck"/> class.
        /// </summary>
        /// <param name="scheduleId">Represents the Schedule Id to search timezone.</param>
        /// <param name="timeZoneId">Represents the Time zone Id to search.</param>
        public SP_ScheduleTimeZoneUsageCheck(int scheduleId, int timeZoneId)
        {
            // The procedure reports its count through this output parameter rather than a result
            // set, so it is added alongside the input parameters and read back after execution.
            SqlParameter rowCounter = new SqlParameter();
            rowCounter.Direction = ParameterDirection.Output;
            // Int32 is set explicitly because an output parameter has no initial value from which
            // a type could be inferred.
            rowCounter.DbType = System.Data.DbType.Int32;
            rowCounter.ParameterName = "@numRows";
            this.StoredProcParameters = new DbParameter[]
            {
                new SqlParameter("@scheduleId", scheduleId),
                new SqlParameter("@timeZoneId", timeZoneId),
                rowCounter
            };

            // Names the output parameter whose value is read back; the string must match the
            // ParameterName set above exactly.
            this.ReaderProperties = new List<string>(new string[] { "@numRows" });
        }

        /// <summary>
        /// Gets the transaction timeout.
        /// </summary>
        public override int TransactionTimeout
        {
            // The timeout is in seconds, so 600 allows ten minutes.
            get { return 600; }
        }

        /// <summary>
        /// Gets the grammar type
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(PersonnelActionItem); }
        }

        /// <summary>
        /// Gets the name of stored procedure
        /// </summary>
        public override string StoredProcedureName
        {
            get { return "usp_PersonnelActionItem_ScheduleTimeZoneUsageCheck"; }
        }
    }
}
