/*
 * Combines every authorization provider found at runtime, except its own type, into one provider,
 * and answers each query by consulting them in list order. Initialize must run before anything
 * else: it finds types implementing IAuthorizationProvider through TypeManager and gets each one's
 * instance from a public static property. It keeps only the enabled ones, puts
 * CoreAuthorizationProvider first, and initializes those not yet initialized. Verb checks ask only
 * providers whose EnforceAuthorization returns true, and
 * EnterpriseAuthorizationService.IsMostPermissiveMode decides whether the loop stops at the first
 * denial or the first grant. Lookups return the first useful answer, while a few members ask only
 * the provider at index 0.
 */
#region Using Directives

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using TORLEVO.Enterprise.Common.Journal;


using TORLEVO.Enterprise.Common.EventManagement;
using System.Linq;

#endregion //Using Directives

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// The class handles object level authorization across all registered authorization providers.
    /// </summary>
    public sealed class HybridAuthorizationProvider : IAuthorizationProvider, IDisposable
    {
        /// <summary>
        /// When the switch's level reaches Info, the verb checks write each principal, verb, target
        /// and result to the trace output.
        /// </summary>
        private static TraceSwitch trace = new TraceSwitch(
            "HybridAuthorizationProvider",
            "The SDK authorization provider handles object level authorization and licensing.\nWarning:Show Operator Loads/Unloads\nInfo:\nShow Operator Retrievals\nVerbose:Show authorization checks");
        /// <summary>
        /// Order matters because the loops below stop early and several members use index 0 alone;
        /// CoreAuthorizationProvider sits at index 0 when it is enabled. The list stays empty until
        /// Initialize runs.
        /// </summary>
        private List<IAuthorizationProvider> _authorizationProviders = new List<IAuthorizationProvider>();
        #region IAuthorizationProvider Members

        public void Initialize()
        {
            // Types are matched by the interface's full name, so any type TypeManager reports as
            // implementing it is considered.
            foreach (Type type in LanneDex.CrossFire.Common.Core.TypeManager.Instance.FindTypesByInterface(typeof(IAuthorizationProvider).FullName))
            {
                // Skipping its own type keeps the composite from ever holding and delegating to a
                // HybridAuthorizationProvider.
                if (!type.Equals(typeof(HybridAuthorizationProvider)))
                {
                    IAuthorizationProvider provider = null;
                    // Each provider instance is taken from a public static property rather than
                    // constructed.
                    System.Reflection.PropertyInfo[] infos = type.GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);

                    for (int i = 0; i < infos.Length; i++)
                    {
                        // The first static property typed as the provider's own class or as
                        // IAuthorizationProvider supplies the instance, and the search stops
                        // there.
                        if (infos[i].PropertyType == type || infos[i].PropertyType == typeof(IAuthorizationProvider))
                        {
                            provider = type.InvokeMember(infos[i].Name,
                                System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static,
                                null, null, null) as IAuthorizationProvider;
                            break;
                        }
                    }

                    // Disabled providers are only traced and never added, so they take no part in
                    // any later query.
                    if (!provider.Enabled)
                    {
                        Trace.WriteLine(string.Format("AuthorizationProvider: {0} has been disabled.", provider.GetType().FullName));
                    }
                    else
                    {
                        // Inserting the core provider at the front makes it the one consulted
                        // first by every loop and the only one asked by the index-0 members.
                        if (provider.GetType() == typeof(CoreAuthorizationProvider))
                        {
                            _authorizationProviders.Insert(0, provider);
                        }
                        else
                        {
                            _authorizationProviders.Add(provider);
                        }

                        // A provider that is already initialized is not initialized a second time
                        // here.
                        if (!provider.Initialized)
                        {
                            provider.Initialize();
                        }
                    }
                }
            }
            // The composite counts as initialized once discovery finishes, even when no provider
            // was added.
            this.Initialized = true;
        }

        /// <summary>
        /// Specifies the types that are being secured by the authorization provider.
        /// </summary>
        public List<string> PermissibleTypes
        {
            get
            {
                // The lists of all providers are concatenated in provider order, and a type named
                // by two providers appears twice.
                List<string> permissibleTypes = new List<string>();
                for (int i = 0; i < _authorizationProviders.Count; i++)
                {
                    permissibleTypes.AddRange(_authorizationProviders[i].PermissibleTypes);
                }
                return permissibleTypes;
            }
        }

        public bool Enabled
        {
            // The composite reports itself enabled only in a hybrid environment.
            get { return CoreEnvironment.IsHybrid; }
        }

        public bool Initialized { get; private set; }


        public bool EnforceAuthorization(Guid currentCallerContext, string windowsPrincipal, List<string> types)
        {
            // The composite accepts every caller, principal and type list; filtering happens per
            // provider inside each check.
            return true;
        }


        public bool HasVerbForType(string windowsPrincipal, string verb, string typeToAuthorize, int partition)
        {
            // The result is the answer of the last provider asked, and false when no provider
            // enforces. With providers A granting and B denying, most-permissive mode asks A
            // (true, continue) and then B (false, stop), giving false; the other mode stops at A
            // and gives true.
            bool hasVerb = false;
            List<string> types = null;
            // A blank type name leaves the list null, and that null is what each provider's
            // EnforceAuthorization receives.
            if (!string.IsNullOrWhiteSpace(typeToAuthorize))
            {
                types = new List<string>();
                types.Add(typeToAuthorize);
            }
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                // Providers that decline to enforce for the active application and principal are
                // skipped and do not change hasVerb.
                if (_authorizationProviders[i].EnforceAuthorization(CallerContext.ActiveApplicationID, windowsPrincipal, types))
                {
                    hasVerb = _authorizationProviders[i].HasVerbForType(windowsPrincipal, verb, typeToAuthorize, partition);
                    if (EnterpriseAuthorizationService.IsMostPermissiveMode)
                    {
                        if (!hasVerb)
                            break;
                    }
                    else
                    {
                        if (hasVerb)
                            break;
                    }
                }
            }

            if (trace.TraceInfo)
                Trace.WriteLine(string.Format(" HasVerbForType : {0}, {1}, {2}, {3} : Returned : {4}", windowsPrincipal, verb, typeToAuthorize, partition.ToString(), hasVerb.ToString()));

            return hasVerb;
        }

        /// <summary>
        /// Follows the same loop and stopping rule as the partition overload, without passing a
        /// partition.
        /// </summary>
        public bool HasVerbForType(string windowsPrincipal, string verb, string typeToAuthorize)
        {
            bool hasVerb = false;
            List<string> types = null;
            if (!string.IsNullOrWhiteSpace(typeToAuthorize))
            {
                types = new List<string>();
                types.Add(typeToAuthorize);
            }
            for (int i = 0; i < _authorizationProviders.Count; i++)
			{
                if (_authorizationProviders[i].EnforceAuthorization(CallerContext.ActiveApplicationID, windowsPrincipal, types))
                {
                    hasVerb = _authorizationProviders[i].HasVerbForType(windowsPrincipal, verb, typeToAuthorize);
                    if (EnterpriseAuthorizationService.IsMostPermissiveMode)
                    {
                        if (!hasVerb)
                            break;
                    }
                    else
                    {
                        if (hasVerb)
                            break;
                    }
                }
			}

            if (trace.TraceInfo)
                Trace.WriteLine(string.Format(" HasVerbForType : {0}, {1}, {2} : Returned : {3}", windowsPrincipal, verb, typeToAuthorize, hasVerb.ToString()));

            return hasVerb;
        }

        /// <summary>
        /// The type list comes from the instance's TypeFullName, and a null instance or blank name
        /// gives a null list.
        /// </summary>
        public bool HasVerbForInstance(string windowsPrincipal, string verb, ICoreObject instance)
        {
            bool hasVerb = false;
            List<string> types = null;
            // The null-conditional access lets a null instance reach the type check without
            // failing there.
            if (!string.IsNullOrWhiteSpace(instance?.TypeFullName))
            {
                types = new List<string>();
                types.Add(instance.TypeFullName);
            }
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                if (_authorizationProviders[i].EnforceAuthorization(CallerContext.ActiveApplicationID, windowsPrincipal, types))
                {
                    hasVerb = _authorizationProviders[i].HasVerbForInstance(windowsPrincipal, verb, instance);
                    if (EnterpriseAuthorizationService.IsMostPermissiveMode)
                    {
                        if (!hasVerb)
                            break;
                    }
                    else
                    {
                        if (hasVerb)
                            break;
                    }
                }
            }

            if (trace.TraceInfo)
                Trace.WriteLine(string.Format(" HasVerbForInstance : {0}, {1}, {2} : Returned : {3}", windowsPrincipal, verb, instance.ToString(), hasVerb.ToString()));

            return hasVerb;
        }

        /// <summary>
        /// The jagged verb array is passed unchanged to each provider, which interprets it; the
        /// trace line records only its first element.
        /// </summary>
        public bool HasVerbForInstance(string windowsPrincipal, string[][] verbs, ICoreObject instance)
        {
            bool hasVerb = false;
            List<string> types = null;
            if (!string.IsNullOrWhiteSpace(instance?.TypeFullName))
            {
                types = new List<string>();
                types.Add(instance.TypeFullName);
            }
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                if (_authorizationProviders[i].EnforceAuthorization(CallerContext.ActiveApplicationID, windowsPrincipal, types))
                {
                    hasVerb = _authorizationProviders[i].HasVerbForInstance(windowsPrincipal, verbs, instance);
                    if (EnterpriseAuthorizationService.IsMostPermissiveMode)
                    {
                        if (!hasVerb)
                            break;
                    }
                    else
                    {
                        if (hasVerb)
                            break;
                    }
                }
            }

            if (trace.TraceInfo)
                Trace.WriteLine(string.Format(" HasVerbForInstance : {0}, {1}, {2} : Returned : {3}", windowsPrincipal, verbs[0][0], instance.ToString(), hasVerb.ToString()));

            return hasVerb;
        }

        /// <summary>
        /// Checks by type name and GUID instead of an object, with the same stopping rule as the
        /// other verb checks.
        /// </summary>
        public bool HasVerbForInstance(string windowsPrincipal, string verb, string instanceTypeFullName, Guid instanceGUID)
        {
            bool hasVerb = false;
            List<string> types = null;
            if (!string.IsNullOrWhiteSpace(instanceTypeFullName))
            {
                types = new List<string>();
                types.Add(instanceTypeFullName);
            }
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                if (_authorizationProviders[i].EnforceAuthorization(CallerContext.ActiveApplicationID, windowsPrincipal, types))
                {
                    hasVerb = _authorizationProviders[i].HasVerbForInstance(windowsPrincipal, verb, instanceTypeFullName, instanceGUID);
                    if (EnterpriseAuthorizationService.IsMostPermissiveMode)
                    {
                        if (!hasVerb)
                            break;
                    }
                    else
                    {
                        if (hasVerb)
                            break;
                    }
                }
            }

            if (trace.TraceInfo)
                Trace.WriteLine(string.Format(" HasVerbForInstance : {0}, {1}, {2} {3}: Returned : {4}", windowsPrincipal, verb, instanceTypeFullName, instanceGUID.ToString(), hasVerb.ToString()));

            return hasVerb;
        }

        public ObservableDSOCollection PropertyLevelVerbsForType(string windowsPrincipal, string type)
        {
            // Only the first provider answers; indexing an empty list throws
            // ArgumentOutOfRangeException.
            return _authorizationProviders[0].PropertyLevelVerbsForType(windowsPrincipal, type);
        }

        public bool IsInRole(string windowsPrincipal, string role)
        {
            // Role membership is decided by the first provider alone.
            return _authorizationProviders[0].IsInRole(windowsPrincipal, role);
        }

        public bool ValidateWindowsPrincipal(string windowsPrincipal)
        {
            // A principal is valid as soon as any provider accepts it, and the result is false
            // when no provider does or the list is empty.
            bool result = false;
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                result = _authorizationProviders[i].ValidateWindowsPrincipal(windowsPrincipal);
                if (result)
                    break;
            }
            return result;
        }


        public CrossFireServiceFault AllowServiceRequest(ClientInfo clientInfo, string serviceName, string request, object[] args)
        {
            // A non-null fault from any provider rejects the request at once, and null means every
            // provider allowed it.
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                CrossFireServiceFault retVal = _authorizationProviders[i].AllowServiceRequest(clientInfo, serviceName, request, args);
                if (retVal != null)
                    return retVal;
            }
            return null;
        }

        public object RetrieveOperator(string windowsPrincipal, string password = null)
        {
            object result = null;
            // A ServerResult from any provider is returned immediately. Otherwise the last
            // provider's result is returned, whatever earlier providers gave.
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                result = _authorizationProviders[i].RetrieveOperator(windowsPrincipal, password);
                if (result is ServerResult)
                    return result;
            }

            return result;

        }

        /// <summary>
        /// The first provider that finds the object ID supplies the operator, and the result is
        /// null if none does.
        /// </summary>
        public IDataServiceObject RetrieveOperator(int objectID)
        {
            IDataServiceObject result = null;
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                result = _authorizationProviders[i].RetrieveOperator(objectID);
                if (result != null)
                    break;
            }

            return result;
        }

        public List<CoreRole> RetrieveRolesForOperator(string windowsPrincipal)
        {
            // Roles come only from the first provider.
            return _authorizationProviders[0].RetrieveRolesForOperator(windowsPrincipal);
        }

        /// <summary>
        /// Works like the object-ID lookup, keyed by GUID.
        /// </summary>
        public IDataServiceObject RetrieveOperator(Guid uniqueIdentifier)
        {
            IDataServiceObject result = null;
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                result = _authorizationProviders[i].RetrieveOperator(uniqueIdentifier);
                if (result != null)
                    break;
            }

            return result;
        }

        public bool GetAccessInformationForUserByType(string windowsPrincipal, List<Type> types, ref Dictionary<int, List<string>> partitionsList, ref HashSet<object> exceptionsGrantedList, ref HashSet<object> exceptionsDeniedList)
        {
            // allPartitions collects the union of verbs per partition across providers, and
            // allgrants keeps each provider's dictionary for the intersection pass after the loop.
            Dictionary<int, List<string>> allPartitions = new Dictionary<int, List<string>>();
            HashSet<object> allgrants = new HashSet<Object>();
            Dictionary<int, List<string>> singlegrant = new Dictionary<int, List<string>>();
            HashSet<object> exGranted = new HashSet<object>(), exDenied;

            // The ref arguments are replaced, so anything the caller passed in is discarded.
            partitionsList = new Dictionary<int, List<string>>();
            exceptionsGrantedList = new HashSet<object>();
            exceptionsDeniedList = new HashSet<object>();
            exDenied = new HashSet<object>();

            // allGranted is not set to false anywhere in this method, so the most-permissive
            // branches depend only on the mode flag.
            bool allGranted = true, granted = false, anyNonGranted = false;
            List<string> typesString = null;
            if (types?.Count > 0)
                typesString = types.Select(t => t.FullName).ToList();

            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                if (_authorizationProviders[i].EnforceAuthorization(CallerContext.ActiveApplicationID, windowsPrincipal, typesString))
                {
                    // granted becomes true if any enforcing provider grants. singlegrant and the
                    // exception sets are passed by ref, so each provider may refill or replace
                    // them.
                    granted |= _authorizationProviders[i].GetAccessInformationForUserByType(windowsPrincipal, types, ref singlegrant, ref exGranted, ref exDenied);

                    //most permissive
                    if (EnterpriseAuthorizationService.IsMostPermissiveMode && allGranted)
                    {
                        // The verb lists for each partition are unioned: {1:[Read]} merged with
                        // {1:[Write],2:[Read]} gives {1:[Read,Write],2:[Read]}.
                        foreach (var par in singlegrant.Keys)
                        {
                            if (allPartitions.ContainsKey(par))
                                allPartitions[par] = allPartitions[par].Union(singlegrant[par]).ToList();
                            else
                                allPartitions.Add(par, singlegrant[par]);
                        }

                        allgrants.Add(singlegrant);
                        exceptionsGrantedList.UnionWith(exGranted);
                        exceptionsDeniedList.UnionWith(exDenied);
                    }
                    //Least permissive
                    else
                    {
                        // In least-permissive mode, a provider that returns an empty partition
                        // map, or an earlier such provider, empties the result.
                        if (anyNonGranted || (singlegrant != null && singlegrant.Count() == 0))
                        {
                            // The first provider's empty answer counts only when it knows the
                            // operator; any later provider's empty answer always counts.
                            if (i != 0 || _authorizationProviders[i].RetrieveOperator(windowsPrincipal) != null)
                            {
                                anyNonGranted = true;
                                partitionsList.Clear();
                            }
                        }
                        else
                        {
                            // Partitions missing from this provider are dropped first. With
                            // {1:[Read],3:[Read]} and a new answer {1:[Write],2:[Read]}, partition
                            // 3 goes, 1 becomes [Read,Write], and 2 is added.
                            var redo = partitionsList.Keys.ToArray();
                            foreach (int aa in redo)
                            {
                                if (!(singlegrant.ContainsKey(aa)))
                                    partitionsList.Remove(aa);
                            }
                            foreach (var par in singlegrant.Keys)
                            {
                                if (partitionsList.ContainsKey(par))
                                {
                                    var parValues = partitionsList[par];
                                    foreach (var item in singlegrant[par])
                                    {
                                        if (!parValues.Contains(item))
                                            parValues.Add(item);
                                    }
                                }
                                else 
                                    partitionsList[par] = singlegrant[par];
                            }
                        }
                        // Exception grants and denials are unioned in both modes, whatever
                        // partitions survive.
                        exceptionsGrantedList.UnionWith(exGranted);
                        exceptionsDeniedList.UnionWith(exDenied);
                    }
                }
            }

            //Solution to make the different providers unions work with different partitions or different type verbs
            if (EnterpriseAuthorizationService.IsMostPermissiveMode && allGranted)
            {
                // For each partition, the verbs are intersected across the providers that listed
                // it. If A gives {1:[Read,Write]} and B gives {1:[Read]}, the union is
                // [Read,Write], A narrows it to [Read,Write] and B to [Read]. A partition listed
                // by only one provider keeps that provider's verbs.
                foreach (var par in allPartitions.Keys)
                {
                    foreach (var item in allgrants)
                    {
                        var itemDict = item as Dictionary<int, List<string>>;
                        if (itemDict != null && itemDict.ContainsKey(par))
                        {
                            if (!partitionsList.ContainsKey(par))
                                partitionsList.Add(par, itemDict[par].Intersect(allPartitions[par]).ToList());
                            else
                                partitionsList[par] = itemDict[par].Intersect(partitionsList[par]).ToList();
                        }
                    }
                }
            }

            // The return value reports whether any provider granted access, separately from the
            // partition map left in partitionsList.
            return granted;
        }

        public bool OperatorCanBeSystem(string windowsPrincipal)
        {
            // The composite answers true for every principal without asking the providers.
            return true;
        }

        public void JournalOperatorLoginFailure(string userName, string applicationName, ClientSessionFaultCodes fault)
        {
            // Every provider is told of the failure, with no early exit.
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                _authorizationProviders[i].JournalOperatorLoginFailure(userName, applicationName, fault);
            }
        }


        public string InterpretCustomLoginTag(string xmlString, ClientInfo clientInfo)
        {
            // The first provider that returns a non-null value for the tag wins, and null means no
            // provider handled it.
            for (int i = 0; i < _authorizationProviders.Count; i++)
            {
                string retVal = _authorizationProviders[i].InterpretCustomLoginTag(xmlString, clientInfo);
                if (retVal != null)
                    return retVal;
            }
            return null;
        }
        #endregion //IAuthorizationProvider Members

        #region IDisposable Members

        public void Dispose()
        {
            // Takes the disposing path; there is no finalizer here that would call the false path.
            this.Dispose(true);
        }
        private void Dispose(bool disposing)
        {
            // Only the disposing path calls Workstation.Dispose, and the provider list is left as
            // it is.
            if (disposing)
            {
                Workstation.Dispose();

            }
        }

        #endregion
    }
}
