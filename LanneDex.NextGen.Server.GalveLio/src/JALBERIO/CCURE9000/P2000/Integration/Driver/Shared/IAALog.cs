/*
 * Adds overloads that also take an optional dsr Guid to ILog's warning, info and debug calls, plus
 * calls to add a Guid filter or remove every filter.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.Integration.Driver.Shared
{
    public interface IAALog : ILog
    {
        /// <summary>
        /// Warnings default to also writing to the Windows event log.
        /// </summary>
        void Warning(Guid? dsrGuid, string message, bool writeToWinEventLog = true);
        void Warning(Guid? dsrGuid, Exception exception, bool writeToWinEventLog = true);
        void Info(Guid? dsrGuid, string message, bool writeToWinEventLog = false);
        void Debug(Guid? dsrGuid, string message);

        void AddFilter(Guid dsrGuid);
        void RemoveAllFilters();
    }
}
