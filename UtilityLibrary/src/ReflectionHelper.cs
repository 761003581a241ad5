/*
 * Static helpers that load assemblies from disk and list their types, properties, methods, members
 * and fields, with optional base-type and name-substring filters. While an assembly loads or its
 * custom attributes are read, CurrentDomain_AssemblyResolve is attached to the application domain.
 * It searches for unfound dependencies in ResolvableAssemblies and then in a folder the user
 * picks. LoadAssembly throws no load failures; it records the message in the static Error property
 * and returns null, and the filter methods pass that null on. Error and ResolvableAssemblies are
 * static, so every caller shares them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace UtilityLibrary
{
    public class ReflectionHelper
    {
        /// <summary>
        /// Cleared at the start of each LoadAssembly call and set only when loading fails, so it
        /// describes the most recent load.
        /// </summary>
        public static string Error { get; set; }

        public static Assembly LoadAssembly(string assemblyPath)
        {
            Error = null;
            Assembly retAssm = null;

            // Attached before LoadFrom so dependencies requested during the load can be found, and
            // detached in finally whatever the outcome.
            HookupResolver();
    
            try
            {                
                retAssm = Assembly.LoadFrom(assemblyPath);                
            }
            catch (FileNotFoundException fnfe)
            {
                Error = fnfe.Message;
            }
            catch (FileLoadException fle)
            {
                Error = fle.Message;
            }
            
            catch (Exception ex)
            {
                // The two specific catches only copy the message as this one does, so no load
                // error leaves this method.
                Error = ex.Message;
            }
            finally
            {
                UnHookResolver();
            }            

            return retAssm;
        }

        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly retAssm = null;
            try
            {                
                // When this throws, the exception is caught and the fallbacks in the finally block
                // below are tried.
                retAssm = Assembly.LoadFrom(args.Name);
            }
            catch (Exception)
            {
                retAssm = null;
            }
            finally
            {
                // Sits in finally so the fallbacks run both after the caught exception and after a
                // null result.
                if ((retAssm == null))
                {
                    if (ResolvableAssemblies != null)
                    {
                        foreach (string referencedPathAssm in ResolvableAssemblies)
                        {
                            if (referencedPathAssm != null && referencedPathAssm.Length > 0)
                            {
                                // The simple name is the text before the first comma, "Foo" in the
                                // display name above.
                                var refAssmName = args.Name.Substring(0, args.Name.IndexOf(","));

                                // Paths match by substring, so a listed "lib\FooBar.dll" also
                                // matches "Foo"; the first match that loads wins.
                                if (referencedPathAssm.IndexOf(refAssmName) >= 0)
                                {
                                    retAssm = Assembly.LoadFrom(referencedPathAssm);

                                    if (retAssm != null)
                                        break;
                                }
                            }
                        }
                    }
                }

                if (retAssm == null)
                {
                    var assmComps = args.Name.Split(new char[] { ',' });

                    // Requires at least three comma-separated parts, as a display name with
                    // version and culture has.
                    if (assmComps.Length > 2)
                    {
                        var symbolName = assmComps[0];
                        var symbolVersion = assmComps[1].Substring(assmComps[1].IndexOf("=") + 1).Substring(0, assmComps[1].Substring(assmComps[1].IndexOf("=") + 1).LastIndexOf("."));

                        // The modal folder dialog makes resolution wait for the user; cancelling
                        // yields null and the search ends.
                        string chosenPath = PromptUserForAssemblyPath();

                        if (chosenPath != null)
                        {
                            // Searches the chosen folder and every subfolder.
                            var interrogativeFiles = Directory.GetFiles(chosenPath, "*.dll", SearchOption.AllDirectories);

                            if (interrogativeFiles != null)
                            {
                                foreach (var iFile in interrogativeFiles)
                                {
                                    // A file qualifies when its path contains both "1.2.3" and
                                    // "Foo.dll", for example "libs\1.2.3\Foo.dll"; "MyFoo.dll" in
                                    // such a folder matches too.
                                    if (iFile.IndexOf(symbolVersion) != -1 && iFile.IndexOf(symbolName + ".dll") != -1)
                                    {
                                        retAssm = Assembly.LoadFrom(iFile);

                                        if (retAssm != null)
                                            break;
                                    }
                                }
                            }                                                    
                        }
                    }
                }
               
            }

            return retAssm;
        }

        private static string PromptUserForAssemblyPath()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult result = fbd.ShowDialog();
            string path = null;

            if (result == DialogResult.OK)
            {
                path =  fbd.SelectedPath;
            }

            return path;
        }

        /// <summary>
        /// Paths of assemblies the resolver may load on demand; when null, that step is skipped.
        /// </summary>
        public static IList<string> ResolvableAssemblies { get; set; }

        public static IList<Type> GetFilteredAssemblyTypes(string assemblyPath, string derivedFrom, IList<string> exclusiveTypeFilters)
        {
            Assembly assm = LoadAssembly(assemblyPath);

            if (assm == null)
                return null;

            return GetFilteredAssemblyTypes(assm, derivedFrom, exclusiveTypeFilters);
        }

        public static IList<Type> GetFilteredAssemblyTypes(Assembly assembly, string derivedFrom, IList<string> exclusiveTypeFilters)
        {
            Assembly assm = assembly;

            if (assm == null)
                return null;

            Type[] rawTypes = GetAssemblyTypes(assm);

            if (rawTypes == null || rawTypes.Length == 0)
                return null;

            // With no base-type name and no exclusion filters, every type is returned.
            if ((derivedFrom == null || derivedFrom.Length == 0) && (exclusiveTypeFilters == null || exclusiveTypeFilters.Count() == 0))
            {
                return rawTypes.ToList<Type>();
            }

            IList<Type> typesDerivedFromFiltered = new List<Type>();

            if (derivedFrom != null && derivedFrom.Length > 0)
            {
                foreach (Type rt in rawTypes)
                {
                    // Compares only the direct base type's short Name, so indirect descendants are
                    // left out and a same-named base in another namespace also matches.
                    if (rt.BaseType != null && (rt.BaseType.Name == derivedFrom))
                    {
                        typesDerivedFromFiltered.Add(rt);
                    }
                }
            }

            IList<Type> filteredTypes = new List<Type>();

            if (exclusiveTypeFilters != null && exclusiveTypeFilters.Count() > 0)
            {
                IList<Type> typesToFilter = null;

                // When derivedFrom is not given, the exclusion filters run over all types.
                if (derivedFrom != null && derivedFrom.Length > 0)
                {
                    typesToFilter = typesDerivedFromFiltered.ToList<Type>();
                }
                else
                {
                    typesToFilter = rawTypes.ToList<Type>();                    
                }

                foreach (Type tf in typesToFilter)
                {
                    var hasFilter = false;

                    foreach (string f in exclusiveTypeFilters)
                    {
                        // Exclusion is by substring of the short type name: filter "Test" drops
                        // both "TestRunner" and "UnitTests".
                        if (tf.Name.Contains(f))
                        {
                            hasFilter = true;
                        }
                    }

                    if (!hasFilter)
                    {
                        filteredTypes.Add(tf);
                    }
                }
            }
            else
            {
                // Reaching here without filters means derivedFrom was given, since the both-empty
                // case returned earlier, so the base-type result is returned as is.
                filteredTypes = typesDerivedFromFiltered;
            }

            return filteredTypes;
        }

        public static IList<Type> GetFilteredAssemblyTypes(string assemblyPath, IList<string> exclusiveTypeFilters)
        {
            Assembly assm = LoadAssembly(assemblyPath);

            if (assm == null)
                return null;

            return GetFilteredAssemblyTypes(assm, exclusiveTypeFilters);
        }

        /// <summary>
        /// Same exclusion filtering as the overload above, without the base-type step.
        /// </summary>
        public static IList<Type> GetFilteredAssemblyTypes(Assembly assembly, IList<string> exclusiveTypeFilters)
        {            
            Assembly assm = assembly;

            if (assm == null)
                return null;

            Type[] rawTypes = GetAssemblyTypes(assm);

            if (rawTypes == null || rawTypes.Length == 0)
                return null;

            IList<Type> filteredTypes = new List<Type>();

            if (exclusiveTypeFilters == null || exclusiveTypeFilters.Count() == 0)
            {
                filteredTypes = rawTypes.ToList<Type>();
            }
            else
            {
                IList<Type> typesToFilter = rawTypes.ToList<Type>();

                foreach (Type tf in typesToFilter)
                {
                    var hasFilter = false;

                    foreach (string f in exclusiveTypeFilters)
                    {
                        if (tf.Name.Contains(f))
                        {
                            hasFilter = true;
                        }
                    }

                    if (!hasFilter)
                    {
                        filteredTypes.Add(tf);
                    }
                }
            }

            return filteredTypes;
        }

        public static IList<Type> GetFilteredAssemblyTypes(string assemblyPath)
        {
            Assembly assm = LoadAssembly(assemblyPath);

            if (assm == null)
                return null;

            return GetFilteredAssemblyTypes(assm);
        }

        public static IList<Type> GetFilteredAssemblyTypes(Assembly assembly)
        {            
            Assembly assm = assembly;

            if (assm == null)
                return null;

            Type[] rawTypes = GetAssemblyTypes(assm);

            if (rawTypes == null || rawTypes.Length == 0)
                return null;

            return rawTypes.ToList<Type>();
        }

        public static Type[] GetAssemblyTypes(Assembly asm)
        {            
            Type[] retTypes = null;

            try
            {
                // GetTypes throws, for example ReflectionTypeLoadException, when some types cannot
                // load; the message goes to the console and null is returned, which the callers
                // above pass on.
                retTypes = asm.GetTypes();
            }
            catch (Exception tle)
            {
                Console.WriteLine(tle.Message);
            }

            return retTypes;
        }

        public static IList<PropertyInfo> GetFilteredTypeProperties(Type type, IList<string> exclusivePropertyFilters)
        {
            if (type == null)
                return null;

            // With no binding flags only public instance and static properties are returned.
            PropertyInfo[] rawProperties = type.GetProperties();

            if (rawProperties == null || rawProperties.Length == 0)
                return null;

            if (exclusivePropertyFilters == null || exclusivePropertyFilters.Count() == 0)
                return rawProperties.ToList<PropertyInfo>();

            IList<PropertyInfo> filteredProperties = new List<PropertyInfo>();

            foreach (PropertyInfo rp in rawProperties)
            {
                var hasFilter = false;

                foreach (string f in exclusivePropertyFilters)
                {
                    // Substring match, so filter "Id" excludes "Id", "ParentId" and "Identity";
                    // the first hit ends the filter loop.
                    if (rp.Name.Contains(f))
                    {
                        hasFilter = true;
                        break;
                    }
                }

                if (!hasFilter)
                {
                    filteredProperties.Add(rp);
                }
            }

            return filteredProperties;
        }
        public static PropertyInfo[] GetAssemblyTypeProperties(Type type)
        {
            return type.GetProperties();
        }

        public static IList<MethodInfo> GetFilteredTypeMethods(Type type, IList<string> exclusiveMethodFilters)
        {
            if (type == null)
                return null;

            // Public methods only, including property accessors such as get_Name, which a filter
            // "get_" would exclude.
            MethodInfo[] rawMethods = type.GetMethods();

            if (rawMethods == null || rawMethods.Length == 0)
                return null;

            if (exclusiveMethodFilters == null || exclusiveMethodFilters.Count() == 0)
                return rawMethods.ToList<MethodInfo>();

            IList<MethodInfo> filteredMethods = new List<MethodInfo>();

            foreach (MethodInfo rp in rawMethods)
            {
                var hasFilter = false;

                foreach (string f in exclusiveMethodFilters)
                {
                    if (rp.Name.Contains(f))
                    {
                        hasFilter = true;
                        break;
                    }
                }

                if (!hasFilter)
                {
                    filteredMethods.Add(rp);
                }
            }

            return filteredMethods;
        }
        public static MethodInfo[] GetAssemblyTypeMethods(Type type)
        {
            return type.GetMethods();
        }

        public static IList<MemberInfo> GetFilteredTypeMembers(Type type, IList<string> exclusiveMemberFilters)
        {
            if (type == null)
                return null;

            // Public members only, unlike GetAssemblyTypeMembers below.
            MemberInfo[] rawMembers = type.GetMembers();

            if (rawMembers == null || rawMembers.Length == 0)
                return null;

            if (exclusiveMemberFilters == null || exclusiveMemberFilters.Count() == 0)
                return rawMembers.ToList<MemberInfo>();

            IList<MemberInfo> filteredMembers = new List<MemberInfo>();

            foreach (MemberInfo rp in rawMembers)
            {
                var hasFilter = false;

                foreach (string f in exclusiveMemberFilters)
                {
                    if (rp.Name.Contains(f))
                    {
                        hasFilter = true;
                        break;
                    }
                }

                if (!hasFilter)
                {
                    filteredMembers.Add(rp);
                }
            }

            return filteredMembers;
        }
        public static MemberInfo[] GetAssemblyTypeMembers(Type type)
        {
            // These flags return only non-public members, instance and static, so public members
            // are absent from this result.
            return type.GetMembers(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        }

        public static IList<FieldInfo> GetFilteredTypeFields(Type type, IList<string> exclusiveFieldFilters)
        {
            if (type == null)
                return null;

            // Public fields only.
            FieldInfo[] rawFields = type.GetFields();

            if (rawFields == null || rawFields.Length == 0)
                return null;

            if (exclusiveFieldFilters == null || exclusiveFieldFilters.Count() == 0)
                return rawFields.ToList<FieldInfo>();

            IList<FieldInfo> filteredFields = new List<FieldInfo>();

            foreach (FieldInfo rp in rawFields)
            {
                var hasFilter = false;

                foreach (string f in exclusiveFieldFilters)
                {
                    if (rp.Name.Contains(f))
                    {
                        hasFilter = true;
                        break;
                    }
                }

                if (!hasFilter)
                {
                    filteredFields.Add(rp);
                }
            }

            return filteredFields;
        }
        public static FieldInfo[] GetAssemblyTypeFields(Type type)
        {
            return type.GetFields();
        }

        public static Object[] GetAssemblyCustomAttributes(Type o)
        {                                    
            // Passing true includes attributes inherited from base types; building attribute
            // instances can need other assemblies, so the resolver is attached around the call.
            HookupResolver();

            Object[] attributes = o.GetCustomAttributes(true);

            UnHookResolver();
                       
            return attributes;
        }

        public static Object[] GetAssemblyCustomAttributes(MemberInfo mi)
        {            
            HookupResolver();

            Object[] attributes = mi.GetCustomAttributes(true);

            UnHookResolver();

            return attributes;
        }

        /// <summary>
        /// A string is returned as itself; otherwise a public FullName property is read, as Type
        /// and Assembly have, and "" is left when there is none or its value is not a string.
        /// </summary>
        public static void GetPropertyStringValue(Object o, object[] idx, out string propertyValue)
        {
            propertyValue = "";

            if (o.GetType() == typeof(string))
            {
                propertyValue = o.ToString();

                return;
            }
            else
            {
                System.Reflection.PropertyInfo pi = o.GetType().GetProperty("FullName");

                if (pi != null)
                {
                    object retPropObj = pi.GetValue(o, null);

                if (retPropObj is string)
                    propertyValue = retPropObj as string;
                }
            }
        }

        private static void HookupResolver()
        {
            // Each call adds one subscription, which the matching UnHookResolver removes.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;                
        }

        private static void UnHookResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
        }
    }
}
