using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The access type of a person on an ISC controller, as the view row shows it.
    /// </summary>
    public class ISCControllerPersonnelViewTests
    {
        [Fact]
        public void AnAccessTypeSetOnTheViewReadsBack()
        {
            ISCControllerPersonnelView view = new ISCControllerPersonnelView();
            view.AccessType = 2;
            Assert.Equal(2, view.AccessType);
        }
    }
}
