/*
 * Starts a guard tour for a chosen guard. Execute loads the target GuardTour and requires it to be
 * enabled and allowed by TourCanBeStarted. It then checks PersonID against several rules before
 * assigning that guard, setting TourState to Activate and persisting the tour directly. Unlike the
 * other tour commands shown, it never calls base.Execute, so the Property and Value set in the
 * constructor do not drive the change. Every failed check writes its own entry through
 * SendToJournal, and ParseDetails turns PersonID into the text shown for the action.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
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
    [DataContract]
    public class StartGuardTourCommand : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction, IActionConfigDetails
    {
        /// <summary>
        /// _personID is this class's data member, so the chosen guard is carried when the command
        /// is serialized; the PersonID setter accepts any value, and Execute treats zero or
        /// negative as an invalid guard.
        /// </summary>
        [DataMember]
        private int _personID;

        /// <summary>
        /// Trace switch
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("StartGuardTourCommand", "StartGuardTourCommand Trace Switch");         
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StartGuardTourCommand"/> class.
        /// </summary>
        public StartGuardTourCommand()
            : base()
        {
            ConfigurationType = "LanneDex.NextGen.Client.Actions.StartGuardTour";// ensure the config will default to this value
            this.TargetType = "";
            this.TargetId = 0;
            this.Property = "TourState";
            // Value is the Activate enum value as invariant-culture digits; Execute sets TourState
            // itself and does not read Value.
            this.Value = ((int)GuardTourState.Activate).ToString(CultureInfo.InvariantCulture);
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
                // If this lookup throws ArgumentException, guardTour stays null and Execute ends
                // without changes or journal entries.
                guardTour = ClientServerConnection.Instance.FindObject(guardTourKey, false) as GuardTour;
            }
            catch (System.ArgumentException)
            {
                // guardTour should never be null... ignore
            }
            
            if (guardTour != null)
            {
                // Both conditions must hold; when either fails, the else branch reports a disabled
                // tour first and otherwise reports that the tour's cycle cannot start.
                if (guardTour.Enabled && guardTour.TourCanBeStarted())
                {
                    if (PersonID > 0)
                    {
                        Personnel guard = null;
                        try
                        {
                            ObjectKey personKey = new ObjectKey(typeof(Personnel), PersonID);
                            // A lookup that throws or returns no Personnel leaves guard null,
                            // which is reported below as an invalid guard.
                            guard = ClientServerConnection.Instance.FindObject(personKey, false) as Personnel;
                        }
                        catch (System.ArgumentException)
                        {
                            // guard should never be null... ignore
                        }
                        
                        // bGuardOK collects the result of every check below, and the checks do not
                        // stop at the first failure. One attempt can therefore write several
                        // entries: an unknown guard with no GuardTourGuards rows yields both
                        // InvalidGuard and NoPointsGuard.
                        bool bGuardOK = true;
                        if (guard != null)
                        {
                            if (!guard.CanPerformGuardTour)
                            {
                                this.SendToJournal(guardTour, guardTour.GuardTourActivated, GuardTourRejectReasons.GuardTourRejectReasonsGuardCannotStartFinishTour.ToString());
                                bGuardOK = false;
                            } 
                        }
                        else 
                        {
                            this.SendToJournal(guardTour, guardTour.GuardTourActivated, GuardTourRejectReasons.GuardTourRejectInvalidGuard.ToString());
                            bGuardOK = false;                            
                        }

                        // check whether there are any guard point which only the guard can do 
                        string strFilter = "GuardTourID = ? AND PersonnelID = ?";
                        // The same two values serve both queries: GuardTourID and PersonnelID
                        // here, then ObjectID and PersonnelID below.
                        object[] objFilterValues = new object[] {this.TargetId, PersonID};
                        IDataServiceCollection pointsGuard = ClientServerConnection.Instance.FindCollection(typeof(GuardTourGuards), strFilter, objFilterValues) as IDataServiceCollection;
                        // A null result counts the same as an empty one, so a guard without
                        // GuardTourGuards rows for this tour is rejected.
                        if (pointsGuard == null || pointsGuard.Count == 0)
                        {
                            this.SendToJournal(guardTour, guardTour.GuardTourActivated, GuardTourRejectReasons.GuardTourRejectNoPointsGuard.ToString());
                            bGuardOK = false;
                        }

                        // This query matches any other tour whose PersonnelID is already this
                        // person, whatever that tour's state; a single match rejects the start.
                        strFilter = "ObjectID !=  ? and PersonnelID = ?";
                        IDataServiceCollection activatedTour = ClientServerConnection.Instance.FindCollection(typeof(GuardTour), strFilter, objFilterValues) as IDataServiceCollection;
                        if (activatedTour != null && activatedTour.Count > 0)
                        {
                            this.SendToJournal(guardTour, guardTour.GuardTourActivated, GuardTourRejectReasons.GuardTourRejectGuardAlreadyActivatedTour.ToString());
                            bGuardOK = false;
                        }

                        if (bGuardOK)
                        {
                            // Only when every check has passed is the guard assigned, TourState
                            // set to Activate and the tour persisted; success writes no journal
                            // entry.
                            guardTour.PersonnelID = PersonID;
                            guardTour.TourState = GuardTourState.Activate;
                            ClientServerConnection.Instance.PersistObject(guardTour, null);
                        }
                    }
                    else
                    {
                        // A PersonID of zero or less skips all guard checks and is reported
                        // straight away as an invalid guard.
                        this.SendToJournal(guardTour, guardTour.GuardTourActivated, GuardTourRejectReasons.GuardTourRejectInvalidGuard.ToString());
                    }                    
                }
                else
                {
                    if (guardTour.Enabled)
                    {
                        this.SendToJournal(guardTour, guardTour.GuardTourActivated, GuardTourRejectReasons.GuardTourRejectReasonsCycleCannotStart.ToString());
                    }
                    else
                    {
                        this.SendToJournal(guardTour, guardTour.GuardTourActivated, GuardTourRejectReasons.GuardTourRejectReasonsTourDisabled.ToString());
                    }
                }
            }            
        }

        /// <summary>
        /// Gets what will be seen in a cause and effect.
        /// </summary>       
        public string ParseDetails
        {
            get
            {
                // Returns an empty string when PersonID is not positive or no guard is found;
                // otherwise, for a guard named Smith, it returns "Guard: Smith".
                string strDetails = "";
                if (PersonID > 0)
                {
                    Personnel guard = null;
                    try
                    {
                        ObjectKey personKey = new ObjectKey(typeof(Personnel), PersonID);
                        // A lookup that throws ArgumentException is ignored, and the result is the
                        // same as a missing guard.
                        guard = ClientServerConnection.Instance.FindObject(personKey, false) as Personnel;
                    }
                    catch (System.ArgumentException)
                    {
                        // guard should never be null... ignore
                    }

                    if (guard != null)
                    {
                        string.Format(NextGen.Common.Actions.Properties.Resources.GuardTour_Guard, guard.Name);
                        strDetails = "Guard: " + guard.Name;
                    }
                }
                return strDetails;
            }//Get ParseDetails
        }// property ParseDetails 

        /// <summary>
        /// Sends a journal entry to Journal server
        /// </summary>
        /// <param name="tour">GuradTour object</param>        
        /// <param name="state">Attempted state to set</param>
        /// <param name="reason">Failed reason</param>
        private void SendToJournal(GuardTour tour, string state, string reason)
        {
            // The journal entry is created as Journaling3 so MonitorState can be set through the
            // cast; the tour's MonitorState is stored as an int.
            Journaling journalEntry = new Journaling3();
            if (journalEntry != null)
            {
                Personnel guard = null;
                ((Journaling3)journalEntry).MonitorState = (int)tour.MonitorState;
                // AppName comes from the current thread's name and is null on an unnamed thread.
                journalEntry.AppName = Thread.CurrentThread.Name;
                journalEntry.MessageType = JournalLogMessageTypes.GuardTourEvents.ToString();
                journalEntry.MessageTypeId = (int)JournalLogMessageTypes.GuardTourEvents;
                journalEntry.MessageUTC = DateTime.UtcNow;
                journalEntry.MessageDateTime = DateTime.Now;                
                journalEntry.PrimaryObjectName = tour.Name;
                journalEntry.PrimaryObjectKey = tour.ObjectKey;
                try
                {
                    // Unlike the other tour commands, the secondary object here is the requested
                    // guard from PersonID, not the tour's stored PersonnelID, so a rejected guard
                    // is still named in the entry.
                    ObjectKey personKey = new ObjectKey(typeof(Personnel), PersonID);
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
                // The message code uses the tour's current state, and the items carry the
                // attempted state and the reason for the refusal.
                journalEntry.AddMessageItem("FailedStatedCode", state);                
                journalEntry.AddMessageItem("Reason", reason);
                ObjectCreatedEventArgs args = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), String.Empty);
                // The entry goes to the client interface engine's Notify service with creation
                // args for a new JournalLog under a fresh Guid.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalEntry, args, true });

                if (result != null)
                {
                    // An exception in the result is only traced at Error level and is not
                    // rethrown, so the remaining checks in Execute still run.
                    if (result.Exception != null)
                    {
                        LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Error, result.Exception.Message);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the PersonID
        /// </summary>
        public int PersonID
        {
            get
            {
                return _personID;
            }
            set
            {
                _personID = value;
            }
        }        
    }//class StartGuardTourCommand
}
