/*
 * A mutex-guarded cache of the smart objects shown on each map instance. It is keyed by map key,
 * then instance id, then each object's map reference key, and ends in a list of smart objects.
 * SetVals fills a map instance once, GetList returns a flat copy of its objects, ClearList drops
 * it and IsMapKeyInCache tests for it. The two event handlers act on one object key across all
 * cached instances: a deletion removes every smart object under that key, and a change gives them
 * a freshly found data service object. Every method takes the same mutex, and exceptions are
 * written to the trace under ICONCache and swallowed instead of thrown.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using System.Threading;
using System.Collections;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    internal class ObjectCache
    {
        /// <summary>
        /// Each method takes and releases the mutex within the same call, because a Mutex must be
        /// released by the thread that acquired it. The owning thread may take it again while
        /// already holding it.
        /// </summary>
        private Mutex _cacheMutex;

        /// <summary>
        /// Router context of ICON Client listening to Server
        /// </summary>
        private IRouterSwitchContext _routerContext = ContextManager.GetActiveContext<IRouterSwitchContext>();

        //MapKey is the key of either SpatialMap./CompositeMap. and InstanceID = MapName_Client
        private IDictionary<ObjectKey,IDictionary<string, IDictionary<ObjectKey, IList<SmartObject>>>> _mapObjectMap;

        internal ObjectCache()
        {
            _mapObjectMap = new Dictionary<ObjectKey, IDictionary<string, IDictionary<ObjectKey, IList<SmartObject>>>>();
            _cacheMutex = new Mutex();
        }

        internal ICollection<SmartObject> GetList(ObjectKey mapKey, string instanceId)
        {
            try
            {
                _cacheMutex.WaitOne();
                if (_mapObjectMap != null && _mapObjectMap.ContainsKey(mapKey) && _mapObjectMap[mapKey].ContainsKey(instanceId))
                {
                    // The result is a new list, so callers can change it without altering the
                    // cache, although the SmartObject instances in it are the cached ones.
                    IList<SmartObject> objList = new List<SmartObject>();

                    foreach (IList<SmartObject> objs in _mapObjectMap[mapKey][instanceId].Values)
                    {
                        foreach (var smObj in objs)
                        {
                            objList.Add(smObj);
                        }
                    }

                    // The finally block still releases the mutex after this return.
                    return objList;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "ICONCache");
            }
            finally
            {
                _cacheMutex.ReleaseMutex();
            }

            // Reached when the map or instance is not cached or an exception was traced; a cached
            // instance with no objects returns an empty list instead.
            return null;
        }

        internal void ClearList(ObjectKey mapKey, string instanceId)
        {
            try
            {
                _cacheMutex.WaitOne();
                if (_mapObjectMap != null && _mapObjectMap.ContainsKey(mapKey) && _mapObjectMap[mapKey].ContainsKey(instanceId))
                {
                    _mapObjectMap[mapKey].Remove(instanceId);
                    // A map key with no instances left is removed as well, so the outer dictionary
                    // keeps no empty maps.
                    if (_mapObjectMap[mapKey].Count == 0)
                        _mapObjectMap.Remove(mapKey);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "ICONCache");
            }
            finally
            {
                _cacheMutex.ReleaseMutex();
            }
        }

        internal void SetVals(ObjectKey mapKey, string instanceId, ICollection<SmartObject> smartList)
        {
            try
            {
                _cacheMutex.WaitOne();
                if (_mapObjectMap != null)
                {
                    // Only a pair that is not cached yet gets filled. For an already cached map
                    // instance the call does nothing, so refreshing it needs ClearList first.
                    if (_mapObjectMap.ContainsKey(mapKey) == false || _mapObjectMap[mapKey].ContainsKey(instanceId) == false)
                    {
                        if (_mapObjectMap.ContainsKey(mapKey) == false)
                            _mapObjectMap.Add(mapKey, new Dictionary<string, IDictionary<ObjectKey, IList<SmartObject>>>());

                        // A null smartList makes the loop below throw after this empty entry
                        // exists. The error is traced and the empty entry stays, so
                        // IsMapKeyInCache then reports the pair as cached.
                        _mapObjectMap[mapKey].Add(instanceId, new Dictionary<ObjectKey, IList<SmartObject>>());
                        // Groups objects by MapReferenceKey and keeps the input order: keys A, B,
                        // A give A holding the first and third objects and B holding the second.
                        foreach (SmartObject objref in smartList)
                        {
                            if (_mapObjectMap[mapKey][instanceId].ContainsKey(objref.MapReferenceKey) == false)
                            {
                                IList<SmartObject> objreflist = new List<SmartObject>();
                                if (objreflist != null)
                                {
                                    objreflist.Add(objref);
                                    _mapObjectMap[mapKey][instanceId].Add(objref.MapReferenceKey, objreflist);
                                }
                            }
                            else
                            {
                                IList<SmartObject> objreflist = _mapObjectMap[mapKey][instanceId][objref.MapReferenceKey];
                                if (objreflist != null)
                                    objreflist.Add(objref);
                            }
                        }
                    }                  
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "ICONCache");
            }
            finally
            {
                _cacheMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Event handler for the event when an object that cache monitors has been deleted
        /// </summary>
        /// <param name="sender">The object that triggered the event</param>
        /// <param name="e">Event arguments</param>
        internal void ObjectInCacheDeleted(object sender, EventArgs e)
        {
            // A sender that is not an ObjectKey gives null here, and the first ContainsKey lookup
            // below then throws ArgumentNullException, which is traced.
            ObjectKey objKey = sender as ObjectKey;
            try
            {
                _cacheMutex.WaitOne();

                foreach (var one in _mapObjectMap.Values)
                {
                    foreach (var two in one.Values)
                    {
                        if (two.ContainsKey(objKey))
                        {
                            IList<SmartObject> smedList = two[objKey];

                            foreach (SmartObject sm in smedList)
                            {
                                // Each smart object is told to remove itself before the list is
                                // cleared and the key is dropped from this instance.
                                sm.RemoveThisObject();
                            }

                            smedList.Clear();
                            // Removing from the inner dictionary is allowed because the loops
                            // enumerate only the two outer levels; instances left empty are not
                            // pruned.
                            two.Remove(objKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "ICONCache");
            }
            finally
            {
                _cacheMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Event handler for the changed event for objects that cache monitors.
        /// </summary>
        /// <param name="sender">IObject that triggered the event</param>
        /// <param name="e">Event arguments</param>
        internal void ObjectInCacheChanged(object sender, EventArgs e)
        {
            ObjectKey objKey = sender as ObjectKey;
            // Returns before taking the mutex when the sender is not an ObjectKey.
            if (objKey == null) return;

            try
            {
                _cacheMutex.WaitOne();

                // Both contexts stay active for the whole loop: the captured router context, and a
                // single-object selection of the changed key.
                using (new ContextActivator<IRouterSwitchContext>(_routerContext))
                using (new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(objKey, ObjectSelectionOperation.SelectSingle)))                
                foreach (var one in _mapObjectMap.Values)
                {
                    foreach (var two in one.Values)
                    {
                        if (two.ContainsKey(objKey))
                        {                           
                            // The object is looked up again for each instance that holds the key.
                            // When none is found, the smart objects keep their current data
                            // service object.
                            IDataServiceObject dso = (ClientServerConnection.Instance.FindObject(objKey, false)) as IDataServiceObject;
                            if(dso != null)
                            {
                                IList<SmartObject> smedList = two[objKey];

                                foreach (SmartObject sm in smedList)
                                {
                                    sm.DataServiceObject = dso;
                                }
                            }                            
                        }  
                    }
                }               
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "ICONCache");
            }
            finally
            {
                _cacheMutex.ReleaseMutex();
            }
        }

        internal bool IsMapKeyInCache(ObjectKey key, string instanceId)
        {             
            try
            {
                _cacheMutex.WaitOne();
                // True only when both the map key and the instance id are present; an instance
                // filled from an empty list still counts.
                return (_mapObjectMap.ContainsKey(key) && _mapObjectMap[key].ContainsKey(instanceId));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message, "ICONCache");
            }
            finally
            {
                _cacheMutex.ReleaseMutex();
            }

            // Reached only when the lookup threw.
            return false;
        }
    }
}
