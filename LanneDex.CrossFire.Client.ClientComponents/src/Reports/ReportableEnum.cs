using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Represents a class that contains an enumerable field with all 
    /// Assemblies that contains reportable classes declared.
    /// </summary>
    public class ReportableEnum
    {
        /// <summary>
        /// Class internal items enumerator
        /// </summary>
        private static List<Type> items = new List<Type>();

        /// <summary>
        /// Public enumerable object to access the private container
        /// </summary>
        public ICollection Items
        {
            get { return items; }
        }

        /// <summary>
        /// Class internal items enumerator
        /// </summary>
        private static List<Assembly> assemblies = new List<Assembly>();

        /// <summary>
        /// Public enumerable object to access the private container
        /// </summary>
        public ICollection Assemblies
        {
            get { return assemblies; }
        }

        /// <summary>
        /// Method that invokes the process to retrieve data from
        /// our available assemblies to find the types that fits.
        /// </summary>
        /// <param name="name">The file name to be analyzed</param>
        public static void EnumerateTypes(string name)
        {
            // holds the flag if we had at least one successfull loading
            bool hasElements = false;

            // try to load the assembly from files
            Assembly loadedAssembly = Assembly.LoadFile(name);
            // if we hit one
            if (loadedAssembly != null)
            {
                // try iterate and fetch some some interfaces
                Type[] iteratedTypes = loadedAssembly.GetTypes();
                foreach (Type typ in iteratedTypes)
                {
                    // The inherit flag makes subclasses of a marked type count as reportable too.
                    Object[] obj = typ.GetCustomAttributes(typeof(ReportableAttribute), true);

                    foreach (Attribute attr in obj)
                    {
                        // An exact type match excludes attributes derived from
                        // ReportableAttribute. The break stops a type from being added twice.
                        if (attr.GetType() == typeof(ReportableAttribute))
                        {
                            items.Add(typ);                            
                            hasElements = true;
                            break;
                        }
                    }
                }

                // An assembly is kept only when it contributed at least one type. Calling this
                // again for the same file adds duplicates to both lists.
                if (hasElements)
                    assemblies.Add(loadedAssembly);
            }
        }

        /// <summary>
        /// Calls the search for reportable types.
        /// The search runs only once, because the
        /// containers are static.
        /// </summary>
        public ReportableEnum()
        {
            // prevent us from re-finding all the same types
            if (items.Count == 0)
            {
                // see the default path available
                string[] dlls = Directory.GetFiles(".", "*Objects.dll");

                // The pattern runs against the relative path ".", so names come back as ".\X.dll".
                // Substring(1) drops the dot so the rest can be appended to the current directory,
                // giving an absolute path for Assembly.LoadFile.
                foreach (string dllname in dlls)
                    EnumerateTypes(Directory.GetCurrentDirectory() + dllname.Substring(1));
            }
            
        }
    }
}
