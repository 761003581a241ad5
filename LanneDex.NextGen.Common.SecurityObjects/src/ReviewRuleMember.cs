/*
 * Guards a reviewer/approver approval rule member in the same way as the overdue variant. It looks
 * up the reviewable object that owns the member's ApprovalRule. It then refuses deletion, and
 * refuses validation of a new or modified member, while that object has any ReviewerApproverTask
 * not in the Completed status. When there is no ApprovalRule parent, no IReviewable grandparent,
 * or no open task, the base Delete or Validate runs unchanged.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.Serialization;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// A rule for Reviewer/Approver (group) member of an <see cref="ApprovalRule"/>
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class ReviewRuleMember : ApprovalRuleMember
    {
        /// <summary>
        /// Deletes this instance.
        /// </summary>
        protected override void Delete()
        {
            // not allow delete the attributes if there is review in progress
            if (Aggregate != null && Aggregate is ApprovalRule)
            {
                ApprovalRule ar = (Aggregate as ApprovalRule);
                // Both the null test and the type test are needed, because the rule may belong to
                // an object that is not reviewable. In that case no task query is made at all.
                if (ar.Aggregate != null && ar.Aggregate is IReviewable)
                {                    
                    IReviewable reviewable = (ar.Aggregate as IReviewable);
                    string lastException = string.Empty;
                    int count = 0;
                    // The fetch returns its success flag and puts the count in an out parameter.
                    // The && means the count is trusted only when the fetch succeeded. With count
                    // 3 the delete is rejected; with count 0 it continues.
                    if (DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?", new object[] { reviewable.GUID, TaskRequestStatus.Completed }, ref lastException, out count) &&
                        count > 0)
                    {
                        DataServiceException exception = new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", typeof(ApprovalRule));
                        exception.ReasonCode = DataServiceLayerExceptionCode.ConstraintViolationOnDelete;
                        // Throwing here leaves base.Delete unreached, so nothing is removed.
                        throw exception;
                    }
                }                
            }

            base.Delete();
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        protected override void Validate()
        {
            // not allow update the attributes if there is review in progress
            if (Aggregate != null && Aggregate is ApprovalRule)
            {
                // Members in any other state skip the database lookup entirely.
                if ( (base.State == ObjectState.New) || 
                    (base.State == ObjectState.Modified) )
                {
                    ApprovalRule ar = (Aggregate as ApprovalRule);
                    if (ar.Aggregate != null && ar.Aggregate is IReviewable)
                    {                        
                        IReviewable reviewable = (ar.Aggregate as IReviewable);
                        string lastException = string.Empty;
                        int count = 0;
                        // This is the same open-task count as in Delete, keyed by the reviewable's
                        // GUID and excluding Completed tasks.
                        if (DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?", new object[] { reviewable.GUID, TaskRequestStatus.Completed }, ref lastException, out count) &&
                            count > 0)
                        {
                            DataServiceException exception = new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", typeof(ApprovalRule));
                            exception.ReasonCode = DataServiceLayerExceptionCode.ConstraintViolationOnDelete;
                            throw exception;
                        }
                    }                
                }
            }

            // Reached only if no open review task was found, or the guard did not apply.
            base.Validate();
        }
    }
}
