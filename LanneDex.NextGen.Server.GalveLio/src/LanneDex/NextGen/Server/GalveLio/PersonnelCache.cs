/*
 * Looks up a person in the shared personnel cache by object key and, on a miss, fetches it through
 * the client-server connection and caches it.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class PersonnelCache : CacheBase<Personnel>
    {
        public Personnel FindPerson(ObjectKey personKey)
        {
            if (personKey == null)
            {
                return null;
            }

            Personnel person = CacheManager.Personnel.Get(personKey);

            if (person == null)
            {
                person = ClientServerConnection.Instance.FindObject(personKey) as Personnel;
                // A failed fetch gives null, which AddOrUpdate rejects, so nothing is cached and
                // null is returned.
                CacheManager.Personnel.AddOrUpdate(person);
            }

            return person;
        }
    }
}
