using System.Linq;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// The COM-visible object interfaces each have an interface id of their own, so a query by one
    /// interface's id cannot be answered with another interface.
    /// </summary>
    public class ObjectInterfaceIdTests
    {
        [Fact]
        public void EachObjectInterfaceHasAnInterfaceIdOfItsOwn()
        {
            var shared = new[] { typeof(IApplicationLayout).Assembly, typeof(IPersonnel).Assembly }
                .SelectMany(a => a.GetTypes())
                .Where(t => t.IsInterface && t.IsDefined(typeof(GuidAttribute), false))
                .GroupBy(t => t.GUID).Where(g => g.Count() > 1)
                .Select(g => string.Join(", ", g.Select(t => t.Name)));

            Assert.Empty(shared);
        }
    }
}
