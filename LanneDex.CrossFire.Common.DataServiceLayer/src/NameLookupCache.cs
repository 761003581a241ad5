/*
 * Resolves display names for server objects, either by type name plus integer ObjectID or by GUID,
 * and keeps each answer in memory so repeated lookups avoid the server. A lookup miss calls
 * FetchObject, which asks ClientServerConnection for the object and stores its name in both caches
 * where the object has the matching keys. Server name-change notifications overwrite entries that
 * are already cached, and loss of server communication empties both caches. Objects the server
 * does not return with a name are cached as an empty string, so they are not looked up again until
 * the cache is flushed.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class NameLookupCache : IDisposable
    {
        #region Singleton

        /// <summary>
        /// Created on the first read of Instance.
        /// </summary>
        private static NameLookupCache _instance = null;
        
        /// <summary>
        /// Maps object GUIDs to names; an empty-string value marks an object that was not found
        /// with a name.
        /// </summary>
        private Dictionary<Guid, string> _guidLookup = new Dictionary<Guid, string>();
        /// <summary>
        /// Outer key is the type full name, compared ordinally and so case-sensitively; the inner
        /// dictionary maps ObjectID to name.
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> _objectIDLookup = new Dictionary<string, Dictionary<int, string>>(StringComparer.Ordinal);
        public NameLookupCache()
        {
            // Renames pushed by the server reach NameChangeDelegate; Dispose removes this callback
            // and the event handler added below.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(NameChangeEventArgs), null, NameChangeDelegate, NotificationReturn.KeepExistingArguments);
            ClientServerConnection.LostServerCommunication += ClientServerConnection_LostServerCommunication;
        }

        private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            // Dropping everything means the next GetName calls query the server again instead of
            // returning names cached before the disconnect.
            FlushCache();
        }       

        public static NameLookupCache Instance
        {
            get
            {
                if (_instance == null)
                {                    
                    _instance = new NameLookupCache();
                }
                return _instance;
            }
        }

        private void FlushCache()
        {
            if (_guidLookup != null)
            {
                _guidLookup.Clear();
            }
            if (_objectIDLookup != null)
            {
                _objectIDLookup.Clear();
            }
        }

        /// <summary>
        /// Only entries that already exist are overwritten, so a rename of an object that was never
        /// looked up adds nothing to either cache.
        /// </summary>
        private void NameChangeDelegate(object sender, EventArgs e)
        {
            CoreDSO obj = sender as CoreDSO;
            NameChangeEventArgs ev = e as NameChangeEventArgs;
            if (obj != null)
            {
                if (obj.ContainsKey("ObjectID"))
                {
                    Dictionary<int, string> cache = null;
                    if (_objectIDLookup.TryGetValue(obj.TypeFullName, out cache))
                    {
                        if (cache.ContainsKey((int)obj["ObjectID"]))
                        {
                            cache[(int)obj["ObjectID"]] = ev.NewName;
                        }
                    }
                }
                if (obj.ContainsKey("GUID"))
                {
                    if (_guidLookup.ContainsKey((Guid)obj["GUID"]))
                    {
                        _guidLookup[(Guid)obj["GUID"]] = ev.NewName;
                    }
                }


            }
        }

        public  string GetName(string classType, int objectID)
        {
            string ret = string.Empty;
            Dictionary<int, string> cache = null;
            // A type with no inner dictionary yet, or an ID missing from it, falls through to the
            // server fetch.
            if (_objectIDLookup.TryGetValue(classType, out cache))
            {
                //object id is already here so no point looking it up again
                if (cache.TryGetValue(objectID, out ret))
                {
                    return ret;
                }
            }            
            // FetchObject stores its result, or an empty string when nothing is found, so the next
            // call with the same type and ID returns from the cache.
            ObjectIdentifier oID = new ObjectIdentifier(classType, objectID);
            return FetchObject(oID);
        }       

        public string GetName(string classType, Guid objectGuid)
        {
            string ret = string.Empty;
            // The GUID cache is not split by type; classType is used only to build the identifier
            // on a miss.
            if (_guidLookup.TryGetValue(objectGuid, out ret))
            {
                return ret;
            }
            else
            {                
                ObjectIdentifier oID = new ObjectIdentifier(classType, objectGuid);
                return FetchObject(oID);
            }
        }

        private string FetchObject(ObjectIdentifier oID)
        {
            string ret = string.Empty;
            CoreDSO obj = ClientServerConnection.Instance.FindCoreDSO(oID, false) as CoreDSO;           
            // An object counts as found only if it has a non-null Name value; otherwise the
            // empty-name branch below runs.
            if (obj != null && obj.Keys.Contains("Name") && obj["Name"] != null)
            {
                ret = obj["Name"].ToString();
                // Entries are filed under the fetched object's own TypeFullName. For example, a
                // GUID lookup whose object also has ObjectID 7 fills both caches at once.
                if (obj.ContainsKey("ObjectID"))
                {
                    Dictionary<int, string> cache = null;
                    if (_objectIDLookup.TryGetValue(obj.TypeFullName, out cache))
                    {
                        cache[(int)obj["ObjectID"]] = (string)obj["Name"];
                    }
                    else
                    {
                        cache = new Dictionary<int, string>();
                        cache[(int)obj["ObjectID"]] = (string)obj["Name"];
                        _objectIDLookup[obj.TypeFullName] = cache;
                    }
                }
                if (obj.ContainsKey("GUID"))
                {
                    _guidLookup[(Guid)obj["GUID"]] = (string)obj["Name"];
                }
            }
            else if (oID != null) //null named objects that we can't find into the name cache so we don't keep looking
            {
                ret = string.Empty;
                // The first identifier value is treated as an ObjectID only when it is an int.
                if (oID.Values != null && oID.Values.Length > 0 && oID.Values[0] is int)
                {
                    Dictionary<int, string> cache = null;
                    if (_objectIDLookup.TryGetValue(oID.TypeFullName, out cache))
                    {
                        cache[(int)oID.Values[0]] = ret;
                    }
                    else
                    {
                        cache = new Dictionary<int, string>();
                        cache[(int)oID.Values[0]] = ret;
                        _objectIDLookup[oID.TypeFullName] = cache;
                    }
                }
                if (oID.Guid != Guid.Empty)
                {
                    _guidLookup[oID.Guid] = ret;
                }
            }
            return ret;
        }

        public void Dispose()
        {
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(NameChangeEventArgs), NameChangeDelegate);
            ClientServerConnection.LostServerCommunication -= ClientServerConnection_LostServerCommunication;
        }
        #endregion
    }
}
