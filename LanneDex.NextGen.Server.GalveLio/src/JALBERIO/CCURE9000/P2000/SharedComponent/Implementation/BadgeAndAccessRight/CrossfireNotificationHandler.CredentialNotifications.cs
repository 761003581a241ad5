/*
 * Turns credential (badge) notifications into badge and access-right Created, Modified or Deleted
 * events, raised through _iBadgeAndAccessRightInformationProvider, and keeps the badge,
 * access-right, person and active/expire caches in step with them. A new credential enters through
 * CredentialCreated. Under CredentialLockObject, that method either attaches the credential to a
 * cached person with AddBadgeToExistingPerson, or loads it from the repository and passes it
 * through CreateCredential to NotificationForCredentialAndAccessRight.
 * NotificationOnCredentialChange compares a cached badge with its update and picks events by the
 * new active/expire status. GetAllImpactedControllers and isValidForNotification compare
 * access-right detail lists by schedule and door keys, and DoorGroupChanged forwards door-group
 * container changes. Every method except isValidForNotification logs its own exceptions with a
 * distinct code and swallows them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
	internal partial class CrossfireNotificationHandler
	{
		/// <summary>
		/// Raises the Created notifications for a badge loaded from the repository. Item2 maps each
		/// access-right key to the action to take, and only entries marked Create are announced
		/// here. If the badge is not active, no event is raised and only the badge's active/expire
		/// entry is refreshed.
		/// </summary>
		private void NotificationForCredentialAndAccessRight(Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> badgeRepoTuple)
		{
			try
			{
				IBadgeInformation badgeInformation = badgeRepoTuple.Item1;
				Dictionary<ObjectKey, AccessRightsNotificationAction> accessRightActions = badgeRepoTuple.Item2;
				// GetActiveBadge returns null for a badge that is not currently active, and that
				// null decides the branch.
				bool isBadgeActive = BadgeAndAccessRightHelper.GetActiveBadge(badgeInformation) != null;
				if (isBadgeActive)
				{
					BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(badgeInformation.Person.PersonKey);
					IBadgeInformation activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(badgeInformation);
					List<ObjectKey> assocaitedControllers = DataProcessing.GetAssocaitedControllers(activeBadge);
					// The Created badge event carries the keys of every access right on the person
					// plus the controllers resolved from the active badge, so receivers know which
					// rights and controllers are involved.
					BadgeInformationEventArgs e = new BadgeInformationEventArgs(ChangeType.Created, null, (from x in activeBadge.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, e);
					// The key's entry is dropped first and then refilled from the badge's
					// activation and expiration times, so the active/expire cache holds at most
					// the latest timing for this key.
					FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(badgeInformation.BadgeObjectKey);
					BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(badgeInformation.ActivationTime, badgeInformation.ExpirationTime, badgeInformation.BadgeObjectKey);
					using (IEnumerator<ObjectKey> enumerator = (from x in accessRightActions
					where x.Value == AccessRightsNotificationAction.Create
					select x.Key).GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ObjectKey objectKey = enumerator.Current;
							// The access right is read from the access-right cache by key, and the
							// cast assumes the cached object is an AccessRightInformation. A
							// missing or different entry throws, and that exception ends in the
							// catch below.
							AccessRightInformation accessRightInformation = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(objectKey);
							bool isActive = accessRightInformation.IsActive;
							// Only rights that are active right now reach controllers. A Create
							// entry whose right is inactive is skipped without an event.
							if (isActive)
							{
								this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation, new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers(accessRightInformation)));
							}
						}
						// Returning here skips the refresh after the if block, which this branch
						// has already done before the loop.
						return;
					}
				}
				FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(badgeInformation.BadgeObjectKey);
				BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(badgeInformation.ActivationTime, badgeInformation.ExpirationTime, badgeInformation.BadgeObjectKey);
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E8174: " + ex.Message);
			}
		}

		/// <summary>
		/// Reacts to an update of a cached credential. It compares the badge state before the
		/// update with the new status in updatedCredentialTimeAndStatus. InValid removes the badge,
		/// FutureActive withdraws it from controllers but keeps it, and Active announces it as
		/// Created or Modified. Any other status raises nothing.
		/// </summary>
		private void NotificationOnCredentialChange(IBadgeInformation oldCredentialObject, Credential updatedCredentialObject, ObjectActiveExpireTimeAndStatus updatedCredentialTimeAndStatus)
		{
			try
			{
				// wasBadgeActive and activeClearanceCount describe the badge before the update.
				// Controllers only hold a badge that was active and had at least one active
				// clearance, so only then is a Deleted sent.
				bool wasBadgeActive = BadgeAndAccessRightHelper.IsCredentialActive(oldCredentialObject.ActivationTime, oldCredentialObject.ExpirationTime);
				int activeClearanceCount = BadgeAndAccessRightHelper.CountActiveClearanceInBadge(oldCredentialObject);
				// badgeInformation is the pre-update badge with its inactive access rights
				// removed. Its right keys and controllers fill the event arguments in every
				// branch, so event arguments built after Updatebadge still describe the pre-update
				// rights.
				IBadgeInformation badgeInformation = BadgeAndAccessRightHelper.RemoveInactiveAccessRights(oldCredentialObject);
				List<ObjectKey> assocaitedControllers = DataProcessing.GetAssocaitedControllers(badgeInformation);
				// The badge has become invalid. Events are raised before anything is removed,
				// because the removals change the cache counts that the only-holder checks below
				// depend on.
				if (updatedCredentialTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.InValid)
				{
					BadgeInformationEventArgs badgeDeletedArgs = new BadgeInformationEventArgs(ChangeType.Deleted, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					if (wasBadgeActive && activeClearanceCount > 0)
					{
						BadgeInformation clonedBadge = ((BadgeInformation)oldCredentialObject).Clone();
						clonedBadge.Person.AccessRightsInformation = clonedBadge.Person.AccessRightsInformation.ToList<IAccessRightInformation>();
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(oldCredentialObject, badgeDeletedArgs);
					}
					// The loop walks a copy of the list, because RemovePersonClearances may change
					// the person's list while it runs.
					using (IEnumerator<IAccessRightInformation> enumerator = oldCredentialObject.Person.AccessRightsInformation.ToList<IAccessRightInformation>().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							IAccessRightInformation accessRight = enumerator.Current;
							IEnumerable<IBadgeInformation> badgeDetailsByAccessRightObjectKey = this._cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRight.AccessRightObjectKey);
							// A count of exactly one means this badge is the only cached badge
							// holding the right. Only then is the right deleted from controllers
							// and removed from the person, access-right and active/expire caches.
							// Rights shared with other badges stay in place.
							bool isOnlyHolder = badgeDetailsByAccessRightObjectKey.Count<IBadgeInformation>() == 1;
							if (isOnlyHolder)
							{
								PersonnelInformation personnelInformation = (PersonnelInformation)badgeDetailsByAccessRightObjectKey.FirstOrDefault<IBadgeInformation>().Person;
								AccessRightInformation accessRightInformation = (AccessRightInformation)accessRight;
								// A Deleted event for the right is sent only when the clearance is
								// active by its own dates and flags. An inactive clearance is
								// still removed from the caches without an event.
								bool isClearanceActive = BadgeAndAccessRightHelper.IsClearanceActive(accessRightInformation.ActivateOn, accessRightInformation.ExpireOn, accessRightInformation.UseActivationDate, accessRightInformation.UseExpirationDate);
								if (isClearanceActive)
								{
									this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight, new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(accessRight)));
								}
								personnelInformation.RemovePersonClearances(accessRight.AccessRightObjectKey);
								AccessRightCacheHelper.RemoveAccessRightsFromCache(accessRight.AccessRightObjectKey);
								FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(accessRight.AccessRightObjectKey);
							}
						}
					}
					// The badge itself and its person are removed last, after every shared-right
					// check has used the cache.
					this.RemoveBadgeAndAssociatedPerson(oldCredentialObject);
				}
				// The badge will become active later. It is withdrawn from controllers now but
				// kept in the cache with its new data and timing.
				if (updatedCredentialTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.FutureActive)
				{
					BadgeInformationEventArgs badgeDeletedArgs = new BadgeInformationEventArgs(ChangeType.Deleted, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					if (wasBadgeActive && activeClearanceCount > 0)
					{
						BadgeInformation clonedBadge = ((BadgeInformation)oldCredentialObject).Clone();
						clonedBadge.Person.AccessRightsInformation = clonedBadge.Person.AccessRightsInformation.ToList<IAccessRightInformation>();
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(oldCredentialObject, badgeDeletedArgs);
					}
					((BadgeInformation)oldCredentialObject).Updatebadge(updatedCredentialObject);
					// The refresh happens after Updatebadge, so the active/expire cache holds the
					// new activation and expiration times.
					FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(oldCredentialObject.BadgeObjectKey);
					BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(oldCredentialObject.ActivationTime, oldCredentialObject.ExpirationTime, oldCredentialObject.BadgeObjectKey);
					// GetActiveAccessRightsInformation maps each right to null when it is not
					// active, and the Where clause drops those nulls.
					using (IEnumerator<IAccessRightInformation> activeRightEnumerator = (from x in oldCredentialObject.Person.AccessRightsInformation.Cast<AccessRightInformation>().Select(new Func<AccessRightInformation, IAccessRightInformation>(BadgeAndAccessRightHelper.GetActiveAccessRightsInformation))
					where x != null
					select x).ToList<IAccessRightInformation>().GetEnumerator())
					{
						while (activeRightEnumerator.MoveNext())
						{
							IAccessRightInformation activeRight = activeRightEnumerator.Current;
							bool isOnlyHolder = this._cacheRepository.GetBadgeDetailsByAccessRightObjectKey(activeRight.AccessRightObjectKey).Count<IBadgeInformation>() == 1;
							if (isOnlyHolder)
							{
								AccessRightInformation activeRightInformation = (AccessRightInformation)activeRight;
								// A Deleted event for the right is raised only when the badge had
								// been active, since a right sent for an inactive badge was never
								// on the controllers.
								bool raiseRightDeleted = wasBadgeActive && activeRightInformation.IsActive;
								if (raiseRightDeleted)
								{
									this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(activeRight, new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(activeRight)));
								}
							}
						}
					}
				}
				// Evaluated separately from the two branches above, though the status holds a
				// single value, so at most one of the three branches runs.
				bool isNowActive = updatedCredentialTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.Active;
				if (isNowActive)
				{
					// The active rights are captured before Updatebadge, so they reflect the
					// rights held before this update.
					List<IAccessRightInformation> activeAccessRights = (from x in oldCredentialObject.Person.AccessRightsInformation.Cast<AccessRightInformation>().Select(new Func<AccessRightInformation, IAccessRightInformation>(BadgeAndAccessRightHelper.GetActiveAccessRightsInformation))
					where x != null
					select x).ToList<IAccessRightInformation>();
					((BadgeInformation)oldCredentialObject).Updatebadge(updatedCredentialObject);
					FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(oldCredentialObject.BadgeObjectKey);
					BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(oldCredentialObject.ActivationTime, oldCredentialObject.ExpirationTime, oldCredentialObject.BadgeObjectKey);
					BadgeInformationEventArgs badgeCreatedArgs = new BadgeInformationEventArgs(ChangeType.Created, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					BadgeInformationEventArgs badgeModifiedArgs = new BadgeInformationEventArgs(ChangeType.Modified, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					IBadgeInformation activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(oldCredentialObject);
					// The choice between Created and Modified depends only on the old state. For
					// example, a badge that was expired and now has two active rights raises
					// Created, while a badge that was already active raises Modified. With zero
					// active rights, neither event is raised.
					bool raiseBadgeCreated = !wasBadgeActive && activeAccessRights.Count > 0;
					if (raiseBadgeCreated)
					{
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, badgeCreatedArgs);
					}
					bool raiseBadgeModified = wasBadgeActive && activeAccessRights.Count > 0;
					if (raiseBadgeModified)
					{
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, badgeModifiedArgs);
					}
					foreach (IAccessRightInformation activeRight in activeAccessRights)
					{
						bool isOnlyHolder = this._cacheRepository.GetBadgeDetailsByAccessRightObjectKey(activeRight.AccessRightObjectKey).Count<IBadgeInformation>() == 1;
						if (isOnlyHolder)
						{
							AccessRightInformation activeRightInformation = (AccessRightInformation)activeRight;
							// Rights are announced as Created only when the badge had been
							// inactive. A Modified badge already had its rights on the
							// controllers.
							bool raiseRightCreated = !wasBadgeActive && activeRightInformation.IsActive;
							if (raiseRightCreated)
							{
								this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(activeRight, new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers(activeRight)));
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E9750: " + ex.Message);
			}
		}

		/// <summary>
		/// Collects the controllers affected by a change of access-right details. A detail counts
		/// as unchanged when the other list has an entry with the same schedule and door keys. The
		/// controller key is not part of that match. For example, old (S1, D1, C1) and new (S1, D2,
		/// C2) add both C1 and C2, while an identical pair adds nothing.
		/// </summary>
		private HashSet<ObjectKey> GetAllImpactedControllers(List<IAccessRightDetails> oldAccessRightsDetails, List<AccessRightDetails> newAccessRightsDetails)
		{
			HashSet<ObjectKey> impactedControllers = new HashSet<ObjectKey>();
			try
			{
				foreach (IAccessRightDetails accessRightDetail in oldAccessRightsDetails)
				{
					bool isRemoved = !newAccessRightsDetails.Any((AccessRightDetails k) => k.ScheduleObjectKey == accessRightDetail.ScheduleObjectKey && k.DoorObjectKey == accessRightDetail.DoorObjectKey);
					if (isRemoved)
					{
						impactedControllers.Add(accessRightDetail.ControllerObjectKey);
					}
				}
				foreach (AccessRightDetails newAccessRightDetail in newAccessRightsDetails)
				{
					bool isAdded = !oldAccessRightsDetails.Any((IAccessRightDetails k) => k.ScheduleObjectKey == newAccessRightDetail.ScheduleObjectKey && k.DoorObjectKey == newAccessRightDetail.DoorObjectKey);
					if (isAdded)
					{
						impactedControllers.Add(newAccessRightDetail.ControllerObjectKey);
					}
				}
				// Whether the method returns normally or after an exception, the caller gets the
				// set. After a failure, the set holds only the controllers gathered before the
				// exception.
				return impactedControllers;
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E5359: " + ex.Message);
			}
			return impactedControllers;
		}

		/// <summary>
		/// Handles a change to a group. Only door groups are considered: those whose GroupType is
		/// the shared Door type or the handler's _doorType. The change is forwarded by group ID
		/// only when "*container" is among the changed properties. Missing arguments or an empty
		/// property list are ignored.
		/// </summary>
		private void DoorGroupChanged(object sender, EventArgs e)
		{
			try
			{
				ObjectChangedEventArgs objectChangedEventArgs = e as ObjectChangedEventArgs;
				bool hasNoChanges = objectChangedEventArgs == null || objectChangedEventArgs.ChangedProperties.Length == 0;
				if (!hasNoChanges)
				{
					List<string> changedProperties = objectChangedEventArgs.ChangedProperties.Select((PropertyChangedEventArgs x) => x.Property).ToList<string>();
					LanneDex.CrossFire.Common.Objects.Group group = sender as LanneDex.CrossFire.Common.Objects.Group;
					Type groupType = (group != null) ? group.GroupType : null;
					Type doorType = typeof(LanneDex.NextGen.Common.SecurityObjects.Door);
					bool isOtherGroupType = groupType != doorType && groupType != this._doorType;
					if (!isOtherGroupType)
					{
						bool containerChanged = changedProperties.Contains("*container");
						if (containerChanged)
						{
							this.DoorGroupChange(group.ObjectID);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E4038: " + ex.Message);
			}
		}

		/// <summary>
		/// Reports whether two access-right lists differ by schedule and door keys. Different
		/// counts return true at once. Otherwise true comes back only if some repository entry has
		/// no cache entry with the same schedule and door keys. For example, cache {(S1, D1), (S2,
		/// D2)} against repository {(S1, D1), (S2, D3)} returns true.
		/// </summary>
		private bool isValidForNotification(List<AccessRightDetails> accessRightsFromcache, List<AccessRightDetails> accessRightsFromRepo)
		{
			bool countsDiffer = accessRightsFromRepo.Count != accessRightsFromcache.Count;
			bool result;
			if (countsDiffer)
			{
				result = true;
			}
			else
			{
				foreach (AccessRightDetails accessRightsDetail in accessRightsFromRepo)
				{
					bool isMissingFromCache = !accessRightsFromcache.Any((AccessRightDetails k) => k.ScheduleObjectKey == accessRightsDetail.ScheduleObjectKey && k.DoorObjectKey == accessRightsDetail.DoorObjectKey);
					if (isMissingFromCache)
					{
						return true;
					}
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Event handler for a created credential. The shared lock keeps these handlers from
		/// running at the same time. A badge already in the cache, or PersonnelID 1000, leads to no
		/// further work. Otherwise a person already in the person cache gets the badge through
		/// AddBadgeToExistingPerson, and any other person's badge is loaded from the repository and
		/// passed to CreateCredential.
		/// </summary>
		private void CredentialCreated(object sender, EventArgs e)
		{
			try
			{
				// timingDetails gathers elapsed-time markers. They are written only when debug
				// logging is on.
				string timingDetails = " ";
				Stopwatch stopwatch = new Stopwatch();
				stopwatch.Start();
				object credentialLockObject = CrossfireNotificationHandler.CredentialLockObject;
				lock (credentialLockObject)
				{
					timingDetails += string.Format("locked ja={0} ", stopwatch.ElapsedMilliseconds);
					// The sender is cast directly to Credential. Any other sender type throws into
					// the catch below.
					Credential credential = (Credential)sender;
					IBadgeInformation badgeDetailByBadgeObjectKey = this._cacheRepository.GetBadgeDetailByBadgeObjectKey(credential.ObjectKey);
					timingDetails += string.Format("jb={0} ", stopwatch.ElapsedMilliseconds);
					if (badgeDetailByBadgeObjectKey != null)
					{
						timingDetails += string.Format("jc={0} ", stopwatch.ElapsedMilliseconds);
					}
					else
					{
						bool isUnassigned = credential.PersonnelID == 1000;
						if (isUnassigned)
						{
							timingDetails += string.Format("jd={0} ", stopwatch.ElapsedMilliseconds);
						}
						else
						{
							bool isPersonCached = PersonCacheHelper.Instance.PersonExist(credential.PersonnelID);
							if (isPersonCached)
							{
								this.AddBadgeToExistingPerson(credential);
								timingDetails += string.Format("je={0} ", stopwatch.ElapsedMilliseconds);
							}
							else
							{
								// The repository lookup returns the badge together with its
								// per-right actions, or null when the badge is not found there. In
								// that case nothing is created.
								Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> badgeByBadgeObjectKey = this._badgeDetailsAndAccessRightRepository.GetBadgeByBadgeObjectKey(credential.ObjectKey);
								timingDetails += string.Format("jf={0} ", stopwatch.ElapsedMilliseconds);
								bool isBadgeMissing = badgeByBadgeObjectKey == null;
								if (isBadgeMissing)
								{
									timingDetails += string.Format("jg={0} ", stopwatch.ElapsedMilliseconds);
								}
								else
								{
									this.CreateCredential(badgeByBadgeObjectKey);
									timingDetails += string.Format("jh={0} ", stopwatch.ElapsedMilliseconds);
								}
							}
						}
					}
				}
				// The total time includes the wait for the lock, because the stopwatch started
				// before the lock was taken.
				stopwatch.Stop();
				bool isDebug = CrossfireNotificationHandler._log.IsDebug;
				if (isDebug)
				{
					CrossfireNotificationHandler._log.Debug(string.Format("HCDT 90 total ms={0} CredentialCreated, details={1} ", stopwatch.ElapsedMilliseconds, timingDetails));
				}
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E5085: " + ex.Message);
			}
		}

		/// <summary>
		/// Builds a badge for a person already in the person cache. Nothing happens when the
		/// credential dates are invalid or the credential is lost, disabled or stolen.
		/// </summary>
		private void AddBadgeToExistingPerson(Credential credential)
		{
			try
			{
				bool isUnusable = !BadgeAndAccessRightHelper.CredentialIsValid(credential.ActivationDateTime, credential.ExpirationDateTime) || credential.Lost || credential.Disabled || credential.Stolen;
				if (!isUnusable)
				{
					// The badge data comes from the first row of the credential's data table.
					BadgeInformation badgeDetails = new BadgeInformation(DataProcessing.BadgeInformationDataProcess(credential.ToDataTable().Rows[0]));
					IBadgeInformation badgeInformation = BadgeAndAccessRightHelper.RemoveInactiveAccessRights(badgeDetails);
					// The Created event needs a credential that is not marked expired and at least
					// one active right after inactive rights are removed. The badge is cached and
					// timed whether or not the event fires.
					bool hasActiveRights = !credential.IsExp && badgeInformation.Person.AccessRightsInformation.Any<IAccessRightInformation>();
					if (hasActiveRights)
					{
						BadgeInformationEventArgs e = new BadgeInformationEventArgs(ChangeType.Created, null, (from x in badgeInformation.Person.AccessRightsInformation
						select x.AccessRightObjectKey).ToList<ObjectKey>(), DataProcessing.GetAssocaitedControllers(badgeInformation));
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeInformation, e);
					}
					// The cache stores badgeDetails with all of its rights, not the filtered copy
					// that was announced, so later changes can still see inactive rights.
					BadgeCacheHelper.AddOrUpdateBadgeToCache(credential.ObjectKey, badgeDetails);
					FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(badgeDetails.BadgeObjectKey);
					BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(badgeDetails.ActivationTime, badgeDetails.ExpirationTime, badgeDetails.BadgeObjectKey);
				}
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E7402: " + ex.Message);
			}
		}

		/// <summary>
		/// Entry point used by CredentialCreated for a badge loaded from the repository.
		/// Notifications start only when the badge's activation and expiration times pass
		/// CredentialIsValid. Otherwise the badge is neither announced nor timed here.
		/// </summary>
		internal void CreateCredential(Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> badgeRepoInfo)
		{
			try
			{
				IBadgeInformation badgeInformation = badgeRepoInfo.Item1;
				bool isValid = BadgeAndAccessRightHelper.CredentialIsValid(badgeInformation.ActivationTime, badgeInformation.ExpirationTime);
				if (isValid)
				{
					this.NotificationForCredentialAndAccessRight(badgeRepoInfo);
				}
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E9361: " + ex.Message);
			}
		}
	}
}
