using System;
using System.Runtime.InteropServices;
using System.IO;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
  #region IImportResult Interface

  /// <summary>
  /// The interface definition for the ImportResult object.
  /// This interface contains definition of generated and common methods.
  /// </summary>
  /// <remarks>Admin entity for storing result of import executed.</remarks>
  [ComVisible(true), Guid("1EB713DC-5AD6-48df-AA77-DC44CE95BFF9")]
  public interface IImportResult : IObject, IDataServiceObject
  {
    /// <summary>
    /// Gets or sets the PartitionID for the ImportResult object.
    /// </summary>
    int PartitionID
    {
      // The partition that this result belongs to.
      get; set;
    }

    /// <summary>
    /// Gets or sets the Name for the ImportResult object.
    /// </summary>
    string Name
    {
      // Display name of the import result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the Description for the ImportResult object.
    /// </summary>
    string Description
    {
      // Free-text description of the import result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the GUID for the ImportResult object.
    /// </summary>
    Guid GUID
    {
      // Stable identity of the import result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the Protected flag for the ImportResult object.
    /// </summary>
    bool Protected
    {
      // Protected results are marked separately from ordinary ones.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the CreatedByID for the ImportResult object.
    /// </summary>
    int CreatedByID
    {
      // ID of the operator who created the result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the CreatedAtTime for the ImportResult object.
    /// </summary>
    DateTime CreatedAtTime
    {
      // Start time of the run; EndAtTime marks its end.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the end date and/or time for the Import
    /// </summary>
    DateTime EndAtTime
    {
      // Together with CreatedAtTime this gives the run's duration.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LastModifiedByID for the ImportResult object.
    /// </summary>
    int LastModifiedByID
    {
      // ID of the operator who last modified the result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the LastModifiedTime for the ImportResult object.
    /// </summary>
    DateTime LastModifiedTime
    {
      // Time of the last change to the result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the ImportID.
    /// </summary>
    int ImportID
    {
      // ID of the Import that produced this result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the Xml encoded schema that describes the (format of) the Original, depending on the format it has been developed for.
    /// </summary>
    string XmlEncodedDataSchema
    {
      // XML that describes the format of the source data.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the AllowAutoDelete flag for the ImportResult object.
    /// </summary>
    bool AllowAutoDelete
    {
      // Only when this is true may the result be removed after DeleteByDateTime.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the DeleteByDateTime for the ImportResult object.
    /// </summary>
    DateTime DeleteByDateTime
    {
      // The time after which the result may be auto-deleted.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the Import File Name for the ImportResult object.
    /// This is the file name for the import result.
    /// </summary>
    string ImportFileName
    {
      // The file name for this import result.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the Status for the ImportResult object.
    /// </summary>
    ImportResultStatus Status
    {
      // Outcome of the run.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets  the number of records imported.
    /// </summary>
    int NoOfRecordsImported
    {
      // Count of records that were imported.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets  the number of records deleted.
    /// </summary>
    int NoOfRecordsDeleted
    {
      // Count of records that were deleted.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the number of records updated.
    /// </summary>
    int NoOfRecordsUpdated
    {
      // Count of records that were updated.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the number of records rejected.
    /// </summary>
    int NoOfRecordsRejected
    {
      // Count of records that were rejected; the details go to ErrorLogFile.
      get;
      set;
    }

    /// <summary>
    /// Gets the current streaming progress of the executing import operation.
    /// </summary>
    float ExecutionProgress
    {
      // Read-only progress value for a running import.
      get;
    }

    /// <summary>
    /// Gets or sets the file name of the error log files.
    /// </summary>
    string ErrorLogFile
    {
      // Name of the error log file; GetErrorLogStreamReadOnly reads it.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the PartitionKey for the ImportResult object.
    /// </summary>
    ObjectKey PartitionKey
    {
      // Key form of PartitionID.
      get; set;
    }

    /// <summary>
    /// Gets the operator name object key for this import result.
    /// </summary>
    ObjectKey OperatorName
    {
      // Read-only key used to show the operator's name.
      get;
    }
    
    /// <summary>
    /// Gets the size of the import error log file.
    /// </summary>
    long GetErrorLogSize();

    /// <summary>
    /// Gets the stream for the ErrorLogFile.
    /// </summary>
    /// <param name="lengthLimit">the maximum number of bytes to show from the ErrorLogFile from the currently running import.</param>
    /// <returns>the stream for the ErrorLogFile.</returns>
    Stream GetErrorLogStreamReadOnly(long lengthLimit);

    /// <summary>
    /// Gets the stream for the ErrorLogFile.
    /// </summary>
    Stream GetErrorLogStreamWriteOnly();
  }
  #endregion
}
