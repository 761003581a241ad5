/*
 * Declares the server connection used to find object collections by criteria with type
 * conversions, optionally localized, and to register or unregister EventHandler callbacks for
 * named types.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common
{
    public interface IClientServerConnection
    {
        object FindComplexCollection(object criteria, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo);
        object FindComplexCollection(object criteria, Dictionary<Type, Type> dataConversions);
        void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler);
        void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler, NotificationReturn notificationReturn);
        /// <summary>
        /// The longest overload adds a NotificationReturn setting and a list of string arrays
        /// naming object properties to filter by.
        /// </summary>
        void RegisterTypeClientCallback(Type callBackType, string[] types, EventHandler handler, NotificationReturn notificationReturn, List<string[]> filterByObjectProperties);
        /// <summary>
        /// Unregistering takes the callback type and handler, not the type names.
        /// </summary>
        void UnRegisterClientCallback(Type callBackType, EventHandler handler);
    }
}
