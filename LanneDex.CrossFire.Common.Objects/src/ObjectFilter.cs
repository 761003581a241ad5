/*
 * Restricts which objects a view shows by combining a list of application layout filter items
 * (partitions and groups) with a maintenance-mode setting, either by rewriting a QueryExpression
 * or by testing one object key at a time. Enabled items are expanded lazily into a cached set of
 * partition IDs, with group items resolved through a server lookup of their members, and the cache
 * is discarded whenever items change so the next read rebuilds it. Changes to the item list and
 * cache are made under a lock on _filterKey, and FilterUpdated is raised after a change unless the
 * filter is loading. Only the key, item list and the two settings properties are data members; the
 * cache and the loading flag are rebuilt or defaulted after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{

   /// <summary>
   /// Implementation of the IObjectFilter. The class supports data contract
   /// serialization.
   /// </summary>
   [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
   public class ObjectFilter : IObjectFilter
   {
      #region Private members

      /// <summary>
      /// The filter key is both the filter's identity and the lock object guarding the item list
      /// and partition cache; every constructor, including the copy constructor, creates a new one.
      /// </summary>
      [DataMember]
      private ObjectKey _filterKey;
      /// <summary>
      /// Items are kept in insertion order; AddFilter rejects an item that Equals one already
      /// present.
      /// </summary>
      [DataMember]
      private List<IApplicationLayoutFilterItem> _filterList;
      /// <summary>
      /// Null means not built yet or invalidated; after building, an empty set means no partition
      /// restriction, as IsPartitionFilterEmpty, IsObjectFilteredOut and AdjustQueryExpression all
      /// treat it that way.
      /// </summary>
      private HashSet<int> _partitionFilter;
      // Used to avoid unnecessary updates when filter is loaded from the application layout
      private bool _loading;

      #endregion

      #region Constructors & cloning

      /// <summary>
      /// A new filter has no items, ShowAll and IsPartitionFilter left false, so it restricts
      /// nothing.
      /// </summary>
      public ObjectFilter()
      {
         _filterKey = new ObjectKey(typeof(ObjectFilter), Guid.NewGuid());
         _filterList = new List<IApplicationLayoutFilterItem>();
         ShowMaintenanceObject = ApplicationLayoutMaintenanceValues.ShowAll;
      }

      /// <summary>
      /// The chained default constructor runs first, then LoadFilter turns on partition filtering
      /// and adds the layout's items.
      /// </summary>
      public ObjectFilter(IApplicationLayout appLayout)
         : this()
      {
         LoadFilter(appLayout);
      }

      /// <summary>
      /// The copy gets a new key and no partition cache; the cache is rebuilt from the copied items
      /// on first use.
      /// </summary>
      public ObjectFilter(ObjectFilter source, bool preserveDedicated = true)
      {
         _filterKey = new ObjectKey(typeof(ObjectFilter), Guid.NewGuid());
         // Locking the source keeps its item list from changing while it is copied.
         lock (source._filterKey)
         {
            if (preserveDedicated)
            {
               // A shallow copy: both filters share the same item objects.
               _filterList = new List<IApplicationLayoutFilterItem>(source.FilterList);
            }
            else
            {
               // Each item is replaced by a new ApplicationLayoutFilterItem carrying only the key
               // and IsDedicated = false; other item properties keep whatever the
               // ApplicationLayoutFilterItem constructor gives them.
               _filterList = new List<IApplicationLayoutFilterItem>(source.FilterList.Select(
                                                      (IApplicationLayoutFilterItem filterItem) => 
                                                      { 
                                                         return new ApplicationLayoutFilterItem 
                                                                {
                                                                    FilterItemKey = filterItem.FilterItemKey, 
                                                                    IsDedicated = false 
                                                                }; 
                                                      }));
            }

            IsPartitionFilter = source.IsPartitionFilter;
            ShowMaintenanceObject = source.ShowMaintenanceObject;
         }
      }

      /// <summary>
      /// Copies settings from a given filter to give target filter
      /// </summary>
      /// <param name="targetFilter"></param>
      public void CopyTo(ObjectFilter targetFilter)
      {
         // The target receives this filter's item objects, not copies, its partition cache is
         // cleared for rebuilding, and a single FilterUpdated is raised on the target while this
         // filter's lock is still held.
         lock (_filterKey)
         {
            if (targetFilter != null)
            {
               // Disable "updating" flag, so filter will not fire update event after changes
               bool updating = targetFilter._loading;
               lock (targetFilter._filterKey)
               {
                  targetFilter._loading = true;
                  targetFilter.CleanPartitionFilter();
                  targetFilter._filterList.Clear();
                  targetFilter._filterList.AddRange(_filterList);
                  targetFilter.ShowMaintenanceObject = ShowMaintenanceObject;
                  targetFilter.IsPartitionFilter = IsPartitionFilter;
                  targetFilter._loading = updating;
               }
               // Notify about filter updates
               targetFilter.OnFilterUpdated();
            }
         }
      }

      #endregion

      #region Properties

      /// <summary>
      /// Determines whether this filter includes maintenance object selection option
      /// </summary>
      public bool IsMaintenanceFilter
      {
         get
         {
            // Any value other than ShowAll, that is ShowMaintenanceOnly or HideMaintenance, makes
            // maintenance mode part of the filter.
            return ShowMaintenanceObject != ApplicationLayoutMaintenanceValues.ShowAll;
         }
      }

      [DataMember]
      public ApplicationLayoutMaintenanceValues ShowMaintenanceObject { get; set; }

      /// <summary>
      /// When false, the partition cache is never built and both partition checks are skipped.
      /// </summary>
      [DataMember]
      public bool IsPartitionFilter { get; set; }

      /// <summary>
      /// Checks whether partition filter is empty
      /// </summary>
      public bool IsPartitionFilterEmpty
      {
         get
         {
            // Reading this property may build the cache, which can query the server for group
            // members.
            CheckPartitionFilter();
            return _partitionFilter == null || _partitionFilter.Count == 0;
         }
      }

      public IEnumerable<IApplicationLayoutFilterItem> FilterList
      {
         get
         {
            // Exposes the internal list itself rather than a copy.
            return _filterList;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Adds new filter to the list of application layout filters
      /// </summary>
      /// <param name="filter"></param>
      public void AddFilter(IApplicationLayoutFilterItem filter)
      {
         // The flag is set inside the lock and the event is raised after the lock is released, so
         // handlers run without holding it.
         bool update = false;
         lock (_filterKey)
         {
            // Null items and items equal to an existing one are ignored and raise no event.
            if (filter != null && 
               _filterList.FirstOrDefault((IApplicationLayoutFilterItem item) =>
                                          {
                                             return item.Equals(filter);
                                          }) == null)
            {
               _filterList.Add(filter);
               // The cached set is updated in place only when it is already built, the new item is
               // an enabled partition and the All partitions group is not selected; any other
               // addition, such as a group or a disabled partition, discards the cache so it is
               // rebuilt later.
               if (filter.FilterItemType == typeof(Partition) && filter.Enabled && _partitionFilter != null && !IsAllPartitionsGroupSelected())
               {
                  _partitionFilter.Add(filter.FilterItemID);
               }
               else
               {
                  CleanPartitionFilter();
               }
               update = true;
            }
         }
         if (update)
         {
            OnFilterUpdated();
         }
      }

      /// <summary>
      /// Removes filter from a list of object filters
      /// </summary>
      /// <param name="filter"></param>
      public void RemoveFilter(IApplicationLayoutFilterItem filter)
      {
         bool update = false;
         lock (_filterKey)
         {
            IApplicationLayoutFilterItem filterToRemove = _filterList.FirstOrDefault((item) =>
                                                                                     {
                                                                                         return item.Equals(filter);
                                                                                     });
            if (filterToRemove != null)
            {
               _filterList.Remove(filterToRemove);
               // Removing a partition or group item forces a rebuild of the cached set.
               if (filterToRemove.FilterItemType == typeof(Group) || filterToRemove.FilterItemType == typeof(Partition))
               {
                  CleanPartitionFilter();
               }
               update = true;
            }
         }
         if (update)
         {
            OnFilterUpdated();
         }
      }

      /// <summary>
      /// Uses settings of a given application layout to construct new filter
      /// </summary>
      /// <param name="appLayout"></param>
      private void LoadFilter(IApplicationLayout appLayout)
      {
         // IsPartitionFilter is forced to true whatever the layout holds, and the saved _loading
         // value is restored afterwards, so no FilterUpdated is raised during or after the load.
         ShowMaintenanceObject = appLayout.ShowMaintenanceObject;
         IsPartitionFilter = true;
         bool updating = _loading;
         _loading = true;
         // Only container elements that are filter items are taken, and AddFilter drops
         // duplicates.
         foreach (IApplicationLayoutFilterItem filter in appLayout.Container.OfType<IApplicationLayoutFilterItem>())
         {
            AddFilter(filter);
         }
         _loading = updating;
      }

      /// <summary>
      /// Checks whether partition filter has been already loaded
      /// and loads is if needed
      /// </summary>
      private void CheckPartitionFilter()
      {
         if (_partitionFilter == null)
         {
            LoadPartitionFilter();
         }
      }

      /// <summary>
      /// Builds partition filter
      /// </summary>
      private void LoadPartitionFilter()
      {
         // With partition filtering off, the cache stays null, so IsPartitionFilterEmpty reports
         // true.
         if (IsPartitionFilter)
         {
            lock (_filterKey)
            {
               // If the All partitions group is selected the set stays empty, which means no
               // restriction.
               _partitionFilter = new HashSet<int>();
               if (!IsAllPartitionsGroupSelected())
               {
                  // Disabled items are skipped; a partition item adds its own ID, and every other
                  // enabled item is treated as a group whose members are fetched from the server.
                  // Example: a group with members partition 3, partition 7 and a non-partition
                  // object gives {3, 7}, since AddPartitionFilter keeps only partition keys.
                  foreach (IApplicationLayoutFilterItem filter in FilterList.Where((item) => item.Enabled))
                  {
                     if (filter.FilterItemType == typeof(Partition))
                     {
                        AddPartitionFilter(filter.FilterItemKey);
                     }
                     else
                     {
                        IGroup group = DataUtilities.Downcast<IGroup>(ClientServerConnection.Instance.FindObject(filter.FilterItemKey, true));
                        foreach (GroupMember member in group.Container.OfType<GroupMember>())
                        {
                           AddPartitionFilter(member.MemberKey);
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Clean partition filter
      /// </summary>
      private void CleanPartitionFilter()
      {
         // Setting the cache to null makes the next CheckPartitionFilter rebuild it from the
         // current items.
         _partitionFilter = null;
      }

      /// <summary>
      /// Adds a new partition filter by reading the ID of partition
      /// from a given object key
      /// </summary>
      /// <param name="filter"></param>
      private void AddPartitionFilter(ObjectKey filter)
      {
         // Monitor locks are re-entrant, so taking this lock again inside LoadPartitionFilter does
         // not block.
         lock (_filterKey)
         {
            if (filter != null && 
                filter.ClassType == typeof(Partition) &&
                filter.Values != null &&
                filter.Values.Length > 0)
            {
               // The first key value is cast to int as the partition ID; the HashSet ignores
               // duplicates.
               _partitionFilter.Add((int)filter.Values[0]);
            }
         }
      }

      /// <summary>
      /// Fires an Update event notifying subscribers about filter
      /// updates
      /// </summary>
      private void OnFilterUpdated()
      {
         // Events are suppressed while _loading is set, as during LoadFilter.
         if (FilterUpdated != null && !_loading)
         {
            FilterUpdated(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Checks whether user has selected "All partitions" group
      /// </summary>
      /// <returns></returns>
      private bool IsAllPartitionsGroupSelected()
      {
         lock (_filterKey)
         {
            // Matches an enabled Group item whose first key value Utilities.IsAllObjectsGroup
            // accepts.
            return FilterList.FirstOrDefault((item) =>
                                             {
                                                return item.Enabled &&
                                                       item.FilterItemType == typeof(Group) &&
                                                       Utilities.IsAllObjectsGroup((int)(item.FilterItemKey).Values[0]);
                                             }) != null;
         }
      }

      /// <summary>
      /// Compares two object filters
      /// </summary>
      /// <param name="filter"></param>
      /// <returns></returns>
      public bool Equals(ObjectFilter filter)
      {
         // Filters differ if the argument is null, the item counts or maintenance settings differ,
         // or this filter has items while the argument is not a partition filter; only the
         // argument's IsPartitionFilter is examined.
         bool notEqual = filter == null ||
                        FilterList.Count() != filter.FilterList.Count() ||
                        ShowMaintenanceObject != filter.ShowMaintenanceObject ||
                        (FilterList.Count() > 0 && !filter.IsPartitionFilter);
         if (!notEqual)
         {
            // Items are matched by FilterItemKey only, ignoring order and Enabled. Example: {A, B}
            // equals {B, A} when the settings match.
            foreach (IApplicationLayoutFilterItem item in FilterList)
            {
               if (filter.FilterList.FirstOrDefault((filterItem) => filterItem.FilterItemKey.Equals(item.FilterItemKey)) == null)
               {
                  notEqual = true;
                  break;
               }
            }
         }
         return !notEqual;
      }

      #endregion

      #region IObjectFilter Members

      public event EventHandler FilterUpdated;

      public ObjectKey FilterKey
      {
         get
         {
            return _filterKey;
         }
      }

      /// <summary>
      /// Applicable to types that support maintenance mode, are partitioned, or are partitions
      /// themselves.
      /// </summary>
      public bool IsFilterApplicable(Type objectType)
      {
         return (DataUtilities.IsMaintenanceModeSupported(objectType) ||
                 DataUtilities.IsPartitioned(objectType) ||
                 typeof(IPartition).IsAssignableFrom(objectType));
      }

      public QueryExpression AdjustQueryExpression(QueryExpression expression)
      {
         // With neither partition nor maintenance filtering active, the caller's expression is
         // returned unchanged; otherwise a modified copy is returned and the original is left
         // alone.
         QueryExpression updatedExpression = expression;
         if (IsPartitionFilter || IsMaintenanceFilter)
         {
            Type primaryType = DataUtilities.FindTypeByName(expression.PrimaryQueryType);
            bool isFirstCriteria = true;
            // Do a copy of original expression
            updatedExpression = new QueryExpression(expression);
            // An unknown primary type yields the copy with no added criteria.
            if (primaryType != null)
            {
               // Processing partition filter
               lock (_filterKey)
               {
                  // Partition types are matched on their own ObjectID, partitioned types on
                  // PartitionID.
                  bool isPartitionType = typeof(IPartition).IsAssignableFrom(primaryType);
                  // Special case - no need to do anything if "All partitions" group is selected
                  if (IsPartitionFilter && !IsAllPartitionsGroupSelected())
                  {
                     if (isPartitionType || DataUtilities.IsPartitioned(primaryType))
                     {
                        // IsPartitionFilter is true here, so this always leaves a built, non-null
                        // set.
                        CheckPartitionFilter();
                        // Fetch field name for ID value
                        string idFiledName = isPartitionType ? "ObjectID" : "PartitionID";
                        // One Or-joined equality per cached ID. Example: {3, 7} on a partitioned
                        // type gives (original) AND (PartitionID = 3 OR PartitionID = 7).
                        CriteriaExpression[] expressions = _partitionFilter.Select((int id) =>
                        {
                           return new CriteriaExpression(CriteriaOperator.Or,
                                                         primaryType,
                                                         idFiledName,
                                                         QueryOperator.Equals,
                                                         id);
                        }).ToArray();
                        if (expressions.Length > 0)
                        {
                           // Append partition filter query to the existing expression using OR operator
                           // and works as following: (Primary expression) AND (Partition filter expression)
                           updatedExpression.AppendCriteria(new CriteriaExpression(CriteriaOperator.And), isFirstCriteria);
                           // An empty set produces no criteria at all, so the query is not
                           // restricted by partition.
                           updatedExpression.AppendCriteria(expressions, false);
                           updatedExpression.AppendCriteria(new CriteriaExpression(false), true);
                           // Clearing the flag makes the maintenance criterion below follow the
                           // partition block; MaintenanceMode is compared with true for
                           // ShowMaintenanceOnly and with false for HideMaintenance.
                           isFirstCriteria = false;
                        }
                     }
                  }
                  // Do processing of maintenance filter
                  if (IsMaintenanceFilter && primaryType != null && DataUtilities.IsMaintenanceModeSupported(primaryType))
                  {
                     // Append maintenance filter query to the existing expression using AND operator
                     updatedExpression.AppendCriteria(new CriteriaExpression(CriteriaOperator.And,
                                                                              primaryType,
                                                                              "MaintenanceMode",
                                                                              QueryOperator.Equals,
                                                                              ShowMaintenanceObject == ApplicationLayoutMaintenanceValues.ShowMaintenanceOnly),
                                                      isFirstCriteria);
                  }
               }
            }
         }
         return updatedExpression;
      }

      public bool IsObjectFilteredOut(ObjectKey objectKey)
      {
         bool filterOut = false;
         // The partition test runs only when the cached set is non-empty.
         if (IsPartitionFilter && !IsPartitionFilterEmpty)
         {
            lock (_filterKey)
            {
               // A key with no PartitionID tag counts as partition 0, so it is filtered out unless
               // 0 is in the set; the tag value is cast to int.
               int partitionID = objectKey.Tag.ContainsKey("PartitionID") ? (int)objectKey.Tag["PartitionID"] : 0;
               filterOut = !IsPartitionFilterEmpty && !_partitionFilter.Contains(partitionID);
            }
         }
         if (!filterOut && IsMaintenanceFilter && objectKey.Tag.ContainsKey("MaintenanceMode"))
         {
            // Example: under HideMaintenance an object tagged MaintenanceMode = true is filtered
            // out, and under ShowMaintenanceOnly one tagged false is; keys without the tag pass
            // this test.
            filterOut = (bool)objectKey.Tag["MaintenanceMode"] == (ShowMaintenanceObject == ApplicationLayoutMaintenanceValues.HideMaintenance);
         }
         return filterOut;
      }

      public IObjectFilter Clone(bool preserveDedicatedFlag = true)
      {
         lock (_filterKey)
         {
            // The copy constructor locks this filter again, which is allowed because the lock is
            // re-entrant; the clone has a new filter key.
            return new ObjectFilter(this, preserveDedicatedFlag);
         }
      }

      #endregion
   }
}
