using System.Reflection;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.ClearanceComponent;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The clearance editor's save of the approval rule, on an editor whose constructor (server reads)
    /// did not run: a stored clearance whose approval method the operator sets to None no longer
    /// says it has an approval rule once its private rule is marked for deletion.
    /// </summary>
    public class ClearanceApprovalRuleTests
    {
        [Fact]
        public void ASavedClearanceSetToNoApprovalHasNoApprovalRule()
        {
            ClearanceEditControl editor = (ClearanceEditControl)FormatterServices.GetUninitializedObject(typeof(ClearanceEditControl));
            System.GC.SuppressFinalize(editor);

            Clearance clearance = new Clearance();
            typeof(DataServiceObject).GetProperty("State").SetValue(clearance, ObjectState.Unchanged);
            clearance.HasApprovalRule = true;
            ApprovalRule rule = new ApprovalRule();
            rule.ApprovalMethod = ApprovalRuleMethod.Simple;
            rule.IsPrivate = true;
            clearance.Container.Add(rule);
            typeof(ClearanceEditControl).GetField("_dataObject", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, clearance);

            // what the save runs once the approvals tab has passed its checks
            ClearanceEditControl.ApprovalRuleMap none = new ClearanceEditControl.ApprovalRuleMap("None", ApprovalRuleMethod.None);
            typeof(ClearanceEditControl).GetMethod("ProcessApprovalRules", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(editor, new object[] { none, clearance, new SaveObjectEventArgs(SaveOption.SaveAndClose) });

            Assert.True(rule.MarkForDeletion);
            Assert.False(clearance.HasApprovalRule);
        }
    }
}
