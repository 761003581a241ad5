/*
 * Processes one guard-tour checkpoint event inside a workflow. Execute reads the tour, the stop,
 * the event flags, the tour start time and the guard, then classifies the event into a
 * GuardTourStopStatus. It returns true when that status counts as an error. SetStopStatus works
 * out the status from the flags and the time elapsed since the start, and writes it onto the stop
 * object through the data service. UpdateTourStatus then passes the result to
 * SetGuardTourStatus.SetTourStatus to update the tour's status and its duress and error flags, and
 * the stop is journaled last.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    /// <summary>
    /// Bit flags describing what happened at a stop, and several may be combined. NoStop (zero)
    /// sets no bit, which leaves the stop status Unknown in SetStopStatus.
    /// </summary>
    [Flags]
    public enum TourStopFlags
    {
        NoStop=0x00,
        Admit=0x01,
        AdmitUnused=0x02,
        Duress=0x04,
        IncorrectStopInSequentialTour=0x08,
        Input=0x10
    }

    [CrossFireActivity("CCURE")]
    public sealed class ProcessGuardTourStop : CodeActivity<bool>, INotifyPropertyChanged
    {
        /// <summary>
        /// Event used by the PropertyGrid to identifies the properties that have changed in the UI
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; every argument setter calls it
        /// with its own property name.
        /// </summary>
        internal void NotifyChanged(string property)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Each argument field starts as an empty InArgument, so the getter never returns null
        /// before a binding is assigned.
        /// </summary>
        private InArgument<GuardTour> _tour = new InArgument<GuardTour>();
        [RequiredArgument]
        public InArgument<GuardTour> Tour
        {
            get { return _tour; }

            set
            {
                _tour = value;
                NotifyChanged("Tour");
            }
        }

        private InArgument<GuardTourStop> _stop = new InArgument<GuardTourStop>();
        [RequiredArgument]
        public InArgument<GuardTourStop> Stop
        {
            get { return _stop; }

            set
            {
                _stop = value;
                NotifyChanged("Stop");
            }
        }

        private InArgument<TourStopFlags> _stopFlags = new InArgument<TourStopFlags>();
        [RequiredArgument]
        public InArgument<TourStopFlags> StopFlags
        {
            get { return _stopFlags; }

            set
            {
                _stopFlags = value;
                NotifyChanged("StopFlags");
            }
        }

        private InArgument<DateTime> _startTime = new InArgument<DateTime>();
        [RequiredArgument]
        public InArgument<DateTime> StartTime
        {
            get { return _startTime; }

            set
            {
                _startTime = value;
                NotifyChanged("StartTime");
            }
        }

        private InArgument<Personnel> _guard = new InArgument<Personnel>();
        [RequiredArgument]
        public InArgument<Personnel> Guard
        {
            get { return _guard; }

            set
            {
                _guard = value;
                NotifyChanged("Guard");
            }
        }

        /// <summary>
        /// Optional, unlike the other arguments; only when it is true can UpdateTourStatus change
        /// the tour's status.
        /// </summary>
        private InArgument<bool> _isFirstStop = new InArgument<bool>();
        [DefaultValue(false)]
        public InArgument<bool> IsFirstStop
        {
            get { return _isFirstStop; }

            set
            {
                _isFirstStop = value;
                NotifyChanged("IsFirstStop");
            }
        }

        private InArgument<List<GuardTourStop>> _remainingStops = new InArgument<List<GuardTourStop>>();
        [RequiredArgument]
        public InArgument<List<GuardTourStop>> RemainingStops
        {
            get { return _remainingStops; }

            set
            {
                _remainingStops = value;
                NotifyChanged("RemainingStops");
            }
        }


        /// <summary>
        /// Returns true only for CheckedInEarly, CheckedInLate, OutOfSequence or NotReachedOnTime,
        /// and SetStopStatus itself never produces NotReachedOnTime.
        /// </summary>
        protected override bool Execute(CodeActivityContext context)
        {
            GuardTour tour = Tour.Get(context);
            GuardTourStop stop = Stop.Get(context);
            TourStopFlags stopFlags = StopFlags.Get(context);
            DateTime startTime = StartTime.Get(context);
            Personnel guard = Guard.Get(context);

            // Besides returning the status, this call writes it to the stop object on the server.
            GuardTourStopStatus stopStatus = SetStopStatus(tour, stop, stopFlags, startTime);
            // Duress, CheckedInOnTime and Unknown do not count as errors, so duress is reported only
            // through the inDuress flag.
            bool errorOccurred = (stopStatus == GuardTourStopStatus.CheckedInEarly ||
                stopStatus == GuardTourStopStatus.CheckedInLate ||
                stopStatus == GuardTourStopStatus.OutOfSequence ||
                stopStatus == GuardTourStopStatus.NotReachedOnTime);

            // The tour is updated before the stop is journaled.
            UpdateTourStatus(IsFirstStop.Get(context), tour, guard, stopStatus, errorOccurred);

            GuardTourJournalUtilities.JournalGuardTourStop(tour, guard, stop, stopStatus);

            // This is the activity's output, so the workflow can branch on whether the stop was an
            // error.
            return errorOccurred;
        }

        /// <summary>
        /// Only CheckedInEarly, CheckedInLate and CheckedInOnTime map to a tour status; for
        /// example, a late first stop gives StartedLate.
        /// </summary>
        private void UpdateTourStatus(bool isFirstStop, GuardTour tour, Personnel guard, GuardTourStopStatus stopStatus, bool errorOccurred)
        {
            // Unknown (-1) is no real status. SetTourStatus reads it as "keep the tour's current
            // status".
            GuardTourStatus newStatus = GuardTourStatus.Unknown;  //hack to set nothing

            // Only the first stop can change the tour status. Later stops, and OutOfSequence or
            // Duress on any stop, only pass on the duress and error flags.
            switch (stopStatus)
            {
                case GuardTourStopStatus.CheckedInEarly:
                    if (isFirstStop) newStatus = GuardTourStatus.StartedEarly;
                    break;
                case GuardTourStopStatus.CheckedInLate:
                    if (isFirstStop) newStatus = GuardTourStatus.StartedLate;
                    break;
                case GuardTourStopStatus.CheckedInOnTime:
                    if (isFirstStop) newStatus = GuardTourStatus.StartedOnTime;
                    break;
            }
            // Both flags are passed as non-null values, so whenever SetTourStatus gets past its
            // no-change check it overwrites the tour's duress and error flags with this stop's
            // result.
            SetGuardTourStatus.SetTourStatus(tour.ObjectID, newStatus, guard, 
                inDuress: (stopStatus == GuardTourStopStatus.Duress), 
                errorOccurred: errorOccurred);

        }

        /// <summary>
        /// Computes a status and returns it; storing it on the stop object is a side effect.
        /// </summary>
        private GuardTourStopStatus SetStopStatus(GuardTour tour, GuardTourStop stop, TourStopFlags stopFlags, DateTime startTime)
        {
            // Elapsed time is measured against the local clock, so StartTime must be a local
            // DateTime. A start time in the future gives a negative span, which counts as early
            // whenever a minimum is set.
            TimeSpan tspan = DateTime.Now - startTime;
            GuardTourStopStatus stopStatus = GuardTourStopStatus.Unknown;

            // Predefined tours use each stop's own window, other tours use one tour-wide window.
            // Both are in seconds, and 0 means no bound on that side. With min 60 and max 300, a
            // visit at 45s is CheckedInEarly, at 400s is CheckedInLate, and at 120s is CheckedInOnTime.
            long minStopTime = tour.TourType == GuardTourType.Sequential ? stop.MinStopTime : tour.MinRandomTime;
            long maxStopTime = tour.TourType == GuardTourType.Sequential ? stop.MaxStopTime : tour.MaxRandomTime;

            // Only an admit, unused admit or input event is timed. With flags Admit|Input, 400
            // seconds elapsed and a maximum of 300, the result is CheckedInLate.
            if ((stopFlags & (TourStopFlags.Admit | TourStopFlags.AdmitUnused | TourStopFlags.Input)) != 0)
            {
                if (minStopTime != 0 && tspan.TotalSeconds < minStopTime)
                    stopStatus = GuardTourStopStatus.CheckedInEarly;
                else if (maxStopTime != 0 && tspan.TotalSeconds > maxStopTime)
                    stopStatus = GuardTourStopStatus.CheckedInLate;
                else
                    stopStatus = GuardTourStopStatus.CheckedInOnTime;
            }
            // Checked after the timing so it overrides it: a stop reached out of order is
            // OutOfSequence whatever the elapsed time.
            if ((stopFlags & TourStopFlags.IncorrectStopInSequentialTour) != 0)
                stopStatus = GuardTourStopStatus.OutOfSequence;

            // Checked last, so Duress wins over every other flag;
            // Admit|IncorrectStopInSequentialTour|Duress yields Duress.
            if ((stopFlags & TourStopFlags.Duress) != 0)
                stopStatus = GuardTourStopStatus.Duress;

            // UpdateObject takes the stop's key with parallel arrays of property names and values,
            // here setting only StopStatus.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName,
                                                                                    "UpdateObject",
                                                                                    new object[] { stop.ObjectKey, new string[] { "StopStatus" }, new object[] { stopStatus } });

            // Server failures are only traced, and only when error tracing is on; the computed
            // status is returned either way.
            if (WorkflowUtility.TraceSwitch.TraceError)
            {
                if (result.Exception != null || result.Fault != null)
                {
                    if (result.Exception != null)
                        Trace.WriteLine(string.Format("ProcessGuardTourStop.SetStopStatus handled the exception: {0}",
                                result.Exception.ToString()));
                    if (result.Fault != null)
                        Trace.WriteLine(string.Format("ProcessGuardTourStop.SetStopStatus handled the fault: {0}",
                                result.Fault.Message));
                }
            }

            return stopStatus;
        }

    }
}
