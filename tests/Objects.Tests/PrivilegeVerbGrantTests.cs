using System.Collections;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// A permission specifier's grant bits line up with its verb names by position; the privilege
    /// hands the operator one grant per verb from them.
    /// </summary>
    public class PrivilegeVerbGrantTests
    {
        [Fact]
        public void VerbAfterARepeatedVerbKeepsItsOwnGrant()
        {
            const string component = "LanneDex.CrossFire.Client.DoorClientComponent";
            var spec = new PermissionSpecifier();
            spec.FullyQualifiedClassName = component;
            // the door's open verb is listed twice; the lock verb after it is not granted
            spec.VerbNames = new[] { "Door.Open", "Door.Open", "Door.Lock" };
            spec.GrantList = new[] { true, true, false };

            var privilege = new Privilege();
            privilege.Container.Add(spec);

            var verbs = (Hashtable)privilege.ClassPermissionSpecifiers[new CanDoString(component)];
            Assert.Equal(true, verbs[new CanDoString("Open")]);
            Assert.Equal(false, verbs[new CanDoString("Lock")]);
        }
    }
}
