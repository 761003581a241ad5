using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The person editor's save of its custom door clearances: the rows the operator added and left
    /// blank are dropped, with their clearances, before the rest is checked and written.
    /// </summary>
    public class PersonnelCustomClearanceTests
    {
        [Fact]
        public void EveryBlankCustomDoorRowIsDroppedOnSaveWithItsClearance()
        {
            // the editor's own save step, on an editor whose constructor (server reads) did not run
            PersonnelEditControl editor = (PersonnelEditControl)FormatterServices.GetUninitializedObject(typeof(PersonnelEditControl));
            GC.SuppressFinalize(editor);
            using (Form form = new Form())
            {
                ControlLibrary.DataGridView doors = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
                form.Controls.Add(doors);
                for (int i = 0; i < 3; i++)
                {
                    doors.Columns.Add(new DataGridViewTextBoxColumn());
                }
                Personnel person = new Personnel();
                // two rows added with Add and left without a door and a schedule
                for (int i = 0; i < 2; i++)
                {
                    PersonnelCustomClearance clearance = new PersonnelCustomClearance();
                    person.Container.Add(clearance);
                    int row = doors.Rows.Add();
                    doors.Rows[row].Tag = clearance;
                }
                typeof(PersonnelEditControl).GetField("dataGridViewCustomDoors", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, doors);
                typeof(PersonnelEditControl).GetField("_ourPersonnelObject", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, person);

                bool valid = (bool)typeof(PersonnelEditControl).GetMethod("ValidateBlankCustomDoorRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);

                Assert.True(valid);
                Assert.Equal(0, doors.Rows.Count);
                Assert.Empty(person.Container.OfType<PersonnelCustomClearance>());
            }
        }
    }
}
