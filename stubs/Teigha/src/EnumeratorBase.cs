// Stand-in for Teigha.Runtime.EnumeratorBase of the Teigha CAD kit (not rebuilt): the base of the managed
// wrappers around the kit's native traversers. No native kit stands behind it, so an enumeration yields nothing.
using System;
using System.Collections;

namespace Teigha.Runtime
{
    public abstract class EnumeratorBase : IEnumerator, IDisposable
    {
        /// <summary>The native traverser that the wrapper walks; zero when there is none.</summary>
        public IntPtr UnmanagedObject { get; protected set; }

        protected abstract object IEnumeratorCurrent { get; }

        object IEnumerator.Current { get { return IEnumeratorCurrent; } }

        public bool MoveNext()
        {
            return false;
        }

        public void Reset()
        {
        }

        public void Dispose()
        {
            UnmanagedObject = IntPtr.Zero;
        }
    }
}
