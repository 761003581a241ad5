/*
 * Provides the client-side component for CHUIDFormat objects. It trims the executors that the
 * ProductClientComponent base registers and swaps in the local DeleteExecutor, which warns when a
 * delete would lower the maximum CHUID length. On a multi-server install where this server is not
 * the master, the New and NewFromTemplate verbs are also removed. A static TraceSwitch gates the
 * two trace helpers, so a message is written only when the switch's configured level admits it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Client.Core;
using NGC = LanneDex.NextGen.Common.SecurityObjects;
using TORLEVO.Enterprise.Common.Services;
using System.Text;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.CHUIDFormat
{
	[ClientComponent(typeof(NGC.CHUIDFormat), DefaultVerb = EditExecutor.MenuID, IconResourceName = @"CHUIDformat", CategoryLevel = "PersonnelCategory|PersonnelRelated")]
	public sealed class CHUIDFormatClientComponent : ProductClientComponent
	{
		/// <summary>
		/// Shared by every instance, and its level is read from the configured switch named
		/// CHUIDFormatComponent. Each trace helper below checks this switch before writing
		/// anything.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("CHUIDFormatComponent", "CHUIDFormatComponent Trace Switch");
		public CHUIDFormatClientComponent()
		{
								// This line is written only when the switch is set to Verbose.
								XFTrace(TraceLevel.Verbose, "In CHUIDFormatClientComponent constructor");
		}
		/// <summary>
		/// Register the executors to the client component. 
		/// 
		/// This method is called by the client component creator to
		/// ensure that the executors will be available to the verb creator.
		/// 
		/// The executor creator enables the verbs with executors to
		/// create the verbs automatically.
		/// 
		/// The NewExecutor, DeleteExecutor, and ImportExecutor are
		/// implemented in the base class ProductClientComponent.
		/// 
		/// </summary>
		public override void RegisterExecutors()
		{
					XFTrace(TraceLevel.Verbose, "In CHUIDFormatClientComponent RegisterExecutors");

			// The base must register its executors first, because every Remove below acts on the
			// set it builds.
			base.RegisterExecutors();

			// For the slave, we need to ensure the New and NewFromTemplateExecutor are removed.
			if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
			{
				// Reached only when multiple servers are licensed and this server is not the
				// master. A single-server setup keeps both creation verbs.
				this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor.MenuID);
				this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor.MenuID);
			}
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor.MenuID);
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID);
			// The framework delete entry is taken out so the next line can register the
			// CHUIDFormat-specific DeleteExecutor under the same menu id.
			this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor.MenuID);

			// This executor compares the maximum CHUID length before and after deleting the
			// selected keys and shows a stronger warning if it would shrink. On any exception it
			// falls back to the base prompt.
			this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor.MenuID, new NextGen.Client.ClientComponents.CHUIDFormat.DeleteExecutor());
			this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor.MenuID, new LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor());
		}
		[ClientComponentEditUI]public System.Windows.Forms.Control ClientComponentEditUI
		{
			// A new control is built on every read, so no state carries over between edits.
			get { return new CHUIDFormat.CHUIDFormatEditControl(); }
		}
		#region Trace Utilities
		private void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
		{
			// Stays false for TraceLevel.Off, so such calls write nothing.
			bool shouldTrace = false;
			// TraceSwitch levels are cumulative: with the switch at Info, Info, Warning and Error
			// messages pass but Verbose does not.
			switch (level)
			{
				case TraceLevel.Info:
					shouldTrace = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					shouldTrace = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					shouldTrace = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					shouldTrace = _traceSwitch.TraceVerbose;
					break;
			}

			if (shouldTrace)
			{
				// Formatting uses the current culture, so numbers and dates in args follow the
				// user's locale.
				string traceText = string.Format(CultureInfo.CurrentCulture, format, args);
				Trace.WriteLine(traceText);
			}
		}

		private void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
		{
			bool shouldTrace = false;
			switch (level)
			{
				case TraceLevel.Info:
					shouldTrace = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					shouldTrace = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					shouldTrace = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					shouldTrace = _traceSwitch.TraceVerbose;
					break;
			}

			if (shouldTrace)
			{
				StringBuilder builder = new StringBuilder();
				foreach (object sourcePart in source)
				{
					// Parts are joined with no separator, so "Count=" and 3 give "Count=3". Each
					// part must be non-null, because ToString is called on it directly.
					builder.Append(sourcePart.ToString());
				}
				Trace.WriteLine(builder.ToString());
			}
		}
		#endregion
	}
}
