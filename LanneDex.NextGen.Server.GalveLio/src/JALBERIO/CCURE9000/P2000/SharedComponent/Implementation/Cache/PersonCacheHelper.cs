/*
 * Holds personnel information in memory by person id through one lazily created shared instance.
 * Reads, adds, removals and filters pass straight to the underlying ObjectsStorage, so adding an
 * id that already exists keeps the earlier entry. Dispose empties the storage and drops the shared
 * instance, so the next Instance access starts a new empty cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    internal class PersonCacheHelper
    {
        private static PersonCacheHelper _personDataprovider;
        private readonly ObjectsStorage<IPersonnelInformation> _objectsStorage;

        public static PersonCacheHelper Instance
        {
            get { return _personDataprovider ?? (_personDataprovider = new PersonCacheHelper()); }
        }

        private PersonCacheHelper()
        {
            _objectsStorage = ObjectsStorage<IPersonnelInformation>.GetNewInstance();
        }

        internal IPersonnelInformation GetPersonnelInformation(int personId)
        {
            return _objectsStorage.GetItemFromCache(personId);
        }

        internal void AddPersonnel(int key, IPersonnelInformation item)
        {
            _objectsStorage.AddItemToCache(key, item);
        }

        internal bool PersonExist(int personID)
        {
            return _objectsStorage.ObjectExistsInCache(personID);
        }

        internal IEnumerable<IPersonnelInformation> FilterBadgeDetailsFromCache(Func<IPersonnelInformation, bool> filterParameter)
        {
            return _objectsStorage.FilterCache(filterParameter);
        }

        internal IEnumerable<IPersonnelInformation> GetPersonInformationsbyAccessRight(IAccessRightInformation accessRight)
        {
            // Contains uses default equality. Where the elements are AccessRightInformation, this
            // compares GUIDs, so a person matches even when holding a different instance of the
            // same access right.
            Func<IPersonnelInformation, bool> filterFunc = x => x.AccessRightsInformation.Contains(accessRight);
            return FilterBadgeDetailsFromCache(filterFunc);
        }

        internal void RemovePersonFromCache(int personID)
        {
            _objectsStorage.RemoveItemFromCache(personID);
        }

        internal void Dispose()
        {
            _objectsStorage.Dispose();
            _personDataprovider = null;
        }
    }
}
