using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Makes a context the active one of its type for the current thread until disposed (a null
    /// context hides the program's active one). Used in a using block.
    /// </summary>
    public sealed class ContextActivator<T> : IDisposable where T : class
    {
        private ContextManager.Scope _scope;

        public ContextActivator(T context)
        {
            _scope = ContextManager.Push(typeof(T), context);
        }

        public void Dispose()
        {
            if (_scope != null)
            {
                ContextManager.Pop(typeof(T), _scope);
                _scope = null;
            }
        }
    }
}
