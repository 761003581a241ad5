/*
 * Keeps an in-memory index of objects of cascade-delete types, grouped first by the base type name
 * of the object they point at and then by that target's unique value, so deleting a target can
 * list its dependents without querying the database. LoadCascadeDeleteType fills the index for one
 * type and registers that type and its derivations in _typesOfInterest. The created, changed and
 * remove handlers keep the index current for those registered types only. Stored keys and lookup
 * keys both pass through CheckForBaseType, so a leaf type of a multi-table hierarchy and its base
 * meet under the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Audit;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal static class CascadeDeletionCache
    {
        /// <summary>
        /// Keys stripped from every cached copy, in addition to the type's own removable
        /// properties.
        /// </summary>
        private static string[] _removeProps = new string[] { "*id", "*context", "*appServer" };
        /// <summary>
        /// Maps target type name to target unique value to the dependent objects pointing at that
        /// value; value keys compare with Equals and GetHashCode, so boxed Guids match by value.
        /// </summary>
        private static Dictionary<string, Dictionary<object, List<CoreDSO>>> _cascadeIDCache = new Dictionary<string, Dictionary<object, List<CoreDSO>>>();
        private static object _lock = new object(); // Synchronizing object
        //Simple structure and much quicker than constantly querying the type manager around deriviations and base types for checking.
        private static List<string> _typesOfInterest = new List<string>(); 
        
        internal static void Dispose()
        {
        }

        /// <summary>
        /// Fetching and indexing run inside _lock; AddTypeToCache takes the same lock again, which
        /// works because a C# lock is reentrant on the same thread.
        /// </summary>
        internal static void LoadCascadeDeleteType(ClassInfoHolder classInfo) //Called from DataServiceEngine
        {
            lock (_lock)
            {
                // Requests every stored object of the type in a single page, with no remote proxy.
                CollectionCriteria cc = new CollectionCriteria() { TypeFullName = classInfo.ObjectType.FullName, PageNumber = 1, PageSize = Int32.MaxValue, RemoteProxyOption = RemoteProxyOption.NoProxy };
                
                // When removable properties are declared, the query asks only for the other
                // properties, matched ignoring case, so removable values are never loaded.
                if (classInfo.CascadeDeleteAttribute.RemovableProperties != null)
                {
                    List<string> requiredItems = new List<string>();
                    foreach (string prop in classInfo.Properties)
                    {
                        if (!classInfo.CascadeDeleteAttribute.RemovableProperties.Contains(prop, StringComparer.InvariantCultureIgnoreCase))
                        {
                            requiredItems.Add(prop);
                        }
                    }
                    cc.Properties = requiredItems.ToArray();

                }


                ObservableDSOCollection oc = CorePersistenceEngine.Instance.FindObservableCollection(cc, false, null) as ObservableDSOCollection;

                //Cache the deriviations of this class too
                var derivations = TypeManager.Instance.DeriviationListForType(classInfo.ObjectType.FullName);
                // Derivations are registered so that created, changed and removed events for
                // subclasses pass the _typesOfInterest check; names already present are skipped.
                foreach (var type in derivations)
                {
                    if (!_typesOfInterest.Contains(type))
                    {
                        _typesOfInterest.Add(type);
                    }
                }
                if (!_typesOfInterest.Contains(classInfo.ObjectType.FullName))
                {
                    _typesOfInterest.Add(classInfo.ObjectType.FullName);
                }

                foreach (CoreDSO item in oc)
                {
                    // AddTypeToCache drops objects whose target type is empty or whose unique
                    // value is null.
                    AddTypeToCache(GetTargetTypeFromItem(item, classInfo), item[classInfo.CascadeDeleteAttribute.TargetUniqueProperty], item, classInfo);
                }

                oc.Dispose();

            }
        }

        
        /// <summary>
        /// Uses the attribute's fixed target type when one is set, otherwise the type name stored
        /// in the item's TargetTypeProperty, then normalizes that name to the base type.
        /// </summary>
        private static string GetTargetTypeFromItem(CoreDSO item, ClassInfoHolder classInfo)
        {
            string targetTypeName = string.Empty;
            if (classInfo.CascadeDeleteAttribute.StaticTargetType != null)
            {
                targetTypeName = classInfo.CascadeDeleteAttribute.StaticTargetType.FullName;
            }
            else
            {
                targetTypeName = (string)item[classInfo.CascadeDeleteAttribute.TargetTypeProperty];
            }
            return CheckForBaseType(targetTypeName);
        }

        /// <summary>
        /// An empty name, or a name the TypeManager does not know, is returned unchanged.
        /// </summary>
        private static string CheckForBaseType(string targetTypeName)
        {
            if (!string.IsNullOrEmpty(targetTypeName))
            {
                Type targetType = TypeManager.Instance[targetTypeName];
                if (targetType != null)
                {
                    ClassInfoHolder targetClassInfo = DataServiceEngine.Instance.GetClassInfo(targetType);
                    targetTypeName = CheckForBaseType(targetClassInfo);
                }
            }
            return targetTypeName;
        }

        /// <summary>
        /// For a multi-table type with more than one entry in OrderedDerivationList, returns the
        /// name of entry 0, which is treated as the base; for example, Leaf with a list of Base,
        /// Mid, Leaf yields Base, while single-table types keep their own name.
        /// </summary>
        private static string CheckForBaseType(ClassInfoHolder targetClassInfo)
        {
            string targetType = targetClassInfo.ObjectType.FullName;
            if (targetClassInfo.IsMultiTable)
            {
                //Check classInfo for the base type, if it is the base type store it against the base instead of the leaf.
                //Slightly less efficient as it happens for new items and is called each time, however we do not need to have an object in hand
                //to determine the base and the meat of the type determination is cached anyway.
                if (targetClassInfo.OrderedDerivationList.Count > 1)
                {
                    targetType = targetClassInfo.OrderedDerivationList[0].FullName;
                }
            }
            return targetType;
        }

        /// <summary>
        /// With checkChanged set, the old value of TargetTypeProperty is preferred, so a changed
        /// object is removed from the key it was stored under; a null old value falls back to the
        /// current value. A Type value yields its full name, and a string is used as is.
        /// </summary>
        private static string GetTargetTypeFromItem(DataServiceObject item, ClassInfoHolder classInfo, bool checkChanged)
        {
            string targetTypeName = string.Empty;
            if (classInfo.CascadeDeleteAttribute.StaticTargetType != null)
            {
                targetTypeName = classInfo.CascadeDeleteAttribute.StaticTargetType.FullName;
            }
            else
            {
                object targetTypeVal = null;
                if (checkChanged && item.ChangedProperties != null) //Using the old value
                {
                    //Is the property we are updating there?
                    var changed = item.ChangedProperties.Where(c => string.CompareOrdinal(c.Property, classInfo.CascadeDeleteAttribute.TargetTypeProperty) == 0).FirstOrDefault();
                    if (changed != null)
                    {
                        targetTypeVal = changed.OldValue;
                    }
                }

                if (targetTypeVal == null)
                {
                    targetTypeVal = item.Property[classInfo.CascadeDeleteAttribute.TargetTypeProperty];
                }
                
                
                if (targetTypeVal == null)
                {
                    targetTypeName = string.Empty;
                }
                else if (targetTypeVal is Type)
                {
                    targetTypeName = (targetTypeVal as Type).FullName;
                }
                else
                {
                    targetTypeName = (string)targetTypeVal;
                }

            }

            return CheckForBaseType(targetTypeName);
        }

        /// <summary>
        /// Returns null when the target type is empty or has no class info, which makes
        /// AddTypeToCache skip the object and removal find nothing. Otherwise the unique value is
        /// chosen the same way as the target type: the old value when checkChanged finds a non-null
        /// one, else the current value.
        /// </summary>
        private static object ConvertTargetUniqueProperty(DataServiceObject item, ClassInfoHolder classInfo, string targetType, bool checkChanged, List<DataServiceObject> allobjects)
        {
            if (string.IsNullOrEmpty(targetType))
            {
                return null;
            }

            var targetTypeInfo = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[targetType]);
            if (targetTypeInfo == null)
            {
                return null;
            }

            object targetUnique = null;
            if (checkChanged && item.ChangedProperties != null) //Using the old value
            {
                //Is the property we are going to check after there?
                var changed = item.ChangedProperties.Where(c => string.CompareOrdinal(c.Property, classInfo.CascadeDeleteAttribute.TargetUniqueProperty) == 0).FirstOrDefault();
                if (changed != null)
                {
                    targetUnique = changed.OldValue;
                }
            }
            if (targetUnique == null)
            {
                targetUnique = item[classInfo.CascadeDeleteAttribute.TargetUniqueProperty]; //It was not changed the new value is fine!
            }

            return targetUnique;
           
        }


        /// <summary>
        /// Removes the fixed keys and the type's removable properties from item, then stores a new
        /// CoreDSO built from it. Adding the same object twice leaves two entries, which is why
        /// CascadeDeleteObjectChanged removes the old entry before adding.
        /// </summary>
        private static void AddTypeToCache(string targetType, object uniqueValue, CoreDSO item, ClassInfoHolder classInfo)
        {
            if (uniqueValue == null || string.IsNullOrEmpty(targetType) || classInfo == null)
            {
                return; //Without having the unique ID this is moot.
            }

            List<string> removeProps = new List<string>(_removeProps);
            if (classInfo.CascadeDeleteAttribute.RemovableProperties != null)
            {
                removeProps.AddRange(classInfo.CascadeDeleteAttribute.RemovableProperties);
            }

            item.RemoveKeys(removeProps);

            
            CoreDSO c = new CoreDSO(item);

            lock (_lock)
            {
                // Inner dictionaries are created on first use of a target type.
                if (!_cascadeIDCache.ContainsKey(targetType))
                {
                    _cascadeIDCache[targetType] = new Dictionary<object, List<CoreDSO>>();
                }
                var targetTypeDict = _cascadeIDCache[targetType];
                //Concurrent dictionary in later models of .net would make life easier here to avoid the locks. :`(
                if (targetTypeDict.ContainsKey(uniqueValue))
                {
                    targetTypeDict[uniqueValue].Add(c);
                }
                else
                {
                    targetTypeDict[uniqueValue] = new List<CoreDSO>() { c };
                }


            }
        }
        

        /// <summary>
        /// Any exception is swallowed, so a failure leaves the object unindexed without telling the
        /// caller.
        /// </summary>
        internal static void CascadeDeleteObjectCreated(DataServiceObject item, ClassInfoHolder cI) //Called from PersistenceEngine
        {
            try
            {
                if (!_typesOfInterest.Contains(cI.ObjectType.FullName))
                {
                    return;
                }

                CoreDSO c = new CoreDSO(item);
                // Uses current values only, because a new object has no earlier key.
                var targetType = GetTargetTypeFromItem(item, cI, false);
                AddTypeToCache(targetType, ConvertTargetUniqueProperty(item, cI, targetType, false, null), c, cI);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Removes the entry under the old target type and unique value, then re-adds it under the
        /// current ones; for example, a unique value changed from A to B moves the cached copy from
        /// A's list to B's.
        /// </summary>
        internal static void CascadeDeleteObjectChanged(DataServiceObject item, ClassInfoHolder cI)
        {
            try
            {
                if (!_typesOfInterest.Contains(cI.ObjectType.FullName))
                {
                    return;
                }

                RemoveCascadeObjectFromCache(item, cI, null);
                CascadeDeleteObjectCreated(item, cI);
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Returns new DataServiceObject instances converted from the cached copies and leaves the
        /// cache unchanged; a conversion failure yields an empty list instead of an exception.
        /// </summary>
        internal static List<DataServiceObject> CheckCascadeDeletionForInstance(object uniqueIDValue, ClassInfoHolder classInfo)
        {
            lock (_lock)
            {
                string targetType = CheckForBaseType(classInfo);
                if (uniqueIDValue != null && _cascadeIDCache.ContainsKey(targetType) && _cascadeIDCache[targetType].ContainsKey(uniqueIDValue))
                {
                    try
                    {
                        return _cascadeIDCache[targetType][uniqueIDValue].Select(c => c.ToDataServiceObject()).ToList();
                    }
                    catch
                    {
                        
                    }
                }
            }

            return new List<DataServiceObject>();
        }

        /// <summary>
        /// Returns an empty list for types that carry a cascade-delete attribute themselves and for
        /// composite keys; at least one primary key must exist, because PrimaryKeys[0] is read
        /// without a check.
        /// </summary>
        internal static List<DataServiceObject> CheckCascadeDeletionForInstance(DataServiceObject deletedObject, ClassInfoHolder classInfo)
        {
            List<DataServiceObject> objects = new List<DataServiceObject>();

            if (classInfo.CascadeDeleteAttribute != null)
            {
                return objects;
            }

            if (classInfo.PrimaryKeys.Length > 1)
            {
                return objects;
            }

           //Check the primary key...
            if (deletedObject.Property.Contains(classInfo.PrimaryKeys[0]))
            {
                // Dependents are looked up by the primary key value and, when that key is not
                // named GUID (ignoring case), also by the GUID property; the results are
                // concatenated without removing duplicates.
                objects.AddRange(CheckCascadeDeletionForInstance(deletedObject.Property[classInfo.PrimaryKeys[0]], classInfo));
            }

            //and then the base GUID if it is not the primary...
            if (!"GUID".Equals(classInfo.PrimaryKeys[0], StringComparison.InvariantCultureIgnoreCase) && deletedObject.Property.Contains("GUID"))
            {
                objects.AddRange(CheckCascadeDeletionForInstance(deletedObject.Property["GUID"], classInfo));
            }
            return objects;

            
        }


        
        /// <summary>
        /// Works from the old target type and unique value, so an object that has just changed is
        /// found where it was stored.
        /// </summary>
        internal static void RemoveCascadeObjectFromCache(DataServiceObject cascadeObject, ClassInfoHolder classInfo, List<DataServiceObject> allobjects)
        {
            try
            {
                if (!_typesOfInterest.Contains(classInfo.ObjectType.FullName))
                {
                    return;
                }

                lock (_lock)
                {
                    var targetType = GetTargetTypeFromItem(cascadeObject, classInfo, true);

                    if (!string.IsNullOrEmpty(targetType) && _cascadeIDCache.ContainsKey(targetType))
                    {
                        Dictionary<object, List<CoreDSO>> targetTypeDict = _cascadeIDCache[targetType];
                        object targetUnique = ConvertTargetUniqueProperty(cascadeObject, classInfo, targetType, true, allobjects);

                        if (targetUnique != null && targetTypeDict.ContainsKey(targetUnique))
                        {
                            CoreDSO removeItem = new CoreDSO(cascadeObject);
                            // The lookup copy is a new instance, so List.Remove finds the cached
                            // entry only through CoreDSO's equality; if nothing matches, the list
                            // stays as it is.
                            targetTypeDict[targetUnique].Remove(removeItem);

                            // Empty lists, and then empty type dictionaries, are pruned so that
                            // lookups see no stale keys.
                            if (targetTypeDict[targetUnique].Count == 0)
                            {
                                targetTypeDict.Remove(targetUnique);
                                if (_cascadeIDCache[targetType].Count == 0)
                                {
                                    _cascadeIDCache.Remove(targetType);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
