/*
 * Caches credential information under three lookups kept in step: its object key, its credential
 * GUID and its credential key string, where one key string can map to several credentials.
 * AddOrUpdateCredential and RemoveCredential write all three maps, moving an entry between
 * key-string lists when its key changes and dropping a list once it empties. The object-key map
 * decides whether an add is new or a replacement. Reads return one match or null, or a copy of the
 * list for a key string.
 */
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;


namespace LanneDex.NextGen.Server.GalveLio
{
    public class CredentialCacheRepository : ICredentialCacheRepository
    {
        private readonly ConcurrentDictionary<ObjectKey, ICredentialInformation> _cache;
        private readonly ConcurrentDictionary<Guid, ICredentialInformation> _guidCache;
        private readonly ConcurrentDictionary<string, List<ICredentialInformation>> _keyCache;

        public CredentialCacheRepository()
        {
            this._cache = new ConcurrentDictionary<ObjectKey, ICredentialInformation>();
            this._guidCache = new ConcurrentDictionary<Guid, ICredentialInformation>();
            this._keyCache = new ConcurrentDictionary<string, List<ICredentialInformation>>();
        }

        public void AddOrUpdateCredential(ObjectKey objectKey, ICredentialInformation credentialInfo)
        {
            if (objectKey == null || credentialInfo == null)
            {
                return;
            }
            // The previous entry is read before it is overwritten so its key-string list can be
            // fixed up below; null means the object key is new.
            this._cache.TryGetValue(objectKey, out var oldCredential);
            this._cache.AddOrUpdate(objectKey, credentialInfo, (k, ov) => credentialInfo);
            this._guidCache.AddOrUpdate(credentialInfo.CredentialGuid, credentialInfo, (k, ov) => credentialInfo);
            // New object key: append to the existing list for its key string or start a one-item
            // list, then skip the move logic.
            if (oldCredential == null)
            {
                if(this._keyCache.TryGetValue(credentialInfo.CredentialKey, out var credentials))
                    credentials.Add(credentialInfo);
                else
                    this._keyCache[credentialInfo.CredentialKey] = new List<ICredentialInformation>
                    {
                        credentialInfo
                    };
                return;
            }
            // Replacement: the old entry leaves its old key-string list first, so an entry whose
            // key changes from "A" to "B" ends up only in B's list, and A's list is dropped if it
            // became empty.
            if (this._keyCache.TryGetValue(oldCredential.CredentialKey, out var oldCredentials))
            {
                oldCredentials.Remove(oldCredential);
                if(oldCredentials.Count == 0)
                    this._keyCache.TryRemove(oldCredential.CredentialKey, out oldCredentials);
            }
            if(this._keyCache.TryGetValue(credentialInfo.CredentialKey, out var newCredentials))
                newCredentials.Add(credentialInfo);
            else
                this._keyCache[credentialInfo.CredentialKey] = new List<ICredentialInformation>
                {
                    credentialInfo
                };
        }

        public List<ICredentialInformation> GetAllCredentialInformations()
        {
            return this._cache.Values.ToList();
        }

        public List<ICredentialInformation> GetCredentialInformations(string credentialKey)
        {
            this._keyCache.TryGetValue(credentialKey, out var tempCredentials);
            // A copy is returned so callers cannot change the cached list; an unknown key yields
            // an empty list rather than null.
            var credentials = tempCredentials != null ? tempCredentials.ToList() : null;
            return credentials ?? new List<ICredentialInformation>();
        }

        public ICredentialInformation GetCredentialInformation(ObjectKey credentialObjectKey)
        {
            this._cache.TryGetValue(credentialObjectKey, out var credential);
            return credential;
        }

        public ICredentialInformation GetCredentialInformation(Guid guidKey)
        {
            this._guidCache.TryGetValue(guidKey, out var credential);
            return credential;
        }

        public void RemoveCredential(ObjectKey objectKey)
        {
            // The GUID entry and key-string list entry are removed only when the object key was
            // present; an emptied list is dropped, so later lookups by that key string return an
            // empty list.
            if (this._cache.TryRemove(objectKey, out var credential))
            {
                this._guidCache.TryRemove(credential.CredentialGuid, out credential);
                if (this._keyCache.TryGetValue(credential.CredentialKey, out var credentials))
                {
                    credentials.Remove(credential);
                    if(credentials.Count == 0)
                        this._keyCache.TryRemove(credential.CredentialKey, out credentials);
                }
            }
        }
    }
}
