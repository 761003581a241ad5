/*
 * Routes download actions to handlers that are registered per target property name and filtered by
 * allowed action type names. Handlers must be registered with AddCommandProcessingInfo before
 * ProcessCommand can dispatch to them, and registering the same property name again replaces the
 * earlier entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class CommandProcessHelper
    {
        private readonly ILog _log;
        private readonly Dictionary<string, ProcessingInfo> _actionInfoDict;

        public CommandProcessHelper()
        {
            _log = Loggers.Download;
            _actionInfoDict = new Dictionary<string, ProcessingInfo>();
        }

        /// <summary>
        /// Supported names are matched by exact string equality, so a handler registered with no
        /// action type names never runs.
        /// </summary>
        public void AddCommandProcessingInfo(string propertyName, Action<DownloadRequiredAction, IDownloader> processAction, params string[] supportedActionTypeNames)
        {
            _actionInfoDict[propertyName] = new ProcessingInfo {ProcessAction = processAction, SupportedActionTypeNames = supportedActionTypeNames};
        }

        public void ProcessCommand(DownloadRequiredAction action, IDownloader downloader)
        {
            var targetPropertyName = action.ActionTargetPropertyName;
            // Actions without a target property are ignored and nothing is logged.
            if (string.IsNullOrEmpty(targetPropertyName))
            {
                return;
            }

            if (_actionInfoDict.TryGetValue(targetPropertyName, out var processingInfo))
            {
                if (processingInfo.SupportedActionTypeNames.Contains(action.ActionTypeName))
                {
                    // A handler exception is logged by its message only and then swallowed, so it
                    // does not reach the caller.
                    try
                    {
                        processingInfo.ProcessAction(action, downloader);
                    }
                    catch (Exception exc)
                    {
                        _log.Error(exc.Message);
                    }
                }
                else
                {
                    // DataObject may be null, and then the message starts with no type name.
                    _log.Info(action.DataObject?.GetType().Name + " command download processor does not support action '" + action.ActionTypeName + "'");
                }
            }
            else
            {
                _log.Info(action.DataObject?.GetType().Name + " command download processor could not process state status '" + action.ActionTargetPropertyName + "'");
            }
        }

        private class ProcessingInfo
        {
            public Action<DownloadRequiredAction, IDownloader> ProcessAction { get; set; }
            public string[] SupportedActionTypeNames { get; set; }
        }
    }
}
