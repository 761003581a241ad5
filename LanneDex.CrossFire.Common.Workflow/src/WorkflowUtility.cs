using System;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

using System.Diagnostics;
using System.Linq;

namespace LanneDex.CrossFire.Common.Workflow
{
	public class WorkflowUtility : IWorkflowUtility
	{
		#region Private Members

		private static TraceSwitch _trace;
		private static Dictionary<Type, string[]> _typePropertyNames = new Dictionary<Type, string[]>();
		internal static Type[] _crossFireTypes;
       
		#endregion

		#region .ctor and Static Constructor

		/// <summary>
		/// Runs once, before first use; the type list is read here a single time and not refreshed.
		/// </summary>
		static WorkflowUtility()
		{
			_trace = new TraceSwitch("Workflow", "Workflow related functionality.");
			_crossFireTypes = TypeManager.Instance.GetTypes();
			// Created last so the trace switch and type list are in place before Instance is
			// visible.
			Instance = new WorkflowUtility();
		}

		#endregion

		#region Public Members

		/// <summary>
		/// Gets a reference to the workflow utility
		/// </summary>
		public static WorkflowUtility Instance { get; private set; }

		/// <summary>
		/// Gets the trace switch used within the Workflow utility
		/// </summary>
		public static TraceSwitch TraceSwitch
		{
			get { return _trace; }
		}

		#region Workflow Functionality

		/// <summary>
		/// Runs the specified workflow asynchronously, returning a handle to the
		/// running workflow.
		/// </summary>
		/// <param name="workflowKey">The object key of the workflow to run.</param>
		/// <param name="args">The arguments to pass into the workflow as input values.</param>
		/// <returns>A unique identifier for the running workflow, or Empty guid if
		/// the workflow could not be run.</returns>
		public Guid RunWorkflow(ObjectKey workflowKey, IDictionary<string, object> args = null)
		{
			if (TraceSwitch.TraceInfo)
			{
				Trace.WriteLine(string.Format("Running workflow with key: {0}", workflowKey.ToString()));
				if (TraceSwitch.TraceVerbose)
				{
					Trace.WriteLine(string.Format("Workflow Arguments (count: {0})", args == null ? 0 : args.Count));
					if (args != null)
						foreach (var arg in args)
							Trace.WriteLine(string.Format("Argument Name: {0}, Value: {1}", arg.Key, arg.Value));
				}
			}

			try
			{
				var workflow = ClientServerConnection.Instance.FindObject(workflowKey) as CoreWorkflow;

				// Only a null is rejected here. Empty content passes this check and goes to the
				// host.
				if (workflow == null || workflow.WorkflowContent == null)
					throw new ApplicationException(string.Format("No Workflow available to run for {0}", workflowKey.ToString()));

				var workflowHost = new WorkflowHost(workflow.Name, workflow.WorkflowContent, args);
				// Subscribe before Run so an end raised during or right after Run still reaches
				// OnWorkflowEnded.
				workflowHost.WorkflowEnded += OnWorkflowEnded;
				workflowHost.Run();
				return workflowHost.HostId;
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError)
					Trace.WriteLine(string.Format("RunWorkflow failed:  {0}", e.ToString()));
				// Any failure in lookup, host creation or start is swallowed. Callers must treat
				// Guid.Empty as "not started".
				return Guid.Empty;
			}
		}

		/// <summary>
		/// Aborts the specified workflow, terminates any running activities.
		/// </summary>
		/// <param name="workflowId">The workflow to abort</param>
		/// <returns>True when the cancellation request has been sent to the workflow.</returns>
		public bool Abort(Guid workflowId)
		{
			return WorkflowHost.Abort(workflowId);
		}

		/// <summary>
		/// Occurs when any running workflow ends.
		/// </summary>
		public event EventHandler<WorkflowEndedEventArgs> WorkflowEnded;

		/// <summary>
		/// Forwards the host's end event, then detaches so the host no longer references this
		/// utility. If a subscriber throws, the detach is skipped.
		/// </summary>
		private void OnWorkflowEnded(object sender, WorkflowEndedEventArgs args)
		{
			if (WorkflowEnded != null)
				WorkflowEnded(this, args);
			((WorkflowHost)sender).WorkflowEnded -= OnWorkflowEnded;
		}
		#endregion

		#region Type Inspection Functionality

		/// <summary>
		/// Gets a list of all public classes known by the CrossFire Server
		/// </summary>
		public static string[] CrossFirePublicClassNames
		{
			// Rebuilt and re-sorted on every read; the sort uses the default string comparer on
			// full names.
			get { return _crossFireTypes.Where(t => t.IsPublic && t.IsClass).Select(t => t.FullName).OrderBy(t => t).ToArray(); }
		}
		/// <summary>
		/// Gets all property names for a given type.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string[] GetPropertyNamesForType(Type type)
		{
			// Results are cached per Type for the life of the process, including an empty array
			// when no layout is returned.
			if (!_typePropertyNames.ContainsKey(type))
			{
				var serviceEndPointAttributeNames = new[]
				{
					typeof(PersistentPropertyAttribute).FullName, // persistent properties
					typeof(PropertyCacheEnabledAttribute).FullName // cache containers
				};

				var mappings = TypeManager.Instance.ObjectPropertyTypeLayout(type.FullName, serviceEndPointAttributeNames, true);
				if (mappings != null)
				{
					// Keys whose mapping is null are dropped, and names are sorted, e.g. {"Name",
					// "Enabled"} gives ["Enabled", "Name"].
					var names = mappings
						.Keys
						.Where(k => mappings[k] != null)
						.OrderBy(k => k)
						.ToArray();
					_typePropertyNames[type] = names;
				}
				else _typePropertyNames[type] = new string[0];
			}
			return _typePropertyNames[type];
		}

		/// <summary>
		/// Gets all property names for a given type.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns></returns>
		public static string[] GetPropertyNamesForType(string typeName)
		{
			// The name is resolved through TypeManager first, so the cache is shared by Type with
			// the overload above.
			return GetPropertyNamesForType(TypeManager.Instance[typeName]);
		}

		#endregion

		#endregion
	}
}
