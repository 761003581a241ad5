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
		/// Called only for a badge loaded from the repository. Item2 maps each access right key to
		/// the action the repository chose for it. Only entries marked Create are announced here.
		/// </summary>
		private void NotificationForCredentialAndAccessRight(Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> badgeRepoTuple)
		{
			try
			{
				IBadgeInformation badgeInformation = badgeRepoTuple.Item1;
				Dictionary<ObjectKey, AccessRightsNotificationAction> item = badgeRepoTuple.Item2;
				// GetActiveBadge returning null means the badge is not active now. Controllers are
				// then not told anything, and only its activation and expiry times are recorded.
				bool flag = BadgeAndAccessRightHelper.GetActiveBadge(badgeInformation) != null;
				if (flag)
				{
					BadgeAndAccessRightSortingHelper.SortPersonbyPersonObjectKey(badgeInformation.Person.PersonKey);
					IBadgeInformation activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(badgeInformation);
					List<ObjectKey> assocaitedControllers = DataProcessing.GetAssocaitedControllers(activeBadge);
					// Controllers get the badge first and its new access rights after it. The
					// rights list comes from the active badge, so inactive rights are not
					// included.
					BadgeInformationEventArgs e = new BadgeInformationEventArgs(ChangeType.Created, null, (from x in activeBadge.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, e);
					// Any old activation or expiry entry for this badge is cleared before the new
					// times are added. This keeps one scheduled entry per badge.
					FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(badgeInformation.BadgeObjectKey);
					BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(badgeInformation.ActivationTime, badgeInformation.ExpirationTime, badgeInformation.BadgeObjectKey);
					using (IEnumerator<ObjectKey> enumerator = (from x in item
					where x.Value == AccessRightsNotificationAction.Create
					select x.Key).GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ObjectKey objectKey = enumerator.Current;
							AccessRightInformation accessRightInformation = (AccessRightInformation)AccessRightCacheHelper.GetAccessRightsFromCache(objectKey);
							bool isActive = accessRightInformation.IsActive;
							if (isActive)
							{
								this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation, new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers((IAccessRightInformation)accessRightInformation)));
							}
						}
						// This return skips the cache refresh below. That is why the active path
						// repeats the same two cache calls above.
						return;
					}
				}
				// The badge is not active now, so its times are only scheduled for later
				// processing.
				FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(badgeInformation.BadgeObjectKey);
				BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(badgeInformation.ActivationTime, badgeInformation.ExpirationTime, badgeInformation.BadgeObjectKey);
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E8174: " + ex.Message);
			}
		}

		/// <summary>
		/// The old badge state is compared with the updated credential's status. Invalid ends the
		/// badge, FutureActive pulls it from controllers until it starts, and Active creates or
		/// modifies it. Any other status changes nothing.
		/// </summary>
		private void NotificationOnCredentialChange(IBadgeInformation oldCredentialObject, Credential updatedCredentialObject, ObjectActiveExpireTimeAndStatus updatedCredentialTimeAndStatus)
		{
			try
			{
				// flag and num describe the badge before the update. Controllers only hold a badge
				// that was active and had at least one active clearance, so only then is a Deleted
				// sent.
				bool flag = BadgeAndAccessRightHelper.IsCredentialActive(oldCredentialObject.ActivationTime, oldCredentialObject.ExpirationTime);
				int num = BadgeAndAccessRightHelper.CountActiveClearanceInBadge(oldCredentialObject);
				// Event arguments and controller lists are built from this filtered copy of the
				// old badge, before Updatebadge changes anything.
				IBadgeInformation badgeInformation = BadgeAndAccessRightHelper.RemoveInactiveAccessRights(oldCredentialObject);
				List<ObjectKey> assocaitedControllers = DataProcessing.GetAssocaitedControllers(badgeInformation);
				if (updatedCredentialTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.InValid)
				{
					BadgeInformationEventArgs e = new BadgeInformationEventArgs(ChangeType.Deleted, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					if (flag && num > 0)
					{
						BadgeInformation badgeInformation2 = ((BadgeInformation)oldCredentialObject).Clone();
						badgeInformation2.Person.AccessRightsInformation = badgeInformation2.Person.AccessRightsInformation.ToList<IAccessRightInformation>();
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(oldCredentialObject, e);
					}
					// The list is copied first because RemovePersonClearances changes the person's
					// clearances while the loop runs.
					using (IEnumerator<IAccessRightInformation> enumerator = oldCredentialObject.Person.AccessRightsInformation.ToList<IAccessRightInformation>().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							IAccessRightInformation accessRight = enumerator.Current;
							IEnumerable<IBadgeInformation> badgeDetailsByAccessRightObjectKey = this._cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRight.AccessRightObjectKey);
							// An access right is withdrawn and dropped from the caches only when
							// this badge is its only holder. Rights shared with other badges stay.
							bool flag2 = badgeDetailsByAccessRightObjectKey.Count<IBadgeInformation>() == 1;
							if (flag2)
							{
								PersonnelInformation personnelInformation = (PersonnelInformation)badgeDetailsByAccessRightObjectKey.FirstOrDefault<IBadgeInformation>().Person;
								AccessRightInformation accessRightInformation = (AccessRightInformation)accessRight;
								// Only a clearance that is active now gets a Deleted event.
								// Inactive ones were never sent to controllers, but they are still
								// removed from the caches.
								bool flag3 = BadgeAndAccessRightHelper.IsClearanceActive(accessRightInformation.ActivateOn, accessRightInformation.ExpireOn, accessRightInformation.UseActivationDate, accessRightInformation.UseExpirationDate);
								if (flag3)
								{
									this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRight, new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(accessRight)));
								}
								personnelInformation.RemovePersonClearances(accessRight.AccessRightObjectKey);
								AccessRightCacheHelper.RemoveAccessRightsFromCache(accessRight.AccessRightObjectKey);
								FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(accessRight.AccessRightObjectKey);
							}
						}
					}
					// The badge and person are removed last, after every clearance has been
					// handled.
					this.RemoveBadgeAndAssociatedPerson(oldCredentialObject);
				}
				// A credential that only starts in the future is withdrawn from controllers now.
				// Its new times are then scheduled so it can be raised again when it becomes
				// active.
				if (updatedCredentialTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.FutureActive)
				{
					BadgeInformationEventArgs e2 = new BadgeInformationEventArgs(ChangeType.Deleted, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					if (flag && num > 0)
					{
						BadgeInformation badgeInformation3 = ((BadgeInformation)oldCredentialObject).Clone();
						badgeInformation3.Person.AccessRightsInformation = badgeInformation3.Person.AccessRightsInformation.ToList<IAccessRightInformation>();
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(oldCredentialObject, e2);
					}
					((BadgeInformation)oldCredentialObject).Updatebadge(updatedCredentialObject);
					FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(oldCredentialObject.BadgeObjectKey);
					BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(oldCredentialObject.ActivationTime, oldCredentialObject.ExpirationTime, oldCredentialObject.BadgeObjectKey);
					using (IEnumerator<IAccessRightInformation> enumerator2 = (from x in oldCredentialObject.Person.AccessRightsInformation.Cast<AccessRightInformation>().Select(new Func<AccessRightInformation, IAccessRightInformation>(BadgeAndAccessRightHelper.GetActiveAccessRightsInformation))
					where x != null
					select x).ToList<IAccessRightInformation>().GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							IAccessRightInformation accessRightInformation2 = enumerator2.Current;
							bool flag4 = this._cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightInformation2.AccessRightObjectKey).Count<IBadgeInformation>() == 1;
							if (flag4)
							{
								AccessRightInformation accessRightInformation3 = (AccessRightInformation)accessRightInformation2;
								// A right is withdrawn only if it belongs only to this badge and
								// both the badge and the right were active before.
								bool flag5 = flag && accessRightInformation3.IsActive;
								if (flag5)
								{
									this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation2, new AccessRightEventArgs(ChangeType.Deleted, null, DataProcessing.GetAssocaitedControllers(accessRightInformation2)));
								}
							}
						}
					}
				}
				bool flag6 = updatedCredentialTimeAndStatus.ActiveExpireStatus == ActiveExpireFlag.Active;
				if (flag6)
				{
					// Active rights are read before Updatebadge changes the badge.
					List<IAccessRightInformation> list = (from x in oldCredentialObject.Person.AccessRightsInformation.Cast<AccessRightInformation>().Select(new Func<AccessRightInformation, IAccessRightInformation>(BadgeAndAccessRightHelper.GetActiveAccessRightsInformation))
					where x != null
					select x).ToList<IAccessRightInformation>();
					((BadgeInformation)oldCredentialObject).Updatebadge(updatedCredentialObject);
					FutureActiveExpireTimeCacheHelper.RemoveValueFromActiveExpireCacheByObjectKey(oldCredentialObject.BadgeObjectKey);
					BadgeAndAccessRightHelper.FillBadgeActiveExpireTimeList(oldCredentialObject.ActivationTime, oldCredentialObject.ExpirationTime, oldCredentialObject.BadgeObjectKey);
					BadgeInformationEventArgs e3 = new BadgeInformationEventArgs(ChangeType.Created, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					BadgeInformationEventArgs e4 = new BadgeInformationEventArgs(ChangeType.Modified, null, (from x in badgeInformation.Person.AccessRightsInformation
					select x.AccessRightObjectKey).ToList<ObjectKey>(), assocaitedControllers);
					IBadgeInformation activeBadge = BadgeAndAccessRightHelper.GetActiveBadge(oldCredentialObject);
					// A badge that was inactive before is Created on controllers. One that was
					// active before is Modified. Both need at least one active right.
					bool flag7 = !flag && list.Count > 0;
					if (flag7)
					{
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, e3);
					}
					bool flag8 = flag && list.Count > 0;
					if (flag8)
					{
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(activeBadge, e4);
					}
					foreach (IAccessRightInformation accessRightInformation4 in list)
					{
						bool flag9 = this._cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightInformation4.AccessRightObjectKey).Count<IBadgeInformation>() == 1;
						if (flag9)
						{
							AccessRightInformation accessRightInformation5 = (AccessRightInformation)accessRightInformation4;
							// A right is Created only when the badge was inactive before. If the
							// badge was already active, controllers already hold the right.
							bool flag10 = !flag && accessRightInformation5.IsActive;
							if (flag10)
							{
								this._iBadgeAndAccessRightInformationProvider.RaiseAccessRightEvent(accessRightInformation4, new AccessRightEventArgs(ChangeType.Created, null, DataProcessing.GetAssocaitedControllers(accessRightInformation4)));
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
		/// Entries are matched on schedule and door only. The controller of any entry that is in
		/// one list but not the other is collected. If nothing changed, the set is empty. If an
		/// exception occurs, the controllers found so far are returned.
		/// </summary>
		private HashSet<ObjectKey> GetAllImpactedControllers(List<IAccessRightDetails> oldAccessRightsDetails, List<AccessRightDetails> newAccessRightsDetails)
		{
			HashSet<ObjectKey> hashSet = new HashSet<ObjectKey>();
			try
			{
				foreach (IAccessRightDetails accessRightDetail in oldAccessRightsDetails)
				{
					bool flag = !newAccessRightsDetails.Any((AccessRightDetails k) => k.ScheduleObjectKey == accessRightDetail.ScheduleObjectKey && k.DoorObjectKey == accessRightDetail.DoorObjectKey);
					if (flag)
					{
						hashSet.Add(accessRightDetail.ControllerObjectKey);
					}
				}
				foreach (AccessRightDetails accessRightDetail2 in newAccessRightsDetails)
				{
					bool flag2 = !oldAccessRightsDetails.Any((IAccessRightDetails k) => k.ScheduleObjectKey == accessRightDetail2.ScheduleObjectKey && k.DoorObjectKey == accessRightDetail2.DoorObjectKey);
					if (flag2)
					{
						hashSet.Add(accessRightDetail2.ControllerObjectKey);
					}
				}
				return hashSet;
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E5359: " + ex.Message);
			}
			return hashSet;
		}

		private void DoorGroupChanged(object sender, EventArgs e)
		{
			try
			{
				ObjectChangedEventArgs objectChangedEventArgs = e as ObjectChangedEventArgs;
				// Events that are not ObjectChangedEventArgs, or that have no changed properties,
				// are ignored.
				bool flag = objectChangedEventArgs == null || objectChangedEventArgs.ChangedProperties.Length == 0;
				if (!flag)
				{
					List<string> changedProperties = objectChangedEventArgs.ChangedProperties.Select((PropertyChangedEventArgs x) => x.Property).ToList<string>();
					LanneDex.CrossFire.Common.Objects.Group group = sender as LanneDex.CrossFire.Common.Objects.Group;
					Type groupType = (group != null) ? group.GroupType : null;
					Type doorType = typeof(LanneDex.NextGen.Common.SecurityObjects.Door);
					// Only groups of Door type or of _doorType are handled. If the sender is not a
					// Group, groupType is null and the event is skipped.
					bool flag3 = groupType != doorType && groupType != this._doorType;
					if (!flag3)
					{
						// Only a change to "*container" triggers DoorGroupChange. Other property
						// changes are ignored.
						bool flag4 = changedProperties.Contains("*container");
						if (flag4)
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
		/// Returns true when the counts differ or when a repository entry has no cache entry with
		/// the same schedule and door. The controller key is not compared.
		/// </summary>
		private bool isValidForNotification(List<AccessRightDetails> accessRightsFromcache, List<AccessRightDetails> accessRightsFromRepo)
		{
			bool flag = accessRightsFromRepo.Count != accessRightsFromcache.Count;
			bool result;
			if (flag)
			{
				result = true;
			}
			else
			{
				foreach (AccessRightDetails accessRightsDetail in accessRightsFromRepo)
				{
					bool flag2 = !accessRightsFromcache.Any((AccessRightDetails k) => k.ScheduleObjectKey == accessRightsDetail.ScheduleObjectKey && k.DoorObjectKey == accessRightsDetail.DoorObjectKey);
					if (flag2)
					{
						return true;
					}
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The shared lock handles one credential notification at a time. This keeps the cache from
		/// being checked and then filled twice for the same badge.
		/// </summary>
		private void CredentialCreated(object sender, EventArgs e)
		{
			try
			{
				// text gathers elapsed-time markers. They are written only when debug logging is
				// on.
				string text = " ";
				Stopwatch stopwatch = new Stopwatch();
				stopwatch.Start();
				object credentialLockObject = CrossfireNotificationHandler.CredentialLockObject;
				lock (credentialLockObject)
				{
					text += string.Format("locked ja={0} ", stopwatch.ElapsedMilliseconds);
					Credential credential = (Credential)sender;
					IBadgeInformation badgeDetailByBadgeObjectKey = this._cacheRepository.GetBadgeDetailByBadgeObjectKey(credential.ObjectKey);
					text += string.Format("jb={0} ", stopwatch.ElapsedMilliseconds);
					// If the badge is already cached, nothing is done.
					if (badgeDetailByBadgeObjectKey != null)
					{
						text += string.Format("jc={0} ", stopwatch.ElapsedMilliseconds);
					}
					else
					{
						bool flag = credential.PersonnelID == 1000;
						if (flag)
						{
							text += string.Format("jd={0} ", stopwatch.ElapsedMilliseconds);
						}
						else
						{
							// If the person is already cached, the badge is built from the
							// credential itself. Otherwise the badge, person and clearances are
							// loaded from the repository.
							bool flag2 = PersonCacheHelper.Instance.PersonExist(credential.PersonnelID);
							if (flag2)
							{
								this.AddBadgeToExistingPerson(credential);
								text += string.Format("je={0} ", stopwatch.ElapsedMilliseconds);
							}
							else
							{
								Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> badgeByBadgeObjectKey = this._badgeDetailsAndAccessRightRepository.GetBadgeByBadgeObjectKey(credential.ObjectKey);
								text += string.Format("jf={0} ", stopwatch.ElapsedMilliseconds);
								bool flag3 = badgeByBadgeObjectKey == null;
								if (flag3)
								{
									text += string.Format("jg={0} ", stopwatch.ElapsedMilliseconds);
								}
								else
								{
									this.CreateCredential(badgeByBadgeObjectKey);
									text += string.Format("jh={0} ", stopwatch.ElapsedMilliseconds);
								}
							}
						}
					}
				}
				stopwatch.Stop();
				bool isDebug = CrossfireNotificationHandler._log.IsDebug;
				if (isDebug)
				{
					CrossfireNotificationHandler._log.Debug(string.Format("HCDT 90 total ms={0} CredentialCreated, details={1} ", stopwatch.ElapsedMilliseconds, text));
				}
			}
			catch (Exception ex)
			{
				CrossfireNotificationHandler._log.Error("SCL-E5085: " + ex.Message);
			}
		}

		private void AddBadgeToExistingPerson(Credential credential)
		{
			try
			{
				// A credential that is invalid, lost, disabled or stolen is neither announced nor
				// cached.
				bool flag = !BadgeAndAccessRightHelper.CredentialIsValid(credential.ActivationDateTime, credential.ExpirationDateTime) || credential.Lost || credential.Disabled || credential.Stolen;
				if (!flag)
				{
					BadgeInformation badgeDetails = new BadgeInformation(DataProcessing.BadgeInformationDataProcess(credential.ToDataTable().Rows[0]));
					IBadgeInformation badgeInformation = BadgeAndAccessRightHelper.RemoveInactiveAccessRights(badgeDetails);
					// The event uses only active access rights. The cache receives badgeDetails,
					// which is built separately from the filtered copy.
					bool flag2 = !credential.IsExp && badgeInformation.Person.AccessRightsInformation.Any<IAccessRightInformation>();
					if (flag2)
					{
						BadgeInformationEventArgs e = new BadgeInformationEventArgs(ChangeType.Created, null, (from x in badgeInformation.Person.AccessRightsInformation
						select x.AccessRightObjectKey).ToList<ObjectKey>(), DataProcessing.GetAssocaitedControllers(badgeInformation));
						this._iBadgeAndAccessRightInformationProvider.RaiseBadgeEvent(badgeInformation, e);
					}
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
		/// A credential whose times are not valid is ignored entirely. Nothing is cached or
		/// scheduled for it.
		/// </summary>
		internal void CreateCredential(Tuple<IBadgeInformation, Dictionary<ObjectKey, AccessRightsNotificationAction>> badgeRepoInfo)
		{
			try
			{
				IBadgeInformation item = badgeRepoInfo.Item1;
				bool flag = BadgeAndAccessRightHelper.CredentialIsValid(item.ActivationTime, item.ExpirationTime);
				if (flag)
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
