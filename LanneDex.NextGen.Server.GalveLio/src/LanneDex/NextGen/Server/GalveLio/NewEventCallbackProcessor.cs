/*
 * Dispatches each incoming log entry to a handler chosen by its code, where every handler is built
 * once in the constructor and bound to the same DSR GUID. The constructor fills a fixed table and
 * Process only reads it, so the mapping does not change after construction. A code missing from
 * the table falls through to a warning instead of an error. Codes that are listed against
 * IgnoreLogCodeProcessor are still routed and never reach that warning. The change notifier and
 * initializer go only to the processors whose constructors take them.
 */
using System;
using System.Collections.Generic;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Routes each gateway log entry to the processor for its log code; several codes share one
    /// processor.
    /// </summary>
    public class NewEventCallbackProcessor
    {
        /// <summary>
        /// Filled only in the constructor. Values repeat across keys, so one processor instance can
        /// serve several codes, and any state it keeps is shared between those codes.
        /// </summary>
        private readonly Dictionary<LogCode, LogCodeProcessor> _processors;

        public NewEventCallbackProcessor(Guid dsrGuid, IChangeNotifier changeNotifier, Initializer initializer)
        {
            // Shared instances are created once here so that the same object handles every code
            // assigned to it below. For example, the three ACCESS_GRANTED variants all go to
            // grantedProcessor, and the thirteen ACCESS_DENIED variants all go to deniedProcessor.
            var grantedProcessor = new AccessGrantedProcessor(dsrGuid, initializer, changeNotifier);
            var deniedProcessor = new AccessDeniedProcessor(dsrGuid, initializer, changeNotifier);
            // This is the IgnoreLogCodeProcessor, mapped to eleven codes below. One of them is
            // ACCESS_GRANTED_NOTIFY, which therefore does not reach grantedProcessor.
            var logCodeProcessor = new IgnoreLogCodeProcessor(dsrGuid);
            // The timed, plain and user passage mode codes share this instance, while MODE_NORMAL
            // gets its own processor built without the change notifier.
            var modePassageProcessor = new ModePassageProcessor(dsrGuid, initializer,changeNotifier);
            var modeNormalProcessor = new ModeNormalProcessor(dsrGuid, initializer);
            // The initializer uses the indexer, so a duplicated key would silently overwrite the
            // earlier entry instead of throwing as Add would.
            _processors = new Dictionary<LogCode, LogCodeProcessor>
            {
                [LogCode.MISSED_CALLBACKS_FROM_DSR] = new MissedCallbacksProcessor(dsrGuid, changeNotifier),
                [LogCode.LOG_RETRIEVED] = new LogRetrievedProcessor(dsrGuid, changeNotifier),
                [LogCode.DOOR_BOLTTHROWN] = new DeadboltThrownProcessor(dsrGuid),
                [LogCode.DOOR_BOLTRETRACTED] = new DeadboltRetractedProcessor(dsrGuid),
                [LogCode.ACCESS_DENIED] = deniedProcessor,
                [LogCode.ACCESS_DENIED_INVALID_PIN] = deniedProcessor,
                [LogCode.ACCESS_DENIED_SCHEDULE] = deniedProcessor,
                [LogCode.ACCESS_DENIED_LOCKOUT] = deniedProcessor,
                [LogCode.ACCESS_DENIED_BOLTED] = deniedProcessor,
                [LogCode.ACCESS_DENIED_EXPIRED] = deniedProcessor,
                [LogCode.ACCESS_DENIED_BUSY] = deniedProcessor,
                [LogCode.ACCESS_DENIED_SUSPENDED] = deniedProcessor,
                [LogCode.ACCESS_DENIED_PANIC] = deniedProcessor,
                [LogCode.ACCESS_DENIED_PASSAGE] = deniedProcessor,
                [LogCode.ACCESS_DENIED_PRIVACY] = deniedProcessor,
                [LogCode.ACCESS_DENIED_NOTACTIVATED] = deniedProcessor,
                [LogCode.ACCESS_DENIED_DEACTIVATED] = deniedProcessor,
                [LogCode.ACCESS_GRANTED] = grantedProcessor,
                [LogCode.ACCESS_GRANTED_DEADBOLT_OVERRIDE] = grantedProcessor,
                [LogCode.ACCESS_GRANTED_ONE_TIME_USER] = grantedProcessor,
                [LogCode.COMMUNICATION_START] = logCodeProcessor,
                [LogCode.COMMUNICATION_END] = logCodeProcessor,
                [LogCode.LOG_LOGCLEARED] = logCodeProcessor,
                [LogCode.CLOCK_DATETIMESET] = logCodeProcessor,
                [LogCode.ACCESS_GRANTED_NOTIFY] = logCodeProcessor,
                [LogCode.ACCESS_KEYOVERRIDE] = logCodeProcessor,
                [LogCode.ACCESS_INVALIDENTRY] = logCodeProcessor,
                [LogCode.COMMUNICATION_TIMEOUT] = logCodeProcessor,
                [LogCode.NVRAM_CLEAR] = logCodeProcessor,
                [LogCode.FIRMWARE_TAMPERED] = logCodeProcessor,
                [LogCode.NVRAM_CHECKSUM] = logCodeProcessor,
                [LogCode.ACCESS_GRANTED_REMOTEUNLOCK] = new RemoteUnlockProcessor(dsrGuid),
                [LogCode.ACCESSPOINT_RXHELD] = new AccessPointRxHeldProcessor(dsrGuid),
                [LogCode.MODE_SECURED] = new ModeSecuredProcessor(dsrGuid),
                [LogCode.MODE_NORMAL] = modeNormalProcessor,
                [LogCode.MODE_PASSAGE_TIMED] = modePassageProcessor,
                [LogCode.MODE_PASSAGE] = modePassageProcessor,
                [LogCode.MODE_PASSAGE_USER] = modePassageProcessor,
                [LogCode.MODE_PANIC] = new ModePanicProcessor(dsrGuid),
                [LogCode.MODE_PANIC_END] = new ModePanicEndProcessor(dsrGuid),
                [LogCode.DOOR_HELD] = new DoorHeldProcessor(dsrGuid),
                [LogCode.DOOR_OPEN] = new DoorOpenProcessor(dsrGuid),
                [LogCode.DOOR_CLOSE] = new DoorCloseProcessor(dsrGuid),
                [LogCode.DOOR_FORCED] = new DoorForcedProcessor(dsrGuid)
                
            };
        }

        /// <summary>
        /// Dispatch is a single lookup on logEntry.code, so a null logEntry throws here before any
        /// lookup.
        /// </summary>
        public void Process(LogEntry logEntry)
        {
            // An unknown code leaves processor null instead of throwing.
            _processors.TryGetValue(logEntry.code, out var processor);

            if (processor != null)
            {
                processor.Process(logEntry);
            }
            else
            {
                // Checking IsWarning first avoids building the interpolated message when warnings
                // are off. A null origin prints as an empty origin id.
                if (Loggers.Upload.IsWarning)
                {
                    Loggers.Upload.Warning($"Assa Abloy service received message that contains command {logEntry.code} from {logEntry.origin?.originId} but does not know how to process.", true);
                }
            }
        }
    }
}
