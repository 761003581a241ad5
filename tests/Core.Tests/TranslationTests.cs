/*
 * Tests how `CoreUtilities` and `TypeManager` translate property names, resource ids and enum
 * members. `BadgeLabels` is an `IResourceManagerExtension` that answers for `Badge`; the tests
 * show its answer is used for `Badge` and for its subclass, and that `...NoExtension` skips it.
 * When the extension returns null, or does not list the type, the text comes from the resources of
 * the type's assembly. When no resource exists, the id itself comes back: the string lookups
 * report this through `found`, but the enum lookup returns null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Core.Tests
{
    /// <summary>Labels for badges, as a customer's own labels would give them.</summary>
    public class BadgeLabels : IResourceManagerExtension
    {
        public IEnumerable<string> SupportedTypes
        {
            // The supported types are matched by full name strings, not by `Type` objects.
            get { return new[] { typeof(Badge).FullName }; }
        }

        public string GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo cultureInfo)
        {
            // It returns null for every other id, so `Number` falls through to the resources.
            return resourceId == "Name" ? "Badge holder" : null;
        }
    }

    /// <summary>
    /// This type adds nothing; the lookups for it show that the extension still answers for a type
    /// derived from a supported one.
    /// </summary>
    public class SpecialBadge : Badge
    {
    }

    public class TranslationTests
    {
        [Fact]
        public void AnExtensionSupportingTheType_AnswersFirst_AndLeavesTheRestToTheResources()
        {
            Assert.Equal("Badge holder", CoreUtilities.GetTranslatedPropertyName(typeof(Badge), "Name"));
            Assert.Equal("Badge holder", CoreUtilities.GetTranslatedStringFromResourceId(typeof(SpecialBadge), "Name"));
            // This call bypasses the extension, so the same id gives back `Name`, not the label.
            Assert.Equal("Name", CoreUtilities.GetTranslatedStringFromResourceIdNoExtension(typeof(Badge), "Name"));
            // The extension returned null, and the id is handed back unchanged.
            Assert.Equal("Number", CoreUtilities.GetTranslatedPropertyName(typeof(Badge), "Number"));
            // `QueryExpression` is not in `SupportedTypes`, so the extension's label is not used.
            Assert.Equal("Name", CoreUtilities.GetTranslatedStringFromResourceId(typeof(QueryExpression), "Name"));
        }

        [Fact]
        public void ResourceIds_AreTranslatedFromTheResourcesOfTheTypesAssembly()
        {
            bool found;
            // The text comes from the resources of `CriteriaExpression`'s assembly, and `found`
            // reports that a resource existed.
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
            // An unknown enum member gives null, not its name, unlike the string lookups.
            Assert.Null(CoreUtilities.GetTranslatedEnumValue(typeof(QueryOperator), "NoSuchMember"));
            Assert.Equal("NoSuchResource", TypeManager.GetTranslationFromMasterList("NoSuchResource", CultureInfo.InvariantCulture));
        }
    }
}
