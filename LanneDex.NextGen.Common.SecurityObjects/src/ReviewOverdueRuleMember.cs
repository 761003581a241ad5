/*
 * Stops an overdue-review approval rule member from being deleted, added or changed while its
 * review is still open. Both overrides walk the same chain: this member's Aggregate must be an
 * ApprovalRule, and that rule's Aggregate must be an IReviewable. The reviewable's GUID is then
 * used to count ReviewerApproverTask records with that SourceGUID whose Status is not Completed. A
 * positive count throws a DataServiceException. Otherwise control passes to the base
 * implementation.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.Serialization;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;

namespace LanneDex.NextGen.Common.SecurityObjects 
{
    /// <summary>
    /// A rule for Overdue Reviewer/Approver (group) member of an <see cref="ApprovalRule"/>
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class ReviewOverdueRuleMember : ApprovalRuleMember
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
                if (ar.Aggregate != null && ar.Aggregate is IReviewable)
                {                    
                    IReviewable reviewable = (ar.Aggregate as IReviewable);
                    string lastException = string.Empty;
                    int count = 0;
                    // The ? placeholders are filled in order from the array: the reviewable's
                    // GUID, then Completed. For example, two open tasks give a count of 2 and the
                    // delete is refused. Zero tasks, or a false return from the fetch, skip the
                    // throw.
                    if (DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?", new object[] { reviewable.GUID, TaskRequestStatus.Completed }, ref lastException, out count) &&
                        count > 0)
                    {
                        DataServiceException exception = new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", typeof(ApprovalRule));
                        // The reason code is set on the exception before it is thrown, so a
                        // handler can branch on the code rather than on the message key.
                        exception.ReasonCode = DataServiceLayerExceptionCode.ConstraintViolationOnDelete;
                        throw exception;
                    }
                }                
            }

            // Reached when there is no ApprovalRule parent, no IReviewable grandparent, or no open
            // task was counted.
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
                // Only new or modified members run the task query. Unchanged members go straight
                // to base validation.
                if ( (base.State == ObjectState.New) || 
                    (base.State == ObjectState.Modified) )
                {
                    ApprovalRule ar = (Aggregate as ApprovalRule);
                    if (ar.Aggregate != null && ar.Aggregate is IReviewable)
                    {                        
                        IReviewable reviewable = (ar.Aggregate as IReviewable);
                        string lastException = string.Empty;
                        int count = 0;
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

            // The base checks run only after the in-progress guard has passed, so a blocked change
            // throws before any of them.
            base.Validate();
        }
    }
}
