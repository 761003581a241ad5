using System.Globalization;
using LanneDex.Shared.LdapImport.Api;
using Xunit;

namespace SmallParts.Tests
{
    // 104's conversion of an LDAP generalized time into the text shown for the date.
    public class LdapUtilitiesTests
    {
        [Fact]
        public void GeneralizedTimeWithFractionAndOffsetConvertsToItsUtcDate()
        {
            // the example that the API documents: 14:33:41 at five hours behind UTC
            string shown = LdapUtilities.ConvertDateTimeFromLdap("20050630143341.0-0500", CultureInfo.InvariantCulture);

            Assert.Equal("Thursday, 30 June 2005 19:33:41", shown);
        }
    }
}
