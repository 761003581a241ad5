using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    /// <summary>
    /// The clearance editor's state: the clearance edited, the review rule shown, the partition whose
    /// approvers stand for it, the load and change flags, and the names of the approver and reviewer
    /// grids' columns (as the designer names them).
    /// </summary>
    public partial class ClearanceEditControl
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("ClearanceComponent", "ClearanceEditControl Trace Switch");

        // the columns of the approvers, reviewers and overdue-notified grids, by the designer's names
        private const string APPROVALS_PERSONNEL_GROUP_COLUMN = "ApproverPersonnelGroup";
        private const string APPROVALS_NAME_COLUMN = "ApproverName";
        private const string APPROVALS_ORDER_COLUMN = "ApproverOrder";
        private const string APPROVALS_REQUIRED_COLUMN = "ApproverRequired";
        private const string REVIEWER_PERSONNEL_GROUP_COLUMN = "ReviewerPersonnelGroup";
        private const string REVIEWER_NAME_COLUMN = "ReviewerName";
        private const string REVIEWER_OVERDUE_PERSONNEL_GROUP_COLUMN = "OverdueReviewerPersonnelGroup";
        private const string REVIEWER_OVERDUE_NAME_COLUMN = "OverdueReviewerName";

        // the property of ApprovalRuleMap that the rule pickers show and return
        private const string ApprovalRuleName = "ApprovalRuleName";

        // schedules and people offered for selection: no templates
        private const string DEFAULT_WHERE_CLAUSE = "Template = 0";

        // the longest time in days that an approved request may stay active
        private const int MaxLenInDaysReqRemainActive = 365;

        private IDataServiceObject _dataObject;
        private IClearance _ourClearanceObject;
        private ReviewRule _currentReviewRule;
        private Guid _partitionGUID;
        private bool _approvalRuleMembersChanged;
        private bool _clearanceItemsLoaded;

        /// <summary>An approval rule as the rule pickers list it: its name and its method.</summary>
        public partial class ApprovalRuleMap
        {
            public string ApprovalRuleName { get; set; }

            public ApprovalRuleMethod ApprovalRuleMethod { get; set; }
        }
    }
}
