/*
 * Turns badge changes for one door service router into queued download packages of user,
 * credential and authorization operations, and keeps a local SQLite record store in step with
 * them. Process sends each change either to a full resync or to the create, modify or delete
 * handler. The resync compares stored badges with the provider's current badges by GUID and then
 * reuses those same handlers. Each handler fills a DownloadPackage: Items go to the device side,
 * and PostDownloadItems are completion records handed to the DataManager after the download. Local
 * records are written before the package is queued. Card formats are resolved through a cached
 * CHUID-to-card-format mapping, which is created on demand under a static lock, with rate-limited
 * error journals when it cannot be created.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
    using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Server.DataServiceLayer;
    using LanneDex.NextGen.AssaAbloy.CustomJournalFormats;
    using LanneDex.NextGen.Common.AssaAbloyObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Server.GalveLio.Download.Processors;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AccessControlService;
    using Credential = AccessControlService.Credential;

    public class BadgeDownloadProcessor : IDownloadProcessor
    {
        /// <summary>
        /// Length of the longest suffix the unique-name search can append, " - 99998": three
        /// characters of separator plus five digits. It is reserved out of the 100-character name
        /// budget.
        /// </summary>
        private const int SuffixLength = 8;
        /// <summary>
        /// Joins the CHUID-format side and the card-format side of generated names and
        /// descriptions. Its five characters are subtracted from both length budgets.
        /// </summary>
        private const string ArrowString = " ==> ";
        private readonly Guid _dsrGuid;
        private readonly IChangeNotifier _changeNotifier;
        private readonly Initializer _initializer;
        /// <summary>
        /// Resolved once per DSR GUID. It holds the badge, authorization and authorization-user
        /// stores, and every package also lists it as the post-download processor, so completion
        /// records return to the same stores.
        /// </summary>
        private readonly DataManager _dataManager;

        public BadgeDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier, Initializer initializer)
        {
            this._dsrGuid = dsrGuid;
            this._changeNotifier = changeNotifier;
            this._initializer = initializer;
            this._dataManager = DataManagerFactory.GetDataManager(this._dsrGuid);
        }

        public Type[] ObjectTypes
        {
            // Only BadgeInformation objects are routed to this processor by the download pipeline.
            get { return new Type[] { typeof(BadgeInformation) }; }
        }

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // Resync is tested before the type checks below, because it builds its own work list
            // and overwrites DataObject and Action for each badge.
            if (action.IsResync)
            {
                this.ResyncBadges(action, downloader);
                return;
            }

            BadgeInformation badge = action.DataObject as BadgeInformation;
            BadgeInformationEventArgs args = action.Action as BadgeInformationEventArgs;
            // Actions whose data object is not a BadgeInformation, or whose arguments are not
            // BadgeInformationEventArgs, are dropped without logging.
            if (badge == null || args == null)
            {
                return;
            }
            switch (args.ChangeType)
            {
                case ChangeType.Deleted:
                    this.BadgeDeleted(action, downloader);
                    break;
                case ChangeType.Created:
                    this.BadgeCreated(action, downloader);
                    break;
                case ChangeType.Modified:
                    this.BadgeModified(action, downloader);
                    break;
                // Change types other than Deleted, Created and Modified cause no download.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reconciles the local badge store with the provider's badges for this DSR's controller
        /// key. It runs deletes first, then creates, then modifies, and passes the same action
        /// object to every handler after replacing its DataObject and Action.
        /// </summary>
        private void ResyncBadges(DownloadRequiredAction action, IDownloader downloader)
        {
            List<SQLiteBadgeRecord> badgesBefore = this._dataManager.BadgeManager.GetAll();
            List<IBadgeInformation> badgesNow = this._initializer.BadgeAndAccessRightSubscriber.Provider.GetAllBadgeInformationByControllerObjectKey(action.Dsr.ObjectKey).ToList();
            // Set differences by BadgeGuid. If the store holds {A, B} and the provider returns {B,
            // C}, then A is deleted, C is created and B is sent down the modify path.
            List<SQLiteBadgeRecord> badgesToDelete = badgesBefore.Where(x => !badgesNow.Any(y => y.BadgeGuid == x.BadgeGuid)).ToList();
            List<IBadgeInformation> badgesToAdd = badgesNow.Where(x => !badgesBefore.Any(y => y.BadgeGuid == x.BadgeGuid)).ToList();
            List<IBadgeInformation> badgesToUpdate = badgesNow.Where(x => badgesBefore.Any(y => y.BadgeGuid == x.BadgeGuid)).ToList();
            foreach (SQLiteBadgeRecord badge in badgesToDelete)
            {
                // The badge no longer exists at the provider, so a BadgeInformation is rebuilt
                // from the stored GUID alone. Action is left unchanged because BadgeDeleted does
                // not read it.
                action.DataObject = new BadgeInformation(new LanneDex.NextGen.Common.SecurityObjects.Credential() { GUID = badge.BadgeGuid });
                this.BadgeDeleted(action, downloader);
            }

            foreach (IBadgeInformation badge in badgesToAdd)
            {
                action.DataObject = badge;
                // Synthetic event arguments mark the change type. The null arguments carry no
                // previous values, which the create and modify paths do not read.
                action.Action = new BadgeInformationEventArgs(ChangeType.Created, null, null, null);
                this.BadgeCreated(action, downloader);
            }

            foreach (IBadgeInformation badge in badgesToUpdate)
            {
                action.DataObject = badge;
                action.Action = new BadgeInformationEventArgs(ChangeType.Modified, null, null, null);
                this.BadgeModified(action, downloader);
            }
        }

        /// <summary>
        /// Queues a cascading delete of the device user for this badge. It removes the badge and
        /// its authorization-user rows from the local store at once and adds post-download records
        /// that report both removals.
        /// </summary>
        private void BadgeDeleted(DownloadRequiredAction action, IDownloader downloader)
        {
            DownloadPackage package =
                new DownloadPackage(action.DsrGuid, new IPostDownloadProcessor[] { this._dataManager })
                {
                    DsrName = action.Dsr.Name,
                    Items = new List<IDownloadItem>(),
                    PostDownloadItems = new List<IPostDownloadItem>()
                };
            BadgeInformation badge = (BadgeInformation)action.DataObject;
            // The device user id comes from the badge GUID through Util.GetId, the same derivation
            // CreateUserDownloadItem uses, so the delete hits the user that was created for this
            // badge.
            User userToDelete = new User()
            {
                id = Util.GetId(badge.BadgeGuid)
            };

            AADownloadItem item = new AADownloadItem()
            {
                Operation = OperationType.DeleteUserCascading,
                AccessControlItem = userToDelete
            };
            package.Items.Add(item);

            SQLiteBadgeRecord badgeRecord = new SQLiteBadgeRecord(badge);
            // The local store changes now; only the completion record waits for the download.
            this._dataManager.BadgeManager.Delete(badgeRecord);
            SQLiteRecord badgeCompletedRecord = badgeRecord.CreateDeleteCompletedRecord();

            this._dataManager.AuthorizationUserManager.DeleteByUserId(userToDelete.id);
            // A change-list entry with no authorization id and an empty GUID. Its command tells
            // the post-download processing to drop every authorization-user row for this user id,
            // mirroring DeleteByUserId above.
            SQLiteAuthorizationUserRecord authorizationUserRecord = new SQLiteAuthorizationUserRecord(string.Empty, userToDelete.id, Guid.Empty) { Command = ChangeListCommand.DeleteAuthorizationUsersByUserId };

            package.PostDownloadItems.Add(authorizationUserRecord);
            package.PostDownloadItems.Add(badgeCompletedRecord);

            downloader.QueueDownloadItem(package, action.DownloadOption);
        }

        /// <summary>
        /// Builds the device user, stores the badge, and links the user to one authorization per
        /// access right and schedule pair that applies to this DSR. It creates the authorization
        /// itself when none is stored yet.
        /// </summary>
        private void BadgeCreated(DownloadRequiredAction action, IDownloader downloader)
        {
            BadgeInformation badge = (BadgeInformation)action.DataObject;
            IDownloadItem userItem = this.CreateUserDownloadItem(action, ChangeType.Created);
            // If no user item can be built (badge number 0, no usable card format, unmapped
            // credential format or empty value), the badge is not provisioned. Any copy already in
            // the local store is removed from the device.
            if (userItem == null)
            {
                SQLiteBadgeRecord badgeInDb = this._dataManager.BadgeManager.GetAllByBadgeGuid(badge.BadgeGuid).FirstOrDefault();
                if (badgeInDb != null)
                {
                    this.BadgeDeleted(action, downloader);
                }
                return;
            }

            // The duplicate and suitability checks run only after a user item exists, so a badge
            // that fails them keeps any stored record.
            if (this._initializer.CredentialManager.IsDuplicate(badge))
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(this._dsrGuid, $"Created Badge not downloaded because it is a duplicate.", false);
                }
                return;
            }

            if (!this._initializer.CredentialManager.IsSuitable(badge))
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(this._dsrGuid, $"Created Badge not downloaded because it is not suitable.", false);
                }
                return;
            }

            User user = (User)userItem.AccessControlItem;
            String userId = user.id;

            DownloadPackage package =
                new DownloadPackage(action.DsrGuid, new IPostDownloadProcessor[] { this._dataManager })
                {
                    DsrName = action.Dsr.Name,
                    Items = new List<IDownloadItem>() { userItem },
                    PostDownloadItems = new List<IPostDownloadItem>()
                };

            // Index 0 is the card credential because CreateUserDownloadItem always places it
            // first, ahead of the optional PIN.
            SQLiteBadgeRecord newBadgeRecord = new SQLiteBadgeRecord(badge, user.credentials[0].format, user.credentials[0].value.stringValue);
            this._dataManager.BadgeManager.Add(newBadgeRecord);
            package.PostDownloadItems.Add(newBadgeRecord.CreateAddOrUpdateCompletedRecord());

            foreach (IAccessRightInformation accessRight in badge.Person.AccessRightsInformation)
            {
                // Only details selected for this DSR count, and details that share a schedule key
                // collapse into one group, so each schedule yields one authorization per access
                // right.
                var scheduleGroups = accessRight.Details.Where(ProcessorHelper.SelectDsr(action.DsrGuid))
                    .GroupBy(x => x.ScheduleObjectKey);

                foreach (var scheduleGroup in scheduleGroups)
                {
                    Guid scheduleGuid = CacheManager.Schedule.Get(Util.ToTimeSpecObjectKey(scheduleGroup.Key)).GUID;

                    bool sameAuthorization;
                    string authorizationId;

                    // Authorizations are shared between users and keyed by the access right GUID
                    // and schedule GUID pair. If one is already stored, this user is only added to
                    // it.
                    SQLiteAuthorizationRecord authorization = this._dataManager.AuthorizationManager.GetByClearanceAndScheduleGuids(accessRight.AccessRightGUID, scheduleGuid);
                    if (authorization == null)
                    {
                        // A new authorization is sent with this user already in its userId list,
                        // so no separate add-users operation is queued for it.
                        sameAuthorization = false;
                        authorizationId = Util.GetAuthorizationId(accessRight.AccessRightGUID, scheduleGuid);

                        IAssaAbloyClearanceMode clearanceMode = CacheManager.ClearanceMode.GetByClearanceKey(accessRight.AccessRightObjectKey);
                        AuthorizationType authorizationType = Util.GetAuthorizationType(clearanceMode?.ClearanceModeType);

                        AADownloadItem authItem = new AADownloadItem
                        {
                            Operation = OperationType.Add,
                            AccessControlItem = new Authorization
                            {
                                id = authorizationId,
                                authorizationType = new[] { authorizationType },
                                scheduleId = Util.GetScheduleId(scheduleGuid),
                                userId = new[] { userId }
                            }
                        };
                        package.Items.Add(authItem);

                        authorization = new SQLiteAuthorizationRecord(authorizationId, accessRight.AccessRightGUID, scheduleGuid, authorizationType.ToString());
                        // Stored before download so that later lookups for the same pair find it
                        // and take the add-users path instead of creating it again.
                        this._dataManager.AuthorizationManager.Add(authorization);
                        package.PostDownloadItems.Add(authorization.CreateAddOrUpdateCompletedRecord());
                    }
                    else
                    {
                        sameAuthorization = true;
                        authorizationId = authorization.Id;
                    }

                    SQLiteAuthorizationUserRecord authUser = new SQLiteAuthorizationUserRecord(authorizationId, userId, accessRight.AccessRightGUID);
                    // The authorization-user row is recorded in both branches, new or existing
                    // authorization.
                    this._dataManager.AuthorizationUserManager.Add(authUser);
                    package.PostDownloadItems.Add(authUser.CreateAddOrUpdateCompletedRecord());

                    if (sameAuthorization)
                    {
                        AADownloadItem authUserItem = new AADownloadItem
                        {
                            Operation = OperationType.AddUsersToAuthorization,
                            AccessControlItem = new Authorization
                            {
                                id = authorizationId,
                                userId = new[] { userId }
                            }
                        };
                        package.Items.Add(authUserItem);
                    }
                }
            }
            // Queued once with every user and authorization operation gathered, in the order they
            // were added.
            downloader.QueueDownloadItem(package, action.DownloadOption);
        }

        /// <summary>
        /// Reconciles a changed badge. It deletes it when it no longer applies to this DSR, creates
        /// it when it is not stored, resends the user only when tracked fields differ or download
        /// is forced, and then adds and removes authorization memberships to match the current
        /// access rights.
        /// </summary>
        private void BadgeModified(DownloadRequiredAction action, IDownloader downloader)
        {
            BadgeInformation badge = (BadgeInformation)action.DataObject;
            bool badgeBelongsToDsr = false;
            if (badge.Person.AccessRightsInformation != null)
            {
                // The badge belongs to this DSR when at least one access right has at least one
                // detail selected for it; grouping by schedule does not change that test.
                if (badge.Person.AccessRightsInformation.Select(accessRight => accessRight.Details.Where(ProcessorHelper.SelectDsr(action.DsrGuid))
                             .GroupBy(x => x.ScheduleObjectKey)).Any(scheduleGroups => scheduleGroups.Any()))
                {
                    badgeBelongsToDsr = true;
                }
            }

            SQLiteBadgeRecord badgeInDb = this._dataManager.BadgeManager.GetAllByBadgeGuid(badge.BadgeGuid).FirstOrDefault();
            // Not belonging to this DSR removes a stored badge; an unstored one needs nothing.
            if (!badgeBelongsToDsr)
            {
                if (badgeInDb != null)
                {
                    this.BadgeDeleted(action, downloader);
                }
                return;
            }

            // Unknown locally, so the full create path runs instead, including its own duplicate
            // and suitability checks.
            if (badgeInDb == null)
            {
                this.BadgeCreated(action, downloader);
                return;
            }

            if (this._initializer.CredentialManager.IsDuplicate(badge))
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(this._dsrGuid, $"Modified Badge not downloaded because it is a duplicate.", false);
                }
                return;
            }

            if (!this._initializer.CredentialManager.IsSuitable(badge))
            {
                if (Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(this._dsrGuid, $"ModifiedBadge not downloaded because it is not suitable.", false);
                }
                return;
            }

            // The badge is stored but can no longer be turned into a device user, so it is removed
            // from the device.
            IDownloadItem userItem = this.CreateUserDownloadItem(action, ChangeType.Modified);
            if (userItem == null)
            {
                this.BadgeDeleted(action, downloader);
                return;
            }
            User user = (User)userItem.AccessControlItem;
            String userId = user.id;

            // Items start empty because the user operation is added only when something tracked
            // has changed.
            DownloadPackage package =
                new DownloadPackage(action.DsrGuid, new IPostDownloadProcessor[] { this._dataManager })
                {
                    DsrName = action.Dsr.Name,
                    Items = new List<IDownloadItem>(),
                    PostDownloadItems = new List<IPostDownloadItem>(),
                };

            SQLiteBadgeRecord badgeToPut = new SQLiteBadgeRecord(badge, user.credentials[0].format, user.credentials[0].value.stringValue);
            // Any one difference is enough. For example, a new person last-modified time with all
            // other fields equal still resends the user and updates the stored badge.
            if (action.ForceDownload || badgeToPut.BadgeLastModifiedTime != badgeInDb.BadgeLastModifiedTime || badgeToPut.PersonGuid != badgeInDb.PersonGuid ||
                badgeToPut.PersonLastModifiedTime != badgeInDb.PersonLastModifiedTime || badgeToPut.CredentialKey != badgeInDb.CredentialKey)
            {
                package.Items.Add(userItem);
                this._dataManager.BadgeManager.Update(badgeToPut);
                package.PostDownloadItems.Add(badgeToPut.CreateAddOrUpdateCompletedRecord());
            }

            // Starts as every authorization this user is stored in. Memberships confirmed in the
            // loop are removed from it, and whatever is left is revoked afterwards.
            List<string> oldAuths = this._dataManager.AuthorizationUserManager.GetByUserId(userId).Select(x => x.AuthorizationId).ToList();
            foreach (IAccessRightInformation accessRight in badge.Person.AccessRightsInformation)
            {
                var scheduleGroups = accessRight.Details.Where(ProcessorHelper.SelectDsr(action.DsrGuid))
                    .GroupBy(x => x.ScheduleObjectKey);

                foreach (var scheduleGroup in scheduleGroups)
                {
                    Guid scheduleGuid = CacheManager.Schedule.Get(Util.ToTimeSpecObjectKey(scheduleGroup.Key)).GUID;

                    SQLiteAuthorizationRecord authorization = this._dataManager.AuthorizationManager.GetByClearanceAndScheduleGuids(accessRight.AccessRightGUID, scheduleGuid);
                    // A new authorization is created with this user included, and its membership
                    // row is stored. It was never in oldAuths, so it is not revoked later.
                    if (authorization == null)
                    {
                        string authorizationId = Util.GetAuthorizationId(accessRight.AccessRightGUID, scheduleGuid);

                        IAssaAbloyClearanceMode clearanceMode = CacheManager.ClearanceMode.GetByClearanceKey(accessRight.AccessRightObjectKey);
                        AuthorizationType authorizationType = Util.GetAuthorizationType(clearanceMode?.ClearanceModeType);

                        AADownloadItem authItem = new AADownloadItem
                        {
                            Operation = OperationType.Add,
                            AccessControlItem = new Authorization
                            {
                                id = authorizationId,
                                authorizationType = new[] { authorizationType },
                                scheduleId = Util.GetScheduleId(scheduleGuid),
                                userId = new[] { userId }
                            }
                        };
                        package.Items.Add(authItem);

                        authorization = new SQLiteAuthorizationRecord(authorizationId, accessRight.AccessRightGUID, scheduleGuid, authorizationType.ToString());
                        this._dataManager.AuthorizationManager.Add(authorization);
                        package.PostDownloadItems.Add(authorization.CreateAddOrUpdateCompletedRecord());

                        SQLiteAuthorizationUserRecord authUser = new SQLiteAuthorizationUserRecord(authorizationId, userId, accessRight.AccessRightGUID);
                        this._dataManager.AuthorizationUserManager.Add(authUser);
                        package.PostDownloadItems.Add(authUser.CreateAddOrUpdateCompletedRecord());
                    }
                    else
                    {
                        string authorizationId = authorization.Id;
                        SQLiteAuthorizationUserRecord authUser = this._dataManager.AuthorizationUserManager.GetByAuthorizationIdAndUserId(authorizationId, userId);
                        // The authorization exists but this user is not linked to it, so an
                        // add-users operation and a membership row are created.
                        if (authUser == null)
                        {
                            AADownloadItem authUserItem = new AADownloadItem
                            {
                                Operation = OperationType.AddUsersToAuthorization,
                                AccessControlItem = new Authorization
                                {
                                    id = authorizationId,
                                    userId = new[] { userId }
                                }
                            };
                            package.Items.Add(authUserItem);

                            authUser = new SQLiteAuthorizationUserRecord(authorizationId, userId, accessRight.AccessRightGUID);
                            this._dataManager.AuthorizationUserManager.Add(authUser);
                            package.PostDownloadItems.Add(authUser.CreateAddOrUpdateCompletedRecord());
                        }
                        else
                        {
                            // Already linked, so no operation is needed. Dropping the id from
                            // oldAuths keeps the membership from being revoked below.
                            oldAuths.Remove(authorizationId);
                        }
                    }
                }
            }

            // Example: the user was stored in A and B, and the current rights map to A and a new
            // C. C is created with the user, A stays, and B gets RemoveUsersFromAuthorization.
            foreach (string authorizationId in oldAuths)
            {
                AADownloadItem authUserItem = new AADownloadItem
                {
                    Operation = OperationType.RemoveUsersFromAuthorization,
                    AccessControlItem = new Authorization
                    {
                        id = authorizationId,
                        userId = new[] { userId }
                    }
                };
                package.Items.Add(authUserItem);

                // The row to delete is built from authorization id and user id, with an empty
                // access-right GUID.
                SQLiteAuthorizationUserRecord authUser = new SQLiteAuthorizationUserRecord(authorizationId, userId, Guid.Empty);
                this._dataManager.AuthorizationUserManager.Delete(authUser);
                package.PostDownloadItems.Add(authUser.CreateDeleteCompletedRecord());
            }
            downloader.QueueDownloadItem(package, action.DownloadOption);
        }

        /// <summary>
        /// Returns null whenever any step of building the credential fails. Otherwise it returns an
        /// Add operation for Created or a Modify operation for any other change type. The operation
        /// carries a user whose id comes from the badge GUID, whose validity is the activation and
        /// expiration times converted to local time, and whose credentials are the card followed by
        /// an optional PIN.
        /// </summary>
        private IDownloadItem CreateUserDownloadItem(DownloadRequiredAction action, ChangeType changeType)
        {
            BadgeInformation badge = action.DataObject as BadgeInformation;
            if (badge == null || badge.BadgeNumber == 0)
            {
                return null;
            }

            // May return null even after creating a missing mapping; see GetCardFormatEnhanced.
            CardFormat cardFormat = this.GetCardFormatEnhanced(badge, action.Dsr);
            if (cardFormat == null)
            {
                return null;
            }

            // The card format must map to a credential format known on the device side, otherwise
            // no user is built.
            CredentialFormat? credentialFormat = AACredentialFormatHelper.GetCredentialFormat(cardFormat);
            if (!credentialFormat.HasValue)
            {
                return null;
            }

            string credentialValue = AACredentialFormatHelper.GetCredentialValue(badge, cardFormat);
            if(String.IsNullOrEmpty(credentialValue))
            {
                return null;
            }
            
            int facilityCode = (int)badge.FacilityCode;

            // Magnetic track 2 credentials are always sent with facility code 0, whatever the
            // badge holds.
            if (credentialFormat == CredentialFormat.MAGNETIC_TRACK_2)
            {
                facilityCode = 0;
            }

            Credential credential = new Credential
            {
                ordinal = 1,
                value = new CredentialValue
                {
                    stringValue = credentialValue
                },
                format = credentialFormat.Value,
                facilityCode = facilityCode
            };

            Credential pinCredential = null;
            // A failed parse leaves pin at 0. "7" becomes "0007", "012" becomes "0012", "12345" is
            // sent unchanged, and "0000", an empty value or non-digits add no PIN credential.
            int.TryParse(badge.Person.PIN, out int pin);
            if (pin > 0)
            {
                string pinString = badge.Person.PIN;
                if (pinString.Length < 4)
                {
                    pinString = pin.ToString("D4");
                }

                pinCredential = new Credential
                {
                    ordinal = 2,
                    value = new CredentialValue
                    {
                        stringValue = pinString
                    },
                    format = CredentialFormat.PIN_CODE,
                    facilityCode = 0,
                };
            }

            // The card credential is always first, which is why callers read credentials[0].
            Credential[] credsToProvision = (pinCredential == null) ? new[] { credential } : new[] { credential, pinCredential };

            return new AADownloadItem
            {
                Operation = changeType == ChangeType.Created ? OperationType.Add : OperationType.Modify,
                AccessControlItem = new User
                {
                    id = Util.GetId(badge.BadgeGuid),
                    userFlags = this.GetUserFlags(badge),
                    credentials = credsToProvision,
                    validity = new DateTimePeriod
                    {
                        start = Util.ToLocalDateTime(badge.ActivationTime),
                        end = Util.ToLocalDateTime(badge.ExpirationTime)
                    }
                }
            };
        }

        /// <summary>
        /// Only one flag is ever returned, and a disabled badge takes precedence: it is suspended
        /// even if special access A is set. Null means the user gets no flags.
        /// </summary>
        private UserFlag[] GetUserFlags(BadgeInformation badge)
        {
            if (badge.Disabled)
            {
                return new[] { UserFlag.SUSPENDED };
            }

            if (badge.Person != null && badge.Person.SpecialAccessA)
            {
                return new[] { UserFlag.NEVER_LOCKS };
            }
            return null;
        }

        /// <summary>
        /// Rate-limits error journals per CHUID format id over a five-minute window. Example: sent
        /// at time t, suppressed at t+3 minutes, sent again at t+6. Suppressed calls do not move
        /// the timestamp forward.
        /// </summary>
        private bool ShouldJournalBeSent(Dictionary<int, DateTime> timestampDictionary, int chuidFormatId)
        {
            var delayTimeSpan = new TimeSpan(0, 5, 0); // 5 minutes
            if (timestampDictionary.ContainsKey(chuidFormatId) && timestampDictionary[chuidFormatId] + delayTimeSpan > DateTime.UtcNow)
            {
                return false;
            }

            // Records the send time for this id, so the next five minutes are suppressed.
            timestampDictionary[chuidFormatId] = DateTime.UtcNow;
            return true;
        }

        /// <summary>
        /// Separate timestamp maps per error kind, keyed by CHUID format id, so one kind of error
        /// does not silence another for the same format.
        /// </summary>
        private readonly Dictionary<int, DateTime> _sendCardFormatErrorMissingCardFormatDelay = new Dictionary<int, DateTime>();
        private readonly Dictionary<int, DateTime> _sendCardFormatErrorMultipleCardFormatDelay = new Dictionary<int, DateTime>();
        private readonly Dictionary<int, DateTime> _sendCardFormatErrorMissingChuidFormatDelay = new Dictionary<int, DateTime>();

        private void SendMissingCardFormatErrorJournalIfNeeded(DoorServiceRouter dsr, int chuidFormatId, string chuidFormatName)
        {
            if (this.ShouldJournalBeSent(this._sendCardFormatErrorMissingCardFormatDelay, chuidFormatId))
            {
                JournalingFactory.SendJournal(JournalingFactory.CardFormatErrorMissingCardFormat(dsr, chuidFormatName), true);
            }
        }

        private void SendMultipleCardFormatErrorJournalIfNeeded(DoorServiceRouter dsr, int chuidFormatId, string chuidFormatName)
        {
            if (this.ShouldJournalBeSent(this._sendCardFormatErrorMultipleCardFormatDelay, chuidFormatId))
            {
                JournalingFactory.SendJournal(JournalingFactory.CardFormatErrorMultipleCardFormats(dsr, chuidFormatName), true);
            }
        }

        private void SendMissingChuidFormatErrorJournalIfNeeded(DoorServiceRouter dsr, int chuidFormatId)
        {
            if (this.ShouldJournalBeSent(this._sendCardFormatErrorMissingChuidFormatDelay, chuidFormatId))
            {
                JournalingFactory.SendJournal(JournalingFactory.CardFormatErrorMissingCHUIDFormat(dsr, chuidFormatId.ToString()), true);
            }
        }
        /// <summary>
        /// Read once when the class is first initialized, so later changes to the variable are not
        /// seen while the process runs.
        /// </summary>
        private static readonly AssaAbloySystemVariables skipCardFormatAutoCreateSystemVariable =
            AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloySkipCardFormatAutoCreate", "AssaAbloy");

        /// <summary>
        /// Only the value 1 turns off auto-creation of missing mappings; a missing variable or any
        /// other value leaves it on.
        /// </summary>
        private static readonly int skipCardFormatAutoCreate = skipCardFormatAutoCreateSystemVariable?.IntValue ?? 0; // don't skip it if system variable does not exist

        /// <summary>
        /// Returns the card format mapped to the badge's CHUID format only when exactly one mapping
        /// is cached. When none is cached, it either gives up (if auto-creation is switched off) or
        /// looks up the single non-template card format and CHUID format for that id. It then
        /// journals a rate-limited error or creates the mapping. It returns null on every such
        /// path, so the badge is provisioned only on a later pass, once the mapping is in the
        /// cache.
        /// </summary>
        private CardFormat GetCardFormatEnhanced(IBadgeInformation badge, DoorServiceRouter dsr)
        {
            var assaAbloyCardFormatList = CacheManager.AssaAbloyCardFormat.GetByCHUIDFormatKey(badge.CHUIDObjectKey);
            if (assaAbloyCardFormatList.Count == 0)
            {
                if (skipCardFormatAutoCreate == 1)
                {
                    return null;
                }

                // The first value of the badge's CHUID object key is used as the CHUID format id
                // in both queries and as the journal key.
                int chuidFormatId = (int)(badge.CHUIDObjectKey).Values[0];

                // Both queries exclude template objects, matching on CHUIDFormatID and on ObjectID
                // respectively.
                var cardFormatCollection =
                    ClientServerConnection.Instance.FindCollection(typeof(CardFormat),
                        "CHUIDFormatID = ? AND Template = ?",
                        chuidFormatId, false) as DataServiceCollection;

                var chuidFormat =
                    ClientServerConnection.Instance.FindObject(typeof(CHUIDFormat),
                        "ObjectID = ? AND Template = ?",
                        chuidFormatId, false) as CHUIDFormat;

                if (cardFormatCollection == null || cardFormatCollection.Count == 0)
                {
                    this.SendMissingCardFormatErrorJournalIfNeeded(dsr, chuidFormatId, chuidFormat?.Name);
                    return null;
                }

                // More than one non-template card format for the same CHUID format is ambiguous,
                // so no mapping is created.
                if (cardFormatCollection.Count != 1)
                {
                    this.SendMultipleCardFormatErrorJournalIfNeeded(dsr, chuidFormatId, chuidFormat?.Name);
                    return null;
                }
                
                CardFormat cardFormat = cardFormatCollection[0] as CardFormat;
                
                if (chuidFormat == null)
                {
                    this.SendMissingChuidFormatErrorJournalIfNeeded(dsr, chuidFormatId);
                    return null;
                }

                // The mapping now exists, but this call still returns null, so this badge is not
                // downloaded this time.
                this.CreateAssaAbloyCardFormat(chuidFormat, cardFormat);
                return null;
            }

            // Several cached mappings for one CHUID format are ambiguous, and null is returned
            // without a journal.
            if (assaAbloyCardFormatList.Count != 1)
            {
                return null;
            }

            // The mapping stores only the card format's id, so the full CardFormat is fetched from
            // the cache by key.
            var assaAbloyCardFormatKey = new ObjectKey(typeof(CardFormat), assaAbloyCardFormatList[0].CardFormatID);
            return CacheManager.CardFormat.Get(assaAbloyCardFormatKey);
        }

        /// <summary>
        /// 100 - 5 - 8 = 87 characters for the two name sides together. An unshortened join is at
        /// most 87 + 5 + 8 = 100 characters including the longest suffix.
        /// </summary>
        private static readonly int MaxLengthConcatenatedName = 100 - ArrowString.Length - SuffixLength;
        /// <summary>
        /// Static, so it serializes mapping creation across all processor instances and all DSRs.
        /// </summary>
        private static readonly object CreateAACardFormatLock = new object();
        /// <summary>
        /// 87 / 2 = 43 with integer division. A cut name is at most 43 + 5 + 43 + 8 = 99
        /// characters.
        /// </summary>
        private static readonly int MaxLengthChuidFormatName = MaxLengthConcatenatedName / 2;
        private static readonly int MaxLengthCardFormatName = MaxLengthConcatenatedName / 2;

        /// <summary>
        /// Suffixes are tried from 1 upward while the counter stays below this value; it caps both
        /// the search length and the suffix width.
        /// </summary>
        private const int MaxAssaAbloyCardFormatSuffixNumber = 99999;

        /// <summary>
        /// 500 - 5 = 495 characters for the two descriptions together. Descriptions get no suffix,
        /// and each half is 247, so a cut description is at most 499 characters.
        /// </summary>
        private static readonly int MaxLengthConcatenatedDesc =
            500 - ArrowString.Length;
        private static readonly int MaxLengthChuidFormatDesc = MaxLengthConcatenatedDesc / 2;
        private static readonly int MaxLengthCardFormatDesc = MaxLengthConcatenatedDesc / 2;

        /// <summary>
        /// Creates and persists one mapping object that links the CHUID format to the card format.
        /// It gives the mapping a unique name and a combined description, and puts it in the cache
        /// before persisting it.
        /// </summary>
        private void CreateAssaAbloyCardFormat(ICHUIDFormat chuidFormat, ICardFormat cardFormat)
        {
            lock (CreateAACardFormatLock)
            {
                // Re-checked inside the lock, so when two callers race for the same CHUID format
                // the second one finds the first one's cached mapping and returns.
                var assaAbloyCardFormatList = CacheManager.AssaAbloyCardFormat.GetByCHUIDFormatKey(chuidFormat.ObjectKey);
                if (assaAbloyCardFormatList != null && assaAbloyCardFormatList.Count != 0)
                {
                    return;
                }

                var assaAbloyCardFormat =
                    (AssaAbloyCardFormat)ClientServerConnection.Instance.CreateObject(typeof(AssaAbloyCardFormat));
                assaAbloyCardFormat.Enabled = true;
                assaAbloyCardFormat.GUID = Guid.NewGuid();
                assaAbloyCardFormat.CHUIDFormat = chuidFormat.ObjectKey;
                assaAbloyCardFormat.CardFormat = cardFormat.ObjectKey;

                string name;
                // When the two names fit together they are joined unshortened, for example "A" + "
                // ==> " + "B" gives "A ==> B". Otherwise each side is cut to at most its fixed
                // half-budget.
                if (chuidFormat.Name.Length + cardFormat.Name.Length <= MaxLengthConcatenatedName)
                {
                    name = chuidFormat.Name + ArrowString + cardFormat.Name;
                }
                else
                {
                    // Example: two 50-character names total 100, which is over 87, so each is cut
                    // to 43 and the result is 91 characters.
                    name = chuidFormat.Name.Substring(0, Math.Min(chuidFormat.Name.Length, MaxLengthChuidFormatName)) + ArrowString +
                           cardFormat.Name.Substring(0, Math.Min(cardFormat.Name.Length, MaxLengthCardFormatName));
                }

                string desc;
                // Same rule as the name with the 495 budget. For example, descriptions of 300 and
                // 300 characters are each cut to 247.
                if (chuidFormat.Description.Length + cardFormat.Description.Length <= MaxLengthConcatenatedDesc)
                {
                    desc = chuidFormat.Description + ArrowString + cardFormat.Description;
                }
                else
                {
                    desc = chuidFormat.Description.Substring(0, Math.Min(chuidFormat.Description.Length, MaxLengthChuidFormatDesc)) + ArrowString +
                           cardFormat.Description.Substring(0, Math.Min(cardFormat.Description.Length, MaxLengthCardFormatDesc));
                }
                string candidateName = string.Empty;

                // An Assa Abloy Card Format with the same name may already exists, so we will try several suffixes
                // if necessary to make the name unique.
                bool uniqueNameWasFound = false;
                // Tries the plain name first, then "name - 1", "name - 2" and so on, until no
                // non-template object of that type has the name.
                for (int i = 0; i < MaxAssaAbloyCardFormatSuffixNumber; i++)
                {
                    candidateName = (i == 0) ? name : name + $" - {i}";
                    var collectionCriteria = new CollectionCriteria()
                    {
                        TypeFullName = typeof(AssaAbloyCardFormat).FullName,
                        WhereClause = "Name = ? AND Template = 0",
                        Arguments = new object[] { candidateName },
                        CollectionOptions = CollectionOptions.Default
                    };

                    var existingCardFormatMatchingCollection =
                        ClientServerConnection.Instance.FindCollection(collectionCriteria) as DataServiceCollection;
                    // A null result compares false against 0, so the name is treated as taken and
                    // the next suffix is tried.
                    if (existingCardFormatMatchingCollection?.Count == 0)
                    {
                        uniqueNameWasFound = true;
                        break;
                    }
                }

                // The only exit without creating a mapping when no free name was found.
                if (uniqueNameWasFound == false && Loggers.Download.IsInfo)
                {
                    Loggers.Download.Info(this._dsrGuid,
                        $"Unable to create an Assa Abloy Card Format for CHUID Format '{chuidFormat.Name}' and Card Format {cardFormat.Name}. Max tries '{MaxAssaAbloyCardFormatSuffixNumber}' has been reached.",
                        false);

                    return;
                }

                assaAbloyCardFormat.Name = candidateName;
                assaAbloyCardFormat.Description = desc;
                assaAbloyCardFormat.PartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                // Cached before persisting, so later badge lookups see the mapping straight away.
                CacheManager.AssaAbloyCardFormat.AddOrUpdate(assaAbloyCardFormat);
                ClientServerConnection.Instance.PersistObject(assaAbloyCardFormat, null);
            }
        }
    }
}
