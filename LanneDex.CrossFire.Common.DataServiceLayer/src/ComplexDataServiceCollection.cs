/*
 * Groups several DataServiceCollection objects, each with its own DataTable, into one DataSet and
 * links those tables with DataRelations built from named mappings. Internal methods add and remove
 * collections, mappings and tables, while the public IList surface is read-only and its mutators
 * throw NotSupportedException. GetDataSet rebuilds the shared DataSet from the current collections
 * on each call and can add relations from the mappings. Paging totals such as row count, page size
 * and a paging identifier travel with the object as data-contract members, and Dispose releases
 * the child collections and the DataSet.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Core;
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class ComplexDataServiceCollection : IComplexDataServiceCollection, IList<IDataServiceCollection>, IDisposable
    {
        /// <summary>
        /// Member collections in the order they were added; the IList indexer, IndexOf and
        /// enumeration all use this order.
        /// </summary>
        [DataMember]
        private List<DataServiceCollection> _collections;

        /// <summary>
        /// Relation mappings keyed by MappingName; the dictionary is created on the first
        /// AddDataServiceCollectionMapping call, so it can stay null.
        /// </summary>
        [DataMember]
        private Dictionary<string, DataServiceCollectionMapping> _mappings;

        [DataMember]
        private bool _disposed;

        /// <summary>
        /// Not a data member, so a deserialized instance starts with no DataSet; GetDataSet creates
        /// one when this is null.
        /// </summary>
        private DataSet _dataSet;

        /// <summary>
        /// The finalizer passes false, so only the references are dropped and no managed child
        /// objects are disposed from the finalizer thread.
        /// </summary>
        ~ComplexDataServiceCollection()
        {
            if (trace.TraceInfo)
            {
                Trace.WriteLine(
                    string.Format(CultureInfo.CurrentCulture, "~ComplexDataServiceCollection({0})", this.GetType().FullName),
                    "Destructor");
            }

            this.Dispose(false);
        }

        #region Constructor

        public ComplexDataServiceCollection()
        {
            if (trace.TraceInfo)
            {
                Trace.WriteLine(
                    string.Format(CultureInfo.CurrentCulture, "ComplexDataServiceCollection({0})", this.GetType().FullName),
                    "Constructor");
            }

            this._collections = new List<DataServiceCollection>();
            this._dataSet = new DataSet();
            // Invariant locale keeps sorting and comparisons in the set independent of the current
            // thread culture.
            this._dataSet.Locale = CultureInfo.InvariantCulture;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Linear scan that returns the first collection whose ItemType equals the given type, or
        /// null when none matches.
        /// </summary>
        private DataServiceCollection FindCollectionByType(Type type)
        {
            DataServiceCollection result = null;
            for (int i = 0; i < this._collections.Count; i++)
            {
                if (this._collections[i].ItemType == type)
                {
                    result = this._collections[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// True only when every member collection reports CompleteCollection; with no collections
        /// the loop never runs and the result is true.
        /// </summary>
        public bool CompleteComplexCollection
        {
            get
            {
                for (int index = 0; index < this._collections.Count; index++)
                {
                    if (!this._collections[index].CompleteCollection)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public int TotalPrimaryRows
        {
            get
            {
                return this._totalPrimaryRows;
            }

            set
            {
                this._totalPrimaryRows = value;
            }
        }

        public string PagingGuid
        {
            get
            {
                return this._pagingGuid;
            }

            set
            {
                this._pagingGuid = value;
            }
        }

        public int TotalRowsInAllPages
        {
            get
            {
                return this.TotalPrimaryRows;
            }
        }

        public int PageSize
        {
            get
            {
                return this._pageSize;
            }

            set
            {
                this._pageSize = value;
            }
        }

        /// <summary>
        /// Ceiling division of the row total by PageSize, e.g. 25 rows with PageSize 10 gives (25 +
        /// 9) / 10 = 3 pages. Zero rows gives 0 without dividing, but with rows present a PageSize
        /// of 0 makes the integer division throw DivideByZeroException.
        /// </summary>
        public int TotalPages
        {
            get
            {
                if (this.TotalRowsInAllPages == 0)
                {
                    return 0;
                }

                return (this.TotalRowsInAllPages + this.PageSize - 1) / this.PageSize;
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            if (trace.TraceInfo)
            {
                Trace.WriteLine("ComplexDataServiceCollection.Dispose() Method");
            }

            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing is true from Dispose and false from the finalizer. Child collections and the
        /// DataSet are disposed only in the first case; both paths null the fields, and a second
        /// call skips the cleanup because _disposed is already set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (trace.TraceInfo)
            {
                Trace.WriteLine(
                    string.Format(
                        CultureInfo.CurrentCulture, "ComplexDataServiceCollection.Dispose({0})", disposing),
                    "Method");
            }

            if (!this._disposed)
            {
                if (disposing)
                {
                    for (int i = 0; i < this._collections.Count; i++)
                    {
                        (this._collections[i]).Dispose();
                    }

                    if (this._dataSet != null)
                    {
                        this._dataSet.Dispose();
                    }
                }

                this._dataSet = null;
                this._collections = null;
            }

            this._disposed = true;
        }

        #endregion

        #region Internal Properties and Methods

        /// <summary>
        /// Assigning through the indexer replaces any earlier mapping with the same MappingName
        /// instead of throwing on the duplicate key.
        /// </summary>
        internal void AddDataServiceCollectionMapping(DataServiceCollectionMapping mapping)
        {
            if (this._mappings == null)
            {
                this._mappings = new Dictionary<string, DataServiceCollectionMapping>();
            }

            this._mappings[mapping.MappingName] = mapping;
        }

        /// <summary>
        /// Returns null only when no mapping has ever been added; once the dictionary exists, an
        /// unknown name makes the Dictionary indexer throw KeyNotFoundException.
        /// </summary>
        internal DataServiceCollectionMapping GetDataServiceCollectionMapping(String mappingName)
        {
            if (this._mappings != null)
            {
                return this._mappings[mappingName];
            }

            return null;
        }

        public DataSet GetDataSet(bool applyDataRelations)
        {
            return this.GetDataSet(applyDataRelations, false);
        }

        /// <summary>
        /// Returns the same DataSet instance held by this object, not a copy, so callers share its
        /// tables with the member collections.
        /// </summary>
        public DataSet GetDataSet(bool applyDataRelations, bool nestedRelations)
        {
            if (this._dataSet == null)
            {
                this._dataSet = new DataSet();
                this._dataSet.Locale = CultureInfo.InvariantCulture;
            }
            else
            {
                // Relations are cleared before tables because each relation refers to columns of
                // those tables.
                this._dataSet.Relations.Clear();
                this._dataSet.Tables.Clear();
            }

            foreach (DataServiceCollection collection in this._collections)
            {
                // The view's sort string is captured before the table joins the set and is written
                // back afterwards by looking the table up by name, so the ordering the collection
                // had carries over. That lookup assumes table names are unique within the set.
                string tempSort = collection.DataTable.DefaultView.Sort;
                this._dataSet.Tables.Add(collection.DataTable);
                this._dataSet.Tables[collection.DataTable.TableName].DefaultView.Sort = tempSort;
            }

            if (applyDataRelations && this._mappings != null)
            {
                foreach (DataServiceCollectionMapping mapping in this._mappings.Values)
                {
                    // Tables are found by the mapping's type full names, so each collection's
                    // table is expected to be named after its item type's full name.
                    DataColumn[] parentColumns = new DataColumn[mapping.ParentLinkProperties.Length];
                    DataColumn[] childColumns = new DataColumn[mapping.ChildLinkProperties.Length];

                    // Columns are paired by position, and the loop length comes from the parent
                    // side, so the child list must have at least as many entries.
                    for (int i = 0; i < mapping.ParentLinkProperties.Length; i++)
                    {
                        parentColumns[i] = this._dataSet.Tables[mapping.ParentTypeFullName].Columns[mapping.ParentLinkProperties[i]];
                        childColumns[i] = this._dataSet.Tables[mapping.ChildTypeFullName].Columns[mapping.ChildLinkProperties[i]];
                    }

                    try
                    {
                        // Passing false for createConstraints links the tables without adding
                        // unique or foreign-key constraints, so rows that do not match are still
                        // allowed.
                        DataRelation relation = new DataRelation(mapping.MappingName, parentColumns, childColumns, false);
                        relation.Nested = nestedRelations;
                        this._dataSet.Relations.Add(relation);
                    }
                    catch (NullReferenceException)
                    {
                    }
                    catch (ArgumentNullException)
                    {
                        // Guard against null parameters
                    }
                }
            }

            // Binary remoting format makes the set serialize in binary instead of XML when it is
            // passed through serialization.
            this._dataSet.RemotingFormat = SerializationFormat.Binary;
            return this._dataSet;
        }

        internal DataSet DataSet
        {
            get { return this._dataSet; }
            set { this._dataSet = value; }
        }

        /// <summary>
        /// Throws ArgumentException when no member collection has the given item type. The DataSet
        /// picks up the new table on the next GetDataSet call, which rebuilds its tables from the
        /// collections.
        /// </summary>
        internal void UpdateCollectionDataTable(Type type, DataTable newDataTable)
        {
            DataServiceCollection collection = this.GetCollection(type) as DataServiceCollection;
            if (collection == null)
            {
                throw new ArgumentException("Invalid Collection Type Specified.", "type");
            }

            collection.DataTable = newDataTable;
        }

        /// <summary>
        /// Contains uses the list's equality check, and a collection already present raises
        /// ArgumentException whose message is its item type's full name. The table is added to the
        /// set at the same time.
        /// </summary>
        internal void AddCollection(DataServiceCollection collection)
        {
            if (!this._collections.Contains(collection))
            {
                this._collections.Add(collection);
                this._dataSet.Tables.Add(collection.DataTable);
            }
            else
            {
                throw new ArgumentException(collection.ItemType.FullName);
            }
        }

        internal void RemoveCollection(String collectionTypeFullName)
        {
            // Names are gathered first and removed in a second loop because removing dictionary
            // entries while enumerating Values would throw InvalidOperationException.
            List<String> mappingsToDelete = new List<String>();
            if (this._mappings != null)
            {
                foreach (DataServiceCollectionMapping mapping in this._mappings.Values)
                {
                    // A mapping is dropped when the type is either its parent or its child, so no
                    // relation is left pointing at a removed table.
                    if ((String.Compare(mapping.ParentTypeFullName, collectionTypeFullName) == 0) ||
                        (String.Compare(mapping.ChildTypeFullName, collectionTypeFullName) == 0))
                    {
                        mappingsToDelete.Add(mapping.MappingName);
                    }
                }
            }
            for (int i = 0; i < mappingsToDelete.Count; i++)
            {
                this._mappings.Remove(mappingsToDelete[i]);
                // Relations may not exist yet when GetDataSet was never called with relations
                // enabled, so each one is removed only if the set holds that name.
                if ((this._dataSet.Relations != null) &&
                    (this._dataSet.Relations.Contains(mappingsToDelete[i])))
                {
                    this._dataSet.Relations.Remove(mappingsToDelete[i]);
                }
            }
            
            // Now, find the collection.
            for (int i = 0; i < this._collections.Count; i++)
            {
                DataServiceCollection collection = this._collections[i];

                // Only the first collection with a matching item type name is disposed and
                // removed; the loop stops there, so the changed indexes are never used.
                if (String.Compare(collection.ItemType.FullName, collectionTypeFullName) == 0)
                {
                    collection.Dispose();
                    this._collections.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Turns the table name into a type through WhereClause.GetTypeFromTableName and
        /// TypeManager, then reports whether that collection carries a non-empty WhereClause.
        /// </summary>
        internal bool HasQueryAssociated(String collectionType)
        {
            DataServiceCollection collection = 
                this.GetCollection(TypeManager.Instance[WhereClause.GetTypeFromTableName(collectionType)]) as DataServiceCollection;
            return !String.IsNullOrEmpty(collection.WhereClause);
        }

        #endregion

        #region IList<DataServiceCollection> Implementation

        #region Private fields

        /// <summary>
        /// Shared by all instances; its level decides whether the Trace.WriteLine calls in this
        /// class produce output.
        /// </summary>
        private static TraceSwitch trace =
            new TraceSwitch("ComplexDataServiceCollection", "DataSet backed collection of DataServiceCollection objects.");
        [DataMember]
        private int _totalPrimaryRows;
        [DataMember]
        private string _pagingGuid;
        [DataMember]
        private int _pageSize;

        #endregion

        #region IList<DataServiceCollection> methods

        /// <summary>
        /// An item that is not a DataServiceCollection becomes null through the cast and is
        /// reported as -1.
        /// </summary>
        public int IndexOf(IDataServiceCollection item)
        {
            return this._collections.IndexOf(item as DataServiceCollection);
        }

        /// <summary>
        /// Mutating IList members are hidden from IntelliSense and designers, and each one logs at
        /// error level before throwing NotSupportedException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        void IList<IDataServiceCollection>.Insert(int index, IDataServiceCollection item)
        {
            Trace.WriteLineIf(
                trace.TraceError,
                string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
            throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        void IList<IDataServiceCollection>.RemoveAt(int index)
        {
            Trace.WriteLineIf(
                trace.TraceError,
                string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
            throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
        }

        /// <summary>
        /// Reads go straight to the internal list, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException; any set attempt throws NotSupportedException.
        /// </summary>
        public IDataServiceCollection this[int index]
        {
            get
            {
                return this._collections[index];
            }

            set
            {
                Trace.WriteLineIf(
                    trace.TraceError,
                    string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
                throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
            }
        }

        /// <summary>
        /// Returns the first collection whose ItemType equals the given type, or null. It is used
        /// by UpdateCollectionDataTable and HasQueryAssociated.
        /// </summary>
        public IDataServiceCollection GetCollection(Type type)
        {
            foreach (IDataServiceCollection collection in this._collections)
            {
                if (collection.ItemType == type)
                {
                    return collection;
                }
            }

            return null;
        }

        #endregion

        #region ICollection<DataServiceCollection> Members

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        void ICollection<IDataServiceCollection>.Add(IDataServiceCollection value)
        {
            Trace.WriteLineIf(
                trace.TraceError,
                string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
            throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
        }

        /// <summary>
        /// Empties only the list of collections; tables already in the DataSet remain until
        /// GetDataSet rebuilds it.
        /// </summary>
        public void Clear()
        {
            this._collections.Clear();
        }

        public bool Contains(IDataServiceCollection item)
        {
            return this._collections.IndexOf(item as DataServiceCollection) >= 0;
        }

        /// <summary>
        /// A null array raises ArgumentException, and every element is written starting at
        /// arrayIndex, e.g. 3 collections with arrayIndex 2 fill slots 2, 3 and 4. An array too
        /// short makes SetValue throw.
        /// </summary>
        public void CopyTo(IDataServiceCollection[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentException(Properties.Resources.INVALID_PARAMETERS);
            }

            for (int count = 0; count < this.Count; count++)
            {
                array.SetValue(this._collections[count], arrayIndex + count);
            }
        }

        public int Count
        {
            get { return this._collections.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        bool ICollection<IDataServiceCollection>.Remove(IDataServiceCollection item)
        {
            Trace.WriteLineIf(
                trace.TraceError,
                string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
            throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
        }

        #endregion

        #region IEnumerable<DataServiceCollection> Members

        public IEnumerator<IDataServiceCollection> GetEnumerator()
        {
            return new ComplexDataServiceCollectionEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new ComplexDataServiceCollectionEnumerator(this);
        }

        /// <summary>
        /// Reads through the owner's indexer at each step instead of copying the list, so it sees
        /// current contents but only up to the count taken when it was created.
        /// </summary>
        private class ComplexDataServiceCollectionEnumerator : MarshalByRefObject, IEnumerator<IDataServiceCollection>
        {
            #region Private fields

            private int _currPos;
            private int _objectCount;
            private ComplexDataServiceCollection _collection;

            #endregion
            public ComplexDataServiceCollectionEnumerator(ComplexDataServiceCollection collection)
            {
                this._collection = collection;
                // Starts before the first element, so Current is invalid until MoveNext has
                // returned true.
                this._currPos = -1;
                // With the count fixed here, items added later are not visited, and a list that
                // shrinks makes Current throw from the indexer.
                this._objectCount = collection.Count;
            }

            public void Reset()
            {
                this._currPos = -1;
            }

            public IDataServiceCollection Current
            {
                get
                {
                    // Before the first MoveNext, or once MoveNext has returned false, Current
                    // throws InvalidOperationException instead of returning a stale item.
                    if ((this._currPos < 0) || (this._currPos >= this._objectCount))
                    {
                        throw new InvalidOperationException(Properties.Resources.COLLECTION_POSITION);
                    }

                    return this._collection[this._currPos];
                }
            }

            public bool MoveNext()
            {
                // Advances first and then compares, e.g. with 2 items the calls return true, true,
                // false, and the position stays past the end afterwards.
                return ++this._currPos < this._objectCount;
            }

            object IEnumerator.Current
            {
                get { return this.Current; }
            }


            /// <summary>
            /// The enumerator holds nothing to release; this only suppresses finalization to meet
            /// the IEnumerator contract.
            /// </summary>
            public void Dispose()
            {
                GC.SuppressFinalize(this);
            }

        }

        #endregion

    }

    #endregion
}
