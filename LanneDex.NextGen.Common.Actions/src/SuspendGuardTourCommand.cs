/*
 * Suspends a running guard tour. Execute fetches the target GuardTour by TargetId and delegates to
 * the inherited SetProperty execution when the tour is in Activate, ActiveWithError or Resume. The
 * constructor primes that execution to write the Suspend value into TourState. A tour already in
 * Suspend is ignored without any record. Any other state is refused and logged by SendToJournal,
 * which builds a guard-tour journal entry and sends it to the client interface engine's Notify
 * service, tracing any returned exception.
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
    public class SuspendGuardTourCommand : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
    {
        /// <summary>
        /// Trace switch
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("SuspendGuardTourCommand", "SuspendedGuardTourCommand Trace Switch");         
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SuspendGuardTourCommand"/> class.
        /// </summary>
        public SuspendGuardTourCommand()
            : base()
        {
            ConfigurationType = "LanneDex.NextGen.Client.Actions.SuspendGuardTour";// ensure the config will default to this value
            this.TargetType = "";
            // The target starts as an empty type and zero id and is filled in later; Execute reads
            // TargetId only when it runs.
            this.TargetId = 0;
            this.Property = "TourState";
            // The Suspend enum value is written as invariant-culture digits, so the base class
            // receives the same text in every culture.
            this.Value = ((int)GuardTourState.Suspend).ToString(CultureInfo.InvariantCulture);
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
                // An ArgumentException from this lookup leaves guardTour null, and the command
                // then neither changes the tour nor writes a journal entry.
                guardTour = ClientServerConnection.Instance.FindObject(guardTourKey, false) as GuardTour;
            }
            catch (System.ArgumentException)
            {
                // guardTour should never be null... ignore
            }
            
            if (guardTour != null)
            {
                // These three states count as an active tour that may be suspended; Suspend,
                // Cancel or any other state takes the else branch.
                if (guardTour.TourState == GuardTourState.Activate || guardTour.TourState == GuardTourState.ActiveWithError
                    || guardTour.TourState == GuardTourState.Resume)
                {
                    base.Execute();
                }
                else
                {
                    // Suspend is excluded so that repeating the command on an already suspended
                    // tour is silent instead of being journaled as a failure.
                    if (guardTour.TourState != GuardTourState.Suspend)
                    {
                        // The refusal names GuardTourSuspended as the attempted state and
                        // TourNotActive as the reason.
                        this.SendToJournal(guardTour, guardTour.GuardTourSuspended, GuardTourRejectReasons.TourNotActive.ToString());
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
            // Journaling3 is needed because MonitorState is set through a cast to it; the tour's
            // MonitorState is stored as an int.
            Journaling journalEntry = new Journaling3();
            if (journalEntry != null)
            {
                Personnel guard = null;
                ((Journaling3)journalEntry).MonitorState = (int)tour.MonitorState;
                // The current thread's name becomes AppName and is null if the thread was never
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
                    // The guard comes from the tour's stored PersonnelID; if the lookup throws or
                    // returns no Personnel, the secondary name and key are left unset.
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
                // The message code is keyed on the tour's current state, and these items add the
                // attempted state and the refusal reason.
                journalEntry.AddMessageItem("FailedStatedCode", state);
                journalEntry.AddMessageItem("Reason", reason);
                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), String.Empty);
                // The entry is delivered to the Notify service with creation args for a new
                // JournalLog under a fresh Guid.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalEntry, args, true });

                if (result != null)
                {
                    // A failed send is only traced at Error level through this class's switch and
                    // is not rethrown, so Execute finishes normally.
                    if (result.Exception != null)
                    {
                        LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Error, result.Exception.Message);
                    }
                }
            }
        }        
    }//class SuspendGuardTourCommand
}
