/*
 * Cancels a guard tour on request. Execute looks up the target GuardTour by TargetId. If the tour
 * is running or paused, it hands off to the inherited SetProperty execution, which the constructor
 * has primed with the TourState property and the Cancel value. In any other state the tour is left
 * unchanged, and the refusal is recorded through SendToJournal. SendToJournal builds a guard-tour
 * journal entry and sends it to the client interface engine's Notify service. When the tour cannot
 * be found, nothing happens at all, and no journal entry is written either.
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
    /// Defines a command that cancels a guard tour
    /// </summary>
    [Serializable]
    public class CancelGuardTourCommand : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
    {
        /// <summary>
        /// Trace switch
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("CancelGuardTourCommand", "CancelGuardTourCommand Trace Switch");         
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CancelGuardTourCommand"/> class.
        /// </summary>
        public CancelGuardTourCommand()
            : base()
        {
            ConfigurationType = "LanneDex.NextGen.Client.Actions.CancelGuardTour";// ensure the config will default to this value
            this.TargetType = "";
            // TargetType and TargetId start empty and zero; the target tour is set later, and
            // Execute reads TargetId only at run time.
            this.TargetId = 0;
            this.Property = "TourState";
            // Value holds the enum's numeric value as invariant-culture digits rather than the
            // enum name, so the text handed to the base class does not vary with the thread's
            // culture.
            this.Value = ((int)GuardTourState.Cancel).ToString(CultureInfo.InvariantCulture);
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
                // If this lookup throws ArgumentException, guardTour stays null, and Execute then
                // returns without changing the tour or writing a journal entry.
                guardTour = ClientServerConnection.Instance.FindObject(guardTourKey, false) as GuardTour;
            }
            catch (System.ArgumentException)
            {
                // guardTour should never be null... ignore
            }
            
            if (guardTour != null)
            {
                // Activate, ActiveWithError, Suspend and Resume are the states that can be
                // cancelled; a tour in any other state, including one already cancelled, is
                // rejected through the journal.
                if (guardTour.TourState == GuardTourState.Activate || guardTour.TourState == GuardTourState.ActiveWithError ||
                    guardTour.TourState == GuardTourState.Suspend || guardTour.TourState == GuardTourState.Resume)
                {
                    base.Execute();
                }
                else
                {
                    // The reason text is formatted from the GuardTour_Format1 resource with the
                    // tour's GuardTourActivated value, while GuardTourCanceled is passed as the
                    // attempted state.
                    string reason = string.Format(Properties.Resources.GuardTour_Format1, guardTour.GuardTourActivated);
                    this.SendToJournal(guardTour, guardTour.GuardTourCanceled, reason);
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
            // The entry is created as Journaling3 because MonitorState is only reachable through a
            // cast to that type; the rest is set through the Journaling members.
            Journaling journalEntry = new Journaling3();
            if (journalEntry != null)
            {
                Personnel guard = null;
                ((Journaling3)journalEntry).MonitorState = (int)tour.MonitorState;
                // AppName is the current thread's name, which is null for a thread that was never
                // given one.
                journalEntry.AppName = Thread.CurrentThread.Name;
                journalEntry.MessageType = JournalLogMessageTypes.GuardTourEvents.ToString();
                journalEntry.MessageTypeId = (int)JournalLogMessageTypes.GuardTourEvents;
                journalEntry.MessageUTC = DateTime.UtcNow;
                journalEntry.MessageDateTime = DateTime.Now;
                journalEntry.PrimaryObjectName = tour.Name;
                journalEntry.PrimaryObjectKey = tour.ObjectKey;
                try
                {
                    // The secondary object is the guard currently assigned to the tour; if this
                    // lookup throws or finds no Personnel, the entry is sent with the tour as its
                    // only object.
                    ObjectKey personKey = new ObjectKey(typeof(Personnel), tour.PersonnelID);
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
                // The message code is keyed on the tour's current state, while these items carry
                // the state that was attempted and the reason it was refused.
                journalEntry.AddMessageItem("FailedStatedCode", state);                
                journalEntry.AddMessageItem("Reason", reason);
                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), String.Empty);
                // The entry travels to the Notify service together with creation args for a new
                // JournalLog identified by a fresh Guid.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalEntry, args, true });

                if (result != null)
                {
                    // A failed notification is only traced at Error level through this class's
                    // switch; nothing is rethrown, so Execute still completes normally.
                    if (result.Exception != null)
                    {
                        LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Error, result.Exception.Message);
                    }
                }
            }
        }        
    }//class CancelGuardTourCommand
}
