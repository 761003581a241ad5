/*
 * Runs database imports configured in startup_import_databases for a data-manager plugin. Three
 * import IDs read from the settings hashtable choose the row that drives a full, partial or
 * activity update. Each update method logs a begin and a finish message around RunImportByID.
 * RunImportByID loads the import's connection details and its ordered table mappings, hands them
 * to a cStartupImportData object whose log and record events are forwarded through this class, and
 * runs the import. GetStatus instead runs the row's test_query through RunTestConnect. Until
 * SetSettings runs, all three IDs stay -1, so every update call returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using Microsoft.VisualBasic;
using Ralvaria.DatabaseSync;
using Ralvaria.Utilities;
using DataManagerBase;
using System.Windows.Forms;
using Ralvaria.Utilities.Logging;

namespace SQLImportDataManagerPlugin
{
	/// <summary>
	/// Data manager reported as the ODBC type; its actual work is done by import definitions stored
	/// in the database reached through g_dbConn.
	/// </summary>
	public class SQLImportDataManager : cBaseDataManager
	{

		#region " Properties "
		/// <summary>
		/// Import row IDs taken from settings. Both -1 (the constructor's value) and 0 mean no
		/// import is configured, and the run methods then log "Import Not Found" and return false.
		/// </summary>
		protected int m_sFullImportID;
		protected int m_sPartialImportID;
		protected int m_sActivityImportID;
		#endregion

		#region " Constructors "
		public SQLImportDataManager()
		{
			m_sFullImportID = -1;
			m_sPartialImportID = -1;
			m_sActivityImportID = -1;
		}
		#endregion

		#region " Methods "
		public override modDataManagerEnums.DATAMANAGER_TYPE GetDataManagerType()
		{
			return modDataManagerEnums.DATAMANAGER_TYPE.ODBC;
		}

		public override bool GetStatus(object sender, ref string sErr)
		{
			bool bSuccess = false;
			try
			{
				// Re-reads the full import ID so the test uses the current setting even if
				// SetSettings has not run. A missing key converts to 0 and reads as unconfigured,
				// while a non-numeric value throws and ends in the general catch, which returns
				// false.
				m_sFullImportID = Convert.ToInt32(m_htSettings["full_import_name"]);

				bSuccess = RunTestConnect(sender, m_sFullImportID);
			}
			catch (OperationCanceledException oce)
			{
				// Cancellation is passed on to the caller instead of being reported as a failed
				// status.
				throw oce;

			}
			catch (Exception ex)
			{
				sErr = "Error Connecting to Import: " + sErr;
			}


			return bSuccess;
		}

		public override void SetSettings(Hashtable ht, cDb dbConn)
		{
			base.SetSettings(ht, dbConn);
			// Convert.ToInt32 turns a missing key (null) into 0, which the run methods treat as
			// unconfigured; a value that is not a number throws.
			m_sFullImportID = Convert.ToInt32(m_htSettings["full_import_name"]);
			m_sPartialImportID = Convert.ToInt32(m_htSettings["partial_import_name"]);
			m_sActivityImportID = Convert.ToInt32(m_htSettings["activity_import_name"]);
		}
		public override DialogResult ShowSettingsForm()
		{
			frmSQLImportDataManager frmSQLImportDataManager = new frmSQLImportDataManager();
			// The form edits m_htSettings by reference, but the IDs cached in the fields are not
			// refreshed by this call.
			return frmSQLImportDataManager.ShowSQLImportDataSetup(ref m_htSettings, g_dbConn, null);
		}

		public override bool UpdateActivities(object sender)
		{
			if (string.IsNullOrEmpty(Convert.ToString(m_sActivityImportID)) == true)
			{
				return false;
			}

			RaiseLoggedEvent(sender, "Activity Update Begin: " + Convert.ToString(m_sActivityImportID) + " " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
			// Returns RunImportByID's result unchanged; the finish message is logged whether or
			// not the import succeeded.
			bool blnSuccess = RunImportByID(sender, m_sActivityImportID);
			RaiseLoggedEvent(sender, "Activity Update Finish: " + Convert.ToString(m_sActivityImportID) + " " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
			return blnSuccess;
		}
		public override bool UpdatePartialTables(object sender)
		{
			if (string.IsNullOrEmpty(Convert.ToString(m_sPartialImportID)) == true)
			{
				return false;
			}

			RaiseLoggedEvent(sender, "Partial Table Update Begin: " + Convert.ToString(m_sPartialImportID) + " " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
			// Same begin/run/finish pattern as the activity update, using the partial import row.
			bool blnSuccess = RunImportByID(sender, m_sPartialImportID);
			RaiseLoggedEvent(sender, "Partial Table Update Finish: " + Convert.ToString(m_sPartialImportID) + " " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
			return blnSuccess;
		}
		public override bool UpdateTables(object sender)
		{
			if (string.IsNullOrEmpty(Convert.ToString(m_sFullImportID)) == true)
			{
				return false;
			}

			RaiseLoggedEvent(sender, "Full Table Update Begin: " + Convert.ToString(m_sFullImportID) + " " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
			// Same pattern again, using the full import row.
			bool blnSuccess = RunImportByID(sender, m_sFullImportID);
			RaiseLoggedEvent(sender, "Full Table Update Finish: " + Convert.ToString(m_sFullImportID) + " " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
			return blnSuccess;
		}

		/// <summary>
		/// Returns true only when RunFullImport returns true. Any other exception is logged and
		/// gives false. sAdditionalConnectionStringArguments is appended directly to the stored
		/// connection string, so it must carry its own separator: ";Timeout=30" added to "Server=x"
		/// gives "Server=x;Timeout=30".
		/// </summary>
		protected virtual bool RunImportByID(object sender, int iID, string sAdditionalConnectionStringArguments = "")
		{
			if (!(iID == 0 || iID == -1))
			{
				string sErr = "";
				DbConnection dbConn = g_dbConn.CreateDbConnection(ref sErr);
				try
				{
					dbConn.Open();
					List<DbParameter> lstDbParameters = new List<DbParameter>();
					g_dbConn.NewDbCommand($"SELECT * from startup_import_databases WHERE id=@id", dbConn);
					lstDbParameters.Add((g_dbConn.NewDbParameter("id", DbType.Int32, iID)));
					sErr = "";
					// Only the first matching row is used below.
					DataRowCollection drcMappings = g_dbConn.GetDataTableBySQL($"SELECT * from startup_import_databases WHERE id=@id", lstDbParameters, dbConn, null, ref sErr).Rows;

					if (drcMappings == null || drcMappings.Count == 0)
					{
						this.RaiseLoggedEvent(sender, "Import Not Found. ID: " + Convert.ToString(iID) + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
						return false;
					}

					List<DbParameter> lstTableParameters = new List<DbParameter>();
					// Mappings are keyed by the found row's id, and table_order fixes the sequence
					// in which tables are imported.
					lstTableParameters.Add(g_dbConn.NewDbParameter("startup_import_id", DbType.Int32, drcMappings[0]["id"]));
					sErr = "";
					DataRowCollection drcMappingTableWhere = g_dbConn.GetDataTableBySQL("SELECT * from startup_import_tables where startup_import_id=@startup_import_id ORDER BY table_order ASC", lstTableParameters, dbConn, null, ref sErr).Rows;

					cStartupImportData stimpData = new cStartupImportData(Convert.ToString(drcMappings[0]["connection_type"]), Convert.ToString(drcMappings[0]["connection_string"] + sAdditionalConnectionStringArguments), g_dbConn);
					stimpData.LoggedEvent += this.RaiseLoggedEvent;
					stimpData.RecordsAddedOrUpdated += this.RaiseRecordsAddedOrUpdated;

					// With no mapping rows, DataRowMappings keeps whatever default
					// cStartupImportData has.
					if (drcMappingTableWhere.Count > 0)
					{
						stimpData.DataRowMappings = drcMappingTableWhere;
					}
					stimpData.Enabled = true;

					// The lookup connection is released before the import starts so it is not held
					// open during it. Setting it to null makes the finally block skip it on this
					// path.
					dbConn.Close();
					dbConn.Dispose();
					dbConn = null;
					bool success = stimpData.RunFullImport(sender);
					if (success == true)
					{
						this.RaiseLoggedEvent(sender, "Import Success", LOG_TYPE.SUCCESS);
					}
					else
					{
						this.RaiseLoggedEvent(sender, "Import Failed", LOG_TYPE.ERROR);
					}
					return success;
				}
				catch (OperationCanceledException oce)
				{
					throw oce;

				}
				catch (Exception ex)
				{
					this.RaiseLoggedEvent(sender, "Error in RunImportByID: " + modGeneral.GetExceptionText(ex, 25), LOG_TYPE.ERROR);
				}
				finally
				{
					// Disposes the connection only when an early return or an exception happened
					// before it was released above.
					dbConn?.Dispose();
				}


				return false;
			}
			else
			{
				this.RaiseLoggedEvent(sender, "Import Not Found.  ID: " + Convert.ToString(iID) + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
				return false;
			}
		}
		/// <summary>
		/// Success means GetSelectDataSet on the row's test_query returned a non-null result.
		/// Unlike RunImportByID, this passes no connection to the lookup and adds no extra
		/// connection-string arguments. Exceptions are not caught here; when called from GetStatus,
		/// they are caught there.
		/// </summary>
		protected virtual bool RunTestConnect(object sender, int iID)
		{
			if (!(iID == 0 || iID == -1))
			{
				string sErr = "";
				List<DbParameter> lstDbParameters = new List<DbParameter>();
				lstDbParameters.Add(g_dbConn.NewDbParameter("id", DbType.Int32, iID));
				DataTable dtMappings = g_dbConn.GetDataTableBySQL("SELECT * from startup_import_databases WHERE id=@id", lstDbParameters, null, null, ref sErr);
				// The null-conditional access lets a missing table be reported as "not found"
				// instead of throwing.
				DataRowCollection drcMappings = dtMappings?.Rows;
				if (drcMappings == null || drcMappings.Count == 0)
				{
					this.RaiseLoggedEvent(sender, "Import Not Found. ID: " + Convert.ToString(iID) + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
					return false;
				}

				cStartupImportData stimpData = new cStartupImportData(Convert.ToString(drcMappings[0]["connection_type"]), Convert.ToString(drcMappings[0]["connection_string"]), g_dbConn);
				stimpData.LoggedEvent += this.RaiseLoggedEvent;
				stimpData.RecordsAddedOrUpdated += this.RaiseRecordsAddedOrUpdated;


				string err = "";
				bool success = stimpData.GetSelectDataSet(Convert.ToString(drcMappings[0]["test_query"]), ref err, null, null) != null ? true : false;
				if (success == true)
				{
					this.RaiseLoggedEvent(sender, "Connection Success", LOG_TYPE.SUCCESS);
				}
				else
				{
					this.RaiseLoggedEvent(sender, "Connection Failed", LOG_TYPE.SUCCESS);
				}
				return success;
			}
			else
			{
				this.RaiseLoggedEvent(sender, "Import Not Found.  ID: " + Convert.ToString(iID) + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
				return false;
			}
		}
		#endregion

	}
}
