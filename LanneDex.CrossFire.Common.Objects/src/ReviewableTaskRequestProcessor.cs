/*
 * Runs review tasks whose target object is reviewable. When a task is first set up, the target's
 * approval rule assigns approvers, and unless that dismisses the task, the current operator is
 * recorded as completer and the task moves to AwaitingReview. When an action completes, the code
 * checks that a clearance rule exists and reassigns approvers for the actor. It then tells the
 * reviewable about the action, and about review completion once the task is dismissed. Action
 * parameters come from CreateActionParameters as a private bag with a Comment, which
 * CopmleteAction reads back. One static switch shared by all instances controls tracing.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using IPropertyBag = LanneDex.CrossFire.Common.Shared.IPropertyBag;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Common.Objects
{
    public class ReviewableTaskRequestProcessor : ITaskRequestProcessor
    {
        #region fields

        static DataUtilities.ObjectLocks<String> _objectLocks = new DataUtilities.ObjectLocks<string>(1000);

        /// <summary>
        /// The switch level decides what gets traced: Info writes the entry message, and Verbose
        /// adds full dumps of the task and parameters.
        /// </summary>
        static TraceSwitch _traceSwitch = new TraceSwitch("ReviewableTaskRequestProcessor", "ReviewableTaskRequestProcessor Trace Switch");

        #endregion

        #region ITaskRequestProcessor Members

        ITaskRequest ITaskRequestProcessor.InitializeTask(ITaskRequest taskRequest)
        {
            // When Info tracing is off, traceMsg stays null, and String.Format writes it as empty
            // text in the Verbose messages.
            String traceMsg = null;
            if (_traceSwitch.TraceInfo)
            {
                traceMsg = String.Format(" InitializeTask with Task GUID: {0} for Task with TargetObject Key: {1} Task Request State: {2} ", taskRequest.GUID, taskRequest.TargetObject.ObjectKey, taskRequest.Status);
                Trace.WriteLine(traceMsg);
            }

            // Only a task in Unknown status is set up here; any other status returns the task
            // unchanged, so calling this again does not reassign approvers.
            if (taskRequest.Status == TaskRequestStatus.Unknown)
            {
                // Unlike CopmleteAction, which allows a target that is not reviewable, this path
                // relies on Downcast to give an IReviewable.
                IReviewable reviewableObject = DataUtilities.Downcast<IReviewable>(taskRequest.TargetObject);
                IApprovalRule approvalRule = reviewableObject.ApprovalRule;
                // AssignTaskApprovers returns a task that replaces the local one, so the dismissal
                // check sees the result of the assignment.
                taskRequest = approvalRule.AssignTaskApprovers(taskRequest, Operator.GetCurrentOperatorKey(), false);

                // If assigning approvers already dismissed the task, it is returned as is;
                // otherwise it is marked completed by the current operator and set to await
                // review.
                if (!taskRequest.IsTaskDismissed())
                {
                    taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_COMPLETED_BY, Operator.GetCurrentOperatorKey());
                    taskRequest.Status = TaskRequestStatus.AwaitingReview;

                    if (_traceSwitch.TraceVerbose)
                    {
                        Trace.WriteLine(String.Format(" {0} \r\n\r\n Task Request Contents: {1} ", traceMsg, taskRequest.Dump()));
                        String rltTraceMsg = String.Format(" {0} \r\n\r\n AddedRelatedItem: Tag: {1}, Operator Key: {2} ", traceMsg, TaskRequest.Tags.TAG_COMPLETED_BY, Operator.GetCurrentOperatorKey());
                        Trace.WriteLine(rltTraceMsg);
                    }
                }
            }

            return taskRequest;
        }

        ITaskRequest ITaskRequestProcessor.CopmleteAction(ITaskRequest taskRequest, ObjectKey actorKey, IPropertyBag actionParameters)
        {
            String traceMsg = null;
            if (_traceSwitch.TraceInfo)
            {
                traceMsg = String.Format(" CopmleteAction for task with Task GUID: {0}, for Task with TargetObject Key: {1}, This TaskRequest State: {2}, Actor Key: {3} ",
                    taskRequest.GUID, taskRequest.TargetObject.ObjectKey, taskRequest.Status, actorKey);
                Trace.WriteLine(traceMsg);
            }

            // A target that is not reviewable is always traced, even with tracing off, and the
            // method still goes on to the container step below.
            IReviewable reviewable = taskRequest.TargetObject as IReviewable;
            if (reviewable == null)
            {
                Trace.WriteLine(String.Format(" {0} \r\n\r\n IN: The TaskRequest.TargetObject is not a Reviewable object.: {1} ", traceMsg, taskRequest.Dump()));
            }
            else
            {
                // The approval rule counts as clearance when approvers are the same as reviewers,
                // otherwise the reviewer rule does; with neither, the action is refused before any
                // task state changes.
                Boolean hasClearanceRule = reviewable.HasReviewerRule;
                if (reviewable.ApproversSameAsReviewers)
                    hasClearanceRule = reviewable.HasApprovalRule;
                if (!hasClearanceRule)
                {
                    throw new System.ApplicationException(Properties.Resources.AccessRequestError_NoClearanceRule);
                }
            }
             
            if (_traceSwitch.TraceVerbose)
            {
                Trace.WriteLine(String.Format(" {0} \r\n\r\n IN: Task Request Contents: {1} ", traceMsg, taskRequest.Dump()));
                Trace.WriteLine(String.Format(" {0} \r\n\r\n IN: actionParameters: {1} ", traceMsg, actionParameters.Dump()));
            }

            // If reviewable is null it might be because this taskRequest has no target object.
            // In this case there is nothing to do here but we don't want ReviewTasks to get stuck
            // in the QueuedRequests because we did nothing.
            if (reviewable != null &&
                taskRequest.Status != TaskRequestStatus.ApprovedByComplianceOfficer &&
                taskRequest.Status != TaskRequestStatus.ActionComplete)
            {
                // The Comment read below comes from the bag made by CreateActionParameters.
                ApprovalParameters parameters = actionParameters as ApprovalParameters;

                IApprovalRule approvalRule = reviewable.ApprovalRule;
                // Approvers are reassigned with the actor as the acting operator, and the returned
                // task replaces the local one.
                taskRequest = approvalRule.AssignTaskApprovers(taskRequest, actorKey, false);
                reviewable.OnReviewActionComplete(actorKey, parameters.Comment.Value);
                // The actor is recorded as completer and OnReviewCompleted is raised only when the
                // reassignment dismisses the task; otherwise the review stays open for further
                // approvers.
                if (taskRequest.IsTaskDismissed())
                {
                    taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_COMPLETED_BY, actorKey);
                    reviewable.OnReviewCompleted();
                    
                    if (_traceSwitch.TraceVerbose)
                    {
                        Trace.WriteLine(String.Format(" {0} \r\n\r\n Task Request Contents: {1} ", traceMsg, taskRequest.Dump()));
                        String rltTraceMsg = String.Format(" {0} \r\n\r\n AddedRelatedItem: Tag: {1}, Operator Key: {2} ", traceMsg, TaskRequest.Tags.TAG_COMPLETED_BY, Operator.GetCurrentOperatorKey());
                        Trace.WriteLine(rltTraceMsg);
                    }
                }
            }

            // This step runs for every status and for targets that are not reviewable, provided no
            // clearance exception was thrown: a task without an Aggregate adds its target object
            // to its Container.
            if (taskRequest.Aggregate == null)
            {
                taskRequest.Container.Add(taskRequest.TargetObject);
            }

            if (_traceSwitch.TraceVerbose)
            {
                Trace.WriteLine(String.Format(" {0} \r\n\r\n OUT: Task Request Contents: {1} ", traceMsg, taskRequest.Dump()));
                Trace.WriteLine(String.Format(" {0} \r\n\r\n OUT: actionParameters: {1} ", traceMsg, actionParameters.Dump()));
            }

            return taskRequest;
        }

        IPropertyBag ITaskRequestProcessor.CreateActionParameters(ITaskRequest taskRequest)
        {
            // Each call returns a new bag whose Comment starts as an empty string, so
            // CopmleteAction can read Comment.Value straight away.
            return new ApprovalParameters();
        }

        #endregion

        /// <summary>
        /// A property bag whose only typed member is Comment, stored under the "Comment" key.
        /// </summary>
        private class ApprovalParameters : SimplePropertyBag
        {
            public IPropertyValue<String> Comment
            {
                get { return GetValue<string>("Comment"); }
            }

            public ApprovalParameters()
            {
                Comment.Value = "";
            }
        }
    }
}
