/*
 * Keeps schedule names and keys in memory by schedule object id through one lazily created shared
 * instance. Initialize replaces the whole content from a data service table, and
 * AccessRightDetails later reads entries by id. Dispose drops the shared instance, so the next
 * Instance access builds an empty one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    internal class ScheduleCacheHelper
    {
        private static ScheduleCacheHelper _scheduleDataprovider;
        private readonly ObjectsStorage<ScheduleDataStructure> _objectsStorage;

        public static ScheduleCacheHelper Instance
        {
            get { return _scheduleDataprovider ?? (_scheduleDataprovider = new ScheduleCacheHelper()); }
        }

        private ScheduleCacheHelper()
        {
            _objectsStorage = ObjectsStorage<ScheduleDataStructure>.GetNewInstance();
        }

        internal ScheduleDataStructure GetScheduleInformation(int scheduleId)
        {
            return _objectsStorage.GetItemFromCache(scheduleId);
        }

        internal ScheduleDataStructure RemoveScheduleInformation(int scheduleId)
        {
            return _objectsStorage.RemoveItemFromCache(scheduleId);
        }

        internal void AddScheduleInformation(int key, ScheduleDataStructure item)
        {
            _objectsStorage.AddItemToCache(key, item);
        }

        internal void Initialize(DataServiceCollection dsc)
        {
            // The storage is cleared first so that schedules missing from the new table don't
            // linger. When ObjectID repeats across rows, only the first row is kept, because adds
            // never overwrite.
            _objectsStorage.Clean();
            foreach (DataRow dr in dsc.DataTable.AsEnumerable())
            {
                // Field<int> throws on a null ObjectID, while a null Name is stored as null.
                int objectId = dr.Field<int>("ObjectID");
                string name = dr.Field<string>("Name");
                // The key pairs the ScheduleItem type with the row id, so ObjectID 7 gives a key
                // of ScheduleItem and 7.
                _objectsStorage.AddItemToCache(objectId,
                    new ScheduleDataStructure
                    {
                        Name = name,
                        ScheduleObjectKey = new ObjectKey(typeof(ScheduleItem), objectId)
                    });
            }
        }

        internal void Dispose()
        {
            _objectsStorage.Dispose();
            _scheduleDataprovider = null;
        }

        internal IEnumerable<ScheduleDataStructure> FilterFromAllSchedules(Func<ScheduleDataStructure, bool> filterParamete)
        {
            return _objectsStorage.FilterCache(filterParamete);
        }
    }
}
