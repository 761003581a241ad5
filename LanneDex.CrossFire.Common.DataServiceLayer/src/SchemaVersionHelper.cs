/*
 * Reads the version numbers and database schema details that the calling assembly declares through
 * attributes, and exposes them as read-only properties. The constructor does all the work: it
 * fetches the file-version and database-version attributes, splits the file version into four
 * dotted parts and parses each part and the database revision with GetIntVersion. Any part that
 * does not parse is logged with Trace and leaves its property at the default of 0, so a partly
 * malformed version still produces an object.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Synchronization.Data;
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Reads the file version and the database schema version of the calling assembly.
    /// </summary>
    public class SchemaVersionHelper
    {
        public SchemaVersionHelper()
        {
            // GetCallingAssembly returns the assembly whose method invoked this constructor, so
            // the numbers describe the caller rather than this library.
            Assembly CallingAssembly = Assembly.GetCallingAssembly();
            AssemblyFileVersionAttribute assemblyVersion = GetAttribute<AssemblyFileVersionAttribute>(CallingAssembly);
            DbVersionAttribute dbVersion = GetAttribute<DbVersionAttribute>(CallingAssembly);

            string[] versionElements = assemblyVersion.Version.Split('.');
            if (4 != versionElements.Length)
            {
                Trace.WriteLine(string.Format("Found {0} parts in {1}'s AssemblyFileVersion, expecting 4", versionElements.Length, CallingAssembly.FullName));
                Array.Resize(ref versionElements, 4);
            }

            {
                // Each block has its own convertedVersion and assigns only on a successful parse.
                int? convertedVersion = GetIntVersion(versionElements[0]);
                if (convertedVersion != null)
                {
                    MajorVersion = convertedVersion.Value;
                }
            }
            {
                int? convertedVersion = GetIntVersion(versionElements[1]);
                if (convertedVersion != null)
                {
                    MinorVersion = convertedVersion.Value;
                }
            }
            {
                int? convertedVersion = GetIntVersion(versionElements[2]);
                if (convertedVersion != null)
                {
                    BuildVersion = convertedVersion.Value;
                }
            }
            {
                int? convertedVersion = GetIntVersion(versionElements[3]);
                if (convertedVersion != null)
                {
                    Revision = convertedVersion.Value;
                }
            }

            {
                // DBRevision is text on the attribute, so it goes through the same parsing as the
                // file-version parts.
                int? convertedVersion = GetIntVersion(dbVersion.DBRevision);
                if (convertedVersion != null)
                {
                    DbRevision = convertedVersion.Value;
                }
            }

            SchemaName = dbVersion.SchemaName;
        }

        private static T GetAttribute<T>(Assembly callingAssembly)
        {
            object[] customAttributes = callingAssembly.GetCustomAttributes(typeof(T), false);
            T result;
            result = default(T);
            if (customAttributes == null)
            {
                Trace.WriteLine(string.Format("Could not find {0} in {1}", typeof(T).FullName, callingAssembly.FullName));
                return result;
            }

            // When several attributes match, a trace line is written and the first one is still
            // used.
            if (1 != customAttributes.Length)
            {
                Trace.WriteLine(string.Format("Found more than one {0} in {1}", typeof(T).FullName, callingAssembly.FullName));
            }

            result = (T)customAttributes[0];
            return result;
        }

        /// <summary>
        /// Returns null for null, empty, non-numeric or out-of-range text, which callers treat as
        /// "leave the property unchanged".
        /// </summary>
        private int? GetIntVersion(string version)
        {
            int parsedVersion;
            if (!int.TryParse(version, out parsedVersion))
            {
                Trace.WriteLine(string.Format("The format of the version string ({0}) did not convert to an int", version));
                return null;
            }

            return parsedVersion;
        }

        public int MajorVersion { get; private set; }
        public int MinorVersion { get; private set; }
        public int BuildVersion { get; private set; }
        public int Revision { get; private set; }

        public int DbRevision { get; private set; }
        public string SchemaName { get; private set; }
    }
}
