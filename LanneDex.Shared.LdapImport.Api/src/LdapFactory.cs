/*
 * Chooses between the real LDAP implementation and the simulators using one environment variable.
 * When its value is exactly "1", each create method builds the simulator type by name through
 * Activator and passes the culture to its constructor. With any other value, the method sets the
 * calling thread's culture and UI culture, loads the implementation assembly by name and creates
 * the named type through its parameterless constructor. Both methods repeat the same steps and
 * differ only in the interface and type names.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.Threading;


namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    /// Factory that creates the LDAP implementation instances.
    /// The real implementation is loaded from its assembly, unless the environment variable selects the simulator.
    /// </summary>
    public sealed class LdapFactory
    {
        #region Instance
        /// <summary>
        /// The class holds only static members, so it is never instantiated.
        /// </summary>
        private LdapFactory() { }
        #endregion
        public static ILdapInformationService CreateLdapInformationService(CultureInfo cultureInfo)
        {
            string environmentVariableValue = GetEnvironmentVariableValue();
            Type type = null;
            // Any value other than exactly "1" selects the real assembly, including an unset
            // variable (null), "0" or "true".
            if (environmentVariableValue != "1")
            {
                // Load the real Ldap information implementation from its assembly.
                string assemblyName = "LanneDex.LdapImportServer";

                // These culture changes stay on the caller's thread after the method returns.
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;

                AssemblyName newAssemblyName = new AssemblyName(assemblyName);

                if (newAssemblyName == null)
                {
                    // Throw an exception.
                    throw new System.ArgumentException(string.Format("Invalid assembly name - {0}", assemblyName), "assemblyName");
                }
                // Assembly.Load throws if the assembly cannot be found, so a missing
                // implementation fails here.
                System.Reflection.Assembly secondaryAssembly = System.Reflection.Assembly.Load(newAssemblyName);
                if (null == secondaryAssembly)
                {
                    // Throw an exception.
                    throw new System.DllNotFoundException(string.Format("Assembly not loaded - {0}", newAssemblyName.FullName));
                }
                // CreateInstance returns null when the type is not in the assembly, and casting
                // that null gives the caller null instead of an exception.
                return (ILdapInformationService)secondaryAssembly.CreateInstance("LanneDex.Shared.LdapImport.Server.LdapParseSchema");
            }
            // Return the simulator object
            type = Type.GetType("LanneDex.Shared.LdapImport.Simulator.LdapInformationSimulator");
            // The culture is the only constructor argument, which matches the simulators' public
            // constructors.
            object[] parameters = new object[] { cultureInfo };
            return (ILdapInformationService)Activator.CreateInstance(type, parameters);
        }
        public static ILdapImportServer CreateLdapImportServer(CultureInfo cultureInfo)
        {
            string environmentVariableValue = GetEnvironmentVariableValue();
            Type type = null;
            if (environmentVariableValue != "1")
            {
                // Load the real Ldap scan implementation from its assembly.
                string assemblyName = "LanneDex.LdapImportServer";

                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;

                AssemblyName newAssemblyName = new AssemblyName(assemblyName);

                if (newAssemblyName == null)
                {
                    // Throw an exception.
                    throw new System.ArgumentException(string.Format("Invalid assembly name - {0}", assemblyName), "assemblyName");
                }
                System.Reflection.Assembly secondaryAssembly = System.Reflection.Assembly.Load(newAssemblyName);
                if (null == secondaryAssembly)
                {
                    // Throw an exception.
                    throw new System.DllNotFoundException(string.Format("Assembly not loaded - {0}", newAssemblyName.FullName));
                }
                return (ILdapImportServer)secondaryAssembly.CreateInstance("LanneDex.Shared.LdapImport.Server.ScanLdapAdapter");
            }
            // Return the simulator object
            type = Type.GetType("LanneDex.Shared.LdapImport.Simulator.LdapImportSimulator");
            object[] parameters = new object[] { cultureInfo };
            return (ILdapImportServer)Activator.CreateInstance(type, parameters);
        }
        public static string GetEnvironmentVariableValue()
        {
            // Reads the current process environment and returns null when the variable is not set.
            return System.Environment.GetEnvironmentVariable("LanneDex.LdapImportImplementation");
        }

    }
}
