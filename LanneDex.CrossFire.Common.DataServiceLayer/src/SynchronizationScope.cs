/*
 * Models a synchronization scope: a named persistent object whose child SynchronizationTable
 * objects live in the base object's Container. ScopeTables returns a thin IList view over that
 * Container, and the provisioning flag, Compare and ToString all work through that view. When
 * Initialize is asked to load the aggregate collection, it fetches every table whose
 * SynchronizationScopeId equals this scope's ObjectID and marks each one as not needing
 * provisioning before the base initialization runs. Names are stored in upper case, and audit info
 * is turned off by returning null.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using System.Runtime.Serialization;
    using System.Data.SqlClient;
    using System.Transactions;

    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class SynchronizationScope : DataServiceObject 
    {      
        /// <summary>
        /// Keeps no items of its own: every call reads or changes the parent's Container, so a
        /// change made through one helper is seen by every other helper and by the parent. Indexes
        /// and Count are positions in the whole Container, while Contains and the generic
        /// enumerator skip entries that are not SynchronizationTable.
        /// </summary>
        public class ScopeTableHelper: IList<SynchronizationTable>
        {
            private readonly SynchronizationScope _parent;

            internal ScopeTableHelper(SynchronizationScope parent)
            {
                _parent = parent;
            }

            /// <summary>
            /// Linear scan with ==; returns the first matching position or -1, so a table at
            /// position 2 gives 2.
            /// </summary>
            public int IndexOf(SynchronizationTable item)
            {
                for (int i = 0; i < _parent.Container.Count; i++)
                {
                    if (_parent.Container[i] == item)
                    {
                        return i;
                    }
                }

                return -1;
            }

            public void Insert(int index, SynchronizationTable item)
            {
                _parent.Container.Insert(index, item);
            }

            public void RemoveAt(int index)
            {
                _parent.Container.RemoveAt(index);
            }

            public SynchronizationTable this[int index]
            {
                get
                {
                    // The as cast yields null for an entry that is not a SynchronizationTable
                    // instead of throwing.
                    return _parent.Container[index] as SynchronizationTable;
                }
                set
                {
                    _parent.Container[index] = value;
                }
            }

            /// <summary>
            /// Ignores an item that Container already holds, so adding the same table twice leaves
            /// one entry.
            /// </summary>
            public void Add(SynchronizationTable item)
            {
                if (!_parent.Container.Contains(item))
                {
                    _parent.Container.Add(item);
                }
            }

            public void Clear()
            {
                _parent.Container.Clear();
            }

            /// <summary>
            /// Only SynchronizationTable entries are compared, using ==; an empty Container gives
            /// false.
            /// </summary>
            public bool Contains(SynchronizationTable item)
            {
                bool found = false;

                foreach (var dso in _parent.Container.OfType<SynchronizationTable>())
                {
                    found = item == dso;
                    if (found)
                    {
                        break;
                    }
                }

                return found;
            }

            public void CopyTo(SynchronizationTable[] array, int arrayIndex)
            {
                _parent.Container.CopyTo(array, arrayIndex);
            }

            public int Count
            {
                get { return _parent.Container.Count; }
            }

            public bool IsReadOnly
            {
                get { return _parent.Container.IsReadOnly; }
            }

            /// <summary>
            /// Relies on IndexOf, so the same == comparison decides which entry goes, and only the
            /// first match is removed.
            /// </summary>
            public bool Remove(SynchronizationTable item)
            {
                int index = IndexOf(item);

                if (index < 0)
                {
                    return false;
                }

                _parent.Container.RemoveAt(index);
                return true;
            }

            public IEnumerator<SynchronizationTable> GetEnumerator()
            {
                return _parent.Container.OfType<SynchronizationTable>().GetEnumerator();
            }

            /// <summary>
            /// Unlike the generic enumerator, this one yields every Container entry, including any
            /// that are not SynchronizationTable.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return _parent.Container.GetEnumerator();
            }

            /// <summary>
            /// Unlike Add, this does not skip tables already present. It drops null items, gives
            /// each table the parent's Aggregate when the parent has one, and throws
            /// ArgumentNullException for a null list.
            /// </summary>
            internal void AddRange(IList<SynchronizationTable> otherCollection)
            {
                if (otherCollection == null)
                {
                    throw new ArgumentNullException("otherCollection");
                }

                foreach (var dso in otherCollection.Where(table => table != null))
                {
                    if (_parent.Aggregate != null)
                    {
                        dso.Aggregate = _parent.Aggregate;
                    }

                    _parent.Container.Add(dso);
                }
            }            
        }

        #region Public Properties

        /// <summary>
        /// Each read builds a new helper around this scope; the helper holds only the parent
        /// reference, so there is no separate state to keep in step.
        /// </summary>
        public ScopeTableHelper ScopeTables
        {
            get 
            {
                return new ScopeTableHelper(this);
            }
        }

        /// <summary>
        /// Reads true when at least one table needs provisioning and false for a scope with no
        /// tables; setting it writes the same value to every table.
        /// </summary>
        public bool ScopeNeedsProvisioning
        {
            get
            {
                return ScopeTables.Any(t => t.TableNeedsProvisioning);
            }

            set
            {
                foreach (SynchronizationTable t in ScopeTables)
                {
                    t.TableNeedsProvisioning = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return "SyncScope: " + ScopeName;
        }

        [PersistentProperty("ObjectID", DbType.Int32, false, true, PrimaryKey = true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public virtual Int32 ObjectID
        {
            get
            {
                object id = this["ObjectID"];
                if (id == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)id;
                }
            }
        }

        [PersistentProperty("ScopeName", DbType.String, 100, false, IsIndex = true )]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditRead | NoAuditDetailAttributeOptions.AuditCUD)]
        public string ScopeName
        {
            get
            {
                object scopeName = this["ScopeName"];
                if (scopeName == null)
                {
                    return string.Empty;
                }
                else
                {
                    return (string)scopeName;
                }
            }

            set
            {
                // Names are stored in upper case, so setting "orders" stores "ORDERS"; a null
                // value throws NullReferenceException from ToUpperInvariant.
                this["ScopeName"] = value.ToUpperInvariant();
            }
        }

        protected internal override void Initialize(bool loadAggregateCollection)
        {
            if (loadAggregateCollection)
            {
                // A PageSize of Int32.MaxValue with page 1 asks for all matching tables in a
                // single page; the ? placeholder takes this scope's ObjectID.
                LanneDex.CrossFire.Common.Core.CollectionCriteria CritSet = new CollectionCriteria(typeof(SynchronizationTable).FullName,
                    "SynchronizationScopeId=?", ObjectID) { PageSize = Int32.MaxValue, PageNumber = 1 };

                // The collection is disposed when the block ends, after its tables have been
                // copied into Container; if the as cast yields null, nothing is added.
                using (DataServiceCollection CollectionValues = ClientServerConnection.Instance.FindCollection(CritSet) as DataServiceCollection)
                {
                    if (CollectionValues != null)
                    {
                        foreach (var dso in CollectionValues.OfType<SynchronizationTable>())
                        {
                            // Tables read from storage are marked as not needing provisioning,
                            // then added to Container directly, which bypasses the duplicate check
                            // in ScopeTableHelper.Add.
                            dso.TableNeedsProvisioning = false;
                            Container.Add(dso);
                        }
                    }
                }                
            }

            // Runs only after any tables have been loaded into Container.
            base.Initialize(loadAggregateCollection);
        }        

        internal bool Compare(SynchronizationScope otherScope)
        {
            // Counts are compared first as a quick reject, so 3 tables against 2 returns false
            // without scanning; after that, each table here must be found in the other scope using
            // ==.
            if (otherScope.ScopeTables.Count != ScopeTables.Count)
            {
                return false;
            }

            return ScopeTables.All(t => otherScope.ScopeTables.Contains(t));
        }

        protected internal override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Returns null on every call, so this type supplies no audit info.
            return null;
        }
	}
}
