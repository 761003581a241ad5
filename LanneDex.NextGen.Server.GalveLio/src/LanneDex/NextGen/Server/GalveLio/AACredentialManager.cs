/*
 * Turns a credential's card data into a key string: the chuid format is resolved to a card format,
 * and the format helper builds the key from the chuid, the facility, card and issue codes and the
 * expiration date. Formats that cannot be resolved and empty helper results both yield undefined
 * keys.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AACredentialManager : CredentialManager
    {
        public AACredentialManager(ILog log) : base(log)
        {
        }
      
        /// <see cref="CredentialManager"/>;
        public override string GenerateCredentialKey(Guid guid, string chuid, LanneDex.CrossFire.Common.Core.ObjectKey chuidFormat,
                                                     decimal cardNumber, long facilityCode, int issueCode, DateTime expirationDate)
        {
            var cardFormat = AACredentialFormatHelper.GetCardFormat(chuidFormat);
            if (cardFormat == null)
            {
                // Appending the guid keeps the keys of credentials without a resolvable format
                // distinct from one another.
                return Constants.UndefinedCredentialKey + guid.ToString();
            }

            var key = AACredentialFormatHelper.GenerateCredentialKey(chuid, facilityCode, cardNumber, issueCode, expirationDate, cardFormat);
            if (string.IsNullOrEmpty(key))
            {
                // No guid is added here, so every credential whose generated key is null or empty
                // gets this same value.
                return Constants.UndefinedCredentialKey;
            }

            return key;
        }
    }
}
