using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using System.IO;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IImportSource interface.
    /// </summary>
    public interface IImportSource : IObject
    {
        #region Required API

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID { get; set; }
        /// <summary>
        /// Partition ID.
        /// </summary>
        int PartitionID { get; set; }
        /// <summary>
        /// Enables listening on the particular Import Source.
        /// </summary>
        bool EnableListening { get; set; }
        /// <summary>
        /// Owner ID.
        /// </summary>
        int OwnerID { get; set; }

        /// <summary>
        /// Owner Type.
        /// </summary>
        Type OwnerType { get; set; }

        /// <summary>
        /// Struct defining the import source configuration.
        /// </summary>
        string MainConfig { get; set; }

        /// <summary>
        /// XML encoded configuration.
        /// </summary>
        string XmlEncodedConfig { get; set; }

        /// <summary>
        /// Gets the owner key.
        /// </summary>
        /// <value>The owner key.</value>
        ObjectKey OwnerKey { get; }

        /// <summary>
        /// Gets the partition key.
        /// </summary>
        /// <value>The partition key.</value>
        ObjectKey PartitionKey { get; }

        /// <summary>
        /// States if the restart of Import Source is needed after one of importable objects is added/updated.
        /// </summary>
        bool Restart { get; set; }

        /// <summary>
        /// Gets the concrete Import Source configuration.
        /// </summary>
        object Configuration { get; set; }

        /// <summary>
        /// States whether the particular Import Source supports the listening mechanism.
        /// </summary>
        bool CanListen { get; }

        /// <summary>
        /// States whether the particular Import Source supports data import.
        /// </summary>
        bool CanFetchData { get; }

        /// <summary>
        /// States whether the particular Import Source supports sample data fetching.
        /// </summary>
        bool CanFetchSampleData { get; }

        /// <summary>
        /// States whether the particular Import Source supports manual data fetching.
        /// </summary>
        bool CanFetchManualData { get; }

        /// <summary>
        /// States whether the import source is ready to stream the next data or not.
        /// </summary>
        /// <param name="mode">Current Automation Mode.</param>
        /// <returns>Returns true if the import source is ready to return the next record, false otherwise.</returns>
        bool IsSourceReady(ImportAutomationMode mode);

        /// <summary>
        /// Starts the import source listening.
        /// </summary>
        void StartListening();

        /// <summary>
        /// Stops the import source listening.
        /// </summary>
        void StopListening();
        #endregion
        #region Stream API

        /// <summary>
        /// Gets the reference to th next data stream.
        /// </summary>
        /// <returns>The IImportData is returned.</returns>
        /// <exception cref="System.Exception">
        /// If there is no new date available.
        /// If Import Source does not support data streaming
        /// </exception>
        IImportDataReference GetNextData();

        /// <summary>
        /// Counts the records from the import data.
        /// The Stream position should remain unchanged.
        /// </summary>
        /// <param name="reference">Import data reference.</param>
        /// <returns>Count of records.</returns>
        /// <exception cref="ArgumentNullException">
        /// The import data reference is null.
        /// </exception>
        /// <exception cref="System.Exception">
        /// If the import error was severe. 
        /// </exception>
        int CountRecords(IImportDataReference reference);

        /// <summary>
        /// Opens data stream basing on the provided reference.
        /// It does not move the current data stream pointer.
        /// </summary>
        /// <param name="reference">Import data reference to fetch.</param>
        /// <remarks>
        /// Use this method only for non-filed data like HID or bio templates.
        /// For huge files in other way use streams to avoid memory consumption due to copies.
        /// </remarks>
        /// <returns>Fetched record data.</returns>
        Stream FetchData(IImportDataReference reference);

        /// <summary>
        /// Fetches the sample data from stream.
        /// It does not move the current data stream pointer.
        /// </summary>
        /// <param name="reference">Import data reference.</param>
        /// <returns>Fetched sample record.</returns>
        Stream FetchSampleData(IImportDataReference reference);

        /// <summary>
        /// Fetches the manual data from stream.
        /// </summary>
        /// <param name="reference">Import data.</param>
        /// <returns>Fetched manual record.</returns>
        Stream FetchManualData(IImportDataReference reference);
        #endregion

        #region Ack API
        /// <summary>
        /// Informs import source about a successful data import.
        /// </summary>
        /// <param name="reference">Reference of the imported data.</param>
        /// <param name="resultKey">Object key of the imported data.</param>
        void ImportCompleted(IImportDataReference reference, ObjectKey resultKey);

        /// <summary>
        /// Informs import source about a data import rejection.
        /// </summary>
        /// <param name="reference">Reference of the data rejected to import.</param>
        void ImportRejected(IImportDataReference reference);

        /// <summary>
        /// Sends a notification to the import source about a failed deserialization attempt. 
        /// </summary>
        /// <param name="reference">Reference of the data which could not be deserialized.</param>
        /// <param name="rejectedRecord">Raw record which triggered the error.</param>
        /// <param name="errorMessage">An exception error message.</param>
        void OnErrorRecord(IImportDataReference reference, string rejectedRecord, string errorMessage);

        /// <summary>
        /// Takes automation status of the current algorithm and sends it to the Status Import Object.
        /// </summary>
        /// <param name="status">Status of the algorithm.</param>
        void PersistStatus(ImportStatus status);
        #endregion
    }
}
