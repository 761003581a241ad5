using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// An ordered multi-approval rule moving a request on as each approver acts.
    /// </summary>
    public class ApprovalRuleTests
    {
        [Fact]
        public void AnApprovalThatLeavesALaterStepOpenKeepsTheRequestPending()
        {
            // a rule whose two ordered steps, one approver each, are loaded already
            ApprovalRule rule = new ApprovalRule();
            typeof(ApprovalRule).GetField("_isApprovalRuleMembersLoaded", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(rule, true);
            rule.ApprovalMethod = ApprovalRuleMethod.AdvancedAtLeastNFromEachListItem;
            for (int order = 1; order <= 2; order++)
            {
                ApprovalRuleMember member = new ApprovalRuleMember();
                member.TargetType = typeof(Personnel);
                member.TargetID = 10 * order;
                member.Order = order;
                member.Required = 1;
                rule.Container.Add(member);
            }

            // both steps' approvers are already assigned; the first one approves
            ITaskRequest task = new Task();
            task.Status = TaskRequestStatus.PendingApproval;
            task.AddRelatedItem(TaskRequest.Tags.TAG_ASSIGNED_TO, new ObjectKey(typeof(Personnel), 10));
            task.AddRelatedItem(TaskRequest.Tags.TAG_ASSIGNED_TO, new ObjectKey(typeof(Personnel), 20));

            rule.AssignTaskApprovers(task, new ObjectKey(typeof(Personnel), 10));

            Assert.Equal(TaskRequestStatus.PendingApproval, task.Status);
        }

        /// <summary>
        /// A request that keeps its related items in memory instead of in saved item pairs.
        /// </summary>
        private class Task : TaskRequest, ITaskRequest
        {
            private readonly List<KeyValuePair<string, ObjectKey>> _items = new List<KeyValuePair<string, ObjectKey>>();

            IEnumerable<ObjectKey> ITaskRequest.GetRelatedItems(string itemListTag)
            {
                return _items.Where(i => i.Key == itemListTag).Select(i => i.Value).ToList();
            }

            void ITaskRequest.AddRelatedItem(string itemListTag, ObjectKey objectKey)
            {
                _items.Add(new KeyValuePair<string, ObjectKey>(itemListTag, objectKey));
            }
        }
    }
}
