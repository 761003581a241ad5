/*
 * Resolves service requests given as a type name plus a method name, checks that the caller type
 * may use them, and runs them by reflection. InvokeService first calls
 * ValidateServiceRequestAuthorization, which finds the type through TypeManager, honours the
 * SREOverride setting and compares ServiceRequestEnabled callers with the caller type. It then
 * passes factory services to InvokeFactoryService, or gets one shared target per service name from
 * ExtractServiceRequestInstance and invokes the method on it. Failures come back as ServerResult
 * values, with reflection wrappers peeled down to the innermost exception. IsRemoteService builds
 * the remote-service map that RemoteServiceComponentIndentifier reads, so it must be called first.
 */
using System;
using System.Linq;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Core;
using System.Reflection;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;

#region Remote Proxy Support
namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Utility class used for resolving service requests both locally and for service host processes. 
    /// </summary>
    public static class ServiceRequestUtil
    {
        #region Methods
        /// <summary>
        /// Determines whether a service is to be exectued by a service host.
        /// </summary>
        /// <param name="serviceName">A Fully Qualified Type Name.</param>
        /// <returns>A value indicatinf if the service is to be executed by a service host.</returns>
        /// <remarks>
        /// Marking a class with <see cref="RemoteServiceRequestProviderAttribute"/> will exclude the type from being executed on the
        /// Client or Server Processes by the Common.Invoke stack.
        /// </remarks>
        public static bool IsRemoteService(string serviceName)
        {
            // The map is built once, on the first call, from every type TypeManager finds with
            // RemoteServiceRequestProviderAttribute, keyed by Type.FullName, so serviceName must
            // match that exact full name.
            if (_remoteServices == null)
            {
                _remoteServices = new Dictionary<string, Guid>();
                foreach (var t in TypeManager.Instance.FindTypesByAttribute(typeof(RemoteServiceRequestProviderAttribute)))
                {
                    var el = t.GetCustomAttributes(typeof(RemoteServiceRequestProviderAttribute), true) as RemoteServiceRequestProviderAttribute[];
                    // Only the first attribute instance's ComponentIdentifier is kept; two types
                    // with the same full name leave the later one in the map.
                    _remoteServices[t.FullName] = el[0].ComponentIdentifier;
                }
            }
            return _remoteServices.ContainsKey(serviceName);
        }

        /// <summary>
        /// Gets the component id of the process space a remote service expects to find.
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static Guid RemoteServiceComponentIndentifier(string serviceName)
        {
            // Reads the map built by IsRemoteService, which stays null until that method has run
            // once. A name not in the map gives Guid.Empty.
            if (_remoteServices.ContainsKey(serviceName))
                return _remoteServices[serviceName];
            return Guid.Empty;
        }

        /// <summary>
        /// Runs a factory service: the target object comes from FactoryServiceInstance, and if that
        /// is null nothing is invoked and null is returned.
        /// </summary>
        public static object InvokeFactoryService(Type factoryType, string request, object[] args)
        {
            object invokeResult = null;
            try
            {
                object clientType = factoryType.FactoryServiceInstance();
                
                if (clientType != null)
                {
                    // ExactBinding is dropped whenever args is null or holds a null element, the
                    // same rule InvokeService uses; with all arguments non-null the argument types
                    // must match the parameter types exactly.
                    if (args == null || args.Where(c => c == null).Any())
                    {
                        invokeResult = clientType.GetType().InvokeMember(request,
                            BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.InvokeMethod,
                            null,
                            clientType,
                            args);
                    }
                    else
                    {
                        invokeResult = clientType.GetType().InvokeMember(request,
                            BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.InvokeMethod | BindingFlags.ExactBinding,
                            null,
                            clientType,
                            args);
                    }
                }
            }
            catch (MissingMethodException)
            {
                throw;
            }
            catch (TargetInvocationException tx)
            {
                // TargetInvocationException wraps what the invoked method threw, possibly several
                // levels deep, so the loop walks to the innermost exception.
                Exception innerMost = tx;
                while (innerMost.InnerException != null)
                    innerMost = innerMost.InnerException;

               // ExceptionDispatchInfo rethrows the innermost exception while keeping its original
               // stack trace, so callers see the real failure, not the reflection wrapper.
               System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(innerMost).Throw();
            }
            catch (Exception)
            {
                throw;
            }
            return invokeResult;
        }
        /// <summary>
        /// Returns the invoked method's own result on success; authorization faults, lookup
        /// failures and any thrown exception come back as a ServerResult instead.
        /// </summary>
        public static object InvokeService(string serviceName, string request, object[] args, ClientType callerType)
        {
            try
            {
                var fault = ValidateServiceRequestAuthorization(serviceName, request, args, callerType, out Type interfaceType);
                if(fault != null)
                {
                    return new ServerResult(fault);
                }
                
                // interfaceType is null when TypeManager has no type for serviceName or when the
                // type has no public method named request.
                if (interfaceType == null)
                    return new ServerResult(new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION"));


                // Factory services skip the instance cache and the instance extraction below;
                // their exceptions still reach the outer catch and become a ServerResult.
                if (interfaceType.IsFactoryService())
                {
                    return InvokeFactoryService(interfaceType, request, args);
                }

                object client = null;
                ServerResult faultResult = null;

                // One target is cached per service name and reused for every method called on that
                // service.
                if (!_cachedServiceRequestTypes.TryGetValue(serviceName, out client))
                {
                    client = ExtractServiceRequestInstance(interfaceType, out faultResult);
                    if(faultResult != null)
                    {
                        return faultResult;
                    }

                    if (client == null)
                    {
                        return new ServerResult(new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION"));
                    }

                    // TryAdd fails when another thread stored a target for the same name first;
                    // the stored one is then fetched and used, so every caller shares a single
                    // target and the one just built is dropped.
                    if (!_cachedServiceRequestTypes.TryAdd(serviceName, client))
                    {
                        client = null;
                        if (!_cachedServiceRequestTypes.TryGetValue(serviceName, out client))
                        {
                            // IMPORTANT! We shouldn't ever geto here. Its a infrastructure setup mismatch where the
                            // Application (Client) Assebmlies haven't loaded in all the Service Assemblies.
                            throw new ArgumentException(String.Format("Could not reflect type:\nName:{0}\nMethod{1}", serviceName, request));
                        }
                    }
                }

                object result = null;
                try
                {
                    if (args == null || args.Where(c => c == null).Any())
                    {
                        // We do this to support network marshalling calls that pass (null) objects as arguments.
                        // for some un-divulged reason, passing a null value down flips the binding flags to Web Binding
                        // which results in "Non-pure paramater binding requests invalid" exceptions.
                        result = interfaceType.InvokeMember(request,
                            BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.InvokeMethod,
                            null, client, args);
                    }
                    else
                    {
                        // For a static class the cached target is the Type object itself, which
                        // InvokeMember ignores when the member is static.
                        result = interfaceType.InvokeMember(request,
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.InvokeMethod | BindingFlags.ExactBinding,
                        null, client, args);
                    }
                }
                catch (MissingMethodException)
                {
                    throw;
                }
                catch (TargetInvocationException tx)
                {
                    Exception innerMost = tx;
                    while (innerMost.InnerException != null)
                        innerMost = innerMost.InnerException;

                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(innerMost).Throw();
                }
                catch (Exception)
                {
                    throw;
                }
                return result;
            }
            catch (Exception ex)
            {

                 // Anything thrown above, including MissingMethodException and the unwrapped inner
                 // exception, is returned as a ServerResult rather than propagated.
                 return new ServerResult(ex);
            }
        }

        private static Dictionary<string, Guid> _remoteServices = null;

        private static ConcurrentDictionary<string, object> _cachedServiceRequestTypes = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Caches the effective ServiceRequestEnabled per service name plus method name; the lock
        /// on this dictionary also guards _overrideSRE.
        /// </summary>
        private static Dictionary<string, ServiceRequestEnabled> _sRECache = new Dictionary<string, ServiceRequestEnabled>(StringComparer.Ordinal);
        
        /// <summary>
        /// Service names that skip authorization, read once from configuration on first use.
        /// </summary>
        private static List<string> _overrideSRE = null;
        /// <summary>
        /// Returns null when the call may go ahead, or the NOT_AUTHORIZED fault. It also sets
        /// interfaceType, which is null when the service or method cannot be found.
        /// </summary>
        private static CrossFireServiceFault ValidateServiceRequestAuthorization(string serviceName, string request,
            object[] args, ClientType callerType, out Type interfaceType)
        {
            var notAuthorized = new CrossFireServiceFault(typeof(ServiceRequestUtil), "NOT_AUTHORIZED");
            
            interfaceType = TypeManager.Instance[serviceName];
            if (interfaceType == null)
                return null;
             
            lock (_sRECache)
            {
                if(_overrideSRE == null)
                {
                    _overrideSRE = new List<string>();
                    // The setting is split on commas only, so spaces around a name stay part of
                    // the entry and will not match.
                    string temp = CoreEnvironment.GetApplicationSetting("SREOverride");
                    if (!string.IsNullOrEmpty(temp))
                    {
                        _overrideSRE.AddRange(temp.Split(','));
                    }
                }

                // Listed services bypass every attribute check, compared case-insensitively.
                if(_overrideSRE.Contains(serviceName, StringComparer.OrdinalIgnoreCase))
                {
                    return null;
                }
            }

            ServiceRequestEnabled serviceRequestEnabled = null;
            lock (_sRECache)
            {
                // The key is a plain ordinal concatenation, for example "Svc.Orders" + "Get" gives
                // "Svc.OrdersGet", so it is case-sensitive even though method lookup below ignores
                // case.
                if (!_sRECache.TryGetValue(serviceName + request, out serviceRequestEnabled))
                    serviceRequestEnabled = null;
            }
            if (serviceRequestEnabled == null)
            {
                // The type itself must carry ServiceRequestEnabled (inherited counts); a method
                // attribute alone does not enable a type without one.
                serviceRequestEnabled = interfaceType.GetCustomAttribute(typeof(ServiceRequestEnabled), true) as ServiceRequestEnabled;
                if (serviceRequestEnabled == null)
                {
                    return notAuthorized;
                }
                // Public static and instance methods are matched by name ignoring case, so all
                // overloads are collected together.
                var methods = interfaceType.GetMethods().Where(c => string.Compare(c.Name, request, true) == 0).ToArray();
                if (methods == null)
                {
                    return null;
                }
                var method = methods.FirstOrDefault();

                if (method == null)
                {
                    // With no matching method, interfaceType is cleared so InvokeService reports a
                    // service exception instead of an authorization fault.
                    interfaceType = null;
                    return null;
                }
                var methodSRE = method.GetCustomAttribute(typeof(ServiceRequestEnabled), true) as ServiceRequestEnabled;
                var typeSRE = serviceRequestEnabled;
                // A method-level attribute replaces the type-level one for this check.
                if (methodSRE != null)
                {
                    serviceRequestEnabled = methodSRE;
                }
                if (methods.Length > 1)
                {
                    // Overloads share the name and the arguments decide which one runs, so each
                    // overload the arguments fit must admit the caller. This is not cached.
                    var fitting = methods.Where(m => FitsArguments(m, args)).ToArray();
                    // Overloads that fit the arguments are checked; if none fit, every overload is
                    // checked. The first one that denies the caller stops the loop and is then
                    // rejected by the final check.
                    foreach (var overload in fitting.Length > 0 ? fitting : methods)
                    {
                        // An overload without its own attribute falls back to the type's
                        // attribute.
                        serviceRequestEnabled = (overload.GetCustomAttribute(typeof(ServiceRequestEnabled), true) as ServiceRequestEnabled) ?? typeSRE;
                        if (!CompareAuthorizedCallersWithClientType(serviceRequestEnabled.AuthorizedCallers, callerType))
                        {
                            break;
                        }
                    }
                }
                else
                {
                    lock (_sRECache)
                    {
                        // Only single-method names are cached, because with overloads the result
                        // depends on the arguments.
                        _sRECache[serviceName + request] = serviceRequestEnabled;
                    }
                }
            }
            // Cache hits reach here directly; only this denial is traced, not the
            // missing-type-attribute one.
            if (!CompareAuthorizedCallersWithClientType(serviceRequestEnabled.AuthorizedCallers, callerType))
            {
                Trace.WriteLine(string.Format("Unauthorized access through ServiceRequest denied:\nService: {0}\nMethod: {1}\nCallerType: {2}", serviceName, request, callerType.ToString()));

                return notAuthorized;
            }
            return null;
        }

        /// <summary>
        /// True when args has as many items as the method has parameters (null args counts as zero)
        /// and each item could be passed to its parameter.
        /// </summary>
        private static bool FitsArguments(MethodInfo method, object[] args)
        {
            var parameters = method.GetParameters();
            if (parameters.Length != (args == null ? 0 : args.Length))
            {
                return false;
            }
            for (int i = 0; i < parameters.Length; i++)
            {
                var parameterType = parameters[i].ParameterType;
                // A null fits a reference type or Nullable<T>: an int parameter rejects null but
                // int? accepts it. A non-null value must be an instance of the parameter type, so
                // a boxed int does not fit a long parameter.
                if (args[i] == null ? parameterType.IsValueType && Nullable.GetUnderlyingType(parameterType) == null : !parameterType.IsInstanceOfType(args[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool CompareAuthorizedCallersWithClientType(CallerTypes authorizedCallers, ClientType caller)
        {
            // Unknown and Local callers always pass, as does any attribute that has every bit of
            // CallerTypes.All set.
            if (caller == ClientType.Unknown || caller == ClientType.Local || (authorizedCallers & CallerTypes.All) == CallerTypes.All)
            {
                //if we don't know, the caller is the server process itself, or the method is marked as accepting ANY parties
                return true;
            }
            switch (caller)
            {
                case ClientType.ApplicationServer:
                    // An application server passes with either AppServer or Pedestal; for example,
                    // an attribute allowing only Service rejects it.
                    return (authorizedCallers & CallerTypes.AppServer) == CallerTypes.AppServer ||
                           (authorizedCallers & CallerTypes.Pedestal) == CallerTypes.Pedestal;
                case ClientType.LocalNamedPipeProcess:
                    // A local named-pipe process passes with Service or AppServer.
                    return (authorizedCallers & CallerTypes.Service) == CallerTypes.Service ||
                           (authorizedCallers & CallerTypes.AppServer) == CallerTypes.AppServer;
                default:
                    // Every other caller type needs AppServer.
                    return (authorizedCallers & CallerTypes.AppServer) == CallerTypes.AppServer;
            }
        }
        /// <summary>
        /// Builds the target for a non-factory service. Reflection exceptions are not caught here
        /// and reach InvokeService's outer catch.
        /// </summary>
        private static object ExtractServiceRequestInstance(Type interfaceType, out ServerResult result)
        {
            object client = null;
            bool reflected = false;
            result = null;
            if (client == null)
            {
                Type[] availableTypes = null;
                if (interfaceType.IsInterface)
                {
                    availableTypes = TypeManager.Instance.FindTypesByInterface(interfaceType);
                    // An interface must have exactly one implementing type known to TypeManager;
                    // none or several gives a service-exception fault.
                    if (availableTypes.Length != 1)
                    {
                        result = new ServerResult(new CrossFireServiceFault(typeof(IClientSession), "CROSSFIRE_SERVICE_EXCEPTION"));
                        return null;
                    }
                }
                else if (interfaceType.IsAbstract && interfaceType.IsSealed)
                {
                    availableTypes = new Type[] { interfaceType };
                    // Static classes (abstract and sealed) are never constructed; the Type object
                    // stands in as the target and the singleton search is skipped.
                    client = interfaceType;
                    reflected = true; //Make sure we don't accidently try to instantiate a static class.
                }
                else
                {
                    // RestrictServiceRequestToInterface on the class or its assembly rejects calls
                    // that name the class directly.
                    bool restrictToInterface = interfaceType.Assembly.GetCustomAttributes(typeof(RestrictServiceRequestToInterface), false).Length > 0;
                    restrictToInterface = restrictToInterface || interfaceType.GetCustomAttributes(typeof(RestrictServiceRequestToInterface), false).Length > 0;

                    if (restrictToInterface)
                    {
                        result = new ServerResult(new NotSupportedException("To access this class, you must pass in the interface name to ServiceRequest, not the Class type."));
                        return null;
                    }
                    else
                    {
                        availableTypes = new Type[] { interfaceType };
                    }
                }
                if (!reflected) // We are chasing a handle, not the instance.
                {
                    #region Try to Member Call GetXXXXXXXXXXXXXXX()
                    // A singleton is looked for first: the first public static property, in the
                    // order reflection returns them, whose type is the implementing type or the
                    // requested interface.
                    PropertyInfo[] propertiesForType = availableTypes[0].GetProperties(BindingFlags.Public | BindingFlags.Static);
                    for (int i = 0; i < propertiesForType.Length; ++i)
                    {
                        if ((propertiesForType[i].PropertyType) == availableTypes[0] || (propertiesForType[i].PropertyType) == interfaceType)
                        {
                            client = availableTypes[0].InvokeMember(propertiesForType[i].Name,
                            BindingFlags.Public | BindingFlags.Static | BindingFlags.GetProperty,
                            null, null, null);
                            break;
                        }
                    }
                    // Public static fields are tried with the same type test only if no property
                    // matched or the matching property returned null.
                    if (client == null)
                    {
                        FieldInfo[] staticFieldsForType = availableTypes[0].GetFields(BindingFlags.Public | BindingFlags.Static);
                        for (int i = 0; i < staticFieldsForType.Length; ++i)
                        {
                            if ((staticFieldsForType[i].FieldType) == availableTypes[0] || (staticFieldsForType[i].FieldType) == interfaceType)
                            {

                                client = availableTypes[0].InvokeMember(staticFieldsForType[i].Name,
                                BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField,
                                null, null, null);
                                break;
                            }
                        }
                    }
                    #endregion
                }
                if (client == null)
                {
                    // With no singleton found, a new instance is made through a public or
                    // non-public parameterless constructor.
                    client = availableTypes[0].InvokeMember(null,
                        BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                        null, null, null, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return client;
        }
        #endregion
    }
}
#endregion
