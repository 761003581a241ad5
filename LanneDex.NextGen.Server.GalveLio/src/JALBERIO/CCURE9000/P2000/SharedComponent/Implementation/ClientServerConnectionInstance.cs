/*
 * Forwards every connection call to the shared ClientServerConnection.Instance, holding no state
 * of its own. Callbacks registered through any instance therefore land on that one shared
 * connection, and an unregister through any instance reaches the same registrations.
 */
namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using System;
    using System.Collections.Generic;
    using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;

    /// <summary>
    /// Code written against IClientServerConnection can receive this wrapper and never refer to the
    /// shared instance directly.
    /// </summary>
    class ClientServerConnectionInstance : IClientServerConnection
    {
        public object FindComplexCollection(object criteria, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo)
        {
            return ClientServerConnection.Instance.FindComplexCollection(criteria, dataConversions, localizationInfo);
        }
        /// <summary>
        /// With no localization, as the connection reads the collection for the server itself.
        /// </summary>
        public object FindComplexCollection(object criteria, Dictionary<Type, Type> dataConversions)
        {
            // Delegates to the three-argument overload with null in place of the localization.
            return ClientServerConnection.Instance.FindComplexCollection(criteria, dataConversions, null);
        }
        public void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler)
        {
            ClientServerConnection.Instance.RegisterTypeClientCallback(callBackType, types, handler);
        }
        public void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler,
            NotificationReturn notificationReturn)
        {
            // The overloads differ only in the extra arguments, which pass through unchanged.
            ClientServerConnection.Instance.RegisterTypeClientCallback(callBackType, types, handler, notificationReturn);
        }
        public void UnRegisterClientCallback(Type callBackType, EventHandler handler)
        {
           // The interface spells this UnRegister while the shared connection's method is
           // UnregisterClientCallback.
           ClientServerConnection.Instance.UnregisterClientCallback(callBackType, handler);
        }
        public void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler, NotificationReturn notificationReturn, List<string[]> filterByObjectProperties)
        {
            // The list of property filters goes to the shared connection unchanged.
            ClientServerConnection.Instance.RegisterTypeClientCallback(callBackType, types, handler, notificationReturn, filterByObjectProperties);
        }
    }
}
