/*
 * Registers a client component for time zone objects whose default verb is the edit executor, then
 * trims the set of executors the base class supplies. RegisterExecutors lets the base populate
 * Executors and afterwards removes seven entries by their full type-name keys, so time zones get
 * no new, delete, add-to-group, view or template actions. Tracing goes through private helpers
 * that check the static TraceSwitch for the requested level and write to Trace only when that
 * level is enabled.
 */
using System;
using System.Diagnostics;
using System.Text;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.TimeZones
{
	/// <summary>
	/// Client component for time zone objects.
	/// </summary>
	[ClientComponentAttribute(typeof(LanneDex.CrossFire.Common.Objects.TimeZone),
												DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
												IconResourceName = "TimeZoneClientComponent",
												CategoryLevel = "Configuration")]
	public sealed class TimeZoneClientComponentClientComponent : PlatformClientComponent
	{
		// Non-auto-Localized strings
		private static TraceSwitch _traceSwitch = new TraceSwitch("TimeZoneClientComponentComponent", "TimeZoneClientComponentComponent Trace Switch");

		public TimeZoneClientComponentClientComponent()
		{
			XFTrace(TraceLevel.Verbose, "In TimeZoneClientComponentClientComponent constructor");
		}

		#region TimeZoneClientComponentClientComponent Members

		/// <summary>
		/// The base call comes first so that the removals below act on the executors it has just
		/// registered.
		/// </summary>
		public override void RegisterExecutors()
		{
			XFTrace(TraceLevel.Verbose, "In TimeZoneClientComponentClientComponent RegisterExecutors");
			base.RegisterExecutors();

			// Remove the executors that do not apply to time zones
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
		}

		#endregion

		#region Trace functions

		private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			bool traceLevelOK = false;
			// TraceLevel.Off, and any value outside the four cases, leaves traceLevelOK false, so
			// nothing is written.
			switch(level)
			{
				case TraceLevel.Info:
					traceLevelOK = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					traceLevelOK = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					traceLevelOK = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					traceLevelOK = _traceSwitch.TraceVerbose;
					break;
			}

			if(traceLevelOK)
			{
				string outputString;

				// Formatting runs only when the level is enabled; a format item past the end of
				// args, such as "{1}" with one argument, raises FormatException.
				outputString = string.Format(format, args);
				Trace.WriteLine(outputString);
			}
		}

		/// <summary>
		/// Joins each part's ToString output with no separator, so the parts "Count=" and 3 give
		/// "Count=3"; every part must be non-null because ToString is called on it directly.
		/// </summary>
		private void XFTrace(TraceLevel level, params Object[] source)
		{
			bool traceLevelOK = false;
			switch(level)
			{
				case TraceLevel.Info:
					traceLevelOK = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					traceLevelOK = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					traceLevelOK = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					traceLevelOK = _traceSwitch.TraceVerbose;
					break;
			}

			if(traceLevelOK)
			{
				StringBuilder builtString = new StringBuilder();

				foreach(Object sourcePart in source)
				{
					builtString.Append(sourcePart.ToString());
				}

				Trace.WriteLine(builtString.ToString());
			}
		}

		#endregion
	}
}
