using System;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IImportProgressArgs Interface
	/// <summary>
	/// Interface for import progress argument.
	/// </summary>
  public interface IImportProgressArgs
  {
    /// <summary>
		/// Gets if the import completed.
		/// </summary>
    bool IsCompleted
    {
      // True once the import has finished.
      get;
    }

    /// <summary>
		/// Gets if the import failed.
		/// </summary>
    bool IsFailed
    {
      // True when the import has failed.
      get;
    }

    /// <summary>
		/// Gets / sets whether to stop the import or not.
		/// </summary>
    bool StopImport
    {
      // Handlers set this to true to ask the import to stop.
      get;
      set;
    }

    /// <summary>
		/// Gets the number of records being parsed.
		/// </summary>
    int ParsedRecords
    {
      // Running count of parsed records.
      get;
    }

    /// <summary>
		/// Gets the number of records being inserted.
		/// </summary>
    int InsertedRecords
    {
      // Running count of inserted records.
      get;
    }

    /// <summary>
		/// Gets the number of records being updated.
		/// </summary>
    int UpdatedRecords
    {
      // Running count of updated records.
      get;
    }

    /// <summary>
		/// Gets the number of records being deleted.
		/// </summary>
    int DeletedRecords
    {
      // Running count of deleted records.
      get;
    }

    /// <summary>
		/// Gets the number of records being rejected.
		/// </summary>
    int RejectedRecords
    {
      // Running count of rejected records; LastRejectedRecord holds the latest one.
      get;
    }

    /// <summary>
		/// Gets if there is an error happened.
		/// </summary>
    bool IsError
    {
      // True when an error has occurred; FatalError holds the exception.
      get;
    }

    /// <summary>
		/// Gets the fatal error.
		/// </summary>
    Exception FatalError
    {
      // The exception behind the failure, if there was one.
      get;
    }

    /// <summary>
		/// Gets null or any messages to be displayed along the import progress.
		/// </summary>
    string Message
    {
      // May be null when there is nothing to show.
      get;
    }

    /// <summary>
		/// Gets the last rejected record.
		/// </summary>
    string LastRejectedRecord
    {
      // The most recently rejected record, held as text.
      get;
    }
  }
  #endregion
}
