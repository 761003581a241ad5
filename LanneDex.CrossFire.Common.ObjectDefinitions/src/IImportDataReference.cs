using System;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IImportDataReference Interface
	/// <summary>
	/// Interface for import data reference
	/// </summary>
  public interface IImportDataReference
  {
		/// <summary>
		/// Gets manual import indicator.
		/// </summary>
		bool IsManualImport
		{
			// True when the import was started by hand.
			get;
		}

		/// <summary>
		/// Gets import source GUID.
		/// </summary>
		Guid ImportSourceGUID
		{
			// GUID of the import source that supplied the data.
			get;
		}

		/// <summary>
		/// Gets import data GUID.
		/// </summary>
		Guid DataGUID
		{
			// GUID of the specific data item.
			get;
		}

		/// <summary>
		/// Gets data tag which will indicate importing mechanisms.
		/// </summary>
		string DataTag
		{
			// The tag selects the import mechanism.
			get;
		}

		/// <summary>
		/// Gets optional parameter that will be used along with data tag.
		/// </summary>
		object Parameters
		{
			// Optional and may be null; it is read together with DataTag.
			get;
		}

		/// <summary>
		/// Track whether the connection is refused or not for FILE type of importing.
		/// </summary>
		bool IsConnectionError
		{
			// Settable so that the import can record a refused connection for file imports.
			get; set;
		}
  }
  #endregion
}
