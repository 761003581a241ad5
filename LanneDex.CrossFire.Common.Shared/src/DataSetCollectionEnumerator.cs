using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Provides an enumerator for paged results, where each element contains one <see cref="DataTable"/>
    /// named after its <see cref="DataSet"/>.
    /// </summary>
    public class DataSetCollectionEnumerator : IDataCollectionEnumerator
    {
        #region Private Fields (2) 

        private IList<DataSet> _collection;
        private int _pageIndex = -1;

        #endregion Private Fields 
        #region Constructors (1) 

        /// <summary>
        /// Creates an instance of data collection enumerator based on the <see cref="DataTable"/>
        /// items named after their <see cref="DataSet"/>.
        /// </summary>
        public DataSetCollectionEnumerator(IList<DataSet> collection)
        {
            this._collection = collection;
        }

        #endregion Constructors 
        #region Public Methods (1) 

        /// <summary>
        /// Moves to a page with the specified index.
        /// </summary>
        public bool MoveToPage(int pageIndex)
        {
            // Negative indexes clamp to the first page.
            this._pageIndex = (pageIndex < 0) ? 0 : pageIndex;

            // The index still moves when it is past the end, so Current returns null after
            // MoveNext returns false.
            return (this._pageIndex < this._collection.Count);
        }

        #endregion Public Methods 

        #region IDataCollectionEnumerator Members

        /// <summary>
        /// Gets the current page index for this collection enumerator.
        /// </summary>
        public int CurrentPageIndex
        {
            get { return this._pageIndex; }
        }

        /// <summary>
        /// Gets the number of pages in this collection.
        /// </summary>
        public int PageCount
        {
            get { return this._collection.Count; }
        }

        /// <summary>
        /// Gets the maximum number of records for any page in the collection.
        /// </summary>
        public int MaxPageSize
        {
            get 
            {
                int maxPageSize = 0;
                for (int pageIndex = 0; pageIndex < this.PageCount; pageIndex++)
                {
                    // The largest page sets the value, so pages of 10, 25 and 7 rows give 25. This
                    // throws if a page lacks its main table.
                    maxPageSize = Math.Max(maxPageSize, this.GetMainTable(pageIndex).Rows.Count);
                }
                return maxPageSize; 
            }
        }

        /// <summary>
        /// Gets the total number of records in the collection.
        /// </summary>
        public int TotalRecordCount
        {
            get 
            {
                int totalCount = 0;
                for (int pageIndex = 0; pageIndex < this.PageCount; pageIndex++)
                {
                    // This sums main-table rows across all pages, so pages of 10, 25 and 7 rows
                    // give 42. It is recomputed on every read.
                    totalCount += this.GetMainTable(pageIndex).Rows.Count;
                }
                return totalCount;
            }
        }

        /// <summary>
        /// Gets the data row collection corresponding to the current page index with the expected structure.
        /// </summary>
        public DataTable Current
        {
            get { return this.GetMainTable(this._pageIndex); }
        }

        /// <summary>
        /// This returns null for an out-of-range index, including -1 before the first MoveNext. It
        /// also returns null when a data set has no table named after itself.
        /// </summary>
        private DataTable GetMainTable(int pageIndex)
        {
            DataTable result = null;
            DataSet dataSet = (pageIndex >= 0 && pageIndex < this._collection.Count) ? this._collection[pageIndex] : null;
            if (dataSet != null)
            {
                // The main table of a page is the one whose name equals its DataSetName. Other
                // tables in the set are ignored for counts and Current.
                result = dataSet.Tables[dataSet.DataSetName];
            }
            return result;
        }

        /// <summary>
        /// Disposes the collection.  The contents of the collection, DataTables in this case, will not be disposed.
        /// </summary>
        public void Dispose()
        {
            // After Dispose, every member that touches the collection throws
            // NullReferenceException.
            this._collection = null;
        }

        #endregion

        #region IEnumerator Members

        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        /// <summary>
        /// Moves the current pointer to the next page in the collection.
        /// </summary>
        public bool MoveNext()
        {
            return this.MoveToPage(this.CurrentPageIndex + 1);
        }

        /// <summary>
        /// Resets the collection pointer back to before the first page.
        /// </summary>
        public void Reset()
        {
            this._pageIndex = -1;
        }

        #endregion
    }
}
