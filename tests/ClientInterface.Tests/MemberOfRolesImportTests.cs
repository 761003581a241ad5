/*
 * Checks that importing an operator's roles refuses a role entry that is not a distinguished name.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Services;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>The import of an operator's roles, each '|' entry a role's distinguished name.</summary>
    [Collection("Local server")]
    public class MemberOfRolesImportTests
    {
        public MemberOfRolesImportTests()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void ARoleEntryThatIsNoDistinguishedNameIsReportedAsAnError()
        {
            var op = new CoreOperator();
            op.Container.Add(new CoreOperatorRolePair());

            // The operator already holds one role pair; "Admins" is a bare word, so assigning it
            // must throw, and any exception type passes.
            Assert.ThrowsAny<Exception>(() => new MemberOfRolesImportHelperAttribute("MemberOfRoles").AssignValue(null, op, "Admins"));
        }
    }
}
