using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.GuardTour;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The guard tour's stop grid edits a stop's device type and duress input in combo box cells.
    /// </summary>
    public class GuardTourStopGridTests
    {
        // the grid hands both combo box columns one editing control; opening the device type cell
        // after the duress cell leaves the stop's duress input as it was
        [Fact]
        public void OpeningTheDeviceTypeCellAfterTheDuressCellKeepsTheDuressInput()
        {
            // the editor's own handler, on an editor whose constructor (server reads) did not run
            GuardTourEditControl editor = (GuardTourEditControl)FormatterServices.GetUninitializedObject(typeof(GuardTourEditControl));
            GC.SuppressFinalize(editor);
            ControlLibrary.DataGridView stops = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
            for (int i = 0; i < 9; i++)
            {
                stops.Columns.Add(i == 3 || i == 7 ? (DataGridViewColumn)new DataGridViewComboBoxColumn() : new DataGridViewTextBoxColumn());
            }
            Set(editor, "dataGridViewTourStops", stops);
            Set(editor, "_inputDuressPairs", new Dictionary<int, int>());

            // a door out stop with no duress input; inputs 11 and 12 may be picked as duress
            stops.Rows.Add();
            GuardTourStop stop = new GuardTourStop();
            stop.DeviceType = GuardTourStopDeviceType.DoorOut;
            stop.DeviceID = 5;
            stop.DuressDeviceID = 0;
            stops.Rows[0].Tag = stop;
            ((DataGridViewComboBoxCell)stops.Rows[0].Cells[7]).Items.AddRange(new ComboBoxItem("None", 0), new ComboBoxItem("Input 11", 11), new ComboBoxItem("Input 12", 12));

            MethodInfo showing = typeof(GuardTourEditControl).GetMethod("dataGridViewTourStops_EditingControlShowing", BindingFlags.Instance | BindingFlags.NonPublic);
            ComboBox editingControl = new ComboBox();
            editingControl.Items.AddRange(new object[] { "first", "second", "third" });

            // the duress cell is opened on "None"
            stops.CurrentCell = stops.Rows[0].Cells[7];
            showing.Invoke(editor, new object[] { stops, new DataGridViewEditingControlShowingEventArgs(editingControl, new DataGridViewCellStyle()) });
            editingControl.SelectedIndex = 0;

            // then the device type cell is opened on the stop's own type
            stops.CurrentCell = stops.Rows[0].Cells[3];
            showing.Invoke(editor, new object[] { stops, new DataGridViewEditingControlShowingEventArgs(editingControl, new DataGridViewCellStyle()) });
            editingControl.SelectedIndex = (int)GuardTourStopDeviceType.DoorOut;

            Assert.Equal(0, stop.DuressDeviceID);
            Assert.Equal(GuardTourStopDeviceType.DoorOut, stop.DeviceType);
        }

        private static void Set(object target, string field, object value)
        {
            typeof(GuardTourEditControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
