using LanneDex.NextGen.GeneralPurposeInterface.Client;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using Xunit;

namespace GeneralPurposeClient.Tests
{
    // 114's bi-directional action configurations, as the action grid (068 ActionControl) loads a stored action:
    // it builds the configuration, hands it the stored command and shows its Details in the row.
    public class BiDirectionalDynamicActionConfigurationTests
    {
        [Fact]
        public void AStoredCommandOfTheOtherKindShowsEmptyDetails()
        {
            var dynamicConfiguration = new BiDirectionalDynamicActionConfiguration();
            dynamicConfiguration.ActionObject = new BiDirectionalCommand();
            Assert.Equal(string.Empty, dynamicConfiguration.Details);

            var configuration = new BiDirectionalActionConfiguration();
            configuration.ActionObject = new BiDirectionalDynamicActionCommand();
            Assert.Equal(string.Empty, configuration.Details);
        }
    }
}
