/*
 * Keeps one poller per door service router, keyed by GUID, and each poller runs a
 * System.Timers.Timer that calls the management client's getStatus. Start must run first: it hooks
 * the change notifier's availability and download-required events. Created builds a poller from
 * the DSR cache, Enabled and Disabled resume or halt it, and Deleted disposes and removes it.
 * Changes to IPAddress, PortNumber or PollPeriod are copied into the existing poller. Pollers
 * report results back as came-online and communication-fail notifications on the same notifier,
 * and Stop unhooks the events and disposes and clears every poller.
 */
using System;
using System.Collections.Concurrent;
using System.Timers;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Creates poll timer for each available cached DSR to poll for status
    /// </summary>
    public class PollService
    {
        private readonly ConcurrentDictionary<Guid, DsrPoller> _dsrPollers;
        private readonly IChangeNotifier _changeNotifier;

        public PollService(IChangeNotifier changeNotifier)
        {
                _changeNotifier = changeNotifier;
                _dsrPollers = new ConcurrentDictionary<Guid, DsrPoller>();
        }

        public void Start()
        {
            _changeNotifier.DsrAvailabilityChanged += DsrAvailabilityChanged;
            _changeNotifier.DownloadRequiredChange += DsrChanged;
        }

        public void Stop()
        {
            _changeNotifier.DsrAvailabilityChanged -= DsrAvailabilityChanged;
            _changeNotifier.DownloadRequiredChange -= DsrChanged;

            // Dispose all
            foreach (DsrPoller poller in _dsrPollers.Values)
            {
                poller.Dispose();
            }

            // Clearing after disposal means a later Created event builds a fresh poller instead of
            // finding a disposed one.
            _dsrPollers.Clear();
        }

        private void DsrAvailabilityChanged(object sender, DsrAvailabilityEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            switch (e.AvailabilityStatus)
            {
                case DsrAvailabilityStatus.Deleted:
                    if (_dsrPollers.TryRemove(e.DsrGuid, out DsrPoller poller))
                    {
                        poller.Dispose();
                    }
                    break;
                case DsrAvailabilityStatus.Enabled:
                    // Enabled only resumes an existing poller; if no Created event built one for
                    // this GUID, nothing is polled.
                    if (_dsrPollers.TryGetValue(e.DsrGuid, out DsrPoller enabledPoller))
                    {
                        enabledPoller.StartPolling();
                    }
                    break;
                case DsrAvailabilityStatus.Created:
                        // Created is ignored when a poller already exists or when the DSR is not
                        // cached yet. The constructor starts the timer, so polling begins about
                        // one second later without any Enabled event.
                        if (!_dsrPollers.TryGetValue(e.DsrGuid, out poller))
                        {
                                var dsr = CacheManager.Dsr.Get(e.DsrGuid);
                                if (dsr != null)
                                {
                                    poller = new DsrPoller(dsr, _changeNotifier);
                                    _dsrPollers[dsr.GUID] = poller;
                                }
                        }
                    break;
                case DsrAvailabilityStatus.Disabled:
                    if (_dsrPollers.TryGetValue(e.DsrGuid, out DsrPoller disabledPoller))
                    {
                        disabledPoller.StopPolling();
                    }
                    break;
            }
        }

        private void DsrChanged(object sender, DownloadRequiredAction e)
        {
            // Only DoorServiceRouter objects whose action carries ObjectChangedEventArgs are
            // considered.
            var dsr = e?.DataObject as DoorServiceRouter;
            if (dsr == null)
            {
                return;
            }

            if (!(e.Action is ObjectChangedEventArgs objectChangedEventArgs))
            {
                return;
            }

            // Changes to any other property, including Name, leave the poller untouched.
            if (objectChangedEventArgs.Contains("IPAddress") || objectChangedEventArgs.Contains("PortNumber") || objectChangedEventArgs.Contains("PollPeriod"))
            {
                if (_dsrPollers.TryGetValue(dsr.GUID, out DsrPoller poller))
                {
                    poller.PollingParametersChanged(dsr.IPAddress, dsr.PortNumber, dsr.PollPeriod);
                }
            }
        }

        /// <summary>
        /// Polls one DSR and tracks whether it is online. Each elapsed handler stops the timer,
        /// polls, then restarts it with the next interval, so a slow getStatus call does not stack
        /// further polls.
        /// </summary>
        private class DsrPoller : IDisposable
        {
            private readonly IChangeNotifier _changeNotifier;
            private readonly Timer _pollTimer;
            /// <summary>
            /// Used as the first-poll delay in milliseconds and also as the seconds-to-milliseconds
            /// multiplier for PollPeriod. For example, a PollPeriod of 30 gives 30000 ms.
            /// </summary>
            private const int PollTimerInitialDelayBeforeElapsed = 1000;
            /// <summary>
            /// Interval used while the DSR is offline, or has never answered, regardless of
            /// PollPeriod.
            /// </summary>
            private const int PollPeriodWhenDsrCommFail = 15000;

            private int _dsrPollPeriod;
            private readonly Guid _dsrGuid;
            private string _dsrIPAddress;
            private string _dsrName;
            private int _dsrPortNumber;
            private bool _currentlyOnline;
            /// <summary>
            /// Forces a notification after the first poll even when the state did not change, so
            /// listeners always learn the starting state.
            /// </summary>
            private bool _firstPoll;

            private bool _disposed;
            private bool _stopped;

            public DsrPoller(DoorServiceRouter dsr, IChangeNotifier changeNotifier)
            {
                _changeNotifier = changeNotifier;
                _dsrPollPeriod = dsr.PollPeriod * PollTimerInitialDelayBeforeElapsed ;
                _dsrGuid = dsr.GUID;
                _dsrIPAddress = dsr.IPAddress;
                _dsrName = dsr.Name;
                _dsrPortNumber = dsr.PortNumber;
                _firstPoll = true;
                _pollTimer = new Timer(PollTimerInitialDelayBeforeElapsed);
                _pollTimer.Elapsed += PollTimerElapsed;
                _pollTimer.Start();
            }

            private void PollTimerElapsed(object sender, ElapsedEventArgs e)
            {
                OnlineSince pollResult = null;

                try
                {
                    _pollTimer.Stop();
                    // The timer is stopped before the call so it cannot fire again while getStatus
                    // is in flight. Any exception leaves pollResult null and counts as a failed
                    // poll.
                    pollResult = AAServices.GetManagementClient(_dsrGuid, _dsrName, _dsrIPAddress, _dsrPortNumber).getStatus();
                }
                catch (Exception ex)
                {
                    Loggers.Poll.Warning("AAL-W7250: " + ex.Message, false);
                }
                finally
                {
                    if (Loggers.Poll.IsDebug)
                    {
                        var dsrCache = CacheManager.Dsr.Get(_dsrGuid);
                        Loggers.Poll.Debug(
                            _dsrGuid,
                            pollResult == null ? $"Polled DSR '{dsrCache?.Name}'   Failed" : $"Polled DSR '{dsrCache?.Name}'   OK");
                    }

                    // A success while offline raises came-online and clears _firstPoll, so if the
                    // very first poll succeeds, only came-online is raised.
                    if (pollResult != null && !_currentlyOnline)
                    {
                        _firstPoll = false;
                        _currentlyOnline = true;
                        _changeNotifier.OnDsrCameOnline(_dsrGuid);
                    }
                    // A failure raises comm-fail on the first poll or when the DSR was online. For
                    // example, a failing first poll (_firstPoll true, _currentlyOnline false)
                    // raises it once, and later failures stay silent until the DSR comes online
                    // again.
                    if (_firstPoll || (pollResult == null && _currentlyOnline))
                    {
                        _firstPoll = false;
                        _currentlyOnline = false;
                        _changeNotifier.OnDsrCommunicationFail(_dsrGuid);
                    }
                    // Reschedules only while active. Online with PollPeriod 30 waits 30000 ms;
                    // offline waits 15000 ms.
                    if (!_disposed && !_stopped)
                    {
                        _pollTimer.Interval = _currentlyOnline ? _dsrPollPeriod : PollPeriodWhenDsrCommFail;
                        _pollTimer.Start();
                    }
                }
            }

            public void Dispose()
            {
                _disposed = true;
                _pollTimer.Dispose();
            }

            /// <summary>
            /// Resets to a fresh first poll one second out. Because StopPolling cleared
            /// _currentlyOnline without notifying, the next result always raises came-online or
            /// comm-fail.
            /// </summary>
            public void StartPolling()
            {
                _firstPoll = true;
                _pollTimer.Interval = PollTimerInitialDelayBeforeElapsed;
                _stopped = false;
                _pollTimer.Start();
            }

            public void StopPolling()
            {
                _stopped = true;
                _pollTimer.Stop();
                _currentlyOnline = false;
            }

            /// <summary>
            /// The new period is stored here but only applied when the next poll reschedules, so
            /// the wait already pending keeps its old interval.
            /// </summary>
            public void PollingParametersChanged(string ipAddress, int portNumber, int pollPeriod)
            {
                _dsrPollPeriod = pollPeriod * PollTimerInitialDelayBeforeElapsed;
                _dsrIPAddress = ipAddress;
                _dsrPortNumber = portNumber;
            }
        }
    }
}
