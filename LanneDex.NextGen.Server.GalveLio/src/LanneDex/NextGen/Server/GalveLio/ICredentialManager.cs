/*
 * Manages credentials between Start and Stop: lookups by credential key, ObjectKey or Guid,
 * duplicate checks, key generation, and handling of created, changed and deleted credential
 * events.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
namespace LanneDex.NextGen.Server.GalveLio
{
    public interface ICredentialManager
    {
        void Start();
        void Stop();
        List<ICredentialInformation> GetCredentialInformation(string credentialKey);
        ICredentialInformation GetCredentialInformation(ObjectKey credentialObjectKey);
        ICredentialInformation GetCredentialInformation(Guid guid);
        bool IsDuplicate(Credential credential);
        /// <summary>
        /// The key is built from the same fields ICredentialInformation carries: Guid, CHUID, CHUID
        /// format, card number, facility and issue codes and expiration date.
        /// </summary>
        string GenerateCredentialKey(Guid guid, string chuid, ObjectKey chuidFormat, decimal cardNumber, long facilityCode, int issueCode, DateTime expirationDate);
        void ProcessCredentialCreated(Credential credential, ObjectCreatedEventArgs e);
        void ProcessCredentialChanged(Credential credential, ObjectChangedEventArgs e);
        void ProcessCredentialDeleted(Credential credential, ObjectDeletedEventArgs e);
    }
}
