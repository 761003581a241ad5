/*
 * Checks the door editor's visitor management action grid on an editor whose constructor never
 * ran. Reflection fills the editor's private grid, column, tab and button fields, and a door with
 * one check-in action is loaded into the grid. The test then switches that row's action type back
 * and forth and calls the private save step. The order matters: the fields are set first, then
 * InitializeDoorActions, then the cell edits, then the save.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.DoorComponent;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The door editor's visitor management actions: a request clearance action needs a clearance,
    /// also after the operator switched the action to another kind and back.
    /// </summary>
    public class DoorActionsTests
    {
        [Fact]
        public void ARequestClearanceActionSwitchedAwayAndBackIsNotSavedWithoutAClearance()
        {
            // the editor's own grid code, on an editor whose constructor (server reads) did not run
            DoorEditControl editor = (DoorEditControl)FormatterServices.GetUninitializedObject(typeof(DoorEditControl));
            // The object skipped its constructor, so its finalizer is suppressed to keep it from
            // running on a half-built control.
            GC.SuppressFinalize(editor);
            // Disposing the form at the end also disposes the grid and tabs added to it.
            using (Form form = new Form())
            {
                // With no new-row line, the grid holds only the loaded action, so Rows[0] is that
                // action.
                ControlLibrary.DataGridView grid = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
                DataGridViewComboBoxColumn actionType = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxColumn direction = new DataGridViewComboBoxColumn();
                ControlLibrary.DataGridViewSelectionColumn schedule = new ControlLibrary.DataGridViewSelectionColumn();
                ControlLibrary.DataGridViewSelectionColumn details = new ControlLibrary.DataGridViewSelectionColumn();
                // Cell index 0 in each row is the action type column because it is added first.
                grid.Columns.AddRange(actionType, direction, schedule, details);
                TabControl tabs = new TabControl();
                TabPage visitorPage = new TabPage();
                tabs.TabPages.Add(visitorPage);
                tabs.TabPages.Add(new TabPage());
                form.Controls.Add(tabs);
                form.Controls.Add(grid);
                Set(editor, "dgvDoorActions", grid);
                Set(editor, "columnDoorActionsActionType", actionType);
                Set(editor, "columnDoorActionsDirection", direction);
                Set(editor, "columnDoorActionsSchedule", schedule);
                Set(editor, "columnDoorActionsDetails", details);
                Set(editor, "tabControlDoor", tabs);
                Set(editor, "tabPageVisitorManagement", visitorPage);
                Set(editor, "toolStripButtonRemoveDoorAction", new ToolStripButton());

                // a door with one check-in action on a schedule, as the editor loads it
                iStarDoor door = new iStarDoor();
                DoorActionItem action = new DoorActionItem();
                action.ActionType = typeof(CheckInVisitorsDoorActionItem).ToString();
                action.DoorDirection = DoorActionDoorDirectionValue.In;
                action.ScheduleID = 1;
                action.TargetID = 0;
                door.Container.Add(action);
                Set(editor, "_door", door);
                // This fills the grid from the door's actions before the operator's edits below.
                editor.InitializeDoorActions();

                // the operator picks request clearance, then check in, then request clearance again
                grid.Rows[0].Cells[0].Value = typeof(RequestClearanceDoorActionItem).ToString();
                // Each assignment is a separate edit of the same cell, so the row passes through
                // check-in before returning to request clearance.
                grid.Rows[0].Cells[0].Value = typeof(CheckInVisitorsDoorActionItem).ToString();
                grid.Rows[0].Cells[0].Value = typeof(RequestClearanceDoorActionItem).ToString();

                // and saves without picking a clearance
                bool saved = (bool)typeof(DoorEditControl).GetMethod("SaveDoorActionFromGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);

                // The save must fail for the row that has no clearance, rather than keep a
                // clearance state left over from the earlier switch.
                Assert.False(saved);
                Assert.Equal(Resources.RequestAccessDoorActionNoClearance, grid.Rows[0].ErrorText);
                Assert.Same(visitorPage, tabs.SelectedTab);
            }
        }

        private static void Set(DoorEditControl editor, string field, object value)
        {
            // GetField returns null for a misspelled name, and SetValue then throws, so a renamed
            // field fails the test here.
            typeof(DoorEditControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, value);
        }
    }
}
