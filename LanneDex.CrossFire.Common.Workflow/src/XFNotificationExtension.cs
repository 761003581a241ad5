using System;
using System.Activities;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// Workflow extension that registers a listening activity for the connection's type notifications
	/// and resumes the activity's bookmark with each notification received.
	/// </summary>
	public class XFNotificationExtension
	{
		private readonly WorkflowApplication _application;
		private readonly Dictionary<string, Action> _unregister = new Dictionary<string, Action>();

		/// <summary>
		/// Creates the extension for a workflow application; its bookmarks are resumed there.
		/// </summary>
		public XFNotificationExtension(WorkflowApplication application)
		{
			_application = application;
		}

		/// <summary>
		/// Registers for notifications of type T on the given types, each filtered by its property names;
		/// every notification resumes the named bookmark with a <see cref="WorkflowTypeNotificationResults{T}"/>.
		/// </summary>
		public void RegisterForNotification<T>(string bookmarkName, string[] types, string[][] filterProperties, NotificationReturn notificationReturn) where T : EventArgs
		{
			UnregisterForNotification(bookmarkName);
			EventHandler handler = (sender, e) =>
				_application.ResumeBookmark(bookmarkName, new WorkflowTypeNotificationResults<T>(sender, e as T));
			ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(T), types, handler, notificationReturn,
				filterProperties == null ? null : filterProperties.ToList());
			lock (_unregister)
				_unregister[bookmarkName] = () => ClientServerConnection.Instance.UnregisterClientCallback(typeof(T), types, handler);
		}

		/// <summary>
		/// Stops the notifications registered under the bookmark name.
		/// </summary>
		public void UnregisterForNotification(string bookmarkName)
		{
			Action unregister;
			lock (_unregister)
			{
				if (!_unregister.TryGetValue(bookmarkName, out unregister))
					return;
				_unregister.Remove(bookmarkName);
			}
			unregister();
		}

		/// <summary>
		/// Stops every registration, when the workflow ends.
		/// </summary>
		public void UnregisterAll()
		{
			string[] names;
			lock (_unregister)
				names = _unregister.Keys.ToArray();
			foreach (string name in names)
				UnregisterForNotification(name);
		}
	}
}
