/*
 * Credential store keyed by ObjectKey, with lookups by object key or Guid returning one
 * credential, by credential key returning a list, and a list of all.
 */
using System;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface ICredentialCacheRepository
    {
        void AddOrUpdateCredential(ObjectKey objectKey, ICredentialInformation credentialInfo);
        void RemoveCredential(ObjectKey objectKey);
        ICredentialInformation GetCredentialInformation(ObjectKey credentialObjectKey);
        ICredentialInformation GetCredentialInformation(Guid guid);
        /// <summary>
        /// Returns a list, so one credential key can match several credentials.
        /// </summary>
        List<ICredentialInformation> GetCredentialInformations(string credentialKey);
        List<ICredentialInformation> GetAllCredentialInformations();
    }    
}
