/*
 * Loads badge (credential), personnel and clearance data from the core server through complex
 * collection queries and stored procedures, and fills the shared person, badge and access-right
 * caches from the rows it gets back. Single-badge lookups build a joined query by credential ID,
 * and clearance-wide lookups build one by clearance key; both pass the result through
 * GetBadgeAndPersonnelInfoByComplexCollection, which filters rows, updates the caches and returns
 * the cached badge with its clearance flags. The clearance-key path uses the
 * ClearanceItemDataProvider singleton as temporary per-call state: it is filled first, read during
 * the call and cleaned in a finally block. DoorType and _log are static, so whichever instance was
 * constructed last sets them for every instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.AssaAbloyObjects.StoredProcedures;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// BadgeDetailsAndAccessRightRepository class, provide the methods to access data from core server.
    /// </summary>
    /// <seealso cref="IBadgeDetailsAndAccessRightRepository" />
    public class BadgeDetailsAndAccessRightRepository : IBadgeDetailsAndAccessRightRepository
    {
        #region Constant fields

        /// <summary>
        /// Row cap applied to the CollectionCriteria of every complex query this class builds, so a
        /// clearance with many holders returns at most 10000 primary rows per query.
        /// </summary>
        private const Int32 ReturnedRowLimit = 10000;

        #endregion

        #region Private fields

        /// <summary>
        /// Read once when the type is initialized; if the variable is missing, the null-conditional
        /// access in the next static fields turns it into 0.
        /// </summary>
        private static readonly AssaAbloySystemVariables
            credentialClearanceProcessingModeDynamicUpdateSystemVariable =
                AssaAbloySystemVariables
                    .GetCustomSystemVariables("AssaAbloyCredentialClearanceProcessingModeDynamicUpdate", "AssaAbloy");

        private static readonly AssaAbloySystemVariables
            credentialClearanceProcessingModeSystemVariable =
                AssaAbloySystemVariables
                    .GetCustomSystemVariables("AssaAbloyCredentialClearanceProcessingMode", "AssaAbloy");

        /// <summary>
        /// A value of 1 makes GetBadgeByBadgeObjectKey re-read the processing mode on every call
        /// instead of using the value cached below; any other value, including a missing variable,
        /// keeps the cached mode.
        /// </summary>
        private static readonly int credentialClearanceProcessingModeDynamicUpdate =
            (credentialClearanceProcessingModeDynamicUpdateSystemVariable?.IntValue ?? 0);

        /// <summary>
        /// Processing mode captured at type initialization; 0 selects the standard lookup and any
        /// other value selects the stored-procedure check first.
        /// </summary>
        private static readonly int credentialClearanceProcessingMode =
            (credentialClearanceProcessingModeSystemVariable?.IntValue ?? 0);

        private readonly IClientServerConnection _clientServerConnection;
        /// <summary>
        /// Door class type name used as the second argument of every query's Door.ClassType filter;
        /// it is static, so constructing another instance changes it for all existing instances
        /// too.
        /// </summary>
        public static string DoorType;
        /// <summary>
        /// Shared by all instances; debug output is written only when IsDebug is true, while errors
        /// are always written.
        /// </summary>
        private static ILog _log;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BadgeDetailsAndAccessRightRepository" /> class.
        /// </summary>
        /// <param name="clientServerConnection">The client server connection.</param>
        public BadgeDetailsAndAccessRightRepository(IClientServerConnection clientServerConnection, string doorType,
            object log)
        {
            _clientServerConnection = clientServerConnection;
            DoorType = doorType;
            // The log argument is typed as object and converted at runtime through dynamic, so an
            // object that cannot be converted to ILog throws here rather than at compile time.
            _log = (dynamic) log;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Gets the badge object key by badge object key object.
        /// </summary>
        /// <param name="badgeObjectKey">The badge object key.</param>
        /// <returns></returns>
        public Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> GetBadgeByBadgeObjectKey(
            ObjectKey badgeObjectKey)
        {
            // The first key value must be a boxed int; any other type makes this cast throw before
            // any query runs.
            var credentialObjectKey = (int) badgeObjectKey.Values[0];
            var diagDetails = $"GBbBOK Cred={credentialObjectKey} ";
            var stopWatch = new Stopwatch();
            stopWatch.Start();

            int credentialClearanceProcessingModeInEffect;

            // Chooses where the mode comes from: with dynamic update on, a changed system variable
            // takes effect on the next call without a restart.
            if (credentialClearanceProcessingModeDynamicUpdate == 1)
            {
                credentialClearanceProcessingModeInEffect = AssaAbloySystemVariables
                    .GetCustomSystemVariables("AssaAbloyCredentialClearanceProcessingMode", "AssaAbloy")
                    ?.IntValue ?? 0;
            }
            else
            {
                credentialClearanceProcessingModeInEffect = credentialClearanceProcessingMode;
            }

            diagDetails +=
                $"credentialClearanceProcessingModeDynamicUpdateInEffect={credentialClearanceProcessingModeDynamicUpdate} credentialClearanceProcessingModeInEffect={credentialClearanceProcessingModeInEffect} aa={stopWatch.ElapsedMilliseconds} ";

            Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> result = null;

            // Standard mode always runs the full joined credential query.
            if (credentialClearanceProcessingModeInEffect == 0) // standard mode
            {
                result = GetBadgeByBadgeObjectKey(badgeObjectKey, ref diagDetails, stopWatch);

                diagDetails += $"aa1={stopWatch.ElapsedMilliseconds} ";
            }
            else // user clearance xover mode
            {
                // In the other mode, the stored procedure first reports how many doors of this
                // kind the credential reaches, so the costly joined query can be skipped when the
                // answer is zero.
                var storedProcedure = new USP_getCredentialClearancesForAssaAbloy(credentialObjectKey);

                var serverResult = ClientServerConnection.Instance.ServiceRequest(
                    typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure",
                    new object[] { storedProcedure });

                diagDetails += $"aa2={stopWatch.ElapsedMilliseconds} ";

                // logging: HCDT 110ex: !fail11
                if (serverResult.Fault != null)
                {
                    if (_log.IsDebug)
                    {
                        _log.Debug(
                            $"HCDT 110ex !fail11 total ms={stopWatch.ElapsedMilliseconds}, details={diagDetails}, badgeObjectKey={badgeObjectKey} ");
                    }

                    // A server fault is surfaced as an exception to the caller, after the timing
                    // details are logged when debug logging is on.
                    throw new Exception(
                        $"StoredProcedure usp_GetCredentialClearancesForAssaAbloycall fault: {serverResult.Fault}");
                }

                // Cast to the procedure type so its DataReturn rows can be read; a null
                // OperationResult leaves clearancesResult null.
                var clearancesResult = (USP_getCredentialClearancesForAssaAbloy) serverResult?.OperationResult;

                // Anything other than exactly one returned row, including a null result, leaves
                // result null and only notes the failure in the diagnostic string.
                if (clearancesResult?.DataReturn?.Count() != 1) // should have exactly one
                {
                    diagDetails += $"!fail12 ";
                }
                else
                {
                    // The column value must be a boxed int, otherwise the cast throws.
                    var assaAbloyDoorsAffected = (int) clearancesResult.DataReturn[0]["AssaAbloyDoorsAffected"];

                    diagDetails += $"aa3={stopWatch.ElapsedMilliseconds} assaAbloyDoors={assaAbloyDoorsAffected} ";

                    // Zero affected doors returns null without querying badge details, so the
                    // caller gets the same result as for an unknown badge. For example, a count of
                    // 3 goes on to the full lookup, while 0 stops here.
                    if (assaAbloyDoorsAffected == 0)
                    {
                        diagDetails += $"done1! ";
                    }
                    else
                    {
                        result = GetBadgeByBadgeObjectKey(badgeObjectKey, ref diagDetails, stopWatch);

                        diagDetails += $"aa4={stopWatch.ElapsedMilliseconds} ";
                    }
                }
            }

            // The total time logged below covers the mode choice, the optional procedure call and
            // the lookup.
            stopWatch.Stop();

            if (_log.IsDebug)
            {
                _log.Debug(
                    $"HCDT 110 total ms={stopWatch.ElapsedMilliseconds}, details={diagDetails}, badgeObjectKey={badgeObjectKey} ");
            }

            // Null means no badge data: the procedure reported no doors or no usable row, the
            // query returned nothing, or the credential was filtered out.
            return result;
        }

        /// <summary>
        /// Shared lookup used by both processing modes; it appends timing marks to the caller's
        /// diagnostic string through ref, so the caller's single log line shows every step.
        /// </summary>
        private Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>>
            GetBadgeByBadgeObjectKey(ObjectKey badgeObjectKey, ref string diagDetails, Stopwatch stopWatch)
        {
            // Filters on Credential.ObjectID equal to the first key value and on Door.ClassType
            // equal to DoorType, so only credentials tied to doors of that class are returned.
            var complexCollectionCriteria = FindCredentialByBadgeInfo(
                (badgeObjectKey.Values).FirstOrDefault(), "ObjectID", typeof(Credential));

            diagDetails += $"aa3={stopWatch.ElapsedMilliseconds} ";

            // Uses the instance connection passed to the constructor, unlike several other methods
            // here that go through ClientServerConnection.Instance.
            var dataServiceCollection =
                _clientServerConnection.FindComplexCollection(complexCollectionCriteria, null) as
                    ComplexDataServiceCollection;

            diagDetails += $"ab={stopWatch.ElapsedMilliseconds} ";

            Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> result = null;
                
            // A result that is not a ComplexDataServiceCollection arrives here as null and gives a
            // null result.
            if (dataServiceCollection == null)
            {
                diagDetails += $"ac={stopWatch.ElapsedMilliseconds} (null) ";

            }
            else
            {
                // Applies the filters and updates the caches; the tuple holds the cached badge and
                // its clearance keys mapped to notification flags.
                result = GetBadgeAndPersonnelInfoByComplexCollection(dataServiceCollection, badgeObjectKey);

                diagDetails += $"ad={stopWatch.ElapsedMilliseconds} ";
                if (result == null)
                {
                    diagDetails += $"ae=null ";
                }
                else
                {
                    if (result.Item1 == null)
                    {
                        diagDetails += $"af=null ";
                    }
                    else
                    {
                        diagDetails +=
                            $"badgenumber=redacted ";
                    }

                    if (result.Item2 == null)
                    {
                        diagDetails += $"ag=null ";
                    }
                    else
                    {
                        diagDetails += $"count={result.Item2.Count} ";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Decodes the PIN value for user to show in UI.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="personId"></param>
        /// <returns></returns>
        private Int32 DecodePin(Int32 value, Int32 personId)
        {
            // The PIN length is read from the system variable on each call, so a changed setting
            // is used at once; the final true argument is passed to the decoder unchanged.
            var pinLength = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength");
            return SecurityObjectUtilities.decodePIN(personId, value, pinLength, true);
        }

        /// <summary>
        /// Gets all badge details by access right object key.
        /// </summary>
        /// <param name="accessRightObjectKey">The access right object key.</param>
        /// <returns>This returns a dictionary of objectkeys and values with CredentialObjectKey and whether any new person is added.</returns>
        public Dictionary<ObjectKey, bool> GetAllBadgeDetailsByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            // Timing covers only building the criteria and the server query; the per-credential
            // processing in GetAllCredentialObjectKeys is not timed.
            var diagDetails = "GaBDbAROK ";
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            var complexCollectionCriteria = FindCredentialByAccessRightObjectKey(accessRightObjectKey);
            diagDetails += $"ba={stopWatch.ElapsedMilliseconds} ";
            var dataServiceCollection =
                _clientServerConnection.FindComplexCollection(complexCollectionCriteria, null) as
                    ComplexDataServiceCollection;
            diagDetails += $"bb={stopWatch.ElapsedMilliseconds} ";
            stopWatch.Stop();

            if (_log.IsDebug)
            {
                _log.Debug($"HCDT 120 total ms={stopWatch.ElapsedMilliseconds}, details={diagDetails} ");
            }

            // When the query returns nothing, an empty dictionary is returned rather than null, so
            // callers can always enumerate the result.
            return dataServiceCollection != null
                ? GetAllCredentialObjectKeys(accessRightObjectKey, dataServiceCollection)
                : new Dictionary<ObjectKey, bool>();
        }

        /// <summary>
        /// Bulk path for one clearance: it loads that clearance's cached doors, its holders and
        /// their valid credentials, and adds everything to the caches. Each returned badge key maps
        /// to true when its person was newly added to the person cache, otherwise false. An empty
        /// dictionary means no clearance doors, no holders, an invalid clearance date range or no
        /// usable credentials.
        /// </summary>
        public Dictionary<ObjectKey, bool> GetAllBadgeDetailsByClearanceKey(ObjectKey accessRightObjectKey)
        {
            var result = new Dictionary<ObjectKey, bool>();
            try
            {
                #region Cache Creation

                // The door cache load runs on a worker task while the clearance itself is fetched
                // on this thread, which overlaps the two server round trips.
                var task = Task.Factory.StartNew(() => { AddClearanceDoorToTemporaryCache(accessRightObjectKey); });
                var accessRightDataStructure = GetClearance(accessRightObjectKey);
                // Must finish before the provider is read below; an exception from the task is
                // rethrown here wrapped in an AggregateException.
                task.Wait();

                #endregion

                #region initial Checks

                // The provider was filled by the task above with only the rows whose doors are in
                // the door cache, so a clearance with no such doors stops here.
                if (ClearanceItemDataProvider
                    .Instance
                    .GetClearanceItem((int) accessRightObjectKey.Values[0]) == null ||
                    ClearanceItemDataProvider
                        .Instance
                        .GetClearanceItem((int) accessRightObjectKey.Values[0]).Count == 0)
                {
                    //NoClearance
                    return new Dictionary<ObjectKey, bool>();
                }

                // Holder list for the clearance, read from the pair table that matches the key's
                // class type.
                var personCleranceMappings = GetPersonClearanceMapping(accessRightObjectKey);

                if (personCleranceMappings
                    .Select(x => x.ClearanceId > 0)
                    .ToList()
                    .Count == 0)
                {
                    //NoClearance
                    return new Dictionary<ObjectKey, bool>();
                }

                // Checks the clearance's own activation and expiry window and its use flags;
                // outside that window nothing is cached.
                if (!BadgeAndAccessRightHelper.IsClearanceValid(accessRightDataStructure.ActivateOn,
                    accessRightDataStructure.ExpireOn, accessRightDataStructure.UseActivationDate,
                    accessRightDataStructure.UseExpirationDate)) return new Dictionary<ObjectKey, bool>();

                #endregion

                #region parallel processing

                // Item1 holds the enabled holders, Item2 the holders' credentials that passed the
                // state and date filters.
                var personnelCredentialTuple = GetPersonnelAndCredentials(personCleranceMappings);
                var allPersonnelInDictionary = personnelCredentialTuple.Item1
                    .ToDictionary(x => x.PersonId, x => x);
                var credentialList = personnelCredentialTuple.Item2;

                // No usable credential means nothing to cache, even if holders exist.
                if (credentialList.Count == 0) return new Dictionary<ObjectKey, bool>();

                // The same provider items checked above become the door and schedule list of the
                // new AccessRightInformation.
                var clearanceItemDataStructures =
                    ClearanceItemDataProvider.Instance.GetClearanceItem(accessRightDataStructure.ObjectID);
                var accessRightInformation = new AccessRightInformation(
                    accessRightDataStructure,
                    clearanceItemDataStructures);

                #endregion

                #region Creation Of the objects

                // Credentials are processed in list order, so for a person with two badges the
                // first badge creates the person entry and maps to true, and the second finds the
                // person cached and maps to false.
                foreach (var credential in credentialList)
                {
                    // Skips credentials whose holder was filtered out as disabled.
                    if (!allPersonnelInDictionary.Keys.Contains(credential.PersonnelID)) continue;
                    var person = PersonCacheHelper.Instance.GetPersonnelInformation(credential.PersonnelID);

                    // The person is not cached yet: the person, the badge and, when missing, the
                    // access right are added, with their activation and expiry times registered.
                    if (person == null)
                    {
                        person = new PersonnelInformation(allPersonnelInDictionary[credential.PersonnelID],
                            new List<ObjectKey> { accessRightInformation.AccessRightObjectKey });
                        PersonCacheHelper.Instance.AddPersonnel(credential.PersonnelID, person);
                        BadgeCacheHelper.AddBadgeToCache(credential.BadgeObjectKey, new BadgeInformation(credential));
                        if (!AccessRightCacheHelper.AccessRightExist(accessRightInformation.AccessRightObjectKey))
                        {
                            AccessRightCacheHelper.AddOrUpdateAccessRightsToCache(accessRightInformation);
                            BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(
                                accessRightInformation.ActivateOn,
                                accessRightInformation.ExpireOn, accessRightInformation.AccessRightObjectKey);
                        }

                        BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(credential.ActivationTime,
                            credential.ExpirationTime, credential.BadgeObjectKey);
                        // Dictionary.Add throws if the same badge key appears twice in the
                        // credential list.
                        result.Add(credential.BadgeObjectKey, true);
                    }
                    else
                    {
                        // Person already cached: the clearance is attached to the existing entry
                        // instead of creating a new one.
                        var personnel = (PersonnelInformation) person;
                        personnel.AddPersonnelClearance(accessRightInformation.AccessRightObjectKey);
                        if (!AccessRightCacheHelper.AccessRightExist(accessRightInformation.AccessRightObjectKey))
                        {
                            AccessRightCacheHelper.AddOrUpdateAccessRightsToCache(accessRightInformation);
                            BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(
                                accessRightInformation.ActivateOn,
                                accessRightInformation.ExpireOn, accessRightInformation.AccessRightObjectKey);
                        }

                        // Re-sorts the person's cached data after the clearance list changed.
                        BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(personnel.PersonKey);

                        // A badge already in the cache is not replaced and its activation and
                        // expiry times are not registered again.
                        if (!BadgeCacheHelper.BadgeExistsInCache(credential.BadgeObjectKey))
                        {
                            BadgeCacheHelper.AddBadgeToCache(credential.BadgeObjectKey,
                                new BadgeInformation(credential));
                            BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(credential.ActivationTime,
                                credential.ExpirationTime, credential.BadgeObjectKey);
                            result.Add(credential.BadgeObjectKey, false);
                        }
                        else
                        {
                            // The access-right check is repeated here because this branch can run
                            // without passing the check above for a new person.
                            result.Add(credential.BadgeObjectKey, false);
                            if (!AccessRightCacheHelper.AccessRightExist(accessRightInformation.AccessRightObjectKey))
                            {
                                AccessRightCacheHelper.AddOrUpdateAccessRightsToCache(accessRightInformation);
                                BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(
                                    accessRightInformation.ActivateOn,
                                    accessRightInformation.ExpireOn, accessRightInformation.AccessRightObjectKey);
                            }
                        }
                    }
                }

                #endregion
            }
            finally
            {
                // The provider is shared state filled at the start of each call, so it is cleaned
                // on every exit path, including early returns and exceptions.
                ClearanceItemDataProvider.Instance.Clean();
            }

            return result;
        }

        #endregion

        #region Non Exposed Methods

        /// <summary>
        /// Loads every credential with its personnel row in one joined query and then keeps, in two
        /// parallel passes, only the people and credentials tied to the given clearance mappings.
        /// The list in Item1 is filled only by the first task and the list in Item2 only by the
        /// second, so neither list is written by both tasks.
        /// </summary>
        internal Tuple<List<PersonnelInformationDataStructure>, List<BadgeInformationDataStructure>>
            GetPersonnelAndCredentials(List<PersonCleranceMapping> personCleranceMappings)
        {
            var diagDetails = "GPaC ";
            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // Count-only query over all credentials; the count becomes the page size below, so
            // page 1 holds every credential in a single request.
            var collectionCriteria = new CollectionCriteria
            {
                TypeFullName = typeof(Credential).FullName,
                CollectionOptions = CollectionOptions.CountOnly
            };

            // A null or other result type gives a count of 0.
            var credentialDataServiceCollection =
                ClientServerConnection.Instance.FindCollection(collectionCriteria) as DataServiceCollection;

            diagDetails += $"ca={stopWatch.ElapsedMilliseconds} ";
            var credentialCount = credentialDataServiceCollection?.Count ?? 0;
            // Lookup keyed by person ID, shared by both tasks only for reads; ToDictionary throws
            // if two mappings have the same person ID.
            var personObject = new ConcurrentDictionary<int, PersonCleranceMapping>(personCleranceMappings.ToDictionary(
                x => x.PersonId,
                x => x));

            var dataServiceCollectionMappings = new List<DataServiceCollectionMapping>();
            // Joins Credential.PersonnelId to Personnel.ObjectID so each credential row comes with
            // its holder's row.
            var credentialToPersonnelMapping = new DataServiceCollectionMapping(typeof(Credential),
                typeof(Personnel),
                new[] { "PersonnelId" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(credentialToPersonnelMapping);

            diagDetails += $"cb={stopWatch.ElapsedMilliseconds} ";

            var complexdataserivecemapping = dataServiceCollectionMappings.ToArray();
            // The property arrays follow the order of Types, Personnel then Credential, with
            // Credential as the primary type.
            var complexCollectionCriteria = new ComplexCollectionCriteria
            {
                Mappings = complexdataserivecemapping,
                Types = new[] { typeof(Personnel).FullName, typeof(Credential).FullName },
                Properties = new[]
                {
                    //Personnel Props & Fields
                    new[]
                    {
                        "Name",
                        "FirstName",
                        "LastName",
                        "AlternateShunt",
                        "LastModifiedTime",
                        "ObjectID",
                        "GUID",
                        "Logical2",
                        "Logical3",
                        "Int1",
                        "Logical1",
                        "Noticed",
                        "ClearanceFilter",
                        "PersonnelTypeID",
                        "APBEvent",
                        "Disabled",
                        "PIN"
                    },
                    //Credential Props & Fields
                    new[]
                    {
                        "ObjectID",
                        "AccessType",
                        "ActivationDateTime",
                        "ExpirationDateTime",
                        "Disabled",
                        "Lost",
                        "Stolen",
                        "FacilityCode",
                        "IssueCode",
                        "PersonnelID",
                        "CHUID",
                        "CHUIDFormatID",
                        "BadgeLayoutId",
                        "CardNumber",
                        "GUID",
                        "BadgeLayoutKey",
                        "CHUIDFormatKey",
                        "LastModifiedTime"
                    }
                },
                PrimaryType = typeof(Credential).FullName,
                CollectionCriteria = new CollectionCriteria
                {
                    PageSize = credentialCount,
                    PageNumber = 1
                }
            };

            var credentialAndPersonnel =
                ClientServerConnection.Instance.FindComplexCollection(complexCollectionCriteria, null, null) as
                    ComplexDataServiceCollection;

            diagDetails += $"cc={stopWatch.ElapsedMilliseconds} ";
            // Each type's rows come back as a separate DataTable taken from the complex
            // collection.
            var credentials =
                (credentialAndPersonnel?.GetCollection(typeof(Credential)) as DataServiceCollection)?.DataTable;

            diagDetails += $"cd={stopWatch.ElapsedMilliseconds} ";
            var persons =
                (credentialAndPersonnel?.GetCollection(typeof(Personnel)) as DataServiceCollection)?.DataTable;
            diagDetails += $"ce={stopWatch.ElapsedMilliseconds} ";
            var personList = new List<PersonnelInformationDataStructure>();
            // These lists are built only for the row counts written to the diagnostic string; the
            // tasks below enumerate the tables directly.
            var personRows = persons.AsEnumerable().ToList();
            {
                var cnt = personRows.Count();
                diagDetails += $"pers={cnt} ";
            }

            // Keeps enabled persons that appear in the clearance mappings.
            var taskOne = Task.Factory.StartNew(() =>
            {
                foreach (var d in persons.AsEnumerable())
                {
                    var personId = d.Field<int>("ObjectID");
                    if (!d.Field<bool>("Disabled") && personObject.ContainsKey(personId))
                    {
                        var personnelData = DataProcessing.PersonnelInformationDataProcess(d);
                        // A PIN string of "0" is kept as is; any other value is replaced by the
                        // decoded PIN taken from the raw PIN column.
                        if (!personnelData.PIN.Equals("0"))
                        {
                            personnelData.PIN = DataProcessing.DecodePin(d.Field<int>("PIN"), personId).ToString();
                        }

                        personList.Add(personnelData);
                    }
                }
            });
            diagDetails += $"cf={stopWatch.ElapsedMilliseconds} ";
            var credentialList = new List<BadgeInformationDataStructure>();
            var credentialRows = credentials.AsEnumerable().ToList();
            {
                var cnt = credentialRows.Count();
                diagDetails += $"cred={cnt} ";
            }

            // Keeps credentials whose holder is in the mappings, that are not disabled, lost or
            // stolen, and whose activation and expiry times pass CredentialIsValid.
            var taskTwo = Task.Factory.StartNew(() =>
            {
                foreach (var row in credentials.AsEnumerable())
                {
                    if (personObject.ContainsKey(row.Field<int>("PersonnelID")))
                    {
                        var activationDateTime = row.Field<DateTime>("ActivationDateTime");
                        var expirationDateTime = row.Field<DateTime>("ExpirationDateTime");
                        // The holder's disabled flag is not checked here; the caller drops
                        // credentials whose holder is missing from the person list.
                        if (row.Field<bool>("Disabled") == false && row.Field<bool>("Lost") == false &&
                            row.Field<bool>("Stolen") == false && BadgeAndAccessRightHelper.CredentialIsValid(
                                activationDateTime,
                                expirationDateTime))
                        {
                            credentialList.Add(DataProcessing.BadgeInformationDataProcess(row));
                        }
                    }
                }
            });
            diagDetails += $"cg={stopWatch.ElapsedMilliseconds} ";
            // Both lists must be complete before they are returned; a failure in either task is
            // rethrown here as an AggregateException.
            Task.WaitAll(taskOne, taskTwo);
            diagDetails += $"ch={stopWatch.ElapsedMilliseconds} ";
            var tuple = new Tuple<List<PersonnelInformationDataStructure>, List<BadgeInformationDataStructure>>(
                personList, credentialList);
            diagDetails += $"ci={stopWatch.ElapsedMilliseconds} ";
            stopWatch.Stop();

            if (_log.IsDebug)
            {
                _log.Debug($"HCDT 130 total ms={stopWatch.ElapsedMilliseconds}, details={diagDetails} ");
            }

            return tuple;
        }

        /// <summary>
        /// Only a Clearance key uses the PersonnelClearancePair table; any other class type uses
        /// the custom clearance pair table.
        /// </summary>
        internal List<PersonCleranceMapping> GetPersonClearanceMapping(ObjectKey accessRightObjectKey)
        {
            return accessRightObjectKey.ClassType == typeof(Clearance)
                ? GetClearanceMapping(accessRightObjectKey, typeof(PersonnelClearancePair))
                : GetClearanceMapping(accessRightObjectKey, typeof(PersonnelCustomClearancePair));
        }

        /// <summary>
        /// Reads all (person, clearance) pairs for one clearance ID from the given pair table,
        /// counting the rows first and then fetching the pages in parallel tasks.
        /// </summary>
        private List<PersonCleranceMapping> GetClearanceMapping(ObjectKey clearanceObjectKey, Type clearanceType)
        {
            var returnResult = new List<PersonCleranceMapping>();
            var taskList = new List<Task<DataTable>>();

            // The count-only query with the same filter gives the total used to plan the pages.
            var collectionCriteria = new CollectionCriteria
            {
                TypeFullName = clearanceType.FullName,
                CollectionOptions = CollectionOptions.CountOnly,
                WhereClause = "ClearanceID=?",
                Arguments = new object[] { (int) clearanceObjectKey.Values[0] }
            };

            // A result that is not a DataServiceCollection gives an empty list, which the caller
            // treats as no holders.
            if (!(ClientServerConnection
                    .Instance
                    .FindCollection(collectionCriteria) is
                DataServiceCollection
                    personnelClearancePairCollection))
            {
                return returnResult;
            }

            var totalCount = personnelClearancePairCollection.Count;
            // Large page size, so most clearances need a single page.
            var pageSize = 600000;
            // The queue produced from the total and page size holds one item per page to fetch;
            // one task is started per item.
            var startEndQueue = DataProcessing.GetStartEndQueue(totalCount, pageSize);
            var length = startEndQueue.Count;
            for (var i = 1; i <= length; i++)
            {
                // Each task takes whichever queue item is next, so the task index i is not tied to
                // a page; the queue is only read through TryDequeue inside the tasks.
                var task = Task<DataTable>.Factory.StartNew(() =>
                {
                    startEndQueue.TryDequeue(out var startEndItem);
                    // The page number is the item's End divided by the page size, rounded up: End
                    // 600000 gives page 1 and End 1200000 gives page 2.
                    var criteriaCollection = new CollectionCriteria
                    {
                        TypeFullName = clearanceType.FullName,
                        PageSize = pageSize,
                        Properties = new[] { "PersonnelID", "ClearanceID" },
                        PageNumber = (int) Math.Ceiling(startEndItem.End / (decimal) pageSize),
                        WhereClause = "ClearanceID=?",
                        Arguments = new object[] { (int) clearanceObjectKey.Values[0] }
                    };

                    var perClearanceMapping =
                        ClientServerConnection
                            .Instance
                            .FindCollection(criteriaCollection) as
                            DataServiceCollection;

                    // A failed page gives an empty table, so it adds no mappings rather than
                    // failing the whole load.
                    return perClearanceMapping?.DataTable ?? new DataTable();
                });

                taskList.Add(task);
            }

            var objectsWithGroupId = taskList.ToArray();
            // All pages must arrive before rows are read; the merged list has no set order across
            // pages.
            Task.WaitAll(objectsWithGroupId);

            foreach (var result in objectsWithGroupId)
            {
                foreach (var row in result.Result.AsEnumerable())
                {
                    returnResult.Add(new PersonCleranceMapping
                    {
                        ClearanceId = row.Field<int>("ClearanceID"),
                        PersonId = row.Field<int>("PersonnelID")
                    });
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Returns null when the key does not resolve to a DataServiceObject; otherwise the first
        /// row of its table is converted, using the key's class type to pick the clearance kind.
        /// </summary>
        private static AccessRightInformationDataStructure GetClearance(ObjectKey accessRightObjectKey)
        {
            if (!(ClientServerConnection.Instance.FindObject(accessRightObjectKey, false) is DataServiceObject
                accessRightDataServiceObject))
            {
                return null;
            }

            return DataProcessing.ClearanceDataProcessing(accessRightDataServiceObject.ToDataTable().Rows[0],
                accessRightObjectKey.ClassType);
        }

        /// <summary>
        /// Fills the shared ClearanceItemDataProvider with this clearance's door and schedule rows,
        /// limited to doors already in the door cache; the caller reads and cleans it.
        /// </summary>
        private void AddClearanceDoorToTemporaryCache(ObjectKey accessRightObjectKey)
        {
            // Select all the doors from cache
            var doorIds = DoorDataCacheHelper
                .Instance
                .FilterFromAllDoors(x => x.DoorId > 0)
                .Select(y => y.DoorId)
                .ToList()
                .ConvertAll(x => (object) x);

            // The IN list limits rows to cached door IDs and the where clause limits them to this
            // clearance's ID.
            var clearanceDoorCollectionCriteria = new CollectionCriteria
            {
                TypeFullName = typeof(ClearanceDoors).FullName,
                InStatementInfo = new InStatementInfo(typeof(ClearanceDoors).FullName, "DoorID", doorIds.ToArray()),
                WhereClause = "ClearanceID = ? ",
                Arguments = new object[] { (int) accessRightObjectKey.Values[0] }
            };
            // Fetch all the clearance-door info with respect to the clearance object key as well as door ids under cache
            var clearanceDoorCollection =
                ClientServerConnection.Instance.FindCollection(clearanceDoorCollectionCriteria) as
                    DataServiceCollection;

            var clearanceDoorDataStructures = new List<ClearanceItemDataStructure>();

            // Expects the query to return a DataServiceCollection; each row gives clearance, door
            // and schedule IDs.
            foreach (var clearanceDoorsClearance in clearanceDoorCollection.DataTable.AsEnumerable())
            {
                var doorsInfo = new ClearanceItemDataStructure
                {
                    ClearanceId = clearanceDoorsClearance.Field<int>("ClearanceID"),
                    DoorId = clearanceDoorsClearance.Field<int>("DoorID"),
                    ScheduleId = clearanceDoorsClearance.Field<int>("ScheduleID")
                };

                clearanceDoorDataStructures.Add(doorsInfo);
            }

            // Both branches pass a list, so the provider is always initialized, with an empty list
            // when no rows matched.
            ClearanceItemDataProvider
                .Instance
                .Initialize(clearanceDoorDataStructures.Count == 0
                    ? new List<ClearanceItemDataStructure>()
                    : clearanceDoorDataStructures);
        }

        /// <summary>
        /// Gets the card ids from complex collection.
        /// </summary>
        /// <param name="clearanceKey"></param>
        /// <param name="dsc">The dsc.</param>
        /// <returns>This returns a dictionary of objectkeys and values with CredentialObjectKey and whether any new person is added.</returns>
        internal Dictionary<ObjectKey, bool> GetAllCredentialObjectKeys(ObjectKey clearanceKey,
            ComplexDataServiceCollection dsc)
        {
            // Keys are credential IDs from the Credential table of the collection; a value of true
            // means the badge was not in the badge cache before this call.
            var result = new Dictionary<ObjectKey, bool>();
            var datarows = dsc.GetCollection(typeof(Credential)).DataTable.Rows;

            foreach (DataRow row in datarows)
            {
                var credentialObjectKey = new ObjectKey(typeof(Credential), int.Parse(row["ObjectID"].ToString()));

                // Read before the call below, which adds the badge to the cache; checking
                // afterwards would always give true for a badge that passed the filters.
                var badgeInCache = BadgeCacheHelper.BadgeExistsInCache(credentialObjectKey);

                if (GetBadgeAndPersonnelInfoByComplexCollection(dsc, credentialObjectKey) != null)
                {
                    // Only credentials that pass every filter in the called method appear in the
                    // result.
                    result.Add(credentialObjectKey, !badgeInCache);
                }
            }

            return result;
        }

        /// <summary>
        /// Core per-badge step: it finds the credential and its holder in the complex collection,
        /// applies the state, date and clearance filters, updates the person, badge and future-time
        /// caches, and returns the cached badge with the holder's clearances mapped to notification
        /// flags. Any filter failure or exception gives null.
        /// </summary>
        private Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>>
            GetBadgeAndPersonnelInfoByComplexCollection(ComplexDataServiceCollection dsc, ObjectKey badgeObject)
        {
            // DataTable.Select with a filter expression; the badge key's first value is written
            // into the expression as text.
            var credentialRow = dsc.GetCollection(typeof(Credential)).DataTable
                .Select("ObjectID=" + badgeObject.Values[0]).FirstOrDefault();
            if (credentialRow != null)
            {
                var personnelRow = dsc.GetCollection(typeof(Personnel)).DataTable
                    .Select("ObjectID=" + credentialRow.Field<int>("PersonnelId")).FirstOrDefault();
                // A missing or disabled holder ends the lookup before any cache is touched.
                if (personnelRow == null || personnelRow.Field<bool>("Disabled"))
                {
                    return null;
                }

                try
                {
                    // Computed before the state check so the date test below can use it.
                    var isCredentialExpiredNow = DataProcessing.IsCredentialExpiredNow(
                        credentialRow.Field<DateTime>("ActivationDateTime"),
                        credentialRow.Field<DateTime>("ExpirationDateTime"));

                    if (credentialRow != null && !credentialRow.Field<bool>("Disabled") &&
                        !credentialRow.Field<bool>("Lost") && !credentialRow.Field<bool>("Stolen"))
                    {
                        // With && binding tighter than ||, the badge passes when it is not
                        // expired, or when the expired flag is set but activation is still in the
                        // future. For example, a badge that activates tomorrow passes, while one
                        // that expired yesterday does not.
                        if (isCredentialExpiredNow == true &&
                            credentialRow.Field<DateTime>("ActivationDateTime") >= DateTime.Now ||
                            isCredentialExpiredNow == false)
                        {
                            // Builds the holder's clearance map from the clearance tables in the
                            // same collection; clearances flagged Empty are already removed.
                            var personnelClearanceDsos =
                                PersonnelClearanceDso(dsc, personnelRow.Field<int>("ObjectID"));

                            // A holder with no usable clearance gives null, so the badge is
                            // neither cached nor returned.
                            if (personnelClearanceDsos.Count == 0)
                            {
                                return null;
                            }

                            var badgeData = DataProcessing.BadgeInformationDataProcess(credentialRow);

                            // A cached person only gets the clearance keys added; an uncached
                            // person is created with the full clearance key list.
                            if (PersonCacheHelper.Instance.PersonExist(personnelRow.Field<int>("ObjectID")))
                            {
                                var personnel = (PersonnelInformation) PersonCacheHelper
                                    .Instance
                                    .GetPersonnelInformation(personnelRow.Field<int>("ObjectID"));

                                // Keys whose flag is not Empty; with Empty entries already
                                // dropped, this is every key in the map.
                                var objectList = personnelClearanceDsos
                                    .Where(x => x.Value != AccessRightsNotificationAction.Empty)
                                    .Select(x => x.Key);

                                if (objectList.Count() != 0)
                                {
                                    foreach (var id in objectList)
                                    {
                                        personnel.AddPersonnelClearance(id);
                                    }
                                }

                                BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(personnel.PersonKey);
                            }
                            else
                            {
                                // Both branches re-sort the cached person data after its clearance
                                // list is set.
                                var personnelData = DataProcessing.PersonnelInformationDataProcess(personnelRow);
                                // A PIN of "0" stays as is; any other value must parse as an int,
                                // or the exception is caught below and the badge gives null.
                                if (personnelData.PIN != "0")
                                {
                                    personnelData.PIN = DecodePin(int.Parse(personnelData.PIN), personnelData.PersonId)
                                        .ToString();
                                }

                                var personnelObject = new PersonnelInformation(personnelData,
                                    personnelClearanceDsos.Select(x => x.Key).ToList());
                                PersonCacheHelper
                                    .Instance
                                    .AddPersonnel(personnelRow.Field<int>("ObjectID"), personnelObject);
                                BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(personnelObject
                                    .PersonKey);
                            }

                            // AddOrUpdate replaces an existing cache entry, so fresh server data
                            // overwrites older badge details.
                            BadgeCacheHelper.AddOrUpdateBadgeToCache(badgeData.BadgeObjectKey,
                                new BadgeInformation(badgeData));

                            // Old activation or expiry entries for this badge are removed before
                            // the current times are registered, so a changed date does not leave a
                            // stale entry.
                            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(
                                badgeData.BadgeObjectKey);

                            BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(badgeData.ActivationTime,
                                badgeData.ExpirationTime, badgeData.BadgeObjectKey);

                            // Returns the instance read back from the badge cache rather than the
                            // local badgeData.
                            return Tuple.Create<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>
                            >(
                                BadgeCacheHelper
                                    .GetBadgeDetailsFromCache(badgeData.BadgeObjectKey),
                                personnelClearanceDsos);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // log
                    _log.Error("SCL-E9777: " + ex.Message);
                }
            }

            // Reached when the credential row is missing, it fails the state or date checks, or an
            // exception was logged.
            return null;
        }

        /// <summary>
        /// Builds door and schedule pairs for a clearance, keeping only doors that are in the door
        /// cache, ordered by schedule name and then door name.
        /// </summary>
        internal List<AccessRightDetails> GetClearanceDetailsByClearanceId(int clearanceId)
        {
            var accessRightDetailsList = new List<AccessRightDetails>();
            var clearanceItemStructure = GetClearanceItemDataStructureByClearanceId(clearanceId);
            foreach (var clearanceItem in clearanceItemStructure)
            {
                var doorExistInCache = DoorDataCacheHelper.Instance.DoorExistsInCache(clearanceItem.DoorId);
                if (doorExistInCache)
                {
                    accessRightDetailsList.Add(new AccessRightDetails(clearanceItem.DoorId,
                        clearanceItem.ScheduleId)); //Add Door and Schedule Ids
                }
            }

            // Sorting relies on names the AccessRightDetails constructor sets from the door and
            // schedule IDs.
            return
                accessRightDetailsList.OrderBy(x => x.ScheduleName).ThenBy(x => x.DoorName).ToList();
        }

        /// <summary>
        /// This method Will get List Of ClearanceItemDataStructure for Clearance Id.
        /// It Will return a List of ClearanceItemDataStructure.
        /// </summary>
        /// <param name="clearanceId">The clearance identifier.</param>
        /// <returns></returns>
        public List<ClearanceItemDataStructure> GetClearanceItemDataStructureByClearanceId(int clearanceId)
        {
            // Returns an empty list when the query result is not a DataServiceCollection.
            var dataServiceCollection = ClientServerConnection.Instance.FindCollection(
                typeof(ClearanceDoors),
                "ClearanceID= ?", new object[] { clearanceId }) as DataServiceCollection;

            if (dataServiceCollection == null)
            {
                return new List<ClearanceItemDataStructure>();
            }

            var dataTable = dataServiceCollection.DataTable;

            var clearanceItemDataStructure = new List<ClearanceItemDataStructure>();

            foreach (var clearanceDoorDataRow in dataTable.AsEnumerable())
            {
                // Only DoorId and ScheduleId are filled; ClearanceId is left at its default.
                clearanceItemDataStructure.Add(new ClearanceItemDataStructure
                {
                    DoorId = clearanceDoorDataRow.Field<int>("DoorId"),
                    ScheduleId = clearanceDoorDataRow.Field<int>("ScheduleId")
                });
            }

            return clearanceItemDataStructure;
        }

        /// <summary>
        /// Collects the clearances, custom ones first and then standard ones, that the given person
        /// holds according to the pair table, turns each into an access right with a notification
        /// flag, drops Empty ones and returns them sorted, keyed by access-right key.
        /// </summary>
        private Dictionary<ObjectKey, AccessRightsNotificationAction>
            PersonnelClearanceDso(ComplexDataServiceCollection dataServiceCollection,
                int personnelId)
        {
            // The full ClearanceDoors table is passed to CreateClearance, which narrows it to
            // cached doors and to one clearance ID.
            var allDoorsTable = dataServiceCollection.GetCollection(typeof(ClearanceDoors)).DataTable;
            var personnelClearancePairTable = dataServiceCollection
                .GetCollection(typeof(PersonnelClearancePairBase))
                .DataTable;
            var sortAccessRight = new List<AccessRightSortStructure>();

            // A clearance is kept when the pair table has a row with its ObjectId and this
            // person's ID, for example ClearanceID=12 and PersonnelID=40.
            foreach (var customClearanceDso in dataServiceCollection
                .GetCollection(typeof(CustomClearance))
                .DataTable
                .AsEnumerable())
            {
                if (personnelClearancePairTable
                        .Select("ClearanceID=" + customClearanceDso["ObjectId"].ToString()
                                               + " and "
                                               + "PersonnelID="
                                               + personnelId.ToString())
                        .Length != 0)
                {
                    sortAccessRight.Add(CreateClearance(typeof(CustomClearance), customClearanceDso, allDoorsTable));
                }
            }

            foreach (var clearanceDso in dataServiceCollection
                .GetCollection(typeof(Clearance))
                .DataTable
                .AsEnumerable())
            {
                if (personnelClearancePairTable
                        .Select("ClearanceID=" + clearanceDso["ObjectId"].ToString()
                                               + " and "
                                               + "PersonnelID="
                                               + personnelId.ToString())
                        .Length != 0)
                {
                    sortAccessRight.Add(CreateClearance(typeof(Clearance), clearanceDso, allDoorsTable));
                }
            }

            // Empty entries carry a null AccessRightInfo, so they must be removed before the sort
            // reads AccessRightInfo.
            if (sortAccessRight.Exists(x => x.NotificationFlag == AccessRightsNotificationAction.Empty))
            {
                sortAccessRight.RemoveAll(x =>
                    x.NotificationFlag == AccessRightsNotificationAction.Empty);
            }

            // The sorted list sets the dictionary order; each flag is looked up again by key from
            // the unsorted list.
            return BadgeAndAccessRightSortingHelper
                       .SortAccessRightInformations(sortAccessRight.Select(x => x.AccessRightInfo).ToList())
                       .ToDictionary(
                           x => x.AccessRightObjectKey,
                           x => sortAccessRight.FirstOrDefault(y => y.AccessRightInfo.AccessRightObjectKey ==
                                                                    x.AccessRightObjectKey).NotificationFlag);
        }

        /// <summary>
        /// Turns one clearance row into an access right with a flag: Exist when already cached,
        /// Empty when it has no cached doors or is outside its valid dates, and Create when it is
        /// built and added to the cache here.
        /// </summary>
        private AccessRightSortStructure CreateClearance(Type classtype, DataRow clearanceRow,
            DataTable clearanceDoors)
        {
            // Door IDs currently in the door cache, excluding 0.
            var allDoorsID = DoorDataCacheHelper
                .Instance
                .FilterFromAllDoors(x => x.DoorId != 0)
                .Select(y => y.DoorId)
                .ToList();

            var matchingClearanceDoors =
                clearanceDoors
                    .AsEnumerable()
                    .Where(x => allDoorsID.Contains(x.Field<int>("DoorID"))).ToList();

            // CopyToDataTable throws on an empty sequence, so with no matching rows the table is
            // cloned instead, which gives the same columns and no rows.
            var clearanceDoorsForClearances = matchingClearanceDoors.Count == 0
                ? clearanceDoors.Clone()
                : matchingClearanceDoors.CopyToDataTable();

            var clearanceObjectKeyId = clearanceRow.Field<int>("ObjectID");
            var objectkey = new ObjectKey(classtype, clearanceObjectKeyId);

            // A cached access right returns Exist before the door or date checks run, so cached
            // data is reused as is.
            if (AccessRightCacheHelper.AccessRightExist(objectkey))
            {
                return new AccessRightSortStructure
                {
                    NotificationFlag = AccessRightsNotificationAction.Exist,
                    AccessRightInfo =
                        (AccessRightInformation) AccessRightCacheHelper.GetAccessRightsFromCache(objectkey)
                };
            }

            // Rows for this clearance's ID only; the doors were already limited to cached doors
            // above.
            var clearanceDetailsDataStructures = DataProcessing.ClearanceDetailDataProcessing(
                clearanceDoorsForClearances.Select("ClearanceID=" + clearanceObjectKeyId.ToString()));

            // A clearance with no usable door rows is marked Empty and not cached.
            if (clearanceDetailsDataStructures.Count == 0)
            {
                return new AccessRightSortStructure
                {
                    NotificationFlag = AccessRightsNotificationAction.Empty,
                    AccessRightInfo = null
                };
            }

            var accessRightDataStructure =
                DataProcessing.ClearanceDataProcessing(clearanceRow, classtype);

            // A row that cannot be converted, or dates that fail IsClearanceValid, also gives
            // Empty.
            if (accessRightDataStructure == null || !BadgeAndAccessRightHelper.IsClearanceValid(
                accessRightDataStructure.ActivateOn,
                accessRightDataStructure.ExpireOn, accessRightDataStructure.UseActivationDate,
                accessRightDataStructure.UseExpirationDate))
            {
                return new AccessRightSortStructure
                {
                    NotificationFlag = AccessRightsNotificationAction.Empty,
                    AccessRightInfo = null
                };
            }

            var accessRighInfo = new AccessRightInformation(accessRightDataStructure,
                clearanceDetailsDataStructures);

            //For Future Clearance -- remove invalid cache value
            FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(
                accessRighInfo.AccessRightObjectKey);
            BadgeAndAccessRightHelper.FillAccessRightActiveExpireTimeList(accessRighInfo.ActivateOn,
                accessRighInfo.ExpireOn, accessRighInfo.AccessRightObjectKey);
            // Future-time entries are refreshed before the access right is cached, so the cache
            // and its time list match.
            AccessRightCacheHelper.AddOrUpdateAccessRightsToCache(accessRighInfo);
            return new AccessRightSortStructure
            {
                NotificationFlag = AccessRightsNotificationAction.Create,
                AccessRightInfo = accessRighInfo
            };
        }

        /// <summary>
        /// Same query as GetAllBadgeDetailsByAccessRightObjectKey, but it returns the cached badge
        /// objects instead of keys with new-badge flags.
        /// </summary>
        public IEnumerable<IBadgeInformation> GetBadgeDetailsByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            var diagDetails = "GBDbAROK ";
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            var complexCollectionCriteria = FindCredentialByAccessRightObjectKey(accessRightObjectKey);
            diagDetails += $"da={stopWatch.ElapsedMilliseconds} ";
            var dataServiceCollection =
                _clientServerConnection.FindComplexCollection(complexCollectionCriteria, null) as
                    ComplexDataServiceCollection;
            diagDetails += $"db={stopWatch.ElapsedMilliseconds} ";
            stopWatch.Stop();

            if (_log.IsDebug)
            {
                _log.Debug($"HCDT 140 total ms={stopWatch.ElapsedMilliseconds}, details={diagDetails} ");
            }

            // An empty list, not null, when the server returns nothing.
            return dataServiceCollection != null
                ? ProcessBadgeInfo(dataServiceCollection)
                : new List<IBadgeInformation>();
        }

        /// <summary>
        /// Runs every credential row through the per-badge filter and cache update, keeping only
        /// the badge part of each non-null result.
        /// </summary>
        private IEnumerable<IBadgeInformation> ProcessBadgeInfo(ComplexDataServiceCollection dsc)
        {
            var badgeInformation = new List<IBadgeInformation>();
            var datarows = dsc.GetCollection(typeof(Credential)).DataTable.Rows;
            foreach (DataRow row in datarows)
            {
                var result = GetBadgeAndPersonnelInfoByComplexCollection(dsc,
                    new ObjectKey(typeof(Credential), int.Parse(row["ObjectID"].ToString())));
                if (result != null)
                {
                    badgeInformation.Add(result.Item1);
                }
            }

            return badgeInformation;
        }

        /// <summary>
        /// Checks for the door/group.
        /// </summary>
        /// <param name="accessRightObjectKey">The object key.</param>
        /// <returns></returns>
        private ComplexCollectionCriteria FindCredentialByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            // The pair table used for the final joins depends on the key's class: the custom pair
            // table for CustomClearance, the standard one for every other type.
            var passType = accessRightObjectKey.ClassType == typeof(CustomClearance)
                ? typeof(PersonnelCustomClearancePair)
                : typeof(PersonnelClearancePair);
            // Both ? placeholders are filled in order from whereArgs: the clearance ID first, then
            // DoorType.
            var where = accessRightObjectKey.TypeFullName +
                        ".ObjectID = ? AND " +
                        typeof(Door).FullName +
                        ".ClassType=?";
            object[] whereArgs =
            {
                (accessRightObjectKey.Values).FirstOrDefault(),
                DoorType
            };

            // Mappings connect ClearanceDoors to Door and the pair base table to both clearance
            // types, clearance items, clearance doors and personnel, so one request returns every
            // table the per-badge step reads.
            var dataServiceCollectionMappings = new List<DataServiceCollectionMapping>();
            var clearanceDoorToDoorMapping = new DataServiceCollectionMapping(typeof(ClearanceDoors),
                typeof(Door),
                new[] { "DoorID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(clearanceDoorToDoorMapping);


            var personnelClearancePairToClearanceMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(Clearance),
                new[] { "ClearanceID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceMapping);

            var personnelClearancePairToCustomClearanceMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(CustomClearance),
                new[] { "ClearanceID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToCustomClearanceMapping);


            var personnelClearancePairToClearanceItemMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(ClearanceItem),
                new[] { "ClearanceID" },
                new[] { "ClearanceID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceItemMapping);


            var personnelClearancePairToClearanceDoorsMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(ClearanceDoors),
                new[] { "ClearanceID" },
                new[] { "ClearanceID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceDoorsMapping);

            var personnelClearancePairToPersonnelMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(Personnel),
                new[] { "PersonnelID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToPersonnelMapping);

            // Links each holder to their credentials and then back through the class-specific pair
            // table to the requested clearance type.
            var personnelToCredentialMapping = new DataServiceCollectionMapping(typeof(Personnel),
                typeof(Credential),
                new[] { "ObjectID" },
                new[] { "PersonnelID" });
            dataServiceCollectionMappings.Add(personnelToCredentialMapping);

            var credentialToPersonnelClearanceMapping = new DataServiceCollectionMapping(typeof(Credential),
                passType,
                new[] { "PersonnelID" },
                new[] { "PersonnelID" });
            dataServiceCollectionMappings.Add(credentialToPersonnelClearanceMapping);

            var personnelClearancepairToClearanceMapping = new DataServiceCollectionMapping(
                passType,
                accessRightObjectKey.ClassType,
                new[] { "ClearanceID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancepairToClearanceMapping);

            var complexCollectionMappings = dataServiceCollectionMappings.ToArray();
            // Each inner Properties array matches the type at the same index in Types, so
            // reordering one requires reordering the other.
            var complexDataCollectionCriteria = new ComplexCollectionCriteria
            {
                Mappings = complexCollectionMappings,
                Types = new[]
                {
                    typeof(PersonnelClearancePairBase).FullName,
                    typeof(Door).FullName,
                    typeof(Credential).FullName,
                    typeof(CustomClearance).FullName,
                    typeof(Clearance).FullName,
                    typeof(ClearanceItem).FullName,
                    typeof(ClearanceDoors).FullName,
                    typeof(Personnel).FullName
                },
                Properties = new[]
                {
                    //PersonnelClearancePairBase Props & Fields
                    new[]
                    {
                        "ObjectID",
                        "PersonnelID",
                        "ClearanceID"
                    },
                    //Door Props & Fields
                    new[]
                    {
                        "ObjectID"
                    },
                    //Credential Props & Fields
                    new[]
                    {
                        "ObjectID",
                        "AccessType",
                        "ActivationDateTime",
                        "ExpirationDateTime",
                        "Disabled",
                        "Lost",
                        "Stolen",
                        "FacilityCode",
                        "IssueCode",
                        "PersonnelID",
                        "CHUID",
                        "CHUIDFormatID",
                        "BadgeLayoutId",
                        "CardNumber",
                        "LastModifiedTime"
                    },
                    //CustomClearance Props & Fields
                    new[]
                    {
                        "LastModifiedTime",
                        "ActivationDate",
                        "ExpirationDate",
                        "ObjectID",
                        "GUID",
                        "Name",
                        "UseActivationDate",
                        "UseExpirationDate"
                    },
                    //Clearance Props & Fields
                    new[]
                    {
                        "LastModifiedTime",
                        "ActivationDate",
                        "ExpirationDate",
                        "ObjectID",
                        "GUID",
                        "Name",
                        "UseActivationDate",
                        "UseExpirationDate"
                    },
                    //ClearanceItem Props & Fields
                    new[]
                    {
                        "DoorID",
                        "ClearanceID",
                        "ScheduleID",
                        "DoorGroupID"
                    },
                    //ClearanceDoors Props & Fields
                    new[]
                    {
                        "DoorID",
                        "ScheduleID",
                        "ClearanceID"
                    },
                    //Personnel Props & Fields
                    new[]
                    {
                        "ObjectID",
                        "AlternateShunt",
                        "ClearanceFilter",
                        "Int1",
                        "APBEvent",
                        "FirstName",
                        "LastModifiedTime",
                        "LastName",
                        "Name",
                        "Logical1",
                        "ObjectID",
                        "PIN",
                        "Disabled",
                        "Logical2",
                        "Noticed",
                        "Logical3"
                    }
                },
                CollectionCriteria = new CollectionCriteria
                {
                    WhereClause = where,
                    Arguments = whereArgs
                },

                PrimaryType = typeof(PersonnelClearancePairBase).FullName
            };
            // Set after construction because the nested CollectionCriteria is created inside the
            // initializer above.
            complexDataCollectionCriteria.CollectionCriteria.ReturnRowLimit = ReturnedRowLimit;
            return complexDataCollectionCriteria;
        }

        /// <summary>
        /// Checks for the card holder.
        /// </summary>
        /// <param name="badgePropertyValue">The multi property value.</param>
        /// <param name="propertyName"></param>
        /// <param name="classType"></param>
        /// <returns></returns>
        private ComplexCollectionCriteria FindCredentialByBadgeInfo(object badgePropertyValue, string propertyName,
            Type classType)
        {
            // Builds a filter such as Credential.ObjectID = ? AND Door.ClassType = ?, with the
            // value first and DoorType second in whereArgs.
            var where = classType.FullName + "." + propertyName + "= ? AND " + typeof(Door).FullName + ".ClassType=?";
            object[] whereArgs = { badgePropertyValue, DoorType };

            // Same joins as the access-right query apart from the final two class-specific pair
            // mappings, since no single clearance type is being targeted.
            var dataServiceCollectionMappings = new List<DataServiceCollectionMapping>();
            var clearanceDoorToDoorMapping = new DataServiceCollectionMapping(typeof(ClearanceDoors),
                typeof(Door),
                new[] { "DoorID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(clearanceDoorToDoorMapping);

            var personnelClearancePairToClearanceMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(Clearance),
                new[] { "ClearanceID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceMapping);

            var personnelClearancePairToCustomClearanceMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(CustomClearance),
                new[] { "ClearanceID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToCustomClearanceMapping);


            var personnelClearancePairToClearanceItemMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(ClearanceItem),
                new[] { "ClearanceID" },
                new[] { "ClearanceID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceItemMapping);


            var personnelClearancePairToClearanceDoorsMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(ClearanceDoors),
                new[] { "ClearanceID" },
                new[] { "ClearanceID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceDoorsMapping);

            var personnelClearancePairToPersonnelMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(Personnel),
                new[] { "PersonnelID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToPersonnelMapping);


            // Holder-to-credential join; the credential filter in the where clause then narrows
            // the rows to the requested badge.
            var personnelToCredentialMapping = new DataServiceCollectionMapping(typeof(Personnel),
                typeof(Credential),
                new[] { "ObjectID" },
                new[] { "PersonnelID" });
            dataServiceCollectionMappings.Add(personnelToCredentialMapping);


            var complexCollectionMappings = dataServiceCollectionMappings.ToArray();
            var complexDataCollectionCriteria = new ComplexCollectionCriteria
            {
                Mappings = complexCollectionMappings,
                Types = new[]
                {
                    typeof(PersonnelClearancePairBase).FullName,
                    typeof(Door).FullName,
                    typeof(Credential).FullName,
                    typeof(CustomClearance).FullName,
                    typeof(Clearance).FullName,
                    typeof(ClearanceItem).FullName,
                    typeof(ClearanceDoors).FullName,
                    typeof(Personnel).FullName
                },
                Properties = new[]
                {
                    //PersonnelClearancePairBase Props & Fields
                    new[]
                    {
                        "ObjectID",
                        "PersonnelID",
                        "ClearanceID"
                    },
                    //Door Props & Fields
                    new[]
                    {
                        "ObjectID"
                    },
                    //Credential Props & Fields
                    new[]
                    {
                        "ObjectID",
                        "AccessType",
                        "ActivationDateTime",
                        "ExpirationDateTime",
                        "Disabled",
                        "Lost",
                        "Stolen",
                        "FacilityCode",
                        "IssueCode",
                        "PersonnelID",
                        "CHUID",
                        "CHUIDFormatID",
                        "BadgeLayoutId",
                        "CardNumber",
                        "LastModifiedTime"
                    },
                    //CustomClearance Props & Fields
                    new[]
                    {
                        "LastModifiedTime",
                        "ActivationDate",
                        "ExpirationDate",
                        "ObjectID",
                        "GUID",
                        "Name",
                        "UseActivationDate",
                        "UseExpirationDate"
                    },
                    //Clearance Props & Fields
                    new[]
                    {
                        "LastModifiedTime",
                        "ActivationDate",
                        "ExpirationDate",
                        "ObjectID",
                        "GUID",
                        "Name",
                        "UseActivationDate",
                        "UseExpirationDate"
                    },
                    //ClearanceItem Props & Fields
                    new[]
                    {
                        "DoorID",
                        "ClearanceID",
                        "ScheduleID",
                        "DoorGroupID"
                    },
                    //ClearanceDoors Props & Fields
                    new[]
                    {
                        "DoorID",
                        "ScheduleID",
                        "ClearanceID"
                    },
                    //Personnel Props & Fields
                    new[]
                    {
                        "ObjectID",
                        "AlternateShunt",
                        "ClearanceFilter",
                        "Int1",
                        "APBEvent",
                        "FirstName",
                        "LastModifiedTime",
                        "LastName",
                        "Name",
                        "Logical1",
                        "ObjectID",
                        "PIN",
                        "Disabled",
                        "Logical2",
                        "Noticed",
                        "Logical3"
                    }
                },
                CollectionCriteria = new CollectionCriteria
                {
                    WhereClause = where,
                    Arguments = whereArgs
                },

                PrimaryType = typeof(PersonnelClearancePairBase).FullName
            };
            // Same 10000 row cap as the access-right query.
            complexDataCollectionCriteria.CollectionCriteria.ReturnRowLimit = ReturnedRowLimit;
            return complexDataCollectionCriteria;
        }

        /// <summary>
        /// Gets the distinct clearance ids associated with a door group.
        /// </summary>
        /// <param name="doorGroupId">The door group identifier.</param>
        /// <returns>List of clearance ids.</returns>
        public List<int> GetClearanceObjectKeysAssociatedWithGroupId(int doorGroupId)
        {
            var clearanceIdList = new List<int>();
            // Reads only the ClearanceID column of ClearanceItem rows with the given door group
            // ID.
            var dataTable = (ClientServerConnection.Instance.FindCollection(
                typeof(ClearanceItem),
                "DoorGroupID= ?", new object[] { doorGroupId },
                new[] { "ClearanceID" }) as DataServiceCollection)?.DataTable;

            if (dataTable != null)
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    clearanceIdList.Add(int.Parse(dataRow["ClearanceID"].ToString()));
                }
            }
            // One clearance can have several items in the group, so duplicates are removed: rows
            // with IDs 5, 5 and 7 give 5 and 7.
            return clearanceIdList.Distinct().ToList();
        }

        /// <summary>
        /// Access Right detials by integration.
        /// </summary>
        /// <param name="accessRightObjectKey"></param>
        /// <returns>List of Objects of IAccessRightInformation.</returns>
        public IAccessRightInformation GetAccessRightDetailByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            // Looks up one clearance or custom clearance with its doors and schedules, and returns
            // its access-right information, building and caching it through CreateClearance when
            // it is not already cached.
            var diagDetails = $"GARDbAROK accessRightObjectKey={accessRightObjectKey} ";
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            var complexCollectionCriteria = GetAccessRightDetails(accessRightObjectKey);
            diagDetails += $"ea={stopWatch.ElapsedMilliseconds} ";
            var dataServiceCollection =
                _clientServerConnection.FindComplexCollection(complexCollectionCriteria, null) as
                    ComplexDataServiceCollection;
            diagDetails += $"eb={stopWatch.ElapsedMilliseconds} ";
            // A missing collection is always logged as an error, not only in debug mode, and gives
            // null.
            if (dataServiceCollection == null)
            {
                stopWatch.Stop();
                _log.Error($"HCDT 151 total ms={stopWatch.ElapsedMilliseconds}, details={diagDetails} ");
                return null;
            }

            var clearanceDoors = dataServiceCollection.GetCollection(typeof(ClearanceDoors)).DataTable;
            diagDetails += $"ed={stopWatch.ElapsedMilliseconds} ";
            // Only table shape details are recorded here for the diagnostic log line.
            if (clearanceDoors != null)
            {
                var count01 = clearanceDoors.Columns;
                var count02 = clearanceDoors.Rows;
                var count03 = clearanceDoors.IsInitialized;
                var count04 = clearanceDoors.TableName;
                diagDetails +=
                    $"clearanceDoors.c={count01.Count}, clearanceDoors.r={count02.Count}, clearanceDoors.i={count03}, clearanceDoors.n={count04} ";
            }
            else
            {
                diagDetails += "NO-clearanceDoors ";
            }

            var accessRightInformation = new List<AccessRightInformation>();
            var customClearances = dataServiceCollection.GetCollection(typeof(CustomClearance));
            diagDetails += $"ec={stopWatch.ElapsedMilliseconds} ";
            diagDetails += $"customClearances?.Count={customClearances?.Count()} ";
            // Picks the first custom clearance that has the requested key and valid dates; with a
            // standard Clearance key none matches.
            var customClearance = customClearances?.Cast<CustomClearance>().FirstOrDefault(customClearanceData =>
                BadgeAndAccessRightHelper.IsClearanceValid(customClearanceData.ActivationDate,
                    customClearanceData.ExpirationDate, customClearanceData.UseActivationDate,
                    customClearanceData.UseExpirationDate) &&
                customClearanceData.ObjectKey == accessRightObjectKey);

            diagDetails += $"ef={stopWatch.ElapsedMilliseconds} ";

            // The row is rebuilt from the object so CreateClearance can read it the same way as
            // rows from the other queries.
            if (customClearance != null)
            {
                var result = CreateClearance(typeof(CustomClearance),
                    customClearance.ToDataTable().Rows[0], clearanceDoors);
                diagDetails += $"eg={stopWatch.ElapsedMilliseconds} ";
                accessRightInformation.Add(result.AccessRightInfo);
                diagDetails += $"eh={stopWatch.ElapsedMilliseconds} ";
            }
            else
            {
                diagDetails += "NO-CustomClearance ";
            }

            var clearances = dataServiceCollection.GetCollection(typeof(Clearance));
            diagDetails += $"ei={stopWatch.ElapsedMilliseconds} ";
            diagDetails += $"clearances?.Count={clearances?.Count()} ";
            // The same check for standard clearances; when both a custom and a standard clearance
            // match, the custom one is returned because it is added first.
            var clearance = clearances?.Cast<Clearance>().FirstOrDefault(clearanceData =>
                clearanceData.ObjectKey == accessRightObjectKey &&
                BadgeAndAccessRightHelper.IsClearanceValid(clearanceData.ActivationDate,
                    clearanceData.ExpirationDate, clearanceData.UseActivationDate,
                    clearanceData.UseExpirationDate));
            diagDetails += $"ej={stopWatch.ElapsedMilliseconds} ";
            if (clearance != null)
            {
                var result = CreateClearance(typeof(Clearance),
                    clearance.ToDataTable().Rows[0], clearanceDoors);
                diagDetails += $"ek={stopWatch.ElapsedMilliseconds} ";
                accessRightInformation.Add(result.AccessRightInfo);
                diagDetails += $"el={stopWatch.ElapsedMilliseconds} ";
            }
            else
            {
                diagDetails += "NO-Clearance ";
            }

            if (accessRightInformation == null)
            {
                diagDetails += "ari=null ";
            }
            else if (accessRightInformation.Count == 0)
            {
                diagDetails += "count=0 ";
            }
            else
            {
                var first = accessRightInformation.FirstOrDefault();
                diagDetails +=
                    $"count={accessRightInformation.Count} ari.arGuid={first?.AccessRightGUID} ari.Guid={first?.GetGuid()}";
            }

            stopWatch.Stop();

            if (_log.IsDebug)
            {
                _log.Debug($"HCDT 150 total ms={stopWatch.ElapsedMilliseconds}, details={diagDetails} ");
            }

            // Null when neither clearance kind matched or was valid.
            return accessRightInformation.FirstOrDefault();
        }

        /// <summary>
        /// Checks for the access rights.
        /// </summary>
        /// <param name="accessRightObjectKey"></param>
        /// <returns></returns>
        private ComplexCollectionCriteria GetAccessRightDetails(ObjectKey accessRightObjectKey)
        {
            // Pair type chosen in the same way as in FindCredentialByAccessRightObjectKey.
            var passType = accessRightObjectKey.ClassType == typeof(CustomClearance)
                ? typeof(PersonnelCustomClearancePair)
                : typeof(PersonnelClearancePair);
            // Filters on the clearance's ObjectID, on ClearanceItem.ClearanceID and on
            // Door.ClassType.
            var where = accessRightObjectKey.TypeFullName +
                        ".ObjectID = ? AND " +
                        typeof(ClearanceItem).FullName +
                        ".ClearanceID=? AND " +
                        typeof(Door).FullName +
                        ".ClassType=?";
            // The clearance ID is listed twice because the where clause has two placeholders for
            // it, followed by DoorType, in the same order as the ? marks.
            object[] whereArgs =
            {
                (accessRightObjectKey.Values).FirstOrDefault(),
                (accessRightObjectKey.Values).FirstOrDefault(),
                DoorType
            };

            var dataServiceCollectionMappings = new List<DataServiceCollectionMapping>();
            var clearanceDoorToDoorMapping = new DataServiceCollectionMapping(typeof(ClearanceDoors),
                typeof(Door),
                new[] { "DoorID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(clearanceDoorToDoorMapping);
            var clearanceDoorToScheduleMapping = new DataServiceCollectionMapping(typeof(ClearanceDoors),
                typeof(ScheduleItem),
                new[] { "ScheduleID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(clearanceDoorToScheduleMapping);

            // Only the mapping for the key's own clearance type is added, which matches Types
            // below listing only that type.
            if (accessRightObjectKey.ClassType == typeof(CustomClearance))
            {
                var personnelClearancePairToClearanceMapping = new DataServiceCollectionMapping(
                    typeof(PersonnelClearancePairBase),
                    typeof(CustomClearance),
                    new[] { "ClearanceID" },
                    new[] { "ObjectID" });
                dataServiceCollectionMappings.Add(personnelClearancePairToClearanceMapping);
            }
            else
            {
                var personnelClearancePairToClearanceMapping = new DataServiceCollectionMapping(
                    typeof(PersonnelClearancePairBase),
                    typeof(Clearance),
                    new[] { "ClearanceID" },
                    new[] { "ObjectID" });
                dataServiceCollectionMappings.Add(personnelClearancePairToClearanceMapping);
            }

            var personnelClearancePairToClearanceItemMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(ClearanceItem),
                new[] { "ClearanceID" },
                new[] { "ClearanceID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceItemMapping);
            // Joins clearance doors to group members on door ID, alongside the schedule join added
            // earlier.
            var clearanceDoorsTogroupDoorMapping = new DataServiceCollectionMapping(
                typeof(ClearanceDoors),
                typeof(GroupMember),
                new[] { "DoorId" },
                new[] { "TargetObjectID" });
            dataServiceCollectionMappings.Add(clearanceDoorsTogroupDoorMapping);
            var personnelClearancePairToClearanceDoorsMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(ClearanceDoors),
                new[] { "ClearanceID" },
                new[] { "ClearanceID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToClearanceDoorsMapping);
            var personnelClearancePairToPersonnelMapping = new DataServiceCollectionMapping(
                typeof(PersonnelClearancePairBase),
                typeof(Personnel),
                new[] { "PersonnelID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancePairToPersonnelMapping);
            // Links Personnel to the class-specific pair table and then to the requested clearance
            // type.
            var personnelToCredentialMapping = new DataServiceCollectionMapping(typeof(Personnel),
                passType,
                new[] { "ObjectID" },
                new[] { "PersonnelID" });
            dataServiceCollectionMappings.Add(personnelToCredentialMapping);
            var personnelClearancepairToClearanceMapping = new DataServiceCollectionMapping(
                passType,
                accessRightObjectKey.ClassType,
                new[] { "ClearanceID" },
                new[] { "ObjectID" });
            dataServiceCollectionMappings.Add(personnelClearancepairToClearanceMapping);

            var complexCollectionMappings = dataServiceCollectionMappings.ToArray();
            // Only the clearance type and the clearance door and item tables ask for full columns;
            // the other types ask only for ObjectID.
            var complexDataCollectionCriteria = new ComplexCollectionCriteria
            {
                Mappings = complexCollectionMappings,
                Types = new[]
                {
                    typeof(PersonnelClearancePairBase).FullName,
                    typeof(ScheduleItem).FullName,
                    typeof(Door).FullName,
                    accessRightObjectKey.TypeFullName,
                    typeof(ClearanceItem).FullName,
                    typeof(ClearanceDoors).FullName,
                    typeof(Personnel).FullName,
                    typeof(GroupMember).FullName
                },
                Properties = new[]
                {
                    //PersonnelClearancePairBase Props & Fields
                    new[]
                    {
                        "ObjectID"
                    },
                    //ScheduleItem Props & Fields
                    new[]
                    {
                        "ObjectID"
                    },
                    //Door Props & Fields
                    new[]
                    {
                        "ObjectID"
                    },
                    //Clearance Props & Fields
                    new[]
                    {
                        "LastModifiedTime",
                        "ActivationDate",
                        "ExpirationDate",
                        "ObjectID",
                        "GUID",
                        "Name",
                        "UseActivationDate",
                        "UseExpirationDate"
                    },
                    //ClearanceItem Props & Fields
                    new[]
                    {
                        "DoorID",
                        "ClearanceID",
                        "ScheduleID",
                        "DoorGroupID"
                    },
                    //ClearanceDoors Props & Fields
                    new[]
                    {
                        "DoorID",
                        "ScheduleID",
                        "ClearanceID"
                    },
                    //Personnel Props & Fields
                    new[]
                    {
                        "ObjectID"
                    },
                    //GroupMember Prop & Fields
                    new[]
                    {
                        "ObjectID"
                    }
                },
                CollectionCriteria = new CollectionCriteria
                {
                    WhereClause = where,
                    Arguments = whereArgs
                },

                PrimaryType = typeof(PersonnelClearancePairBase).FullName
            };
            // The same 10000 row cap as the other complex queries.
            complexDataCollectionCriteria.CollectionCriteria.ReturnRowLimit = ReturnedRowLimit;

            return complexDataCollectionCriteria;
        }

        #endregion
    }
}
