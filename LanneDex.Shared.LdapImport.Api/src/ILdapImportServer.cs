using System;

namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// Provides interface to the LDAP import.
	/// </summary>
	public interface ILdapImportServer
	{
		/// <summary>
		/// Connect to LDAP server. Will throw an ImportApiException if the connection fails.
		/// </summary>
		void Connect();

		/// <summary>
		/// Disconnect from LDAP server.
		/// </summary>
		void Disconnect();

		/// <summary>
		/// Checks the status of import service.
		/// </summary>
		/// <returns></returns>
		ImportScanStatus CheckStatus();

		/// <summary>
		/// Starts the scanning of LDAP server.
		/// </summary>
		void StartScan();

		/// <summary>
		/// Stops the scanning of LDAP server.
		/// </summary>
		void StopScan();

		/// <summary>
		/// Gets or sets current configuration of the import.
		/// </summary>
		LdapImportServerConfig Configuration { get; set; }

		/// <summary>
		/// Gets the ACTIVE configuration of the import. Not the one that possibly has been ste but the one that is in use.
		/// </summary>
		LdapImportServerConfig CurrentConfiguration { get; }

		/// <summary>
		/// If the active configuration need to be changed, this method makes it so.
		/// </summary>
		void UpdateConfiguration();

		/// <summary>
		/// Makes the import perform a full scan when the scan is initiated.
		/// </summary>
		void ResetToFullScan();

		/// <summary>
		/// Makes the import perform a full scan when the scan is initiated on the next try.
		/// </summary>
		void ResetToFullScan(DateTime resetTime);

		/// <summary>
		/// Raised for each imported record that changed.
		/// </summary>
		event EventHandler<ImportEventArgs> RecordChanged;
		/// <summary>
		/// Reports scan errors, described by ScanErrorCode.
		/// </summary>
		event EventHandler<ScanErrorEventArgs> ScanErrorReported;
		/// <summary>
		/// Raised when a scan ends, whether by StopScan or otherwise.
		/// </summary>
		event EventHandler<ScanStoppedEventArgs> ScanStopped;
	}
}
