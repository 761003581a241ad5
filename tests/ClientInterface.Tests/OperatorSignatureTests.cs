/*
 * Builds an operator in memory, signs its name and Windows principal with the current data
 * signature provider, and expects the operator's own tamper check to accept that signature.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Services;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>The logon's tamper check on an operator whose signature was written as its save writes it.</summary>
    [Collection("Local server")]
    public class OperatorSignatureTests
    {
        public OperatorSignatureTests()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void OperatorSignedWhenSavedPassesTheTamperCheck()
        {
            var op = new CoreOperator();
            op["Name"] = "bob";
            op["WindowsPrincipal"] = @"CORP\BOB";
            // The signed text is the name directly followed by the principal, with no separator
            // between them.
            op["Signature"] = EnterpriseAuthorizationService.CurrentDataSignatureProvider.Sign("bob" + @"CORP\BOB");

            Assert.True(op.IsSignatureValid());
        }
    }
}
