using System.Resources;
using LanneDex.CrossFire.Client.Actions;
using Xunit;

namespace Actions.Tests
{
    /// <summary>
    /// The details line of the Run Import/Export/Report and set-property action editors (065) on a partitioned
    /// system: string.Format(Resources.NameAndPartition, target name, partition name).
    /// </summary>
    public class ActionDetailsFormatTests
    {
        [Fact]
        public void DetailsLine_NamesTheTargetAndItsPartition()
        {
            // the resource that SetPropertyActionBase.Details and RunImportAction.Details read
            string format = new ResourceManager("LanneDex.CrossFire.Client.Actions.Properties.Resources", typeof(SetPropertyActionBase).Assembly)
                .GetString("NameAndPartition");

            Assert.Equal("Front Door (Building A)", string.Format(format, "Front Door", "Building A"));
        }
    }
}
