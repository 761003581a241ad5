/*
 * Declares the client component for the ApcI8InputBoard security object, following the same
 * pattern as the other board components here. Its attribute ties it to that object type with an
 * edit executor as default verb. On registration it keeps the base executors except three view
 * commands and adds two maintenance-mode commands; its edit UI is an ApcI8InputBoardEditControl.
 * Tracing goes through two private helpers that consult a static switch named
 * ApcI8InputBoardComponent before writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.LogMessageFormats;

namespace LanneDex.NextGen.Client.ClientComponents.ApcI8InputBoardComponent
{
[ClientComponentAttribute(typeof(LanneDex.NextGen.Common.SecurityObjects.ApcI8InputBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ApcI8Inputboard1", CategoryLevel = "Hardware|apCAndiStar|apC")]
	public sealed class ApcI8InputBoardClientComponent : ProductClientComponent
	{
		public ApcI8InputBoardClientComponent()
		{
			// Runs at Verbose, so the line appears only when the switch level is Verbose;
			// _traceSwitch is static and already initialised by the time the constructor runs.
			XFTrace(TraceLevel.Verbose,
				"In ApcI8InputBoardClientComponent constructor");
		}
		
		public override void RegisterExecutors()
		{
			XFTrace(TraceLevel.Verbose,
				"In ApcI8InputBoardClientComponent RegisterExecutors");
			
			base.RegisterExecutors();
			
			// Remove these commands from right click menu
						Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
						Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
						Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
		
			
			
			// Add button Commands
			Executors.Add(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor).FullName,
				new LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor());

			// Both maintenance executors are keyed by typeof(...).FullName, the
			// namespace-qualified type name, which is the same form as the string keys removed
			// above.
			Executors.Add(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor).FullName,
				new LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor());
			
		}

				
		#region Edit Control
		[ClientComponentEditUI()]
		public Control ClientComponentEditUI
		{
			get
			{
				return new ApcI8InputBoardEditControl();
			}
		}
		#endregion
		
		#region Client Component Trace
		static TraceSwitch _traceSwitch = new TraceSwitch("ApcI8InputBoardComponent", "ApcI8InputBoardComponent Trace Switch");

		/// <summary>
		/// Trace a formatted string at the designated level.
		/// </summary>
		/// <param name="level">TraceLevel</param>
		/// <param name="format">Format of trace string</param>
		/// <param name="args">arguments for the format</param>
		private static void XFFormattedTrace(System.Diagnostics.TraceLevel level,  String format, params object[] args)
		{
			// Stays false for any level without a case, including TraceLevel.Off, so the method
			// writes nothing unless the switch flag for that level is set.
			bool traceLevelEnabled = false;
			switch (level)
			{
				case System.Diagnostics.TraceLevel.Info:
					traceLevelEnabled = _traceSwitch.TraceInfo;
					break;
				case System.Diagnostics.TraceLevel.Warning:
					traceLevelEnabled = _traceSwitch.TraceWarning;
					break;
				case System.Diagnostics.TraceLevel.Error:
					traceLevelEnabled = _traceSwitch.TraceError;
					break;
				case System.Diagnostics.TraceLevel.Verbose:
					traceLevelEnabled = _traceSwitch.TraceVerbose;
					break;
			}

			if (traceLevelEnabled)
			{
				// Formatting is done only after the level check, so disabled calls do no string
				// work. InvariantCulture keeps numbers and dates in the same form on every
				// machine. For example, format "{0} of {1}" with args 3 and 8 yields "3 of 8"; a
				// placeholder beyond the supplied args throws FormatException.
				String traceStr = String.Format(CultureInfo.InvariantCulture, format, args);
				Trace.WriteLine(traceStr);
			}
		}

		/// <summary>
		/// Trace variable length list of Strings.
		/// </summary>
		/// <param name="level">TraceLevel</param>
		/// <param name="source">Variable length list of Strings</param>
		private static void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
		{
			bool traceLevelEnabled = false;
			switch (level)
			{
				case System.Diagnostics.TraceLevel.Info:
					traceLevelEnabled = _traceSwitch.TraceInfo;
					break;
				case System.Diagnostics.TraceLevel.Warning:
					traceLevelEnabled = _traceSwitch.TraceWarning;
					break;
				case System.Diagnostics.TraceLevel.Error:
					traceLevelEnabled = _traceSwitch.TraceError;
					break;
				case System.Diagnostics.TraceLevel.Verbose:
					traceLevelEnabled = _traceSwitch.TraceVerbose;
					break;
			}

			if (traceLevelEnabled)
			{
				System.Text.StringBuilder traceStr = new System.Text.StringBuilder();
				
				foreach (object obj in source)
				{
					// Each element is turned into text and appended in order with no separator;
					// elements must be non-null since ToString is called on each.
					traceStr.Append(obj.ToString());
				}

				Trace.WriteLine(traceStr.ToString());
			}
		}		
		#endregion		
	}
}
