using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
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
    }
}
