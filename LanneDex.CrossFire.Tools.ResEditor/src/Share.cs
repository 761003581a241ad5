using System;
using System.IO;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// Names shown in the editor's tree and status bar: which embedded resources are the
    /// program's own, and the short names of assemblies and of the resources in them.
    /// </summary>
    static class Share
    {
        private const string _companyPrefix = "LanneDex.";

        /// <summary>
        /// True for a resource of the program's own namespaces, such as
        /// "LanneDex.CrossFire.Common.Core.Properties.Resources.resources".
        /// </summary>
        public static bool IsLanneDexFile(string name)
        {
            return name != null && name.StartsWith(_companyPrefix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The short name without the company prefix: "LanneDex.CrossFire.Common.Core.dll" gives
        /// "CrossFire.Common.Core"; a resource of that assembly gives e.g. "Properties.Resources".
        /// </summary>
        public static string GetUserFriendlyName(string name, string assemblyName)
        {
            string shortName = GetShortName(name, assemblyName);
            if (shortName.StartsWith(_companyPrefix, StringComparison.OrdinalIgnoreCase)
                && shortName.Length > _companyPrefix.Length)
            {
                shortName = shortName.Substring(_companyPrefix.Length);
            }
            return shortName;
        }

        /// <summary>
        /// The name without its extension (.resources, .resx, .dll, .exe) and, when an assembly
        /// is given, without the assembly's name in front of it.
        /// </summary>
        public static string GetShortName(string name, string assemblyName)
        {
            string shortName = StripExtension(name);
            if (!string.IsNullOrEmpty(assemblyName))
            {
                string prefix = StripExtension(assemblyName) + ".";
                if (shortName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                    && shortName.Length > prefix.Length)
                {
                    shortName = shortName.Substring(prefix.Length);
                }
            }
            return shortName;
        }

        private static string StripExtension(string name)
        {
            string extension = Path.GetExtension(name);
            if (string.Equals(extension, ".resources", StringComparison.OrdinalIgnoreCase)
                || string.Equals(extension, ".resx", StringComparison.OrdinalIgnoreCase)
                || string.Equals(extension, ".dll", StringComparison.OrdinalIgnoreCase)
                || string.Equals(extension, ".exe", StringComparison.OrdinalIgnoreCase))
            {
                return name.Substring(0, name.Length - extension.Length);
            }
            return name;
        }
    }
}
