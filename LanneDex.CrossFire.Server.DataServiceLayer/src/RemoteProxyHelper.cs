using System;
using System.Collections.Generic;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Finds the remote proxy method of a persistent type: a public static InvokeRemoteProxy(List&lt;CoreDSO&gt;,
    /// List&lt;string&gt;, bool) returning ServerResult, declared by the type or a base, through which objects
    /// kept by another server are fetched.
    /// </summary>
    internal static class RemoteProxyHelper
    {
        private static readonly Type[] Parameters = { typeof(List<CoreDSO>), typeof(List<string>), typeof(bool) };

        internal static bool ExtractRemoteProxyMethod(Type type, out MethodInfo remoteProxyMethod)
        {
            remoteProxyMethod = type.GetMethod("InvokeRemoteProxy", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, Parameters, null);
            if (remoteProxyMethod != null && remoteProxyMethod.ReturnType != typeof(ServerResult))
            {
                remoteProxyMethod = null;
            }
            return remoteProxyMethod != null;
        }
    }
}
