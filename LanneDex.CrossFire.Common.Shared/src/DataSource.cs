/*
 * Pairs a descriptor with an enumerator over pages of tables; a caller either passes that
 * enumerator or one data set, which is wrapped as a one-item list. Every enumeration of the source
 * resets and walks that same enumerator, and disposing the source disposes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Data fetched for a descriptor: the descriptor and the pages of rows, read through the
    /// enumerator; enumerating the source gives each page's main table in turn.
    /// </summary>
    public class DataSource : IEnumerable<DataTable>, IDisposable
    {
        private readonly DataDescriptor _descriptor;
        private readonly IDataCollectionEnumerator _dataEnumerator;

        public DataSource(DataDescriptor descriptor, IDataCollectionEnumerator dataEnumerator)
        {
            _descriptor = descriptor;
            _dataEnumerator = dataEnumerator;
        }

        /// <summary>
        /// One page holding the data set; its main table is the descriptor's main table.
        /// </summary>
        public DataSource(DataDescriptor descriptor, DataSet data)
            : this(descriptor, new DataSetCollectionEnumerator(new List<DataSet> { NameAfterMainTable(data, descriptor) }))
        {
        }

        /// <summary>
        /// Renames the set in place only when the descriptor names a main table that the set
        /// contains; a null set, null descriptor or empty name leaves it untouched.
        /// </summary>
        private static DataSet NameAfterMainTable(DataSet data, DataDescriptor descriptor)
        {
            if (data != null && descriptor != null && !string.IsNullOrEmpty(descriptor.MainTable) && data.Tables.Contains(descriptor.MainTable))
            {
                data.DataSetName = descriptor.MainTable;
            }
            return data;
        }

        public DataDescriptor Descriptor
        {
            get { return _descriptor; }
        }

        public IDataCollectionEnumerator DataEnumerator
        {
            get { return _dataEnumerator; }
        }

        /// <summary>
        /// Zero when there is no enumerator; otherwise the total the enumerator reports.
        /// </summary>
        public int RecordCount
        {
            get { return _dataEnumerator == null ? 0 : _dataEnumerator.TotalRecordCount; }
        }

        public string MainTableName
        {
            get { return _descriptor == null ? null : _descriptor.MainTable; }
        }

        /// <summary>
        /// Guid.Empty stands for a missing descriptor.
        /// </summary>
        public Guid DescriptorGuid
        {
            get { return _descriptor == null ? Guid.Empty : _descriptor.DescriptorGuid; }
        }

        public IEnumerator<DataTable> GetEnumerator()
        {
            if (_dataEnumerator == null)
            {
                yield break;
            }
            // Reset first so each foreach starts at the first page; because every enumeration
            // shares this one enumerator, starting a new one moves the position of any still in
            // progress.
            _dataEnumerator.Reset();
            while (_dataEnumerator.MoveNext())
            {
                yield return _dataEnumerator.Current;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The source owns the enumerator it was given and disposes it; with none, nothing is done.
        /// </summary>
        public void Dispose()
        {
            if (_dataEnumerator != null)
            {
                _dataEnumerator.Dispose();
            }
        }
    }
}
