using System;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Privileges;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The privilege editor's partitions tab: its remove button takes the selected partition off
    /// the privilege and off the list.
    /// </summary>
    public class PrivilegePartitionButtonsTests
    {
        private static T Field<T>(PrivilegesEditControl control, string name)
        {
            return (T)typeof(PrivilegesEditControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        [Fact]
        public void RemovingTheSelectedPartitionTakesItOffThePrivilege()
        {
            // a privilege with one class permission that applies in partition 7
            var spec = new PermissionSpecifier();
            spec.FullyQualifiedClassName = "LanneDex.CrossFire.Client.DoorClientComponent";
            var pair = new PrivilegePartitionPair();
            pair.PartitionID = 7;
            var privilege = new Privilege();
            privilege.Container.Add(spec);
            privilege.Container.Add(pair);
            var manager = new PrivilegeManager(privilege);

            using (var control = new PrivilegesEditControl())
            {
                typeof(PrivilegesEditControl).GetField("_thisPrivilege", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, privilege);
                typeof(PrivilegesEditControl).GetField("_privilegeManager", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, manager);

                // the partitions tab shows partition 7, as its first visit filled it from the server
                Field<bool[]>(control, "_visitedTab")[2] = true;
                var list = Field<ListView>(control, "listViewPartitions");
                // the list keeps its selection once it has a window
                IntPtr listWindow = list.Handle;
                var item = list.Items.Add(new ListViewItem(new[] { "North", string.Empty }) { Tag = 7 });
                item.Selected = true;
                Assert.Equal(1, list.SelectedItems.Count);

                // the operator clicks remove on the partitions tab
                Field<ToolStripButton>(control, "toolStripButtonRemovePartition").PerformClick();

                Assert.Empty(manager.ApplicablePartitionIDs);
                Assert.True(pair.MarkForDeletion);
                Assert.Empty(list.Items);
            }
        }
    }
}
