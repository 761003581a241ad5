/*
 * Wraps another paged data enumerator, passing navigation calls and page counts straight through,
 * but returning each page only after a subclass's ApplyFilter has transformed it. The filtered
 * table is built on the first read of Current and cached until MoveToPage, MoveNext, Reset or
 * Dispose clears it.
 */
using System.Collections;
using System.Data;

namespace LanneDex.CrossFire.Common.Shared
{
    public abstract class FilteredCollectionEnumerator : IDataCollectionEnumerator
    {
        // members
        IDataCollectionEnumerator _collectionEnumerator;
        /// <summary>
        /// Filtered copy of the inner enumerator's current page; null means not yet filtered for
        /// the present position.
        /// </summary>
        DataTable _currentPage;

        // constructor
        public FilteredCollectionEnumerator(IDataCollectionEnumerator collectionEnumerator)
        {
            _collectionEnumerator =  collectionEnumerator;
        }

        // IDataCollectionEnumerator
        public bool MoveToPage(int pageIndex)
        {
            // Cleared before moving so Current cannot return the previous page's filtered result.
            _currentPage = null;
            return _collectionEnumerator.MoveToPage(pageIndex);
        }

        public int CurrentPageIndex
        {
            get
            {
                return _collectionEnumerator.CurrentPageIndex;
            }
        }

        public int PageCount
        {
            get
            {
                return _collectionEnumerator.PageCount;
            }
        }

        public int MaxPageSize
        {
            get
            {
                return _collectionEnumerator.MaxPageSize;
            }
        }

        public int TotalRecordCount
        {
            get
            {
                return _collectionEnumerator.TotalRecordCount;
            }
        }

        public DataTable Current
        {
            get 
            {
                // If ApplyFilter returns null, nothing is cached and the filter runs again on the
                // next read.
                return _currentPage ?? (_currentPage = ApplyFilter(_collectionEnumerator.Current));
            }
        }

        public void Dispose()
        {
            _currentPage = null;
            // The wrapped enumerator is disposed here, so this wrapper takes ownership of it.
            _collectionEnumerator.Dispose();
        }

        object IEnumerator.Current
        {
            // Non-generic callers also receive the filtered page, not the raw one.
            get { return Current; }
        }

        public bool MoveNext()
        {
            _currentPage = null;
            return _collectionEnumerator.MoveNext();
        }

        public void Reset()
        {
            _currentPage = null;
            _collectionEnumerator.Reset();
        }

        // abstract methods
        protected abstract DataTable ApplyFilter(DataTable currentPage); 
    }
}
