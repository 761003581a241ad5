/*
 * Reads doors, schedules, clearances, personnel, credentials and person-clearance pairs through
 * ClientServerConnection, and turns the rows into caches or lists of data structures.
 * BuildCacheData fills the schedule, door and clearance-door caches. The door cache step fills
 * doorObjects, and that list becomes the DoorID filter for the clearance-door queries, so doors
 * must be read before those queries run. Large tables are read in parallel pages of 600000 rows: a
 * count query sizes the pages, each task dequeues one range, and the results are merged after
 * WaitAll. Every public method blocks until its tasks finish.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Math = System.Math;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal class CrossfireDataInterface
    {
        /// <summary>
        /// May be null; credentials are then simply not registered during initialization.
        /// </summary>
        private readonly ICredentialManagerInitialize _credentialManagerInitialize;

        public CrossfireDataInterface(ICredentialManagerInitialize credentialManagerInitialize)
        {
            _credentialManagerInitialize = credentialManagerInitialize;
        }

        public void BuildCacheData(Type doorType)
        {
            // Schedules do not depend on doors, so they are cached in the background while the
            // doors are read on the calling thread.
            Task cacheScheduleTask = Task.Factory.StartNew(() =>
            {
                // Find all schedules.
                DataServiceCollection scheduleListCollection =
                    ClientServerConnection.Instance.FindCollection(typeof(ScheduleItem), string.Empty, new object[] { },
                        new [] { "ObjectID", "Name" }) as
                        DataServiceCollection;
                // Cache all schedule.
                ScheduleCacheHelper.Instance.Initialize(scheduleListCollection);
            });

            // This list is handed to DoorDataCacheHelper.Initialize and later used as the DoorID
            // IN list; if no door collection comes back, nothing adds to it and the clearance
            // queries get an empty filter.
            List<object> doorObjects = new List<object>();
            // Find Door Type.
            DataServiceCollection doorDataService =
                ClientServerConnection.Instance.FindCollection(doorType, "ClassType= ?",
                    new object[] { doorType.FullName }, new [] { "ObjectID", "Name" }) as
                    DataServiceCollection;

            // Cache all door with door Id and name.
            if (doorDataService != null)
            {
                DoorDataCacheHelper.Instance.Initialize(doorDataService, doorObjects);
            }

            // A distinct-value query used only for its row count, which sizes the paging below; a
            // null result counts as zero.
            CollectionCriteria collectionCriteria = new CollectionCriteria
            {
                TypeFullName = typeof(ClearanceDoors).FullName,
                InStatementInfo = new InStatementInfo(typeof(ClearanceDoors).FullName, "DoorID", doorObjects.ToArray()),
                CollectionOptions = CollectionOptions.DistinctValues
            };

            DataServiceCollection clearanceDoors = ClientServerConnection.Instance.FindCollection(collectionCriteria) as DataServiceCollection;
            int totalClearanceItem = clearanceDoors?.Count ?? 0;

            Task clearanceDoorTask = Task.Factory.StartNew(() =>
            {
                List<Task<List<ClearanceItemDataStructure>>> taskList =
                new List<Task<List<ClearanceItemDataStructure>>>();
                int pageSize = 600000;
                // The number of queued ranges decides how many page tasks start, one task per
                // range.
                ConcurrentQueue<StartEnd> startEndQueue = DataProcessing.GetStartEndQueue(totalClearanceItem, pageSize);

                int pageCount = startEndQueue.Count;
                for (int i = 1; i <= pageCount; i++)
                {
                    // Each task dequeues its own range instead of using the loop index, so the
                    // page a task fetches depends on dequeue order, not on i.
                    var task = Task<List<ClearanceItemDataStructure>>.Factory.StartNew(() =>
                    {
                        StartEnd startEndDequeue;
                        startEndQueue.TryDequeue(out startEndDequeue);

                        CollectionCriteria tempCrit = new CollectionCriteria
                        {
                            TypeFullName = typeof(ClearanceDoors).FullName,
                            InStatementInfo = new InStatementInfo(typeof(ClearanceDoors).FullName, "DoorID", doorObjects.ToArray()),
                            PageSize = pageSize,
                            PageNumber = (int)Math.Ceiling((decimal)startEndDequeue.End / pageSize)
                        };
                        var clearanceItem = ClientServerConnection.Instance.FindCollection(tempCrit) as DataServiceCollection;
                        var clearanceItems = new List<ClearanceItemDataStructure>();
                        foreach (var row in clearanceItem.DataTable.AsEnumerable())
                        {
                            // Declared without new and then assigned field by field, so it is a
                            // struct and these three assignments make it fully assigned.
                            ClearanceItemDataStructure clearance;
                            clearance.ClearanceId = row.Field<int>("ClearanceID");
                            clearance.DoorId = row.Field<int>("DoorID");
                            clearance.ScheduleId = row.Field<int>("ScheduleID");
                            clearanceItems.Add(clearance);
                        }

                        return clearanceItems;
                    });
                    taskList.Add(task);
                }

                var allTask = taskList.ToArray();
                Task.WaitAll(allTask);

                List<ClearanceItemDataStructure> clearanceItemDataStructure = new List<ClearanceItemDataStructure>();
                // Results are appended in task-creation order. Because ranges are dequeued
                // concurrently, this is not necessarily page order.
                foreach (var task in allTask)
                {
                    clearanceItemDataStructure.AddRange(task.Result);
                }

                // The cache is initialized once, with all pages merged, and only after every page
                // task has finished.
                ClearanceItemDataProvider.Instance.Initialize(clearanceItemDataStructure);
            });

            // Wait for both.
            Task.WaitAll(clearanceDoorTask, cacheScheduleTask);
        }

        /// <summary>
        /// Get all personnel and helper, card information to construct badge data.
        /// </summary>
        internal Tuple<List<PersonnelInformationDataStructure>, List<BadgeInformationDataStructure>> GetPersonnelAndCredentials()
        {
            CollectionCriteria credentialCollection = new CollectionCriteria
            {
                TypeFullName = typeof(Credential).FullName,
                CollectionOptions = CollectionOptions.DistinctValues
            };

            // The count query uses DistinctValues, and its row count becomes the page size of the
            // complex query, so one page holds every credential row.
            DataServiceCollection credentialCount =
                ClientServerConnection.Instance.FindCollection(credentialCollection) as DataServiceCollection;
            var memberCount = credentialCount?.Count ?? 0;

            List<DataServiceCollectionMapping> mappings = new List<DataServiceCollectionMapping>();
            // Joins Credential.PersonnelId to Personnel.ObjectID, so the complex query returns
            // each credential together with its person.
            DataServiceCollectionMapping credentialPersonnelMapping = new DataServiceCollectionMapping(
                typeof(Credential), typeof(Personnel), new[] { "PersonnelId" }, new[] { "ObjectID" });
            mappings.Add(credentialPersonnelMapping);

            // Find Personnels
            ComplexCollectionCriteria personelCriteria = new ComplexCollectionCriteria
            {
                Mappings = mappings.ToArray(),
                Types = new[]
                {
                    typeof(Personnel).FullName,
                    typeof(Credential).FullName,
                },
                Properties = new[]
                {
                    new[] { "Name","FirstName", "LastName", "AlternateShunt", "LastModifiedTime", "ObjectID", "GUID", "Logical2", "Logical3", "Int1", "Logical1", "Noticed", "ClearanceFilter", "PersonnelTypeID", "APBEvent", "PIN", "Disabled" },
                    new[] { "ObjectID", "AccessType", "ActivationDateTime", "ExpirationDateTime", "Disabled", "Lost", "Stolen", "FacilityCode", "IssueCode", "PersonnelID", "CHUID", "CHUIDFormatID", "BadgeLayoutId", "CardNumber", "GUID", "BadgeLayoutKey", "CHUIDFormatKey", "LastModifiedTime" }
                },
                PrimaryType = typeof(Credential).FullName,
                CollectionCriteria = new CollectionCriteria { PageSize = memberCount, PageNumber = 1 }
            };

            ComplexDataServiceCollection complexPersonnelData =
                ClientServerConnection.Instance.FindComplexCollection(personelCriteria, null, null) as ComplexDataServiceCollection;

            // Both collections come from the same complex result; a null result leaves both null.
            DataServiceCollection credentials = complexPersonnelData?.GetCollection(typeof(Credential)) as DataServiceCollection;
            DataServiceCollection persons = complexPersonnelData?.GetCollection(typeof(Personnel)) as DataServiceCollection;
            // Construct task.
            List<PersonnelInformationDataStructure> personList = new List<PersonnelInformationDataStructure>();

            // The personnel and credential tasks each fill their own list and share no state, so
            // they can run in parallel.
            Task personnelTask = Task.Factory.StartNew(() =>
            {
                foreach (DataRow persoRow in persons.DataTable.AsEnumerable())
                {
                    int objId = persoRow.Field<int>("ObjectID");
                    // Disabled personnel are left out of the returned list entirely.
                    if (persoRow.Field<bool>("Disabled"))
                    {
                        continue;
                    }

                    PersonnelInformationDataStructure personInformation = DataProcessing.PersonnelInformationDataProcess(persoRow);
                    // A PIN of "0" is kept as is; any other value is replaced by decoding the raw
                    // integer PIN column with the person's ObjectID.
                    if (!personInformation.PIN.Equals("0"))
                    {
                        personInformation.PIN = DataProcessing.DecodePin(persoRow.Field<int>("PIN"), objId).ToString();
                    }
                    personList.Add(personInformation);
                }
            });

            List<BadgeInformationDataStructure> credentialList = new List<BadgeInformationDataStructure>();

            Task credentialTask = Task.Factory.StartNew(() =>
            {
                // With no credential collection, the returned credential list stays empty.
                if (credentials == null)
                {
                    return;
                }

                foreach (DataRow credentialRow in credentials.DataTable.AsEnumerable())
                {
                    DateTime activationDateTime = credentialRow.Field<DateTime>("ActivationDateTime");
                    DateTime expirationDateTime = credentialRow.Field<DateTime>("ExpirationDateTime");
                    BadgeInformationDataStructure badgeInformationData = DataProcessing.BadgeInformationDataProcess(credentialRow);
                    BadgeInformation badgeInformation = new BadgeInformation(badgeInformationData);
                    // Every credential is passed to the credential manager, including disabled,
                    // lost, stolen or out-of-date ones; only the list below is filtered.
                    _credentialManagerInitialize?.AddCredentialDuringInitialization(badgeInformation, badgeInformationData.PersonnelID);

                    // Only credentials that are not disabled, lost or stolen, and whose activation
                    // and expiration dates pass CredentialIsValid, go into the returned list.
                    if (!credentialRow.Field<bool>("Disabled") && !credentialRow.Field<bool>("Lost") && !credentialRow.Field<bool>("Stolen")
                        && BadgeAndAccessRightHelper.CredentialIsValid(activationDateTime, expirationDateTime))
                    {
                        credentialList.Add(badgeInformationData);
                    }
                }
            });

            // Wait for both.
            Task.WaitAll(personnelTask, credentialTask);

            // Item1 holds the enabled personnel, and Item2 holds only the valid credentials.
            return new Tuple<List<PersonnelInformationDataStructure>, List<BadgeInformationDataStructure>>(personList, credentialList);
        }

        internal List<AccessRightInformationDataStructure> GetClearances()
        {
            List<AccessRightInformationDataStructure> clearanceMappingStructures = new List<AccessRightInformationDataStructure>();
            #region Find custom clearance
            // Custom and standard clearances are read in parallel, each through GetAllClearance.
            Task<List<AccessRightInformationDataStructure>> customClearanceTask =
                    Task<List<AccessRightInformationDataStructure>>.Factory.StartNew(() =>
                    {
                        return GetAllClearance(typeof(CustomClearance));
                    });
            #endregion
            #region Find clearance.
            Task<List<AccessRightInformationDataStructure>> clearanceTask =
                Task<List<AccessRightInformationDataStructure>>.Factory.StartNew(() =>
                {
                    return GetAllClearance(typeof(Clearance));
                });
            #endregion

            // Wait all 2 tasks completed.
            Task.WaitAll(clearanceTask, customClearanceTask);

            // Custom clearances come first, then standard ones. Each part is sorted by name on its
            // own, so the combined list is not sorted as a whole.
            clearanceMappingStructures.AddRange(customClearanceTask.Result);
            clearanceMappingStructures.AddRange(clearanceTask.Result);

            return clearanceMappingStructures;
        }

        /// <summary>
        /// Reads every row of the given clearance type with only the listed columns, and turns the
        /// rows into name-sorted structures; a null collection gives an empty list.
        /// </summary>
        private List<AccessRightInformationDataStructure> GetAllClearance(Type clearanceType)
        {
            var columnNames = new[] { "Name", "ActivationDate", "ExpirationDate", "GUID", "LastModifiedTime", "UseActivationDate", "UseExpirationDate", "ObjectID" };
            DataServiceCollection clearances = ClientServerConnection.Instance.FindCollection(clearanceType, string.Empty, new object[] { }, columnNames) as DataServiceCollection;

            if (clearances == null)
                return new List<AccessRightInformationDataStructure>();

            DataTable clearancesDataTable = clearances.DataTable;
            List<AccessRightInformationDataStructure> clearanceMappingStructures = CreateClearanceList(clearancesDataTable, clearanceType).ToList();

            return clearanceMappingStructures;
        }

        internal List<PersonCleranceMapping> GetPersonClearanceMapping()
        {
            List<PersonCleranceMapping> personClearanceMappings = new List<PersonCleranceMapping>();
            #region Find person - clearance pair.
            // Standard and custom person-clearance pairs are read in parallel; the result holds
            // the standard pairs first, then the custom ones.
            Task<List<PersonCleranceMapping>> personClearTask =
                Task<List<PersonCleranceMapping>>.Factory.StartNew(() =>
                {
                    return GetClearanceMapping(typeof(PersonnelClearancePair));
                });
            #endregion
            #region Find person - custom clearance pair
            Task<List<PersonCleranceMapping>> personCustomClearTask =
                Task<List<PersonCleranceMapping>>.Factory.StartNew(() =>
                {
                    return GetClearanceMapping(typeof(PersonnelCustomClearancePair));
                });
            #endregion
            #region Cache all Person Clearance Pair.
            // Cache all PersonClearancePair
            // Wait all 2 tasks completed.
            Task.WaitAll(personClearTask, personCustomClearTask);

            personClearanceMappings.AddRange(personClearTask.Result.ToList());
            personClearanceMappings.AddRange(personCustomClearTask.Result.ToList());

            #endregion

            return personClearanceMappings;
        }

        /// <summary>
        /// Reads all person-clearance pairs of the given type. A distinct-value count query sizes
        /// the pages, and parallel tasks then fetch only the PersonnelID and ClearanceID columns
        /// page by page.
        /// </summary>
        private List<PersonCleranceMapping> GetClearanceMapping(Type clearanceType)
        {
            List<PersonCleranceMapping> personClearanceMappings = new List<PersonCleranceMapping>();
            List<Task<DataTable>> taskList =
                new List<Task<DataTable>>();

            // Reading the full type in one go is avoided: this query only supplies the record
            // count that sets how many 600000-row pages are fetched.
            CollectionCriteria avoidMemoryExceptionCollection = new CollectionCriteria
            {
                TypeFullName = clearanceType.FullName,
                CollectionOptions = CollectionOptions.DistinctValues
            };

            var clearanceData =
                ClientServerConnection.Instance.FindCollection(avoidMemoryExceptionCollection) as
                    DataServiceCollection;

            // A null count result means no pairs are fetched and an empty list is returned.
            if (clearanceData == null)
                return personClearanceMappings;

            var recordCount = clearanceData.Count;

            int pageSize = 600000;
            ConcurrentQueue<StartEnd> startEndQueue = DataProcessing.GetStartEndQueue(recordCount, pageSize);
            int pageCount = startEndQueue.Count;
            for (int i = 1; i <= pageCount; i++)
            {
                var perClearDataTask = Task<DataTable>.Factory.StartNew(() =>
                {
                    StartEnd startEndDequeue;
                    // Each task takes one range from the shared queue, and the range end picks the
                    // page, for example End 600000 gives page 1.
                    startEndQueue.TryDequeue(out startEndDequeue);

                    var collectionCriteria = new CollectionCriteria
                    {
                        TypeFullName = clearanceType.FullName,
                        PageSize = pageSize,
                        Properties = new[] { "PersonnelID", "ClearanceID" },
                        PageNumber = (int)Math.Ceiling((decimal)startEndDequeue.End / pageSize)
                    };

                    // A null page result becomes an empty table, so it adds no mappings instead of
                    // failing the merge.
                    return
                       (ClientServerConnection.Instance.FindCollection(collectionCriteria) as
                        DataServiceCollection)?.DataTable ?? new DataTable();
                });
                taskList.Add(perClearDataTask);
            }

            var allTask = taskList.ToArray();
            Task.WaitAll(allTask);

            // Rows are merged in task order after all pages are loaded; duplicates across pages
            // are not removed here.
            foreach (var task in allTask)
            {
                foreach (var row in task.Result.AsEnumerable())
                {
                    personClearanceMappings.Add(new PersonCleranceMapping
                    {
                        ClearanceId = row.Field<int>("ClearanceID"),
                        PersonId = row.Field<int>("PersonnelID")
                    });
                }
            }

            return personClearanceMappings;
        }

        /// <summary>
        /// Converts each row with ClearanceDataProcessing, drops rows for which it returns null,
        /// and sorts what remains by Name.
        /// </summary>
        private List<AccessRightInformationDataStructure> CreateClearanceList(DataTable clearancesDataTable, Type classtype)
        {
            var myClearances = new List<AccessRightInformationDataStructure>();

            foreach (var row in clearancesDataTable.AsEnumerable())
            {
                var temp = DataProcessing.ClearanceDataProcessing(row, classtype);
                if (temp != null)
                {
                    myClearances.Add(temp);
                }
            }

            return myClearances.OrderBy(x => x.Name).ToList();
        }
    }
}
