/*
 * Sends driver log messages to one of two sinks: an ErrorLogger, or System.Diagnostics.Trace
 * filtered by a TraceSwitch level. Error calls always go to the ErrorLogger. Warning and Info
 * calls go to the ErrorLogger when writeToWinEventLog is true. When that flag is false, they are
 * traced instead. A single call never reaches both sinks.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.Integration.Driver.Shared
{
    public class Log : ILog
    {

        #region Constructors
        public Log(string integrationName)
        {
            // The initializer runs after the TraceSwitch constructor, so the level is Error
            // whatever configuration supplied. Warnings, info and debug text are therefore only
            // traced once something raises Level. A null name becomes an empty switch name.
            TraceSwitch = new TraceSwitch(integrationName ?? "", integrationName + " Logger")
            {
                Level = TraceLevel.Error
            };

            Logger = new ErrorLogger(true);
        }

        public Log(TraceSwitch traceSwitch)
        {
            TraceSwitch = traceSwitch;

            // Unlike the other constructor, this one sets the logger's Source to the switch's
            // display name.
            Logger = new ErrorLogger(true)
            {
                Source = TraceSwitch.DisplayName
            };
        }
        #endregion Constructors

        #region Properties

        public ErrorLogger Logger { get; }

        public TraceSwitch TraceSwitch { get; }
        #endregion Properties

        #region Methods

        public void Error(string message)
        {
            Logger.WriteLogEntry(message, EventLogEntryType.Error);
        }

        public void Error(Exception exception)
        {
            Logger.WriteLogEntry(exception, EventLogEntryType.Error);
        }

        public void Warning(string message, bool writeToWinEventLog = true)
        {
            if (writeToWinEventLog)
            {
                Logger.WriteLogEntry(message, EventLogEntryType.Warning);
            }

            // The trace level is checked only on this branch, so with the default of true a
            // warning is logged even when the switch is Off.
            if (writeToWinEventLog == false && TraceSwitch.TraceWarning)
            {
                Trace.WriteLine(message);
            }
        }

        public void Warning(Exception exception, bool writeToWinEventLog = true)
        {
            if (writeToWinEventLog)
            {
                Logger.WriteLogEntry(exception, EventLogEntryType.Warning);
            }

            if (writeToWinEventLog == false && TraceSwitch.TraceWarning)
            {
                Trace.WriteLine(exception);
            }
        }

        public void Info(string message, bool writeToWinEventLog = false)
        {
            if (writeToWinEventLog)
            {
                Logger.WriteLogEntry(message, EventLogEntryType.Information);
            }

            // Info defaults to tracing only, the reverse of Warning's default.
            if (writeToWinEventLog == false && TraceSwitch.TraceInfo)
            {
                Trace.WriteLine(message);
            }
        }

        public void Debug(string message)
        {
            if (TraceSwitch.TraceVerbose)
            {
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// These report the switch levels only; Error writes to the ErrorLogger regardless of
        /// IsError.
        /// </summary>
        public bool IsError => TraceSwitch.TraceError;

        public bool IsWarning => TraceSwitch.TraceWarning;

        public bool IsInfo => TraceSwitch.TraceInfo;

        public bool IsDebug => TraceSwitch.TraceVerbose;

        #endregion Methods
    }
}
