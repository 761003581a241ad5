using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// Copying a map icon (a paste, or a copied layer) gives the copy the icon's placement and
    /// leaves the icon itself as it was.
    /// </summary>
    public class UnifiedMapsIconCopyTests
    {
        [Fact]
        public void CopyKeepsTheRotationAndDepthOfBothIcons()
        {
            var icon = new UnifiedMapsIcons();
            icon.Name = "Door 1";
            icon.Angle = 45.0;
            icon.Z = 3.0;
            var copy = new UnifiedMapsIcons();

            icon.CopyTo(copy);

            Assert.Equal(45.0, icon.Angle);
            Assert.Equal(3.0, icon.Z);
            Assert.Equal(45.0, copy.Angle);
            Assert.Equal(3.0, copy.Z);
        }
    }
}
