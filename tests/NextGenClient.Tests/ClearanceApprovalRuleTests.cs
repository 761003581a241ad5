using System;
using System.Reflection;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Client.ClientComponents.ClearanceComponent;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The clearance editor's save of the approval rule, on an editor whose constructor (server reads)
    /// did not run: a stored clearance whose approval method the operator sets to None no longer
    /// says it has an approval rule once its private rule is marked for deletion; the save and the
    /// member filter work on this partition's member, not on one removed or made for another partition.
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

        [Fact]
        public void SavingAnyEnterpriseApprovalSetsTheIntervalOnThisPartitionsMemberNotOnARemovedOne()
        {
            Guid partition = Guid.NewGuid();
            ClearanceEditControl editor = EditorFor(partition);
            Clearance clearance = new Clearance();
            Set(editor, "_ourClearanceObject", clearance);
            Set(editor, "textBoxClearanceFriendlyName", new TextBox());
            Set(editor, "textBoxClearanceFriendlyDescription", new TextBox());
            Set(editor, "checkBoxAMPOnly", new CheckBox());
            NumericUpDown interval = new NumericUpDown();
            interval.Value = 30;
            Set(editor, "numericUpDownMaxExpirationInterval", interval);

            ApprovalRule rule = new ApprovalRule();
            rule.ApprovalMethod = ApprovalRuleMethod.AnyEnterprise;
            // a member for another partition that the operator added and removed again before saving
            ApprovalRuleMember removed = PartitionMember(Guid.NewGuid());
            removed.MarkForDeletion = true;
            ApprovalRuleMember stored = PartitionMember(partition);
            typeof(DataServiceObject).GetProperty("State").SetValue(stored, ObjectState.Unchanged);
            rule.Container.Add(removed);
            rule.Container.Add(stored);

            typeof(ClearanceEditControl).GetMethod("ProcessExistingApprovalRule", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(editor, new object[] { new ClearanceEditControl.ApprovalRuleMap("Any", ApprovalRuleMethod.AnyEnterprise), clearance, rule });

            Assert.Equal(30, stored.MaximumExpirationInterval);
            Assert.Equal(7, removed.MaximumExpirationInterval);
        }

        [Fact]
        public void TheMemberFilterTakesANewMemberOnlyForThisPartition()
        {
            Guid partition = Guid.NewGuid();
            ClearanceEditControl editor = EditorFor(partition);
            MethodInfo filter = typeof(ClearanceEditControl).GetMethod("MemberFilter", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.True((bool)filter.Invoke(editor, new object[] { PartitionMember(partition) }));
            Assert.False((bool)filter.Invoke(editor, new object[] { PartitionMember(Guid.NewGuid()) }));
        }

        private static ClearanceEditControl EditorFor(Guid partition)
        {
            ClearanceEditControl editor = (ClearanceEditControl)FormatterServices.GetUninitializedObject(typeof(ClearanceEditControl));
            System.GC.SuppressFinalize(editor);
            Set(editor, "_partitionGUID", partition);
            return editor;
        }

        /// <summary>A member newly added on screen, as the server's CreateObject hands it out.</summary>
        private static ApprovalRuleMember PartitionMember(Guid partition)
        {
            ApprovalRuleMember member = new ApprovalRuleMember();
            typeof(DataServiceObject).GetProperty("State").SetValue(member, ObjectState.New);
            member.TargetGUID = partition;
            member.TargetType = typeof(Partition);
            member.Required = 1;
            member.Order = 0;
            member.MaximumExpirationInterval = 7;
            return member;
        }

        private static void Set(ClearanceEditControl editor, string field, object value)
        {
            typeof(ClearanceEditControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, value);
        }
    }
}
