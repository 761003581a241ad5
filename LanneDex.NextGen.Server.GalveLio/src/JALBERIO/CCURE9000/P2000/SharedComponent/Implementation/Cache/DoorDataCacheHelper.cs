/*
 * Keeps door details in an ObjectsStorage keyed by the door's integer ObjectID, behind a lazily
 * created singleton. Initialize clears the storage and fills it from a DataServiceCollection of
 * Door objects, and also reports each ObjectID back to the caller. Later calls add, update,
 * remove, look up or filter single entries. Dispose releases the storage and drops the instance,
 * so the next Instance access starts empty.
 */
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    internal class DoorDataCacheHelper
    {
        #region Variables

        private static DoorDataCacheHelper _doorDataCacheHelper;
        private readonly ObjectsStorage<DoorDataStructure> _objectsStorage;

        #endregion
        #region Properties

        public static DoorDataCacheHelper Instance => _doorDataCacheHelper ?? (_doorDataCacheHelper = new DoorDataCacheHelper());

        #endregion
        #region Constructors

        private DoorDataCacheHelper()
        {
            _objectsStorage = ObjectsStorage<DoorDataStructure>.GetNewInstance();
        }

        #endregion
        #region Methods

        internal DoorDataStructure GetDoorInformation(int doorId)
        {
            return _objectsStorage.GetItemFromCache(doorId);
        }

        internal bool DoorExistsInCache(int doorId)
        {
            return _objectsStorage.ObjectExistsInCache(doorId);
        }

        internal void AddDoorInformation(int key, DoorDataStructure item)
        {
            _objectsStorage.AddItemToCache(key, item);
        }

        internal void UpdateDoorInformation(int key, DoorDataStructure item)
        {
           _objectsStorage.UpdateItemInCache(key,item);
        }

        internal DoorDataStructure RemoveDoorInformation(int doorId)
        {
            return _objectsStorage.RemoveItemFromCache(doorId);
        }

        /// <summary>
        /// Clean runs first, so a repeated call replaces the earlier entries instead of merging
        /// with them. doorObjects is appended to and never cleared. Every element of doors must be
        /// a Door, or Cast throws InvalidCastException.
        /// </summary>
        internal void Initialize(DataServiceCollection doors, List<object> doorObjects)
        {
            _objectsStorage.Clean();
            foreach (var door in doors.Cast<Door>())
            {
                doorObjects.Add(door.ObjectID);
                // Only the controller key, ID, name and object key are copied from the Door into
                // the stored structure.
                _objectsStorage.AddItemToCache(door.ObjectID, new DoorDataStructure() { ControllerObjectKey = door.ControllerObjectKey, DoorId = door.ObjectID, DoorName = door.Name, DoorObjectKey = door.ObjectKey });
            }
        }

        internal void Dispose()
        {
            _objectsStorage.Dispose();
            _doorDataCacheHelper = null;
        }

        /// <summary>
        /// The predicate sees DoorDataStructure values as built in Initialize or as passed to
        /// AddDoorInformation and UpdateDoorInformation.
        /// </summary>
        internal IEnumerable<DoorDataStructure> FilterFromAllDoors(System.Func<DoorDataStructure, bool> filterParameter)
        {
            return _objectsStorage.FilterCache(filterParameter);
        }

      
        #endregion
        
    }
}
