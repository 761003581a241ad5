/*
 * Tracing helpers for this component. Each method checks the requested level against one static
 * TraceSwitch shared by all instances and, only if that level is enabled, writes a single line
 * through Trace. The constructor and RegisterExecutors in the other part of the class call XFTrace
 * at Verbose level.
 */
using System;
using System.Diagnostics;
using System.Text;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    partial class VictorRecurringScheduleClientComponent
    {
        /// <summary>
        /// The switch name is the key that sets its level in configuration; a switch set to Info
        /// enables Info, Warning and Error but not Verbose.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("VictorRecurringScheduleClientComponent", "VictorRecurringScheduleClientComponent Trace Switch");

        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // TraceLevel.Off, or any level not listed below, leaves this false, so nothing is
            // written.
            bool doTrace = false;
            switch(level)
            {
                 case TraceLevel.Info:
                        doTrace = _traceSwitch.TraceInfo;
                        break;
                 case TraceLevel.Warning:
                        doTrace = _traceSwitch.TraceWarning;
                        break;
                        case TraceLevel.Error:
                        doTrace = _traceSwitch.TraceError;
                        break;
                        case TraceLevel.Verbose:
                        doTrace = _traceSwitch.TraceVerbose;
                        break;
            }

            if(doTrace)
            {
              // Arguments are substituted by position, e.g. "{0} of {1}" with 2 and 5 gives "2 of
              // 5".
              string msg = String.Format(format, args);
              Trace.WriteLine(msg);
            }
        }

        private void XFTrace(TraceLevel level, params Object[] source) 
        {
            bool doTrace = false;
            switch(level) {
                 case TraceLevel.Info: doTrace = _traceSwitch.TraceInfo; break;
                 case TraceLevel.Warning:  doTrace = _traceSwitch.TraceWarning; break;
                 case TraceLevel.Error: doTrace = _traceSwitch.TraceError; break;
                 case TraceLevel.Verbose: doTrace = _traceSwitch.TraceVerbose; break;
            }

            if(doTrace)
            {
                StringBuilder sb = new StringBuilder();
                // Parts are joined with no separator, so ("In ", "ctor") writes "In ctor".
                foreach (Object o in source) 
                {
                    sb.Append(o.ToString());
                }
                Trace.WriteLine(sb.ToString());
            }
        }
   }
}
