using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UtilityLibrary
{
    /// <summary>
    /// Holds the results of scanning one assembly, found either by path or by an already loaded
    /// Assembly.
    /// </summary>
    public class AssemblyContent
    {
        private bool _populated;
        /// <summary>
        /// This is never set here; the scanning code is expected to set it when the scan completes.
        /// </summary>
        public bool Populated { get { return _populated; } set { _populated = value; } }
        public string AssemblyPath { get; set; }
        public Assembly Assm { get; set; }
        public IList<AssemblyContentType> AssemblyTypes { get; set; }

        #region Ctor

        /// <summary>
        /// Used to scan a specific assembly
        /// </summary>
        /// <param name="assemblyPath"></param>
        public AssemblyContent(string assemblyPath)
        {
            // Assm stays null until the assembly at this path is loaded.
            this.AssemblyPath = assemblyPath;
            AssemblyTypes = new List<AssemblyContentType>();
        }
        /// <summary>
        /// Used to scan a referenced asembly when 
        /// the callers current scan is already complete
        /// this ctor is called from a current scan
        /// to find derived types from an interface or abstract class
        /// </summary>
        /// <param name="asm"></param>
        public AssemblyContent(Assembly asm)
        {
            // AssemblyPath stays null for an assembly passed in this way.
            this.Assm = asm;
            AssemblyTypes = new List<AssemblyContentType>();
        }
        #endregion

        /// <summary>
        /// Adds a new scanned type
        /// </summary>
        /// <param name="t"></param>
        public AssemblyContentType AddAssemblyType(Type t)
        {
            // A null type is ignored, and the caller gets null back.
            if (t == null) return null;
          
            // The new entry's Parent is not set here.
            var act = new AssemblyContentType(t);

            this.AssemblyTypes.Add(act);

            return act;
        }
    }
}
