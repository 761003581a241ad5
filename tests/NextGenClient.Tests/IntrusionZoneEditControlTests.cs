using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The intrusion zone editor's entrance door grid.
    /// </summary>
    public class IntrusionZoneEditControlTests
    {
        // renaming an entrance door for the zone keeps its link an entrance
        [Fact]
        public void RenamingAnEntranceDoorKeepsItAnEntrance()
        {
            // the editor's own handler, on an editor whose constructor (server reads) did not run
            iStarIntrusionZoneEditControl editor = (iStarIntrusionZoneEditControl)FormatterServices.GetUninitializedObject(typeof(iStarIntrusionZoneEditControl));
            System.GC.SuppressFinalize(editor);
            ControlLibrary.DataGridView entrances = new ControlLibrary.DataGridView { AllowUserToAddRows = false };
            for (int i = 0; i < 6; i++)
            {
                entrances.Columns.Add(new DataGridViewTextBoxColumn());
            }

            // a zone with door 9 as its entrance, as the editor lists it
            iStarDoor door = new iStarDoor();
            door["ObjectID"] = 9;
            DoorIntrusionZoneLink link = new DoorIntrusionZoneLink { DoorID = 9, IntrusionZoneDirection = IntrusionZoneDirectionValues.In };
            iStarIntrusionZone zone = new iStarIntrusionZone();
            zone.Container.Add(door);
            zone.Container.Add(link);
            entrances.Rows.Add("Front", null, null, null, null, "Front");
            entrances.Rows[0].Cells[0].Tag = door;
            entrances.Rows[0].Tag = link;
            entrances.CurrentCell = entrances.Rows[0].Cells[0];
            typeof(iStarIntrusionZoneEditControl).GetField("dataGridViewEntranceDoors", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, entrances);
            typeof(iStarIntrusionZoneEditControl).GetField("_intrusionZone", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, zone);

            // the operator types a new display name
            entrances.Rows[0].Cells[5].Value = "Front lobby";
            typeof(iStarIntrusionZoneEditControl).GetMethod("dataGridViewEntranceDoors_CellValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { entrances, new DataGridViewCellEventArgs(5, 0) });

            Assert.Equal(IntrusionZoneDirectionValues.In, link.IntrusionZoneDirection);
            Assert.Equal("Front lobby", link.InstrusionZoneDisplayName);
        }
    }
}
