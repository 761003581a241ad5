/*
 * Supports the clearance edit control. A static constructor builds one trace switch that all
 * instances share, and a predicate picks the approval rule members tied to this control's
 * partition. A nested map pairs an approval rule name with its method, and its ToString yields the
 * name, which list controls show for an item.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Diagnostics = System.Diagnostics;
using SHCommonLog = LanneDex.CrossFire.Common.LogMessageFormats;
using NGCommonLog = LanneDex.NextGen.Common.LogMessageFormats;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    public partial class ClearanceEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Constructors
        static ClearanceEditControl()
        {
            // The static constructor runs once per type, before first use, so every instance
            // traces through this single switch named Clearance.
            _traceSwitch = new Diagnostics.TraceSwitch("Clearance", "ClearanceEdit Trace Switch");
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Returns true only when the member targets this control's partition GUID as a Partition,
        /// has Required equal to 1 and Order 0, and is not MarkedForDeletion; any other member
        /// returns false.
        /// </summary>
        private bool MemberFilter(ApprovalRuleMember o)
        {
            // The ObjectState.New test is grouped with the deletion test, so a newly added member
            // must also target this partition, be required and come first in order.
            if (((o.TargetGUID == this._partitionGUID) &&
                 (o.TargetType == typeof(Partition)) &&
                 (o.Required == 1) &&
                 (o.Order == 0) &&
                 ((o.State != ObjectState.MarkedForDeletion) || (o.State == ObjectState.New))))
                return true;
            else
                return false;
        }

        public partial class ApprovalRuleMap
        {
            /// <summary>
            /// Stores both arguments as given, with no null check.
            /// </summary>
            public ApprovalRuleMap(string approvalRuleName, ApprovalRuleMethod approvalRuleMethod)
            {
                ApprovalRuleName = approvalRuleName;
                ApprovalRuleMethod = approvalRuleMethod;
            }

            public override string ToString()
            {
                // Returns null if the map was built with a null name.
                return ApprovalRuleName;
            }
        }
        #endregion Methods
    }
}
