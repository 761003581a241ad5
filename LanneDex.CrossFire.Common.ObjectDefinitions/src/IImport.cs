using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IImport Interface

	/// <summary>
	/// The interface definition for the Import (embedded source descriptor) object.
	/// </summary>
	[ComVisible(true), Guid("5E6975CE-5ED5-4d38-B4E9-34BE2D144F56")]
	public interface IImport : IObject, IDataServiceObject
	{
		/// <summary>
		/// Import progress event.
		/// </summary>
		event ImportProgressHandler ImportProgress;

		///<summary>
		/// Object to be used for notification purposes.
		///</summary>
		DataServiceObject ObjectForNotify { get; }

		/// <summary>
        /// Gets or sets the PartitionID for the Import object.
        /// </summary>
        int PartitionID { get; set; }

		/// <summary>
		/// Gets or sets the DefaultImportPartitionID for the Import object.
		/// </summary>
		int DefaultImportPartitionID { get; set; }

		/// <summary>
		/// Gets or sets the Name for the Import object.
		/// </summary>
		string Name
		{
			// Display name of the import configuration.
			get; set;
		}

		/// <summary>
		/// Gets or sets the Description for the Import object.
		/// </summary>
		string Description
		{
			get;  set;
		}

		/// <summary>
		/// Gets or sets the Enabled flag for the Import object.
		/// </summary>
		bool Enabled
		{
			// Controls whether this import is enabled.
			get;set;
		}

		/// <summary>
		/// Gets or sets the GUID for the Import object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the import configuration.
			get;  set;
		}

		/// <summary>
		/// Gets or sets the Protected flag for the Import object.
		/// </summary>
		bool Protected
		{
			// Protected imports are marked separately from ordinary ones.
			get;set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedByID for the Import object.
		/// </summary>
		int LastModifiedByID
		{
			get;set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedTime for the Import object.
		/// </summary>
		DateTime LastModifiedTime
		{
			get; set;
		}

		/// <summary>
		/// Gets / Sets the default record usage.
		/// </summary>
		bool DefaultRecord
		{
			// Marks this import as the default record.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Xml encoded schema that describes the (format of) the Original, depending on the format it has been developed for.
		/// </summary>
		string XmlEncodedDataSchema
		{
			// XML that describes the format of the source data.
			get; set;
		}

		/// <summary>
		/// Gets /sets a ImportMode enum indicating RULE_BASED or DEFAULT IMPORT.
		/// In case of RULE_BASED, respective IImportTemplatePair objects should be defined;
		/// In case of, use DefaultImportPartitionID as import Partition,
		/// and regenerated TimeZone in UTC during import.
		/// </summary>
		ImportMode DefaultImportMode { get; set; }

		/// <summary>
		/// Gets /sets the Template flag for the Import object.
		/// A Template object will not be synchronized from the top of hierarchy when
		/// a partition is added or when definitions are synchronized within a hierarchy.
		/// </summary>
		bool Template
		{
			// Template objects are not synchronized from the top of the hierarchy.
			get;set;
		}

		/// <summary>
		/// Gets/sets flag to specify if import runs manually or automatically.
		/// </summary>
		ImportAutomationMode AutomationMode
		{
			// Controls whether the import runs manually or automatically.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the sample input that the Import object is developed for
		/// </summary>
		byte[] SampleInput
		{
			// Raw sample bytes; SampleInputXml holds the XML form of the sample.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the PartitionKey for the Import object.
		/// </summary>
		ObjectKey PartitionKey
		{
			// The partition that owns the configuration; this can differ from the partition that
			// data is imported into.
			get; set;
		}

    /// <summary>
    /// Gets or sets the default import PartitionKey.
    /// </summary>
    ObjectKey DefaultImportPartitionKey {
      // The partition that data is imported into by default; CanRunOnCurrentAppServer checks
      // against it.
      get; set;
    }
		
		/// <summary>
		/// Indicate if whether this import configuration can run on this server.
		/// Return true if the partition of DefaultImportPartition matches our services partition or is a child partition of our parition thus can run on this server, false if not.
		/// </summary>
		bool CanRunOnCurrentAppServer
		{
			// True only when the default import partition is this server's partition or one of its
			// child partitions.
			get;
		}

		/// <summary>
		/// Gets or sets the status of the import.
		/// </summary>
		ImportStatus Status
		{
			// Use PersistStatus to write the status to the database.
			get; set;
		}

		/// <summary>
		/// Gets the throughput of the import
		/// </summary>
		TimeSpan DurationOfImport
		{
			// Read-only; it is derived from the run.
			get;
		}

		/// <summary>
		/// Gets the Import Source
		/// </summary>
		IImportSource ImportSource
		{
			// Set this from CreateImportSource so that the source has the right type.
			get;
			set;
		}

		/// <summary>
		/// Gets list of converters.
		/// </summary>
		ICollection<IImportConverter> ImportConverters
		{
			// Read-only; add converters through CreateImportConverter.
			get;
		}

		/// <summary>
		/// Gets list of template pairs.
		/// </summary>
		ICollection<IImportTemplatePair> ImportTemplates
		{
			// Read-only; add template pairs through CreateImportTemplatePair; they are needed in
			// rule-based mode.
			get;
		}

		///<summary>
		/// Gets the ObjectKey of the Import Tag. The Import Tag will be a collection of import configurations.
		///</summary>
		ObjectKey ImportTag
		{
			// Read-only key of the tag that collects several import configurations.
			get;
		}

		/// <summary>
		/// Gets the import result
		/// </summary>
		IImportResult ImportResult
		{
			// Read-only; use PersistResult to save it.
			get;
		}

		///<summary>
		/// Gets the data schema for the Import Source.
		///</summary>
		ICollection<DataDescriptor> DataSchema
		{
			// Read-only schema for the import source.
			get;
		}

		/// <summary>
		/// Create an import source instance based on the type specified.
		/// </summary>
		/// <param name="sourceType">The import source type.</param>
		/// <returns>The import source instance that is created.</returns>
		IImportSource CreateImportSource(Type sourceType);

		/// <summary>
		/// Create an import converter instance on the correct type pass in.
		/// </summary>
		/// <returns>an instance of an import converter on the correct type </returns>
		IImportConverter CreateImportConverter(Type converterType);

        /// <summary>
		/// Create an import template pair instance.
		/// </summary>
		/// <returns>an instance of an import template pair</returns>
        IImportTemplatePair CreateImportTemplatePair();

		/// <summary>
		/// Check if the agent (import) is in a state that allow importing new data.
		/// </summary>
		/// <returns>true if agent is a state that allows import, otherwise it returns false</returns>
		bool IsImportAllowed();

		/// <summary>
		/// Persists the state of the import to the database
		/// </summary>
		void PersistStatus(ImportStatus status);

		/// <summary>
		/// Persists the result of the import to the database
		/// </summary>
		void PersistResult();

		/// <summary>
		/// Gets or sets the sample input xml that the Import object is developed for
		/// </summary>
		string SampleInputXml
		{
			// XML form of the sample input; SampleInput holds the raw bytes.
			get;set;
		}

		/// <summary>
		/// Appending the input stream with the converter chain.
		/// </summary>
		/// <param name="inputStream">The input stream to be appended.</param>
		/// <returns>The appended input stream.</returns>
		Stream AppendConverter(Stream inputStream);

		/// <summary>
		/// Gets the sample input stream.
		/// </summary>
		Stream SampleInputStream();

		/// <summary>
		/// Gets the sample output stream.
		/// </summary>
		Stream SampleOutputStream();

		/// <summary>
		/// Checks if the default partition specified still exists and if the app server has access to it.
		/// </summary>
		bool IsDefaultImportPartitionAvailable();

		/// <summary>
		/// Perform import of the specified resource.
		/// </summary>
		/// <param name="operatorKey">The operator object key who invokes import operation.</param>
    /// <param name="dataReference">Import data reference to be imported</param>
		/// <returns>true if import result is acceptable</returns>
		bool PerformImport(ObjectKey operatorKey, IImportDataReference dataReference);

        /// <summary>
        /// Perform import of the specified resource.
        /// </summary>
        /// <param name="operatorKey">The operator object key who invokes import operation.</param>
        /// <returns>true if import result is acceptable</returns>
        bool PerformImport(ObjectKey operatorKey);

		/// <summary>
		/// Perform import of the specified resource.
		/// </summary>
		/// <returns>true if import result is acceptable</returns>
		bool PerformImport();

		/// <summary>
		/// Cancel the currently running import operation.
		/// </summary>
		/// <returns>True if the import operation is cancelled successfully, otherwise false.</returns>
		bool CancelImport();

		/// <summary>
		/// Reset the status of the import.
		/// </summary>
		void ResetImport();

		/// <summary>
		/// Gets the list of object type that is importable.
		/// </summary>
		ICollection<Type> GetImportableTypes();
	};
	#endregion
}
