/*
 * Reads the AssemblyFileVersionAttribute string of an assembly and returns it whole or as one
 * component parsed through System.Version. Each member has two forms: the parameterless one
 * inspects the assembly of the code that called it, and the Type overload inspects the assembly
 * that declares the given type. Every method repeats the same steps on its own (choose the
 * assembly, fetch the attribute, take element 0, optionally parse) and no state is shared, so
 * calls may come in any order. Expected failures are written to Trace and turned into a sentinel:
 * an empty string for FileVersion and -1 for the numeric members.
 */
namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Reflection;
    using System.Diagnostics;

    /// <summary>
    /// Class for helping get the FileVersion attribute from an assembly.
    /// </summary>
    public static class AssemblyFileVersionInfo
    {
        /// <summary>
        /// Get FileVersion for Client Assembly
        /// </summary>
        /// <returns>FileVersion string of Assembly</returns>
        public static string FileVersion()
        {
            // Only IndexOutOfRangeException and ArgumentException (with its subclasses) are
            // caught; any other exception from the reflection calls reaches the caller.
            try
            {
                // GetCallingAssembly is evaluated inside this method, so it yields the assembly
                // containing the method that called FileVersion(), not necessarily this library.
                Assembly selAssembly = Assembly.GetCallingAssembly();

                // For assemblies the inherit flag has no effect; the array is empty when the
                // assembly has no file-version attribute.
                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                // An empty array makes this index throw IndexOutOfRangeException, which the first
                // catch turns into an empty-string result.
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                return fvAttr.Version;
            }
            catch (IndexOutOfRangeException ioore)
            {
                // Only the message text goes to the trace listeners; the stack trace is not
                // recorded.
                Trace.WriteLine(ioore.Message);
                return string.Empty;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Get FileVersion for Server Assembly
        /// </summary>
        /// <param name="classType">Type of the class in the assembly for which the file version is required</param>
        /// <returns>FileVersion string of Assembly</returns>
        public static string FileVersion(Type classType)
        {
            // Same steps as FileVersion(), but the assembly is the one declaring classType, so a
            // caller can query any loaded assembly it holds a type from.
            try
            {
                // A null classType throws NullReferenceException here, which none of the catch
                // blocks handle.
                Assembly selAssembly = classType.Assembly;

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                return fvAttr.Version;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                return string.Empty;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Get Major for Client Assembly
        /// </summary>
        /// <returns>Major string of Assembly</returns>
        public static int Major()
        {
            try
            {
                // Resolved inside this method, so this is the assembly of the code calling
                // Major().
                Assembly selAssembly = Assembly.GetCallingAssembly();

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                // Version parsing needs two to four dot-separated non-negative integers: null, a
                // wrong part count or a negative part throws ArgumentException or a subclass, a
                // non-integer part FormatException, and a part above Int32.MaxValue
                // OverflowException; all four are caught below.
                Version tempVersion = new Version(fvAttr.Version);

                // Example: "4.7.2" parses to Major 4.
                return tempVersion.Major;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                // Version rejects negative parts and always has a Major, so -1 from this method
                // only ever signals failure.
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                // Reached for parts such as "1.x" that are not integers.
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                // Reached for a part too large for Int32, such as "1.99999999999".
                Trace.WriteLine(ofe.Message);
                return -1;
            }
        }

        /// <summary>
        /// Get Major for Server Assembly
        /// </summary>
        /// <param name="classType">Type of the class in the assembly for which the file version is required</param>
        /// <returns>Major string of Assembly</returns>
        public static int Major(Type classType)
        {
            try
            {
                // A null classType throws NullReferenceException, which is not among the caught
                // types.
                Assembly selAssembly = classType.Assembly;

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                // Same parsing rules as in Major(): two to four integer parts.
                Version tempVersion = new Version(fvAttr.Version);

                return tempVersion.Major;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                Trace.WriteLine(ofe.Message);
                return -1;
            }
        }

        /// <summary>
        /// Get Minor for Client Assembly
        /// </summary>
        /// <returns>Minor string of Assembly</returns>
        public static int Minor()
        {
            try
            {
                // As in the other parameterless members, this is the caller's assembly, not a
                // fixed one.
                Assembly selAssembly = Assembly.GetCallingAssembly();

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                Version tempVersion = new Version(fvAttr.Version);

                // Minor always exists because Version needs at least two parts; "4.7.2" gives 7.
                return tempVersion.Minor;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                // A real Minor is never negative, so -1 here marks failure only.
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                Trace.WriteLine(ofe.Message);
                return -1;
            }
        }

        /// <summary>
        /// Get Minor for Server Assembly
        /// </summary>
        /// <param name="classType">Type of the class in the assembly for which the file version is required</param>
        /// <returns>Minor string of Assembly</returns>
        public static int Minor(Type classType)
        {
            try
            {
                Assembly selAssembly = classType.Assembly;

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                Version tempVersion = new Version(fvAttr.Version);

                // Example: "10.0" gives Minor 0, a valid result distinct from the -1 sentinel.
                return tempVersion.Minor;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                Trace.WriteLine(ofe.Message);
                return -1;
            }
        }

        /// <summary>
        /// Get Build for Client Assembly
        /// </summary>
        /// <returns>Build string of Assembly</returns>
        public static int Build()
        {
            try
            {
                Assembly selAssembly = Assembly.GetCallingAssembly();

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                Version tempVersion = new Version(fvAttr.Version);

                // Build is -1 when the string has only two parts, so "4.7" yields -1 with no
                // exception, while "4.7.2" yields 2.
                return tempVersion.Build;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                // This sentinel equals the missing-Build value above, so a two-part file version
                // cannot be told apart from a missing or unparsable attribute by the result alone.
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                Trace.WriteLine(ofe.Message);
                return -1;
            }
        }

        /// <summary>
        /// Get Build for Server Assembly
        /// </summary>
        /// <param name="classType">Type of the class in the assembly for which the file version is required</param>
        /// <returns>Build string of Assembly</returns>
        public static int Build(Type classType)
        {
            try
            {
                // Picks the assembly declaring classType; the remaining steps match Build().
                Assembly selAssembly = classType.Assembly;

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                Version tempVersion = new Version(fvAttr.Version);

                // As in Build(), a two-part version such as "1.0" returns -1 without reaching any
                // catch block.
                return tempVersion.Build;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                Trace.WriteLine(ofe.Message);
                return -1;
            }
        }

        /// <summary>
        /// Get Revision for Client Assembly
        /// </summary>
        /// <returns>Revision string of Assembly</returns>
        public static int Revision()
        {
            try
            {
                Assembly selAssembly = Assembly.GetCallingAssembly();

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                Version tempVersion = new Version(fvAttr.Version);

                return tempVersion.Revision;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                // Shares -1 with the absent-Revision case above, so the result alone does not show
                // whether parsing failed.
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                Trace.WriteLine(ofe.Message);
                return -1;
            }
        }

        /// <summary>
        /// Get Revision for Server Assembly
        /// </summary>
        /// <param name="classType">Type of the class in the assembly for which the file version is required</param>
        /// <returns>Revision string of Assembly</returns>
        public static int Revision(Type classType)
        {
            try
            {
                // Picks the assembly declaring classType; the remaining steps match Revision().
                Assembly selAssembly = classType.Assembly;

                object[] objFileVersion = selAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                AssemblyFileVersionAttribute fvAttr = (AssemblyFileVersionAttribute)objFileVersion[0];

                Version tempVersion = new Version(fvAttr.Version);

                // A three-part file version yields -1 here, the same value the catch blocks
                // return.
                return tempVersion.Revision;
            }
            catch (IndexOutOfRangeException ioore)
            {
                Trace.WriteLine(ioore.Message);
                return -1;
            }
            catch (ArgumentException ae)
            {
                Trace.WriteLine(ae.Message);
                return -1;
            }
            catch (FormatException fe)
            {
                Trace.WriteLine(fe.Message);
                return -1;
            }
            catch (OverflowException ofe)
            {
                Trace.WriteLine(ofe.Message);
                // Each catch path traces and returns a sentinel; nothing caught is rethrown.
                return -1;
            }
        }
    }
}
