/*
 * Picks the SDK assemblies out of those TypeManager lists by matching simple names against a fixed
 * list, then derives the set of exported namespaces and a test of whether a type belongs to the
 * SDK. The assembly list and the namespace list are each built on first read and reused
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LanneDex.CrossFire.Common.Core
{
    public static class CrossFireSDK
    {
        /// <summary>
        /// All of the namespaces exported by the SDK assemblies
        /// </summary>
        public static List<string> Namespaces
        {
            get
            {
                // Built once from exported types only; a type in the global namespace would add a
                // null entry.
                if (_namespaces == null)
                {
                    _namespaces = new List<string>();
                    var namespaces = Assemblies
                               .SelectMany(assembly => assembly.GetExportedTypes(), (assembly, type) => type.Namespace);
                    _namespaces.AddRange(namespaces.Distinct().ToList());
                }
                return _namespaces;
            }
        }

        private static List<string> _namespaces;

        /// <summary>
        /// True only when the type's defining assembly is in the cached SDK assembly list.
        /// </summary>
        public static bool IsCrossFireSDK(this Type type)
        {
            return Assemblies.Contains(type.Assembly);
        }

        /// <summary>
        /// A new list is built on every access; the one repeated name does not affect the Contains
        /// checks.
        /// </summary>
        private static List<string> SDKAssemblyNames { get { return new List<string>(new[]{
           "TORLEVO.Enterprise.Common.Services",
            "TORLEVO.Enterprise.Server.EventManagement",
            "TORLEVO.Enterprise.Server.Journal",
            "TORLEVO.Enterprise.Server.Services",
            "BRAVEBEX.Enterprise.Common.SampleObjectss",
            "LanneDex.CrossFire.Server.DataServiceLayer",
            "LanneDex.CrossFire.Server.ClientInterfaceLayer",
            "TORLEVO.Enterprise.Common.Services",
            "TORLEVO.Enterprise.Common.EventManagement",
            "TORLEVO.Enterprise.Common.Journal",
            "LanneDex.CrossFire.Common.Extensions",
            "TORLEVO.Enterprise.Common.Audit", "LanneDex.CrossFire.Common.DataServiceLayer",
            "LanneDex.CrossFire.Common.ClientInterfaceLayer",
            "LanneDex.CrossFire.Common.Core",
            "LanneDex.CrossFire.Server",
            "LanneDex.CrossFire.Server.ServerComponentFramework",
            "LanneDex.CrossFire.Common.PerformanceCounters"
            });} }

        public static List<Assembly> Assemblies
        {
            get
            {
                if (_sdkAssemblies == null)
                {
                    _sdkAssemblies = new List<Assembly>();
                    // Matched by simple assembly name; the list is fixed after this first read, so
                    // assemblies TypeManager reports later are not added.
                    _sdkAssemblies.AddRange(TypeManager.Assemblies.Where(c => SDKAssemblyNames.Contains(c.GetName().Name)));
                }
                return _sdkAssemblies;
            }
        }
        private static List<Assembly> _sdkAssemblies;
    }
}
