/*
 * Reviewer and overdue-reviewer members of a review approval rule are loaded lazily, each kind at
 * most once per instance, and read back from Container by type. AssignTaskApprovers moves an
 * in-progress task to pending and assigns every reviewer; a task in any other status is marked
 * completed. Delete and Validate both refuse changes while the reviewable aggregate has any
 * reviewer task that is not completed. Validate also copies the partition and owner from the
 * aggregate before base validation runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[ForceDirtyOnAggregate]
	public class ReviewRule : ApprovalRule
	{
		/// <summary>
		/// The loaded flags are serialized with the object, so a deserialized copy keeps its loaded
		/// state and does not load the members again.
		/// </summary>
		[DataMember]
		private Boolean _isReviewerApprovalRuleMembersLoaded = false;

		[DataMember]
		private Boolean _isReviewerApprovalRuleOverdueMembersLoaded = false;

		protected override void Initialize(Boolean loadAggregateCollection)
		{
			// Without the aggregate collection, loading waits until Approvers or OverdueApprovers
			// is first read.
			if (loadAggregateCollection)
				LoadApprovaRuleMembers();
		}

		public override IEnumerable<IApprovalRuleMember> Approvers
		{
			get
			{
				LoadApprovaRuleMembers();

				return Container.OfType<ReviewRuleMember>();

			}
		}

		public override IEnumerable<IApprovalRuleMember> OverdueApprovers
		{
			get
			{
				LoadApprovaRuleMembers();

				return Container.OfType<ReviewOverdueRuleMember>();

			}
		}


		public override ITaskRequest AssignTaskApprovers(ITaskRequest taskRequest, ObjectKey lastApproverKey, bool notify = false)
		{
			if (taskRequest.Status == TaskRequestStatus.InProgress)
			{
				// Pending is set before the switch, so any other approval method still changes the
				// status, only without assigning reviewers.
				taskRequest.Status = TaskRequestStatus.Pending;

				switch (ApprovalMethod)
				{
					case ApprovalRuleMethod.Sequential:
					case ApprovalRuleMethod.Parallel:
					{
						// Sequential is handled like Parallel here: every reviewer is assigned at
						// once, and lastApproverKey is also recorded as completed-by.
						foreach (IApprovalRuleMember approver in Approvers)
							taskRequest.AddRelatedItem(CrossFire.Common.Objects.TaskRequest.Tags.TAG_ASSIGNED_TO, new ObjectKey(approver.TargetType, approver.TargetID));

						taskRequest.AddRelatedItem(CrossFire.Common.Objects.TaskRequest.Tags.TAG_COMPLETED_BY, lastApproverKey);
					}
					break;
				}
			}
			else
			{
				// Completed-by is added for every approval method, but only Sequential and
				// Parallel mark the task Completed.
				taskRequest.AddRelatedItem(CrossFire.Common.Objects.TaskRequest.Tags.TAG_COMPLETED_BY, lastApproverKey);

				switch (ApprovalMethod)
				{
					case ApprovalRuleMethod.Sequential:
					case ApprovalRuleMethod.Parallel:
					{
						taskRequest.Status = TaskRequestStatus.Completed;

					}
					break;
				}
			}

			return taskRequest;
		}

		public void LoadApprovaRuleMembers()
		{
			if (!_isReviewerApprovalRuleMembersLoaded)
			{
				this.LoadApprovalRuleMembersByType<ReviewRuleMember>();
				// The flag is set only after the load returns, so a load that throws is tried
				// again on the next call.
				_isReviewerApprovalRuleMembersLoaded = true;
			}

			if (!_isReviewerApprovalRuleOverdueMembersLoaded)
			{
				this.LoadApprovalRuleMembersByType<ReviewOverdueRuleMember>();
				_isReviewerApprovalRuleOverdueMembersLoaded = true;
			}
		}

		protected override void Delete()
		{
			if (Aggregate != null &&
			   Aggregate is IReviewable)
			{
				IReviewable aggregateReview = Aggregate as IReviewable;
				String sMessage = String.Empty;
				Int32 nCount = 0;

				// Deletion is blocked only when the count succeeds and finds at least one
				// uncompleted reviewer task for the aggregate; a failed count lets deletion
				// proceed.
				if (DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?", new Object[] { aggregateReview.GUID, TaskRequestStatus.Completed }, ref sMessage, out nCount) && nCount > 0)
				{
					DataServiceException exc = new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", typeof(ApprovalRule));
					exc.ReasonCode = DataServiceLayerExceptionCode.TORLEVOObjectSecurityException;
					throw exc;
				}
			}

			base.Delete();
		}

		protected override void Validate()
		{
			// Only Parallel demands at least one reviewer member; a Sequential rule with none
			// passes this check.
			if (ApprovalMethod == ApprovalRuleMethod.Parallel)
			{
				if (Container.FirstOrDefault(o => o is ReviewRuleMember) == null)
				{
					DataServiceException exc = new DataServiceException("InvalidApprovalRule_NoApprovers", typeof(ReviewRule));
					exc.ReasonCode = DataServiceLayerExceptionCode.TORLEVOObjectSecurityException;
					throw exc;
				}
			}

			if (Aggregate != null &&
				Aggregate is IReviewable)
			{
				IReviewable aggregateReview = (IReviewable)Aggregate;
				DataServiceObject dsoAggregate = aggregateReview as DataServiceObject;

				// The rule follows the aggregate's partition only when that partition changed in
				// this save; for example, an aggregate moved to 7 sets a rule on partition 3 to 7.
				if (dsoAggregate.ChangedPropertyDictionary.ContainsKey("PartitionID") && PartitionID != (int)dsoAggregate["PartitionID"])
					PartitionID = (int)dsoAggregate["PartitionID"];

				Boolean reviewChanging = dsoAggregate.ChangedPropertyDictionary.ContainsKey("NextReviewDate")
					|| dsoAggregate.ChangedPropertyDictionary.ContainsKey("LastReviewDate")
					|| dsoAggregate.ChangedPropertyDictionary.ContainsKey("LastReviewedBy")
					|| dsoAggregate.ChangedPropertyDictionary.ContainsKey("ReviewerComment")
					|| dsoAggregate.ChangedPropertyDictionary.ContainsKey("ReviewScheduleID")
					|| dsoAggregate.ChangedPropertyDictionary.ContainsKey("ReviewScheduleKey");

				// The in-progress check runs if any review scheduling field on the aggregate
				// changed or the rule itself is not unchanged.
				if (reviewChanging || State != ObjectState.Unchanged)
				{
					String sCriteria = String.Empty;
					String sMessage = String.Empty;
					Object[] vCriteria;
					Int32 nCount;

					sCriteria = "SourceGUID = ? AND Status != ?";
					vCriteria = new Object[] { aggregateReview.GUID, TaskRequestStatus.Completed };
					if (DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>(sCriteria, vCriteria, ref sMessage, out nCount) && nCount > 0)
					{
						DataServiceException exc = new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", typeof(ApprovalRule));
						exc.ReasonCode = DataServiceLayerExceptionCode.TORLEVOObjectSecurityException;
						throw exc;
					}
				}

				// Ownership is re-derived from the aggregate on every validation.
				OwnerGUID = aggregateReview.GUID;
				OwnerType = aggregateReview.ObjectKey.ClassType;
			}

			base.Validate();
		}

		protected override IEnumerable<IApprovalRuleMember> FilterRuleMembers(IEnumerable<IApprovalRuleMember> rules)
		{
			// Exact type comparison, so only ReviewOverdueRuleMember instances are dropped; a
			// subclass of it would pass.
			return rules.Where(a => a.GetType() != typeof(ReviewOverdueRuleMember));
		}

	}
}
