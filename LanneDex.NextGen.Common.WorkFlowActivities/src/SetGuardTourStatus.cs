/*
 * Sets a guard tour's status and its duress and error flags. This happens either through the
 * workflow activity, whose Execute maps its arguments onto SetTourStatus, or through a direct call
 * to SetTourStatus, as ProcessGuardTourStop makes. SetTourStatus loads the tour by object ID,
 * returns early when nothing would change, applies the new values and persists the tour. It then
 * either journals the change or broadcasts a MonitorState change so that monitoring rechecks the
 * tour. CheckServerResult turns a failed ServerResult into a trace message and a false return.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

using LanneDex.CrossFire.Common.Workflow;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Activities;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    [CrossFireActivity("CCURE")]
    public sealed class SetGuardTourStatus : CodeActivity, INotifyPropertyChanged
    {
        /// <summary>
        /// Event used by the PropertyGrid to identifies the properties that have changed in the UI
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached, using the name each setter
        /// passes.
        /// </summary>
        internal void NotifyChanged(string property)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
        }

        private InArgument<int> _guardTourID = new InArgument<int>();
        [RequiredArgument]
        public InArgument<int> GuardTourID
        {
            get { return _guardTourID; }

            set
            {
                _guardTourID = value;
                NotifyChanged("GuardTourID");
            }
        }

        private InArgument<GuardTourStatus> _tourStatus = new InArgument<GuardTourStatus>();
        [RequiredArgument]
        public InArgument<GuardTourStatus> TourStatus
        {
            get { return _tourStatus; }

            set
            {
                _tourStatus = value;
                NotifyChanged("TourStopStatus");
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
        /// Read through GetNullableBool, so an unbound InDuress becomes null and leaves the tour's
        /// flag as it is instead of clearing it.
        /// </summary>
        private InArgument<bool> _inDuress = new InArgument<bool>();
        [DefaultValue(false)]
        public InArgument<bool> InDuress
        {
            get { return _inDuress; }

            set
            {
                _inDuress = value;
                NotifyChanged("InDuress");
            }
        }

        /// <summary>
        /// Same rule as InDuress: when unbound, the tour's error flag is left unchanged.
        /// </summary>
        private InArgument<bool> _errorOccurred = new InArgument<bool>();
        [DefaultValue(false)]
        public InArgument<bool> ErrorOccurred
        {
            get { return _errorOccurred; }

            set
            {
                _errorOccurred = value;
                NotifyChanged("ErrorOccurred");
            }
        }

        /// <summary>
        /// Any value other than None makes SetTourStatus journal this reason instead of a plain
        /// status change.
        /// </summary>
        private InArgument<GuardTourFailureReason> _failureReason = new InArgument<GuardTourFailureReason>();
        [DefaultValue(GuardTourFailureReason.None)]
        public InArgument<GuardTourFailureReason> FailureReason
        {
            get { return _failureReason; }

            set
            {
                _failureReason = value;
                NotifyChanged("FailureReason");
            }
        }

        /// <summary>
        /// TourStatus is required, so passing Unknown is the way to change only the flags.
        /// </summary>
        protected override void Execute(CodeActivityContext context)
        {
            SetTourStatus(GuardTourID.Get(context),
                            TourStatus.Get(context),
                            Guard.Get(context),
                            GetNullableBool(InDuress, context),
                            GetNullableBool(ErrorOccurred, context),
                            FailureReason.Get(context));
        }

        /// <summary>
        /// Returns null when no expression is bound to the argument, so an unbound flag can be told
        /// apart from one bound to a value.
        /// </summary>
        private bool? GetNullableBool(InArgument<bool> inarg, CodeActivityContext context)
        {
            bool? ret = null;
            if (inarg.Expression != null)
                ret = inarg.Get(context);

            return ret;
        }

        /// <summary>
        /// A newStatus of Unknown (-1) keeps the current status, and a null flag leaves that flag unchanged.
        /// Every exception is caught and traced, so nothing propagates to the caller.
        /// </summary>
        internal static void SetTourStatus(int tourID, GuardTourStatus newStatus, Personnel guard, bool? inDuress = false, bool? errorOccurred = false, GuardTourFailureReason failureReason = GuardTourFailureReason.None)
        {
            try
            {
                // The as cast gives null when the result is not an IGuardTour, and a null tour
                // ends the call with a trace and no update.
                IGuardTour tour = ClientServerConnection.Instance.FindObject(typeof(GuardTour), tourID, false) as IGuardTour;
                if (tour == null)
                {
                    Trace.WriteLine(string.Format("SetGuardTourStatus failed because the tour with objectID ({0}) could not be loaded", tourID));
                    return;
                }

                // nothing to do if the status is unchanged and the duress and error states are already set or unchanged
                if (tour.TourStatus == newStatus || newStatus == GuardTourStatus.Unknown)   // Unknown is a hack to keep prior state
                {
                    // A null flag never equals the tour's bool, so it passes only when the tour
                    // flag is already true. Example: status unchanged, tour.InDuress false,
                    // inDuress false, tour.ErrorOccurred true, errorOccurred false; both parts
                    // hold and nothing is saved.
                    if ((tour.InDuress || tour.InDuress == inDuress) &&
                        (tour.ErrorOccurred || tour.ErrorOccurred == errorOccurred))
                        return;
                }

                // Captured before any change so the notification below can report the MonitorState
                // before and after.
                GuardTourMonitorState oldMonitorState = tour.MonitorState;

                // Unknown is never stored as the tour's status.
                if (newStatus != GuardTourStatus.Unknown)
                    tour.TourStatus = newStatus;

                if (inDuress != null) tour.InDuress = inDuress.Value;
                if (errorOccurred != null) tour.ErrorOccurred = errorOccurred.Value;

                // A persist failure is recognised only when OperationResult is null. The rethrow
                // lands in the catch below, so no journal entry or notification follows a failed
                // save.
                ServerResult result = ClientServerConnection.Instance.PersistObject(tour);
                if (result.OperationResult == null)
                {
                    if (result.Exception != null)
                        throw result.Exception;
                    else if (result.Fault != null)
                        throw new System.ServiceModel.FaultException(result.Fault.Message);
                }

                // Exactly one follow-up runs. A failure reason takes priority and is journaled
                // with the current status when Unknown was passed. Otherwise a real status change is
                // journaled. Otherwise only the flags changed, and monitoring is notified instead.
                if (failureReason != GuardTourFailureReason.None)
                    GuardTourJournalUtilities.JournalGuardTourWithReason((GuardTour)tour, guard, newStatus == GuardTourStatus.Unknown ? tour.TourStatus : newStatus, failureReason);
                else if (newStatus != GuardTourStatus.Unknown)
                {
                    GuardTourJournalUtilities.JournalGuardTourStatusChange((GuardTour)tour, guard, newStatus);
                }
                else
                {
                    // we need to send a message to the workflow to ensure we recheck for targets
                    // we use the "ObjectChanged" message
                    LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs pchg = new LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs(
                        "MonitorState",
                        oldMonitorState,
                        tour.MonitorState);
                    // The change event carries only the MonitorState property change, for the
                    // GuardTour type.
                    ObjectChangedEventArgs changed = new ObjectChangedEventArgs(typeof(GuardTour), Guid.Empty, string.Empty, new[] { pchg });

                    // Broadcast to all listeners; a failed notification is traced by
                    // CheckServerResult and not retried.
                    result = ClientServerConnection.Instance.Notify(tour, changed, true, NotificationType.BroadcastAll);
                    CheckServerResult(result, "SetGuardTourStatus could not notify monitor state changed");
                }
            }
            catch (Exception e)
            {
                // All failures, including a rethrown persist error, end here as a trace line, so
                // callers cannot tell that the update failed.
                Trace.WriteLine(string.Format("SetGuardTourStatus failed: {0}", e.ToString()));
            }
        }

        /// <summary>
        /// Returns true when the result has neither an exception nor a fault. Otherwise it traces
        /// errMsg formatted with msgArgs, followed by a reason line, and returns false.
        /// </summary>
        internal static bool CheckServerResult(ServerResult sr, string errMsg, params object[] msgArgs)
        {
            if (sr.Exception == null && sr.Fault == null)
                return true;

            string msg = string.Empty;
            if (msgArgs == null || msgArgs.Length == 0)
                msg = errMsg;
            msg = string.Format(errMsg, msgArgs);
            // The fault text is preferred, and the exception is used only when there is no fault.
            Trace.WriteLine(string.Format("{0}{1}Reason: {2}", 
                msg, 
                Environment.NewLine,
                (sr.Fault == null) ? sr.Exception.ToString() : sr.Fault.ToString()));

            return false;
        }
    }
}
