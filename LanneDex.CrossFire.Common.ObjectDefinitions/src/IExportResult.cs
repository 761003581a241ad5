using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IExportResult Interface

	/// <summary>
	/// The interface definition for the ExportResult object.
	/// </summary>
	/// <remarks>Admin entity for storing result of export executed.</remarks>
	[ComVisible(true), Guid("F08649AB-37C8-4f68-B95B-CBA8FF7E0072")]
	public interface IExportResult : IObject, IDataServiceObject
	{
		///<summary>
		/// Gets or sets the PartitionID for the ExportResult object.
		///</summary>
		int PartitionID
		{
			// The partition that this result belongs to.
			get; set;
		}

		///<summary>
		/// Gets or sets the Name for the ExportResult object.
		///</summary>
		string Name
		{
			get;set;
		}

		///<summary>
		/// Gets or sets the Description for the ExportResult object.
		///</summary>
		string Description
		{
			get;
			set;
		}

		///<summary>
		/// Gets or sets the GUID for the ExportResult object.
		///</summary>
		Guid GUID
		{
			get;
			set;
		}

		///<summary>
		/// Gets or sets the Protected flag for the ExportResult object.
		///</summary>
		bool Protected
		{
			get;
			set;
		}

		///<summary>
		/// Gets or sets the CreatedByID for the ExportResult object.
		///</summary>
		int CreatedByID
		{
			get;
			set;
		}

		///<summary>
		/// Gets or sets the CreatedAtTime for the ExportResult object.
		///</summary>
		DateTime CreatedAtTime
		{
			// Start time of the run; EndAtTime marks its end.
			get; set;
		}

		/// <summary>
		/// Gets / Sets the end date for the running of this result.
		/// </summary>
		DateTime EndAtTime
		{
			// Together with CreatedAtTime this gives the length of the run.
			get;
			set;
		}

		///<summary>
		/// Gets or sets the LastModifiedByID for the ExportResult object.
		///</summary>
		int LastModifiedByID
		{
			get;
			set;
		}

		///<summary>
		/// Gets or sets the LastModifiedTime for the ExportResult object.
		///</summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		///<summary>
		/// Gets or sets the ExportID for the Export object that spawned this
		/// export result.
		///</summary>
		int ExportID
		{
			// ID of the Export that produced this result.
			get;
			set;
		}

		///<summary>
		/// Gets or sets the AllowAutoDelete flag for the ExportResult object.
		///</summary>
		bool AllowAutoDelete
		{
			// Copied from the export's AllowAutoDeleteResults setting.
			get;
			set;
		}

		///<summary>
		/// Gets or sets the DeleteByDateTime for the ExportResult object.
		///</summary>
		DateTime DeleteByDateTime
		{
			// The result can be removed after this time, but only if AllowAutoDelete is true.
			get;
			set;
		}

		///<summary>
		/// Gets or sets the Export File Name for the ExportResult object.
		/// This is the file name for the export result.
		///</summary>
		string ExportFileName
		{
			// The output file that this run wrote.
			get;
			set;
		}

		///<summary>
		/// Gets or sets the Status for the ExportResult object.
		///</summary>
		ExportResultStatus Status
		{
			get;
			set;
		}

		/// <summary>
		/// Gets / Sets the Number of records exported.
		/// </summary>
		int NoOfRecordsExported
		{
			// Count of the records this run wrote.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Xml encoded schema that describes the (format of) the Original, depending on the format it has been developed for.
		/// </summary>
		string XmlEncodedDataSchema
		{
			get;
			set;
		}

		/// <summary>
		/// Gets / Sets the Xml encoded parameters used during the running of this
		/// ExportResult.
		/// </summary>
		string XmlEncodedParameters
		{
			// The parameters that were actually used in this run.
			get;
			set;
		}

		/// <summary>
		/// Gets / Sets the Xml encoded query used during the running of this
		/// ExportResult.
		/// </summary>
		string XmlEncodedQuery
		{
			// The query that was actually used in this run.
			get;
			set;
		}

		/// <summary>
		/// Gets / Sets the confirm file semaphore.
		/// </summary>
		string ConfirmFile
		{
			// The confirm file name, kept when the export asked for a confirm file.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the PartitionKey for the ExportResult object.
		/// </summary>
		ObjectKey PartitionKey
		{
			get; set;
		}

		/// <summary>
		/// Gets the operator name object key. This is used in the list view to
		/// reflect the operator name that created the export object.
		/// </summary>
		ObjectKey OperatorName
		{
			// Read-only; it is used by list views to show the operator.
			get;
		}
	}
	#endregion
}
