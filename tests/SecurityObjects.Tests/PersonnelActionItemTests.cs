using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// Copying a personnel trigger, as the copy of a person hands it to the new one.
    /// </summary>
    public class PersonnelActionItemTests
    {
        [Fact]
        public void ACopiedDoorTriggerKeepsItsEvent()
        {
            PersonnelActionItem item = new PersonnelActionItem();
            item.DoorID = 12;
            item.EventID = 34;

            PersonnelActionItem copy = new PersonnelActionItem();
            item.CopyTo(copy);

            Assert.Equal(12, copy.DoorID);
            Assert.Equal(34, copy.EventID);
        }
    }
}
