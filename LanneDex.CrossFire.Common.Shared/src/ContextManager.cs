using System;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Holds the active context of each context type (the selected objects, the default application
    /// server, the router switch...). ActivateContext makes a context the active one for the whole
    /// program until it is removed; a <see cref="ContextActivator{T}"/> overrides it for the calls
    /// that the current thread makes inside its using block.
    /// </summary>
    public static class ContextManager
    {
        public delegate void ContextHandler(Type contextType, object context);

        /// <summary>
        /// Raised when a context is activated for the program.
        /// </summary>
        public static event ContextHandler ContextActivated;

        private static readonly Dictionary<Type, List<object>> _activated = new Dictionary<Type, List<object>>();

        /// <summary>
        /// One activator's context on a thread's list for its type.
        /// </summary>
        internal sealed class Scope
        {
            internal Scope(object context)
            {
                Context = context;
            }

            internal object Context { get; private set; }
        }

        [ThreadStatic]
        private static Dictionary<Type, List<Scope>> _scoped;

        /// <summary>
        /// The active context of the type: the innermost activator's on this thread, else the one
        /// activated last for the program, else null.
        /// </summary>
        public static T GetActiveContext<T>() where T : class
        {
            List<Scope> scopes;
            if (_scoped != null && _scoped.TryGetValue(typeof(T), out scopes) && scopes.Count > 0)
            {
                return scopes[scopes.Count - 1].Context as T;
            }
            lock (_activated)
            {
                List<object> contexts;
                if (_activated.TryGetValue(typeof(T), out contexts) && contexts.Count > 0)
                {
                    return contexts[contexts.Count - 1] as T;
                }
            }
            return null;
        }

        /// <summary>
        /// True when a context of the type is active and, being an IContext, is not an empty one.
        /// </summary>
        public static bool IsContextDefined<T>() where T : class
        {
            T context = GetActiveContext<T>();
            var described = context as IContext;
            return context != null && (described == null || described.IsDefined);
        }

        /// <summary>
        /// Makes the context the active one of its type, above those activated before it.
        /// </summary>
        public static void ActivateContext<T>(T context) where T : class
        {
            if (context == null)
            {
                return;
            }
            lock (_activated)
            {
                List<object> contexts;
                if (!_activated.TryGetValue(typeof(T), out contexts))
                {
                    contexts = new List<object>();
                    _activated.Add(typeof(T), contexts);
                }
                contexts.Remove(context);
                contexts.Add(context);
            }
            ContextHandler handler = ContextActivated;
            if (handler != null)
            {
                handler(typeof(T), context);
            }
        }

        /// <summary>
        /// Removes the context from the activated ones of its type; the one activated before it becomes active again.
        /// </summary>
        public static void RemoveContext<T>(T context) where T : class
        {
            if (context == null)
            {
                return;
            }
            lock (_activated)
            {
                List<object> contexts;
                if (_activated.TryGetValue(typeof(T), out contexts))
                {
                    contexts.Remove(context);
                }
            }
        }

        internal static Scope Push(Type contextType, object context)
        {
            if (_scoped == null)
            {
                _scoped = new Dictionary<Type, List<Scope>>();
            }
            List<Scope> scopes;
            if (!_scoped.TryGetValue(contextType, out scopes))
            {
                scopes = new List<Scope>();
                _scoped.Add(contextType, scopes);
            }
            var scope = new Scope(context);
            scopes.Add(scope);
            return scope;
        }

        /// <summary>
        /// Ends an activator's scope, also when activators end in another order than they began.
        /// </summary>
        internal static void Pop(Type contextType, Scope scope)
        {
            List<Scope> scopes;
            if (_scoped != null && _scoped.TryGetValue(contextType, out scopes))
            {
                scopes.Remove(scope);
            }
        }
    }
}
