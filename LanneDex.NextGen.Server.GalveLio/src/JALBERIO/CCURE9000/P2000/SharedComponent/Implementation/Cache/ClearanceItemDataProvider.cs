/*
 * Groups clearance items by ClearanceId and stores each group as one list in an ObjectsStorage, so
 * GetClearanceItem returns all items of a clearance in a single lookup. Clean disposes the storage
 * and drops the singleton.
 */
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    internal class ClearanceItemDataProvider
    {
        #region Variables
        private static ClearanceItemDataProvider _clearanceItemDataProvider;
        private readonly ObjectsStorage<List<ClearanceItemDataStructure>> _objectsStorage;
        #endregion
        #region Properties
        /// <summary>
        /// Builds the instance on first access. After Clean sets the field to null, the next access
        /// builds a new one with new storage.
        /// </summary>
        internal static ClearanceItemDataProvider Instance => _clearanceItemDataProvider ?? (_clearanceItemDataProvider = new ClearanceItemDataProvider());
        #endregion

        #region Constructors
        private ClearanceItemDataProvider()
        {
            _objectsStorage = ObjectsStorage<List<ClearanceItemDataStructure>>.GetNewInstance();
        }
        #endregion
        #region Methods
        internal List<ClearanceItemDataStructure> GetClearanceItem(int clearanceId)
        {
            return _objectsStorage.GetItemFromCache(clearanceId);
        }

        internal void Initialize(List<ClearanceItemDataStructure> clearanceItems)
        {
            // Example: items with ClearanceId 5, 5 and 7 become two entries, key 5 holding two
            // items and key 7 holding one.
            foreach (var item in clearanceItems.GroupBy(x => x.ClearanceId).ToDictionary(x => x.Key, x => x.ToList()))
            {
                _objectsStorage.AddItemToCache(item.Key, item.Value);
            }
        }

        internal void Clean()
        {
            _objectsStorage.Dispose();
            _clearanceItemDataProvider = null;
        }
        #endregion
    }
}
