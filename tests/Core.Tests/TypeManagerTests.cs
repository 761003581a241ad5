/*
 * Tests the `TypeManager` singleton, which indexes types by full name, base type, interface and
 * attribute, and walks class derivation. One test fills it from the build output folder with
 * `LoadAllAssemblies`. The others query `Instance` for types of the core assemblies. Unknown names
 * give null or empty results rather than exceptions.
 */
using System;
using System.IO;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Core.Tests
{
    public class TypeManagerTests
    {
        /// <summary>
        /// This is the simple name of an assembly reached only through the folder load. Type names
        /// for the lookup are built from it.
        /// </summary>
        private const string ContractAssembly = "BRAVEBEX.Intrusion.Common.JournalMessageContract";

        private static string OutputFolder
        {
            // `CodeBase` is a URI, so it is turned into a file path through `Uri.LocalPath` before
            // the directory is taken; this is the folder holding the `TypeManager` assembly.
            get { return Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath); }
        }

        [Fact]
        public void LoadAllAssemblies_LoadsTheOutputFolder_AndFindsAnotherPartsTypeByNameAndInterface()
        {
            TypeManager.Instance.LoadAllAssemblies(OutputFolder, false);

            // part 047, which nothing here uses, is loaded from the folder
            Type type = TypeManager.Instance[ContractAssembly + ".MessageTypeAttribute"];
            Assert.NotNull(type);
            Assert.Equal(ContractAssembly, type.Assembly.GetName().Name);
            // Full paths are compared, so the check holds only if the assembly was loaded from the
            // output folder itself.
            Assert.Equal(Path.GetFullPath(OutputFolder), Path.GetDirectoryName(Path.GetFullPath(type.Assembly.Location)));
            Assert.Same(type.Assembly, TypeManager.Instance.FindLoadedAssembly(ContractAssembly));
            // A lookup by base finds the attribute type through its base class, `Attribute`.
            Assert.Contains(type, TypeManager.Instance.FindTypesByBase(typeof(Attribute)));

            // part 003's journal types are found by the core interface they implement
            Assert.Contains(TypeManager.Instance.FindTypesByInterface(typeof(IJournalMessage)),
                t => t.FullName == "TORLEVO.Enterprise.Common.Journal.CoreJournalLogTypeBase");
        }

        [Fact]
        public void ServiceRequests_FindTheTypeManagerAsTheOneImplementationOfITypeManager()
        {
            // The string overload finds exactly one implementation.
            Assert.Equal(new[] { typeof(TypeManager) }, TypeManager.Instance.FindTypesByInterface(typeof(ITypeManager).FullName));
        }

        [Fact]
        public void UnknownNames_GiveNullAndEmptyResults()
        {
            Assert.Null(TypeManager.Instance["No.Such.Type"]);
            Assert.Empty(TypeManager.Instance.FindTypesByBase("No.Such.Type"));
            // Even with these flags, an unknown name gives an empty array.
            Assert.Empty(TypeManager.Instance.FindDerivationTree("No.Such.Type", false, false, true));
        }

        [Fact]
        public void DerivationSearches_FollowTheClassTree()
        {
            string reference = typeof(DataFetcherReference).FullName;
            // `DeriviationListForType`, spelled as it is, returns the full names of types derived
            // from the given one, without that type itself.
            string[] derived = TypeManager.Instance.DeriviationListForType(reference);
            Assert.Contains(typeof(QueryExpression).FullName, derived);
            Assert.Contains(typeof(DataDescriptor).FullName, derived);
            Assert.DoesNotContain(reference, derived);

            // With these flags the chain runs from the type itself up through its base to
            // `object`, most derived first.
            Assert.Equal(new[] { typeof(QueryExpression).FullName, reference, typeof(object).FullName },
                TypeManager.Instance.FindDerivationTree(typeof(QueryExpression).FullName, true, false, true));
            // With the other flag combination, `object` is left out of the chain.
            Assert.DoesNotContain(typeof(object).FullName,
                TypeManager.Instance.FindDerivationTree(reference, false, true, false));

            // The base type itself is listed among its constructable derivations.
            Type[] constructable = TypeManager.Instance.FindConstructableDerivations(typeof(DataFetcherReference));
            Assert.Contains(typeof(DataFetcherReference), constructable);
            Assert.Contains(typeof(QueryExpression), constructable);
        }

        [Fact]
        public void FindTypesByAttribute_FindsTheClassesCarryingIt()
        {
            // The attribute is on the interface, and the search does not carry it over to the
            // class that implements it.
            Type[] types = TypeManager.Instance.FindTypesByAttribute(typeof(ServiceRequestEnabled));
            Assert.Contains(typeof(ITypeManager), types);
            Assert.DoesNotContain(typeof(TypeManager), types);
        }
    }
}
