using System;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Remote Publisher Interface
	/// </summary>
	public interface INotifier
	{
		/// <summary>
		/// NotificationObject Key
		/// </summary>
		object NotificationKey { get;}

		/// <summary>
		/// NotificationObject
		/// </summary>
		INotifier NotificationObject { get; }

		/// <summary>
		/// Optimized Object
		/// </summary>
		INotifier OptimizedObject { get; }

		/// <summary>
		/// AppServer name of the source of this notification.  If not assigned yet, null.
		/// </summary>
		string ApplicationServer
		{
			// Remains null until a source application server is assigned.
			get;set;
		}

		/// <summary>
		/// Assigns a unique value for every context in which multiple objects of the same type and key
		/// can exist across application server instances: e.g. a static object used for proxy communication.
		/// </summary>
		Guid ContextId
		{
			// Distinguishes objects of the same type and key across application server instances.
			get;set;
		}

		/// <summary>
		/// Routing information for 2-tier messages.
		/// </summary>
		RoutingInfo RoutingInfo
		{
			// Settable so the route can be filled in after the notifier is created.
			get;set;
		}

        /// <summary>
        /// defaults to null
        /// </summary>
	    INotifier NotificationObjectCheck { get; }
	}
}
