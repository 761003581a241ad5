using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.OperatorPrivilegePairs
{
	using System.Diagnostics;
	using LanneDex.CrossFire.Common.Objects;
	using LanneDex.CrossFire.Client.Core;
	using LanneDex.CrossFire.Client.ClientComponents.Properties;
	using LanneDex.CrossFire.Client.ClientComponentsFramework;

	/// <summary>
	/// OPP. Client component
	/// </summary>
	[ClientComponentAttribute(typeof(OperatorPrivilegePair), IconResourceName = "Operators", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor")]
	[PrivilegeClientComponentAttribute(false)]
	public sealed class OperatorPrivilegePairClientComponent : PlatformClientComponent
	{
		/// <summary>
		/// The trace switch.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("OperatorPrivilegePairClientComponentComponent", "OperatorPrivilegePairClientComponentComponent Trace Switch");

		#region Constructors...

		/// <summary>
		/// Constructor
		/// </summary>
		public OperatorPrivilegePairClientComponent()
		{
			// Written only when this component's trace switch is at Verbose.
			XFTrace(TraceLevel.Verbose,"In ScheduleTimeZonePairClientComponent constructor");
		}

		#endregion

		#region Methods ...

		/// <summary>
		/// Remove any unwanted context menu items.
		/// </summary>
		public override void RegisterExecutors()
		{
			XFTrace(TraceLevel.Verbose, "In OperatorPrivilegePairClientComponent RegisterExecutors");
			// The base list is registered first so the removals below have entries to act on;
			// removing a key that is not present is assumed to be harmless.
			base.RegisterExecutors();

			// Every create, edit, delete, grouping, view and property-set action is stripped, so
			// this component's context menu cannot change these entries.
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
			// The edit action is removed here even though the class attribute names it as the
			// default verb.
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
			// The journal, audit and export actions are removed through their executors' menu IDs
			// rather than through literal names.
			base.Executors.Remove(FindInJournalLogExecutor.MenuID);
			base.Executors.Remove(FindInAuditLogExecutor.MenuID);
			base.Executors.Remove(ExportSelectionExecutor.MenuID);
		}

		/// <summary>
		///  New is not available for this component.
		/// </summary>
		public override bool CanDoNew()
		{
			// Together with the removed New executors, this prevents entries from being created
			// through this component.
			return false;
		}

		/// <summary>
		/// Helper function for writing well formatted conditional debug output.  Allows for different
		/// trace levels.
		/// </summary>
		/// <param name="level">The level at which to write the output.</param>
		/// <param name="format">The format to write the output.</param>
		/// <param name="args">Arguments to format the output.</param>
		private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			bool temp = false;

			switch (level)
			{
				case TraceLevel.Info:
					temp = _traceSwitch.TraceInfo;
					break;

				case TraceLevel.Warning:
					temp = _traceSwitch.TraceWarning;
					break;

				case TraceLevel.Error:
					temp = _traceSwitch.TraceError;
					break;

				case TraceLevel.Verbose:
					temp = _traceSwitch.TraceVerbose;
					break;
			}

			if (temp == true)
			{
				string output = string.Format(format, args);
				Trace.WriteLine(output);
			}
		}

		/// <summary>
		/// Helper function for writing well formatted conditional debug output.  Allows for different
		/// trace levels.  Takes an arbitrary number of arguments for output.
		/// </summary>
		/// <param name="level">The level at which to write the trace output.</param>
		/// <param name="source">An arbitrary array of arguments to write to the trace.</param>
		private void XFTrace(TraceLevel level, params object[] source)
		{
			bool temp = false;

			switch (level)
			{
				case TraceLevel.Info:
					temp = _traceSwitch.TraceInfo;
					break;

				case TraceLevel.Warning:
					temp = _traceSwitch.TraceWarning;
					break;

				case TraceLevel.Error:
					temp = _traceSwitch.TraceError;
					break;

				case TraceLevel.Verbose:
					temp = _traceSwitch.TraceVerbose;
					break;
			}

			if (temp == true)
			{
				System.Text.StringBuilder output = new System.Text.StringBuilder();

				foreach (object name in source)
				{
					// A null element in source throws here, and only when tracing at that level is
					// on.
					output.Append(name.ToString());
				}

				Trace.WriteLine(output.ToString());
			}
		}

		#endregion

		#region Properties...

		/// <summary>
		/// Get - editing or filtering user interface.
		/// </summary>
		[ClientComponentEditUIAttribute()]
		public Control ClientComponentEditUI
		{
			get
			{
				// The editor is offered only for exactly one selected key; with zero or several
				// keys, the message box is shown and null is returned.
				if (DataObjectKeys.Count == 1)
				{
					// If the key is not an ObjectKey, objKey is null and is passed on to
					// FindObject as it is.
					LanneDex.CrossFire.Common.Core.ObjectKey objKey = DataObjectKeys[0] as LanneDex.CrossFire.Common.Core.ObjectKey;
				
					OperatorPrivilegePair opq = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(objKey, false) as OperatorPrivilegePair;

					if (opq != null)
					{
						int operatorId = opq.OperatorID;
						// The operator's key is built from the type's full name and the pair's
						// OperatorID, so the editor opens the operator rather than the pair.
						LanneDex.CrossFire.Common.Core.ObjectKey objOperatorKey = new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Operator).FullName,operatorId);
						Operator oper = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(objOperatorKey, false) as Operator;
						if(oper != null)
						{
							// ObjectClass is switched to Operator only once the operator has been
							// found, so that the returned editor works on the Operator type.
							base.ObjectClass = typeof(LanneDex.CrossFire.Common.Objects.Operator);
							return (new LanneDex.CrossFire.Client.ClientComponents.Operators.OperatorsEditControl());
						}
						else
						{
							// An operator ID with no matching operator yields no editor and no
							// message.
							return null;
						}
					}
					else
					{
						return null;
					}
				}
				else
				{
					// The message and caption come from the schedule time-zone pair resources.
					MessageBox.Show(Resources.Schedule_TZPair_New,Resources.Schedule_TZPair_NewCaption,MessageBoxButtons.OK,MessageBoxIcon.Information);
					return null;
				}
			}
		}

		#endregion
	}
}
