using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The values that 068's selection controls hand back keep what the operator chose.
    /// </summary>
    public class SelectionControlValueTests
    {
        [Fact]
        public void AMultiSelectionWrittenBackThroughValueKeepsEveryChoice()
        {
            // the key types are found by name among the loaded assemblies (in-process connection, App.config)
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            using (var control = new ObjectSelectionControl())
            {
                control.AllowMultiSelect = true;
                control.SelectedQueryKeys = new List<QueryObjectKey>
                {
                    new QueryObjectKey(typeof(Group), 0) { QueryType = QueryObjectType.Type },
                    new QueryObjectKey(typeof(ApplicationLayout), 0) { QueryType = QueryObjectType.Type },
                };

                // a host stores the value it read and later gives it back
                control.Value = control.Value;

                Assert.Equal(new[] { typeof(Group).FullName, typeof(ApplicationLayout).FullName },
                    new List<QueryObjectKey>(control.SelectedQueryKeys).ConvertAll(k => k.ClassType));
                Assert.Equal(typeof(Group).FullName, control.SelectedQueryKey.ClassType);
            }
        }

        [Fact]
        public void APropertyPickedInANewListIsSaved()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            // a property list with no group loaded yet (a new site's list of visitor fields)
            using (var picker = new PropertyListPickerControl())
            {
                picker.OwnerType = typeof(Group).FullName;
                picker.Grid.Rows.Add();

                // the operator picks a property in the new row
                ((DataGridViewSelectionCell)picker.Grid.Rows[0].Cells[0]).Value = new ListViewItem("Name") { Tag = "Name" };
                ((ICrossfireUserControl)picker).Saving();

                Assert.Equal(new[] { "Name" }, picker.Value.Properties.ConvertAll(p => p.FieldName));
            }
        }
    }
}
