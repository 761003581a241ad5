using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Core.Tests
{
    public class TranslationTests
    {
        [Fact]
        public void ResourceIds_AreTranslatedFromTheResourcesOfTheTypesAssembly()
        {
            bool found;
            Assert.Equal("(", CoreUtilities.GetTranslatedStringFromResourceId(typeof(CriteriaExpression), "QueryExpression_LeftParenthesis", CultureInfo.InvariantCulture, out found));
            Assert.True(found);
            Assert.Equal("occurs between", CoreUtilities.GetTranslatedEnumValue(typeof(QueryOperator), "DateInCustomRange"));
        }

        [Fact]
        public void AnUnknownResourceId_IsReturnedAsItIs()
        {
            bool found;
            Assert.Equal("NoSuchResource", CoreUtilities.GetTranslatedStringFromResourceId(typeof(CriteriaExpression), "NoSuchResource", CultureInfo.InvariantCulture, out found));
            Assert.False(found);
            Assert.Null(CoreUtilities.GetTranslatedEnumValue(typeof(QueryOperator), "NoSuchMember"));
            Assert.Equal("NoSuchResource", TypeManager.GetTranslationFromMasterList("NoSuchResource", CultureInfo.InvariantCulture));
        }
    }
}
