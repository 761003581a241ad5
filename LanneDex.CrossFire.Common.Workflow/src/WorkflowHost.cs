using System;
using System.Activities;
using System.Activities.XamlIntegration;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// Runs one workflow from its XAML content in a WorkflowApplication, with the notification
	/// extension, and raises <see cref="WorkflowEnded"/> once when it completes, faults or aborts.
	/// </summary>
	public class WorkflowHost
	{
		private static readonly Dictionary<Guid, WorkflowHost> _running = new Dictionary<Guid, WorkflowHost>();

		private readonly WorkflowApplication _application;
		private readonly XFNotificationExtension _notifications;

		/// <summary>
		/// Loads the workflow from its XAML content, with the input arguments.
		/// </summary>
		public WorkflowHost(string name, string workflowContent, IDictionary<string, object> args)
		{
			Name = name;
			Activity activity;
			using (var reader = new StringReader(workflowContent))
				activity = ActivityXamlServices.Load(reader);

			_application = args == null ? new WorkflowApplication(activity) : new WorkflowApplication(activity, args);
			_notifications = new XFNotificationExtension(_application);
			_application.Extensions.Add(_notifications);
			_application.Extensions.Add(new DataServicesExtension());
			HostId = _application.Id;

			_application.Completed = e =>
				End(new WorkflowCompletedEventArgs(e.CompletionState, e.Outputs, e.InstanceId, e.TerminationException));
			_application.OnUnhandledException = e =>
			{
				End(new WorkflowEndedInExceptionEventArgs(e.ExceptionSource == null ? null : e.ExceptionSource.DisplayName,
					e.InstanceId, e.UnhandledException));
				return UnhandledExceptionAction.Abort;
			};
			_application.Aborted = e => End(new WorkflowEndedEventArgs(e.InstanceId, e.Reason));
		}

		/// <summary>
		/// Gets the workflow's name.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Gets the running workflow's unique identifier.
		/// </summary>
		public Guid HostId { get; private set; }

		/// <summary>
		/// Occurs once when the workflow ends.
		/// </summary>
		public event EventHandler<WorkflowEndedEventArgs> WorkflowEnded;

		/// <summary>
		/// Starts the workflow.
		/// </summary>
		public void Run()
		{
			lock (_running)
				_running[HostId] = this;
			_application.Run();
		}

		/// <summary>
		/// Aborts the running workflow with the identifier; false when none runs under it.
		/// </summary>
		public static bool Abort(Guid workflowId)
		{
			WorkflowHost host;
			lock (_running)
				if (!_running.TryGetValue(workflowId, out host))
					return false;
			host._application.Cancel();
			return true;
		}

		private void End(WorkflowEndedEventArgs args)
		{
			lock (_running)
				if (!_running.Remove(HostId))
					return;
			_notifications.UnregisterAll();
			if (WorkflowUtility.TraceSwitch.TraceInfo)
				Trace.WriteLine(string.Format("Workflow {0} ({1}) ended{2}", Name, HostId,
					args.Exception == null ? string.Empty : ": " + args.Exception.Message));
			var handler = WorkflowEnded;
			if (handler != null)
				handler(this, args);
		}
	}
}
