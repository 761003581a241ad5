using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// A privilege grants an operator access to a component through its permission specifiers' grant
    /// bits; the operator's exception lists split on IsNoAccess, and the privilege editor raises a
    /// specifier to at least read-only.
    /// </summary>
    public class PermissionSpecifierTests
    {
        [Fact]
        public void NoAccessReplacesEveryGrantAndReadOnlyReplacesNoAccess()
        {
            PermissionSpecifier spec = new PermissionSpecifier();
            // a specifier with no grant stored gives no access
            Assert.True(spec.HasNoAccess());

            spec.SetEdit();
            Assert.False(spec.HasNoAccess());

            spec.SetNoAccess();
            Assert.True(spec.IsNoAccess);
            Assert.False(spec.IsEdit);

            spec.SetAtLeastReadOnly();
            Assert.False(spec.IsNoAccess);
            Assert.True(spec.IsReadOnly);
            Assert.Equal(PermissionSpecifier.READ_ONLY_GRANT_VALUE, spec.Grant);
        }
    }
}
