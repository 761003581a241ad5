/*
 * Resumes a suspended guard tour. Execute fetches the target GuardTour by TargetId and passes
 * control to the inherited SetProperty execution only when the tour is in the Suspend state; the
 * constructor primes that execution to write the Resume value into TourState. A tour that is
 * already in Resume is left alone without any record. Every other state is refused and logged
 * through SendToJournal, which builds a guard-tour journal entry around the tour and its assigned
 * guard and sends it to the client interface engine's Notify service.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Defines a command that sets the tour state attribute
    /// </summary>
    [Serializable]
    public class ResumeGuardTourCommand : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
    {
        /// <summary>
        /// Trace switch
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ResumeGuardTourCommand", "ResumeGuardTourCommand Trace Switch");         
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ResumeGuardTourCommand"/> class.
        /// </summary>
        public ResumeGuardTourCommand()
            : base()
        {
            ConfigurationType = "LanneDex.NextGen.Client.Actions.ResumeGuardTour";// ensure the config will default to this value
            this.TargetType = "";
            // The target starts as an empty type and zero id; Execute uses whatever TargetId holds
            // when it runs.
            this.TargetId = 0;
            this.Property = "TourState";
            // The Resume enum value is stored as invariant-culture digits, so the value given to
            // the base class is the same in every locale.
            this.Value = ((int)GuardTourState.Resume).ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Executes this instance.
        /// </summary>
        public override void Execute()
        {
            GuardTour guardTour = null;
            try
            {
                ObjectKey guardTourKey = new ObjectKey(typeof(GuardTour), TargetId);
                // An ArgumentException from the lookup is swallowed and leaves guardTour null, so
                // the command then does nothing and logs nothing.
                guardTour = ClientServerConnection.Instance.FindObject(guardTourKey, false) as GuardTour;
            }
            catch (System.ArgumentException)
            {
                // guardTour should never be null... ignore
            }
            
            if (guardTour != null)
            {
                // Suspend is the only state from which a resume is applied.
                if (guardTour.TourState == GuardTourState.Suspend)
                {
                    base.Execute();
                }
                else
                {
                    // Resume is skipped here so that repeating the command on an already resumed
                    // tour is silent rather than reported as a failure.
                    if (guardTour.TourState != GuardTourState.Resume)
                    {
                        // Any other state, for example Activate or Cancel, is journaled with
                        // GuardTourResumed as the attempted state and the NotSuspended reason.
                        this.SendToJournal(guardTour, guardTour.GuardTourResumed, GuardTourRejectReasons.GuardTourRejectReasonsNotSuspended.ToString());
                    }
                }
            }            
        }

        /// <summary>
        /// Sends a journal entry to Journal server
        /// </summary>
        /// <param name="tour">GuradTour object</param>        
        /// <param name="state">Attempted state to set</param>
        /// <param name="reason">Failed reason</param>
        private void SendToJournal(GuardTour tour, string state, string reason)
        {
            // Journaling3 is used because MonitorState is set through a cast to it; the tour's
            // MonitorState is copied as an int.
            Journaling journalEntry = new Journaling3();
            if (journalEntry != null)
            {
                Personnel guard = null;
                ((Journaling3)journalEntry).MonitorState = (int)tour.MonitorState;
                // The thread name becomes AppName and is null if the current thread was never
                // named.
                journalEntry.AppName = Thread.CurrentThread.Name;
                journalEntry.MessageType = JournalLogMessageTypes.GuardTourEvents.ToString();
                journalEntry.MessageTypeId = (int)JournalLogMessageTypes.GuardTourEvents;
                journalEntry.MessageUTC = DateTime.UtcNow;
                journalEntry.MessageDateTime = DateTime.Now;
                journalEntry.PrimaryObjectName = tour.Name;
                journalEntry.PrimaryObjectKey = tour.ObjectKey;
                try
                {
                    ObjectKey personKey = new ObjectKey(typeof(Personnel), tour.PersonnelID);
                    // The guard is looked up from the tour's own PersonnelID; when no Personnel is
                    // found, the secondary name and key are simply left unset.
                    guard = ClientServerConnection.Instance.FindObject(personKey, false) as Personnel;
                }
                catch (System.ArgumentException)
                {
                    // guard should never be null... ignore
                }

                if (guard != null)
                {
                    journalEntry.SecondaryObjectName = guard.Name;
                    journalEntry.SecondaryObjectKey = guard.ObjectKey;
                }
                // set message level and name
                journalEntry.SetMessageCode("FailedStatedCode", tour.TourState.ToString(), 1);
                // The code is keyed on the tour's current state, and the items add the attempted
                // state and the reason.
                journalEntry.AddMessageItem("FailedStatedCode", state);                
                journalEntry.AddMessageItem("Reason", reason);
                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), String.Empty);
                // The entry is delivered to the Notify service with creation args for a new
                // JournalLog carrying a fresh Guid.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalEntry, args, true });

                if (result != null)
                {
                    // A returned exception is only written to the trace at Error level, so a
                    // failed journal send never stops the command.
                    if (result.Exception != null)
                    {
                        LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Error, result.Exception.Message);
                    }
                }
            }
        }
    }//class ResumeGuardTourCommand
}
