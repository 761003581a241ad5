/*
 * Declares a level-based log: an ErrorLogger, four Is flags for Error, Warning, Info and Debug,
 * and one writer call per level, with message and exception forms for Error and Warning.
 */
using LanneDex.CrossFire.Common.Core;
using System.Diagnostics;
using System;

namespace JALBERIO.CCURE9000.P2000.Integration.Driver.Shared
{
    public interface ILog
    {
        ErrorLogger Logger { get; }
        bool IsError { get; }
        bool IsWarning { get; }
        bool IsInfo { get; }
        bool IsDebug { get; }
        void Error(string message);
        void Error(Exception exception);
        /// <summary>
        /// Warnings default to also going to the Windows event log.
        /// </summary>
        void Warning(string message, bool writeToWinEventLog = true);
        void Warning(Exception exception, bool writeToWinEventLog = true);
        /// <summary>
        /// Info defaults to not going to the Windows event log.
        /// </summary>
        void Info(string message, bool writeToWinEventLog = false);
        void Debug(string message);
    }
}
