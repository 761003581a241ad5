using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared.Properties;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Provides an enumerator on a paged collection of <see cref="DataTable"/> rows, each page corresponding to one MoveNext step.
    /// </summary>
    public class ComplexCollectionEnumerator : IDataCollectionEnumerator
    {
        private ComplexCollectionCriteria _criteria;
        private Dictionary<Type, Type> _dataConversions;
        private LocalizationInfo _localizationInfo;
        private ComplexDataServiceCollection _collection;
        private Int32? _pageCount;
        private Int32? _maxPageSize;
        private Int32 _pageIndex = -1;
        private Int32 _totalRecordCount = -1;
        private DataTable _currentPage;

        /// <summary>
        /// Creates a data collection enumerator.
        /// </summary>
        /// <param name="criteria">The criteria for selection of data collection.</param>
        /// <param name="dataConversions">The data conversions mapping for type conversion.</param>
        /// <param name="localizationInfo">The localization information for localization of service methods.</param>
        public ComplexCollectionEnumerator(ComplexCollectionCriteria criteria, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo)
        {
            this._criteria = criteria;
            // Every fetch carries Cleanup until disposal switches it to Dispose, which asks the
            // server to release the cached result set.
            this._criteria.Cleanup = ComplexCollectionCleanup.Cleanup; // Tell server to do cleanup on disposal of the collection.
            this._dataConversions = dataConversions;
            this._localizationInfo = localizationInfo;
            this._pageIndex = -1;
        }

        /// <summary>
        /// Moves the enumerator to the page at the specified index.
        /// </summary>
        /// <param name="pageIndex">The page index.</param>
        /// <returns><b>True</b> if the new index was valid and the enumerator was moved.</returns>
        public bool MoveToPage(int pageIndex)
        {
            // Negative indexes clamp to 0, so MoveToPage(-3) lands on the first page rather than
            // failing.
            this._pageIndex = Math.Max(0, pageIndex);
            // The server counts pages from 1, so index 0 requests page 1 and index 4 requests page
            // 5.
            this._criteria.CollectionCriteria.PageNumber = this._pageIndex + 1;
            // Dropping the cached page and collection forces the next read to fetch the new page
            // from the server. The paging GUID in the criteria stays set, so the server result set
            // is reused.
            this._currentPage = null;
            this._collection = null;

            // Reading PageCount here can itself trigger the first server fetch, which will throw
            // if the server returns no collection.
            return (this._pageIndex < this.PageCount);
        }

        /// <summary>
        /// Gets the current page index for the enumerator.
        /// </summary>
        public int CurrentPageIndex
        {
            get { return this._pageIndex; }
        }

        /// <summary>
        /// Gets the number of pages in the collection.
        /// </summary>
        public int PageCount
        {
            get 
            {
                if (!this._pageCount.HasValue)
                {
                    this._pageCount = this.Collection.TotalPages;
                }
                return this._pageCount.Value;
            }
        }

        /// <summary>
        /// Gets the maximum number of records for a page.
        /// </summary>
        public int MaxPageSize
        {
            get 
            {
                if (!this._maxPageSize.HasValue)
                {
                    this._maxPageSize = this.Collection.PageSize;
                }
                return this._maxPageSize.Value;
            }
        }

        /// <summary>
        /// Gets the total count of records in the data collection.
        /// </summary>
        public int TotalRecordCount
        {
            get 
            {
                if (this._totalRecordCount < 0)
                {
                    this._totalRecordCount = this.Collection.TotalPrimaryRows;
                }
                return this._totalRecordCount; 
            }
        }

        /// <summary>
        /// Gets the currently selected <see cref="DataTable"/> rows.
        /// </summary>
        public DataTable Current
        {
            get 
            {
                if (this._currentPage == null)
                {
                    // The first table of the fetched data set holds the rows of the current page.
                    this._currentPage = this.Collection.GetDataSet(true, true).Tables[0];
                }
                return this._currentPage; 
            }
        }

        /// <summary>
        /// Releases all resources held/used by this collection enumerator.
        /// </summary>
        public void Dispose()
        {
            this.DisposeCollection();
        }
        
        #region IEnumerator Members

        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        /// <summary>
        /// Moves the enumerator to the next page in the collection.
        /// </summary>
        public bool MoveNext()
        {
            return this.MoveToPage(this.CurrentPageIndex + 1);
        }

        /// <summary>
        /// Resets the enumerator, allowing paging to be re-initiated.
        /// </summary>
        public void Reset()
        {
            // Reset leaves the cached collection and page in place. The next MoveNext moves to
            // index 0 and discards them.
            this._pageIndex = -1;
        }

        #endregion

        /// <summary>
        /// Gets the complex data service collection containing the paged rows.
        /// </summary>
        protected virtual ComplexDataServiceCollection Collection
        {
            get 
            {
                if (this._collection == null)
                {
                    // The server call can hand back the collection directly, wrap it in a
                    // ServerResult, or return an Exception object instead of throwing it.
                    object result = ClientServerConnection.Instance.FindComplexCollection(this._criteria, this._dataConversions, this._localizationInfo);
                    if (result is ServerResult)
                    {
                        this._collection = ((ServerResult)result).OperationResult as ComplexDataServiceCollection;
                    }
                    else
                    {
                        this._collection = result as ComplexDataServiceCollection;
                    }

                    if (this._collection != null) // OK, the collection was retrieved...
                    {
                        // Storing the paging GUID in the criteria lets later page requests and the
                        // final dispose request refer to the same server-side result set.
                        this._criteria.PagingGuid = this._collection.PagingGuid;

                        // This blocks the calling thread until the collection reports it is
                        // complete, polling every 50 ms with no timeout.
                        while (!this._collection.CompleteComplexCollection)
                        {
                           Thread.Sleep(50); 
                        }
                    }
                    else
                    {
                        // No collection was obtained, so any error the server passed back is
                        // rethrown, preferring the ServerResult exception over its fault.
                        if (result is Exception)
                        {
                            throw ((Exception)result);
                        }
                        else if (result is ServerResult)
                        {
                            if (((ServerResult)result).Exception != null)
                            {
                                throw ((ServerResult)result).Exception;
                            }
                            else
                            {
                                throw new DataServiceException(((ServerResult)result).Fault);
                            }
                        }
                        else
                        {
                            throw new Exception(Resources.ErrorServerConnection);
                        }
                    }
                }
                return this._collection; 
            }
        }

        /// <summary>
        /// This releases only the local copy. The server keeps the paged results while the paging
        /// GUID remains set.
        /// </summary>
        private void DisposePage()
        {
           this._currentPage = null;

           if (this._collection != null)
           {
              this._collection.Dispose();
              this._collection = null;
           }
        }

        private void DisposeCollection()
        {
           this.DisposePage();

           // Let server dispose collection...
           if (!String.IsNullOrEmpty(this._criteria.PagingGuid))
           {
              this._criteria.Cleanup = ComplexCollectionCleanup.Dispose;
              ClientServerConnection.Instance.FindComplexCollection(this._criteria, this._dataConversions, this._localizationInfo);
              this._criteria.PagingGuid = null;
           }
        }
   }
}
