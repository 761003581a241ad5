using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.VisitorManagement;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The visit editor follows the server's changes to the people of the open visit.
    /// </summary>
    public class VisitEditControlTests
    {
        // a host renamed on the server while the visit is open shows the new name in the host grid (43)
        [Fact]
        public void AHostRenamedOnTheServerShowsTheNewNameInTheHostGrid()
        {
            // the editor's own handler, on an editor whose constructor (server reads) did not run
            VisitEditControl editor = (VisitEditControl)FormatterServices.GetUninitializedObject(typeof(VisitEditControl));
            GC.SuppressFinalize(editor);
            ControlLibrary.DataGridView visitors = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
            visitors.Columns.AddRange(new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn());
            ControlLibrary.DataGridView hosts = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
            hosts.Columns.AddRange(new DataGridViewTextBoxColumn(), new DataGridViewTextBoxColumn(), new DataGridViewCheckBoxColumn());

            // a visit with visitor 7 and host 5, as the editor lists them
            visitors.Rows.Add("Vera", "Visitor", "vera@example.com");
            visitors.Rows[0].Tag = new VisitVisitorPair { PersonnelID = 7 };
            hosts.Rows.Add("Hal", "Host", true);
            hosts.Rows[0].Tag = new VisitHostPair { PersonnelID = 5 };
            Set(editor, "dgvVisitors", visitors);
            Set(editor, "dgvHosts", hosts);
            Set(editor, "_visitorsForThisVisit", new List<int> { 7 });
            Set(editor, "_hostsForThisVisit", new List<int> { 5 });

            // the server reports host 5's new first name
            CoreDSO host = new CoreDSO();
            host["ObjectID"] = 5;
            ObjectChangedEventArgs change = new ObjectChangedEventArgs(typeof(Personnel), Guid.Empty, "tx", new[] { new PropertyChangedEventArgs("FirstName", "Hal", "Hank") });
            typeof(VisitEditControl).GetMethod("HandleChangedPersonnelObject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { host, change });

            Assert.Equal("Hank", hosts.Rows[0].Cells[0].Value);
            Assert.Equal("Vera", visitors.Rows[0].Cells[0].Value);
        }

        // an existing visit opens in the editor, its general tab filled without an error (43)
        [Fact]
        public void AnExistingVisitOpensInTheEditor()
        {
            VisitEditControl editor = (VisitEditControl)FormatterServices.GetUninitializedObject(typeof(VisitEditControl));
            GC.SuppressFinalize(editor);
            ControlLibrary.DataGridView visitors = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
            for (int i = 0; i < 6; i++)
            {
                visitors.Columns.Add(new DataGridViewTextBoxColumn());
            }
            ToolStripButton remove = new ToolStripButton();
            Set(editor, "dgvVisitors", visitors);
            Set(editor, "dgvHosts", new ControlLibrary.DataGridView { AllowUserToAddRows = false });
            Set(editor, "_visitorsForThisVisit", new List<int>());
            Set(editor, "_hostsForThisVisit", new List<int>());
            Set(editor, "toolStripSplitButtonNewVisitor", new ToolStripSplitButton());
            Set(editor, "toolStripButtonFindVisitor", new ToolStripButton());
            Set(editor, "toolStripButtonRemoveVisitor", remove);

            // a saved visit, as the server hands it to the editor
            Visit visit = new Visit();
            typeof(DataServiceObject).GetProperty("State").SetValue(visit, ObjectState.Unchanged);
            Set(editor, "_visit", visit);
            typeof(VisitEditControl).GetMethod("InitializeGeneralTab", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);

            // the visitor buttons are set up as the last step of the general tab
            Assert.False(remove.Enabled);
        }

        private static void Set(VisitEditControl editor, string field, object value)
        {
            typeof(VisitEditControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, value);
        }
    }
}
