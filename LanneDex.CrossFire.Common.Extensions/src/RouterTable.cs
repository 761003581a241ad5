/*
 * Builds a shared routing table once, on first use, from the ICustomRouter implementations that
 * TypeManager finds. AddRouters creates each router by reflection and merges its ignored event-arg
 * types, broadcast names and no-redirect names into shared lists. It also maps each supported
 * type, plus its derived or implementing types, to that router. The four public properties call
 * AddRouters on first access, so callers need no explicit setup, and later calls return early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Extensions
{
    public static class RouterTable
    {
        /// <summary>
        /// Set at the end of AddRouters even when no routers were found, so an empty table does not
        /// cause repeated scans.
        /// </summary>
        private static bool _initialized = false;
        /// <summary>
        /// Maps a routed type to its router; the first router registered for a type keeps it, and
        /// later ones are skipped.
        /// </summary>
        private static Dictionary<Type, ICustomRouter> _customRouters;
        private static List<Type> _eventArgTypesToIgnore;
        private static List<string> _broadcastTypes;
        private static List<string> _noRedirectTypes;

        static RouterTable()
        {
            _customRouters = new Dictionary<Type, ICustomRouter>();
            _eventArgTypesToIgnore = new List<Type>();
            _broadcastTypes = new List<string>();
            _noRedirectTypes = new List<string>();
        }


        public static void AddRouters()
        {
            lock (_customRouters)
            {
                // Checked again inside the lock, so a thread that waited on it does not register
                // the routers a second time.
                if (_customRouters.Count != 0 || _initialized)
                    return;

                Type[] typesWithIRouters = TypeManager.Instance.FindTypesByInterface(typeof(ICustomRouter));
                if (typesWithIRouters != null && typesWithIRouters.Length != 0)
                {
                    foreach (Type routerType in typesWithIRouters)
                    {
                        // Creates the router through its parameterless constructor, public or
                        // non-public.
                        ICustomRouter router = (ICustomRouter)routerType.InvokeMember(null,
                                                                                      System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance,
                                                                                      null, null, null, System.Globalization.CultureInfo.InvariantCulture);
                        // These lists are appended without removing duplicates, so two routers
                        // naming the same entry add it twice.
                        if (router.EventArgsNoRedirect != null)
                            _eventArgTypesToIgnore.AddRange(router.EventArgsNoRedirect);
                        if (router.BroadcastTypes != null)
                            _broadcastTypes.AddRange(router.BroadcastTypes);
                        if (router.NoRedirectTypes != null)
                            _noRedirectTypes.AddRange(router.NoRedirectTypes);

                        var supportedTypes = router.TypesSupported;

                        if (supportedTypes != null)
                        {
                            if (supportedTypes.Count != 0)
                            {
                                foreach (Type t in supportedTypes)
                                {
                                    #region Hantera derived typer

                                    // Example: if a router supports base type A and TypeManager
                                    // reports B and C deriving from A, then A, B and C all map to
                                    // that router, unless an earlier router already claimed one of
                                    // them.
                                    if (t.IsInterface || TypeManager.Instance.FindTypesByBase(t).Length > 0)
                                    {
                                        Type[] derivedTypes;
                                        if (t.IsInterface)
                                            derivedTypes = TypeManager.Instance.FindTypesByInterface(t);
                                        else
                                            derivedTypes = TypeManager.Instance.FindTypesByBase(t);

                                        // An interface with no implementations is skipped
                                        // entirely; continue also bypasses the add below, so the
                                        // interface itself is not registered.
                                        if (derivedTypes == null || derivedTypes.Count() == 0)
                                            continue;

                                        foreach (Type dt in derivedTypes)
                                            if (!_customRouters.ContainsKey(dt))
                                                _customRouters.Add(dt, router);
                                    }

                                    #endregion

                                    if (!_customRouters.ContainsKey(t))
                                        _customRouters.Add(t, router);
                                }
                            }
                        }
                    }
                }

                _initialized = true;
            }
        }


        /// <summary>
        /// Each getter fills the table on first use and returns the shared instance itself, so
        /// changes made by callers affect all routing.
        /// </summary>
        public static Dictionary<Type, ICustomRouter> CustomRouters
        {
            get
            {
                if (!_initialized)
                    AddRouters();
                return _customRouters;
            }
            private set { _customRouters = value; }
        }

        public static List<Type> EventArgTypesToIgnore
        {
            get
            {
                if (!_initialized)
                    AddRouters();
                return _eventArgTypesToIgnore;
            }
            private set { _eventArgTypesToIgnore = value; }
        }

        public static List<String> BroadcastTypes
        {
            get
            {
                if (!_initialized)
                    AddRouters();
                return _broadcastTypes;
            }
            private set { _broadcastTypes = value; }
        }

        public static List<string> NoRedirectTypes
        {
            get
            {
                if (!_initialized)
                    AddRouters();
                return _noRedirectTypes;
            }
            private set { _noRedirectTypes = value; }
        }
    }
}
