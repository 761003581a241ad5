using System.Collections.Generic;

namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// Generic interface for retrieving information about an LDAP server and its schemas. This interface is used by the LdapSetupTool to retrieve information about
	/// the available LDAP servers and their schemas to display it to the user and let the user choosean  LDAP server and specify LDAP schemas to
	/// be imported.
	/// </summary>
	public interface ILdapInformationService
	{
		/// <summary>
		/// Connects to LDAP server with the specified connection configuration and timeout.
		/// </summary>
		/// <param name="connectConf">LDAP server connection configuration.</param>
		/// <param name="timeout">Timeout for connecting.</param>
		void Connect(ConnectionConfiguration connectConf, int timeout);

		/// <summary>
		/// Gets general information about the LDAP server, like for example the supported controls. This setting is used to divide the import
		/// into FullScan and Partial-scans.
		/// </summary>
		/// <param name="timeout">Timeout for retrieving the information.</param>
		/// <returns>General information about the LDAP server.</returns>
		GeneralLdapServerInfo GetLdapServerInfo(int timeout);

		/// <summary>
		/// Retrieves a list of the names of structural object classes on the LDAP server.
		/// </summary>
		/// <param name="timeout">The time to wait for the retrieving operation to respond.</param>
		/// <returns>A list of names of structural object classes on the LDAP server.</returns>
		IList<string> GetLdapStructuralClasses(int timeout);

		/// <summary>
		/// Retrieves a list of the names of auxiliary object classes on the LDAP server.
		/// </summary>
		/// <param name="timeout">The time to wait for the retrieving operation to respond.</param>
		/// <returns>A list of names of auxiliary object classes on the LDAP server.</returns>
		IList<string> GetLdapAuxiliaryClasses(int timeout);

		/// <summary>
		/// Retrieves a structure describing the attributes for the object classes specified with the objectClasses parameter.
		/// </summary>
		/// <param name="objectClasses">Object classes to retrieve available attributes.</param>
		/// <param name="timeout">The time to wait for the retrieving operation to respond.</param>
		/// <returns>A structure describing the attributes of the specified object classes.</returns>
		LdapSchema GetLdapAttributes(IList<string> objectClasses, int timeout);

		/// <summary>
		/// Retrieves records matching to the criteria given and returns them, up to maxRecords. Maximum amount of values per attribute is set with maxValues argument.
		/// The variable "searchFilterUsed" is set to the search filter actually used in the search.
		/// </summary>
		/// <param name="maxRecords">Maximum number of records to retrieve.</param>
		/// <param name="maxValues">Maximum number of values per attribute to retrieve.</param>
		/// <param name="maxLength">Maximum length of the attribute values.</param>
		/// <param name="baseDN">Base DN to use in the search.</param>
		/// <param name="searchFilter">LDAP-filter to use in the search.</param>
		/// <param name="attributesToRestrict">Defines a structure specifying the LDAP-object classes and attributes that shall be retrieved in the search. Use null to retrieve all.
		/// attributes.</param>
		/// <param name="timeout">The time to wait for the retrieving operation to respond. Large values are needed if you try to retrieve large amounts of records.</param>
		/// <param name="searchSublevel">Whether or not the whole sub tree shall be searched.</param>
		/// <param name="searchFilterUsed">The search filter that actually was used.</param>
		/// <returns>An array of records retrieved.</returns>
		RecordToTransfer[] GetTestRecords(int maxRecords, int maxValues, int maxLength, string baseDN, string searchFilter, 
			LdapSchema attributesToRestrict, int timeout, bool searchSublevel, out string searchFilterUsed);

		/// <summary>
		/// Disconnects from the LDAP server.
		/// </summary>
		void Disconnect();
	}
}
