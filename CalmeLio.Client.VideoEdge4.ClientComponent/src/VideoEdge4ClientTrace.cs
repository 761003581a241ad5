using System;
using System.Diagnostics;
using System.Threading;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    //This file helps you to turn on trace
    //On PC with installed Crossfire, run regedit
    //Find the following key:
    //HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\LanneDex\CrossFire\1.0.0.0\Tracing
    //Create a DWORD value named "VideoEdge4ClientComponent" and set it to 4
    //Run DebugView as administrator, you will see the trace once your assembly is loaded by the application
    //If your switch is off, trace will not be shown in DebugView
    //Put the App.config file next to the assembly when testing your code 
    //In case your App.config not found, this means your switch is off (that is, trace will never show)
    public class VideoEdge4ClientTrace
    {
        /// <summary>
        /// Fields are the timestamp, the managed thread id and the message; the two-digit year
        /// keeps each prefix short.
        /// </summary>
        private const string _format = "[{0:yy-MM-dd HH:mm:ss.fff}][{1}] ClientComponent: {2}";
        public static readonly TraceSwitch _traceSwitch = new TraceSwitch
            ("VideoEdge4ClientComponent", "VideoEdge4 ClientComponent TraceSwitch");

        static VideoEdge4ClientTrace()
        {
            // Raises the level to Error when the switch read from configuration is off, and keeps
            // any higher configured level.
            if (_traceSwitch.Level == TraceLevel.Off)
                _traceSwitch.Level = TraceLevel.Error;
        }

        private static string Transform(object value)
        {
            return String.Format(_format, DateTime.Now, Thread.CurrentThread.ManagedThreadId, value);
        }

        public static void WriteLine(object value)
        {
            var message = Transform(value);
            // Verbose-only output, so these messages are written only when the switch is set to
            // Verbose.
            Trace.WriteLineIf(_traceSwitch.TraceVerbose, message);
        }

        public static void WriteLine(object value, TraceLevel traceLevel)
        {
            var message = Transform(value);
            // TraceLevel runs Off=0 up to Verbose=4, so a message goes out when its level is at or
            // below the switch level; Error (1) passes at the default, Warning (2) does not.
            Trace.WriteLineIf((int)traceLevel <= (int)_traceSwitch.Level, message);
        }
    }
}
