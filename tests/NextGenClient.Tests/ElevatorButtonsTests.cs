using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Client.ClientComponents.ElevatorComponent;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using ElevatorButton = LanneDex.NextGen.Common.SecurityObjects.Button;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The elevator editor's save: the button rows the operator added and left blank are dropped
    /// from the grid and from the elevator, all of them, and the save goes on.
    /// </summary>
    public class ElevatorButtonsTests
    {
        [Fact]
        public void SavingDropsEveryBlankButtonRow()
        {
            // the editor's own save step, on an editor whose constructor (server reads) did not run
            ElevatorEditControl editor = (ElevatorEditControl)FormatterServices.GetUninitializedObject(typeof(ElevatorEditControl));
            GC.SuppressFinalize(editor);
            using (Form form = new Form())
            {
                ControlLibrary.DataGridView grid = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
                form.Controls.Add(grid);
                for (int i = 0; i < 3; i++)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn());
                }
                TabControl tabs = new TabControl();
                tabs.TabPages.Add(new TabPage());
                form.Controls.Add(tabs);
                Set(editor, "dataGridViewButtons", grid);
                Set(editor, "tabControlElevator", tabs);
                Set(editor, "tabPageButtons", tabs.TabPages[0]);

                // floor, output and input of each button row; two added rows were left blank
                Elevator elevator = new Elevator();
                Set(editor, "_elevator", elevator);
                ElevatorButton kept = AddRow(grid, elevator, "Floor 1", "Output 1", "Input 1");
                AddRow(grid, elevator, null, null, null);
                AddRow(grid, elevator, null, null, null);

                SaveObjectEventArgs args = new SaveObjectEventArgs(SaveOption.SaveAndClose);
                typeof(ElevatorEditControl).GetMethod("ValidateCleanBlankRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { editor, args });

                Assert.False(args.CancelArgs.Cancel);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Same(kept, grid.Rows[0].Tag);
                Assert.Equal(new object[] { kept }, elevator.Container.Cast<object>().ToArray());
            }
        }

        private static ElevatorButton AddRow(ControlLibrary.DataGridView grid, Elevator elevator, string floor, string output, string input)
        {
            // what the editor's add button does: a new button in the elevator, a row that holds it
            ElevatorButton button = new ElevatorButton();
            elevator.Container.Add(button);
            int row = grid.Rows.Add(floor, output, input);
            grid.Rows[row].Tag = button;
            return button;
        }

        private static void Set(ElevatorEditControl editor, string field, object value)
        {
            typeof(ElevatorEditControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, value);
        }
    }
}
