using System;
using System.Diagnostics;
using System.Threading;

namespace LanneDex.NextGen.Client.ClientComponents
{
    /// <summary>
    /// This class is used to print TRACE information.
    /// </summary>
    public class IntellexClientTrace
    {
        #region Public Attributes

        /// <summary>
        /// This Traceswitch is used to control the print out level.
        /// </summary>
        public static readonly TraceSwitch traceSwitch = new TraceSwitch("IntellexClientComponent", "Intellex ClientComponent TraceSwitch");
        #endregion

        #region Private Attributes

        /// <summary>
        /// Print format constant.
        /// </summary>
        private const string format = "[{0:yy-MM-dd HH:mm:ss.fff}][{1}] ClientComponent: {2}";
        #endregion

        #region Constructors
        /// <summary>
        /// Static constructor.
        /// </summary>
        static IntellexClientTrace()
        {
            // set default trace level to error        
            traceSwitch.Level = TraceLevel.Error;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This is a method to transform target object to a string with standard format for trace.
        /// </summary>
        /// <param name="value">target object</param>
        /// <returns>formatted string</returns>
        private static string Transform(object value)
        {
            // Time stamps use local time with millisecond precision, and the thread id separates
            // lines written by concurrent callers.
            return string.Format(format, DateTime.Now, Thread.CurrentThread.ManagedThreadId, value);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// This method is used to print a verbose level trace.
        /// </summary>
        /// <param name="value">print object</param>
        public static void WriteLine(object value)
        {
            string transValue = Transform(value);
            // This overload writes only at the Verbose switch level, so under the default Error
            // level it writes nothing.
            Trace.WriteLineIf(traceSwitch.TraceVerbose, transValue);
        }

        /// <summary>
        /// This method is used to print the trace with specific trace level.
        /// </summary>
        /// <param name="value">print object</param>
        /// <param name="traceLevel">print trace level</param>
        public static void WriteLine(object value, TraceLevel traceLevel)
        {
            string transValue = Transform(value);
            // TraceLevel values rise from Off (0) through Error (1) to Verbose (4), so a line is
            // written when its level is at or below the switch. With the switch at Error, Error
            // passes and Warning (2) is dropped.
            Trace.WriteLineIf(traceLevel <= traceSwitch.Level, transValue);
        }
        #endregion
    }
}
