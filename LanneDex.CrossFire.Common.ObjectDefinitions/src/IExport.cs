using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IExport Interface

	/// <summary>
	/// The interface definition for the Export (embedded results descriptor) object.
	/// </summary>
	[ComVisible(true), Guid("B5991015-4B6B-45e5-8213-1B1307FD3504")]
	public interface IExport : IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the Name for the Export object.
		/// </summary>
		string Name
		{
			// Display name of the export configuration.
			get; set;
		}

		///<summary>
		/// Gets or sets the Export File name for the Export object.
		///</summary>
		string ExportFileName
		{
			// Base name for the output file; AddTimeStamp can add a time stamp after the export
			// name.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Description for the Export object.
		/// </summary>
		string Description
		{
			get;  set;
		}

		/// <summary>
		/// Gets or sets the GUID for the Export object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the export configuration.
			get;  set;
		}

		/// <summary>
		/// Gets or sets the Protected flag for the Result object.
		/// </summary>
		bool Protected
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedByID for the Export object.
		/// </summary>
		int LastModifiedByID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedTime for the Export object.
		/// </summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets / Sets the default record usage.
		/// </summary>
		bool DefaultRecord
		{
			// Marks this record as the default one.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Xml encoded schema that describes the (format of) the Original, depending on the format it has been developed for.
		/// </summary>
		string XmlEncodedDataSchema
		{
			// XML that describes the format of the output.
			get;  set;
		}

		#region Contextual Export Properties

		/// <summary>
		/// Gets /sets the XML-encoded parameters for the Export object.
		/// </summary>
		string XmlEncodedParameters
		{
			// XML parameters; each ExportResult keeps its own copy of the parameters it ran with.
			get; set;
		}

		/// <summary>
		/// Gets /sets the XML-encoded query for the Export object.
		/// </summary>
		string XmlEncodedQuery
		{
			// XML query; each ExportResult records the query it ran with.
			get; set;
		}

		/// <summary>
		/// Gets /sets true if results to this Export can be auto deleted after keep result time span,  false if not.
		/// </summary>
		bool AllowAutoDeleteResults
		{
			// Only results of an export with this set to true may be deleted once
			// KeepResultTimeSpan has passed.
			get;
			set;
		}

		/// <summary>
		/// Gets /sets the number of minutes until this Export can be deleted.
		/// </summary>
		int KeepResultTimeSpan
		{
			// The time span is in minutes; for example 1440 keeps each result for one day.
			get;
			set;
		}

		/// <summary>
		/// Gets /sets true for Export configuration that should generate a confirm file in the server side xml output directory,  false if not.
		/// </summary>
		bool GenerateConfirmFile
		{
			// When true, a confirm file is written to the server-side XML output directory.
			get;
			set;
		}

		/// <summary>
		/// Gets /sets true for Export configuration that should add a time stamp after the export name,  false if not.
		/// </summary>
		bool AddTimeStamp
		{
			// When true, a time stamp is added after the export name.
			get;
			set;
		}

		/// <summary>
		/// Gets /sets true for Show all properties of selected objects when exporting.
		/// </summary>
		bool ShowAllProperties
		{
			get;
			set;
		}

		/// <summary>
		/// Gets /sets the Template flag for the Export object.
		/// A Template object will not be synchronized from the top of hierarchy when
		/// a partition is added or when definitions are synchronized within a hierarchy.
		/// </summary>
		bool Template
		{
			// Template objects are not synchronized from the top of the hierarchy.
			get;
			set;
		}

		#endregion

		/// <summary>
		/// Gets the default fetching options for the export service, based on
		/// the selected columns.
		/// </summary>
		DataFetchingOptions DefaultFetchingOptions
		{
			// Read-only; it is derived from the selected columns.
			get;
		}

		/// <summary>
		/// Gets or sets the PredefinedQueryID for the Export object.
		/// </summary>
		int PredefinedQueryID
		{
			// ID of the predefined query that the export uses.
			get;
			set;
		}

		/// <summary>
		/// Perform the export.
		/// </summary>
		/// <param name="okOperator">The operator object key performing the export.</param>
		/// <returns>The persisted ExportResult id.</returns>
		int PerformExport(ObjectKey okOperator);

		/// <summary>
		/// Gets or sets the PartitionID for the Export object.
		/// </summary>
		int PartitionID
		{
			// The partition that this export belongs to.
			get; set;
		}

		/// <summary>
		/// Gets or sets the PartitionKey for the Export object.
		/// </summary>
		ObjectKey PartitionKey
		{
			// Key form of PartitionID.
			get;
			set;
		}

		/// <summary>
		/// Gets the names of the invalid columns in the XML encoded configuration.
		/// </summary>
		/// <param name="noAccessFieldNames">Gets the name of the columns that the user has no access
		/// to.</param>
		/// <returns>The names for all invalid columns.</returns>
		string GetInvalidProperties(ref string noAccessFieldNames);

		/// <summary>
		/// Create an export result instance.
		/// </summary>
		/// <param name="currentOperator">The operator who creates the export result instance.</param>
		/// <returns>Created export result instance.</returns>
		IExportResult CreateExportResult(IOperator currentOperator);

		///<summary>
		/// Object to be used for notification puposes.
		///</summary>
		DataServiceObject ObjectForNotify { get; }
	}
	#endregion
}
