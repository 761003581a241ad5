using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
	/// <summary>
	/// This is the base class for executing queries and analytics against a Hybrid Historical database
	/// using "JournalQuerySP" and "JournalAnalyticsSP".
	/// </summary>
	public abstract class ReportQuerySPParams
	{
		#region Constants and Fields
		protected const string ReportPartNode = "<ReportPart>";
		protected const string NotUsedInsert = "NA";
		protected const string ReportPartFormat = "<ReportPart>{0}";
		#endregion

		#region Constructor
		public ReportQuerySPParams()
		{
		}

		public ReportQuerySPParams(ObservableCollectionCriteria.SearchType reportType)
		{
			this.ReportType = reportType;
		}

		/// <summary>
		/// Calls the abstract setter from the constructor, so a derived setter runs before the
		/// derived constructor body.
		/// </summary>
		public ReportQuerySPParams(string storedQueryParams)
		{
			this.QueryParamsAsString = storedQueryParams;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The stored procedure to use for analytic queries.
		/// </summary>
		public abstract string AnalyticSP { get; }

		/// <summary>
		/// Stored procedure for executing a query against a Hybrid Historical database.
		/// </summary>
		public abstract string ExecuteSP { get; }
		#endregion

		#region Methods
		/// <summary>
		/// This will return the params that should be fed into the stored procedure as an object array.
		/// </summary>
		public abstract object[] GenerateReportParams();

		/// <summary>
		/// This will return the params that should be fed into the stored procedure as an object array.
		/// </summary>
		public abstract object[] GenerateAnalyticParams();

		/// <summary>
		/// This property provides backwards compatbility for ParameterSet storing, however is says Journal and not Reporting due to the 
		/// appearance in previously created ParameterSets.
		/// </summary>
		public abstract string QueryParamsAsString
		{
			get;
			set;
		}

		/// <summary>
		/// This will create the correct type of ReportQuerySPParams from a xml string that was stored into the DB.
		/// </summary>
		public static ReportQuerySPParams GenerateReportQuerySPParams(string storedParams)
		{
			if (storedParams.Contains(ObservableCollectionCriteria.SearchType.Audit.ToString()))
			{
				return new AuditQuerySPParams() { QueryParamsAsString = storedParams };
			}
			else if (storedParams.Contains(ObservableCollectionCriteria.SearchType.Journal.ToString()))
			{
				return new JournalQuerySPParams() { QueryParamsAsString = storedParams };
			}

			// Input that names neither type gives a fresh, empty journal set, not an error.
			return new JournalQuerySPParams();
		}
		#endregion

		#region Properties
		/// <summary>
		/// The report template to use when creating the final output.
		/// </summary>
		public string ReportTemplate { get; set; }

		/// <summary>
		/// The sort order to be used in the query.
		/// </summary>
		public string Sort { get; set; }

		/// <summary>
		/// The type of report - Journal or Audit.
		/// </summary>
		public ObservableCollectionCriteria.SearchType ReportType { get; set; }
		#endregion
	}
}
