/*
 * Decides whether an incoming security event counts as a check-in at one of a guard tour's
 * remaining stops, and returns the matched stop with status flags, or null if nothing matched.
 * Execute tries the journal notification first, which covers the tour's guard passing a door or
 * elevator. Only if that yields nothing does it try the object-change notification, which covers
 * an input going active. A single pass over the remaining stops picks the first stop whose device
 * and type fit the event. For sequential tours, Execute then compares that stop with the head of
 * the remaining list and flags an out-of-order check-in.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    //DO NOT CHANGE THE CrossFireActivity NAME - THIS MUST BE UNIQUE AND MATCH ACROSS ALL ACTIVITIES!!!!!
    [CrossFireActivity("CCURE")]
    public sealed class CheckNotificationForGuardStopActivity: CodeActivity<GuardStopActivityResults>, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        ///     Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Implentation of NotifyPropertyChanged, notifies the designer that the property has changed.
        /// </summary>
        /// <param name="property">The property that changed, this is case sensitive.</param>
        internal void NotifyChanged(string property)
        {
            // The event is raised only when at least one handler is attached; with none, setting a
            // property has no side effect beyond storing the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion

        #region Input Arguments

        /// <summary>
        /// This starts as an unbound argument, so when the workflow binds nothing, Get returns null
        /// and Execute skips the journal check entirely.
        /// </summary>
        private InArgument<WorkflowTypeNotificationResults<MessageProxyEventArgs>> _journalNotificationArgs = new InArgument<WorkflowTypeNotificationResults<MessageProxyEventArgs>>();
        /// <summary>
        /// The Journal Notification Args, in order to be properly validated the trigger MUST match the following notification type:
        /// JournalNotification - (CCure Event Server 1.0) Receives CCure Journal messages
        /// </summary>
        public InArgument<WorkflowTypeNotificationResults<MessageProxyEventArgs>> JournalNotificationArgs
        {
            get
            {
                return _journalNotificationArgs;
            }
            set
            {
                _journalNotificationArgs = value;
                NotifyChanged("JournalNotificationArgs");
            }
        }

        /// <summary>
        /// Like the journal argument, this is null at run time when left unbound, in which case
        /// only the journal path can produce a result.
        /// </summary>
        private InArgument<WorkflowTypeNotificationResults<ObjectChangedEventArgs>> _oceNotificationArgs = new InArgument<WorkflowTypeNotificationResults<ObjectChangedEventArgs>>();
        /// <summary>
        /// The Object Change Event Notification Args, in order to be properly validated the trigger MUST match the following notification type:
        /// ObjectChangedNotification - (CCure GeneralServiceHost 1.40) Receives CCure Object Change event messages
        /// </summary>
        public InArgument<WorkflowTypeNotificationResults<ObjectChangedEventArgs>> OCENotificationArgs
        {
            get
            {
                return _oceNotificationArgs;
            }
            set
            {
                _oceNotificationArgs = value;
                NotifyChanged("OCENotificationArgs");
            }
        }

        /// <summary>
        /// Only the journal path reads the tour: it compares the badge holder's ObjectID with the
        /// tour's PersonnelID.
        /// </summary>
        private InArgument<GuardTour> _tour = new InArgument<GuardTour>();
        /// <summary>
        /// The Guard Tour being worked
        /// </summary>
        public InArgument<GuardTour> Tour
        {
            get
            {
                return _tour;
            }
            set
            {
                _tour = value;
                NotifyChanged("Tour");
            }
        }

        /// <summary>
        /// Both checks scan this list in order and take the first fitting stop; for sequential
        /// tours, element 0 is treated as the stop expected next.
        /// </summary>
        private InArgument<List<GuardTourStop>> _remainingStops = new InArgument<List<GuardTourStop>>();
        /// <summary>
        /// The Remaining Stops list, Used to determine correct Stop order.
        /// </summary>
        public InArgument<List<GuardTourStop>> RemainingStops
        {
            get
            {
                return _remainingStops;
            }
            set
            {
                _remainingStops = value;
                NotifyChanged("RemainingStops");
            }
        }


        /// <summary>
        /// When unbound this is false, so the out-of-order check in Execute is skipped.
        /// </summary>
        private InArgument<bool> _runTourSequentially = new InArgument<bool>();
        /// <summary>
        /// Flag to note if the current tour is marked to be run sequentially.
        /// </summary>
        public InArgument<bool> RunTourSequentially
        {
            get
            {
                return _runTourSequentially;
            }
            set
            {
                _runTourSequentially = value;
                NotifyChanged("RunTourSequentially");
            }
        }

        #endregion

        #region Overide Methods
        protected override GuardStopActivityResults Execute(CodeActivityContext context)
        {
            GuardStopActivityResults validationResults = null;
            var journalNotificationArgs = JournalNotificationArgs.Get(context);
            var oceNotificationArgs = OCENotificationArgs.Get(context);
            var runSequentially = RunTourSequentially.Get(context);
            var tour = Tour.Get(context);
            var remainingStops = RemainingStops.Get(context);

            // The journal check runs first, so if both notifications are supplied and the journal
            // one matches, the object-change one is never examined.
            if (journalNotificationArgs != null)
            {
                validationResults = CheckJournalNotification(journalNotificationArgs, tour, remainingStops);
            }

            // The object-change path is a fallback: it runs only when there was no journal
            // notification or it matched no stop.
            if (validationResults == null && oceNotificationArgs != null)
            {
                validationResults = CheckOCENotification(oceNotificationArgs, tour, remainingStops);
            }

            // A non-null result always holds a stop taken from remainingStops, so index 0 exists
            // here. For example, if the head stop has CheckInOrder 3 and the detected stop has 5,
            // the flag is added. The result is still returned, so the flag marks the check-in
            // rather than discarding it.
            if(validationResults != null && runSequentially && remainingStops[0].CheckInOrder != validationResults.DetectedStop.CheckInOrder)
            {
                // Because this uses OR, the Input, Admit, AdmitUnused or Duress flags set earlier
                // are kept.
                validationResults.StopFlags |= TourStopFlags.IncorrectStopInSequentialTour;
            }

            return validationResults;
        }

        private GuardStopActivityResults CheckOCENotification(WorkflowTypeNotificationResults<ObjectChangedEventArgs> oceNotification, GuardTour tour, List<GuardTourStop> remainingStops)
        {
            GuardStopActivityResults results = null;

            var dso = GetDSO(oceNotification.Sender);

            // Any sender that is not an Input, including one GetDSO could not convert (null),
            // yields no result.
            if (!(dso is NextGen.Common.SecurityObjects.Input))
            {
                return results;
            }

            var input = dso as NextGen.Common.SecurityObjects.Input;

            // Only the first ActiveStatus entry among the changed properties is considered; an
            // object change without one is ignored.
            var activeStatusChange = oceNotification.EventArgs.ChangedProperties.Where(t => t.Property == "ActiveStatus").FirstOrDefault();
            if (activeStatusChange == null)
            {
                return results;
            }

            // Only a transition into Active counts, so an input returning to inactive never
            // registers a stop.
            if (InputStateStatus.Active != (InputStateStatus)activeStatusChange.NewValue)
            {
                return results;
            }

            foreach (var remainingStop in remainingStops)
            {
                // Door and elevator stops are skipped here; they can only be matched through the
                // journal path.
                if (remainingStop.DeviceType != GuardTourStopDeviceType.Input && remainingStop.DeviceType != GuardTourStopDeviceType.IntrusionDetectionUnit)
                {
                    continue;
                }

                // Matching on either the stop's device or its duress device lets a duress input
                // check in the same stop as the normal one.
                if (remainingStop.DeviceID == input.ObjectID || remainingStop.DuressDeviceID == input.ObjectID)
                {
                    results = new GuardStopActivityResults();
                    results.DetectedStop = remainingStop;
                    results.StopFlags |= TourStopFlags.Input;

                    // A match on the primary device ends the search without Duress. If one input
                    // is both the device and the duress device of a stop, the Duress flag is set.
                    if (remainingStop.DuressDeviceID != input.ObjectID)
                    {
                        break;
                    }
                    results.StopFlags |= TourStopFlags.Duress;

                    break;
                }
            }


            return results;
        }

        private GuardStopActivityResults CheckJournalNotification(WorkflowTypeNotificationResults<MessageProxyEventArgs> journalNotification, GuardTour tour, List<GuardTourStop> remainingStops)
        {
            GuardStopActivityResults results = null;

            //check primary args - a Personnel
            var dso = GetDSO(journalNotification.Sender);

            // The journal sender must resolve to a Personnel record; any other object or an
            // unconvertible sender yields no result.
            if (!(dso is NextGen.Common.SecurityObjects.Personnel))
            {
                return results;
            }

            var person = dso as NextGen.Common.SecurityObjects.Personnel;
            // Events from anyone other than the tour's assigned guard are ignored.
            if (person.ObjectID != tour.PersonnelID)
            {
                return results;
            }

            //check secondary args - door or elevator
            var args = journalNotification.EventArgs;
            // The secondary object of the journal message (the door or elevator) decides which
            // stop, if any, was reached.
            var stopInformation = GetStopInformation(remainingStops, args);

            if (stopInformation == null)
            {
                return results;
            }

            results = new GuardStopActivityResults();
            results.DetectedStop = stopInformation.DetectedStop;
            // Exactly one of AdmitUnused or Admit is set, depending on whether the message carries
            // the DoorUnused string.
            if (FindInMessageStrings(args.messages, "DoorUnused"))
            {
                results.StopFlags |= TourStopFlags.AdmitUnused;
            }
            else
            {
                results.StopFlags |= TourStopFlags.Admit;
            }

            // Duress is added on top of the admit flag, so a duress badge still checks in the
            // stop.
            if (FindInMessageStrings(args.messages, "Duress"))
            {
                results.StopFlags |= TourStopFlags.Duress;
            }


            return results;
        }

        private StopInformation GetStopInformation(List<GuardTourStop> remainingStops, MessageProxyEventArgs args)
        {
            var dso = GetDSO(args.SecondaryObject);

            if (dso == null)
            {
                return null;
            }

            // Without an integer ObjectID property there is nothing to compare with stop
            // DeviceIDs, so no stop is matched.
            if (!dso.Property.Contains("ObjectID") || !(dso.Property["ObjectID"] is int))
            {
                return null;
            }

            var objectID = (int)dso.Property["ObjectID"];

            // An event counts as an admit when its message id contains "admit" in any letter case.
            var admitEvent = args.MessageIdString.ToLowerInvariant().Contains("admit");
            var inDirection = FindInMessageStrings(args.messages, "InDirection");
            var outDirection = FindInMessageStrings(args.messages, "OutDirection");
            // Non-admit events are treated as unused passages. As a result, dual-direction door
            // stops and elevator-floor stops match only when access was granted and the door was
            // used. Plain DoorIn, DoorOut and Elevator stops match either way.
            var doorUnused = !admitEvent || FindInMessageStrings(args.messages, "DoorUnused");

            StopInformation stopInformation = null;

            foreach (var remainingStop in remainingStops)
            {
                if (objectID != remainingStop.DeviceID)
                {
                    continue;
                }

                if (dso is LanneDex.NextGen.Common.SecurityObjects.Door)
                {
                    // An in-direction event matches a DoorIn stop. It matches a DoorDualDirection
                    // stop only when the door was used.
                    var stopCheck = (inDirection && (remainingStop.DeviceType == GuardTourStopDeviceType.DoorIn ||
                                                    (remainingStop.DeviceType == GuardTourStopDeviceType.DoorDualDirection && !doorUnused)));
                    if (!stopCheck)
                    {
                        // The out-direction test is tried only when the in-direction test failed,
                        // and it mirrors that test with DoorOut and DoorOutDualDirection.
                        stopCheck = (outDirection && (remainingStop.DeviceType == GuardTourStopDeviceType.DoorOut ||
                                                     (remainingStop.DeviceType == GuardTourStopDeviceType.DoorOutDualDirection && !doorUnused)));
                    }

                    if (!stopCheck)
                    {
                        continue;
                    }
                    stopInformation = new StopInformation(dso, remainingStop);
                    break;
                }
                else if (dso is LanneDex.NextGen.Common.SecurityObjects.Elevator)
                {

                    // For an elevator, any Elevator stop on this device matches. An ElevatorFloor
                    // stop matches only when the passage was used.
                    var stopCheck = remainingStop.DeviceType == GuardTourStopDeviceType.Elevator || (remainingStop.DeviceType == GuardTourStopDeviceType.ElevatorFloor && !doorUnused);
                    if (stopCheck)
                    {
                        stopInformation = new StopInformation(dso, remainingStop);
                        break;
                    }
                }
            }

            return stopInformation;
        }

        /// <summary>
        /// This searches the message array, and any nested object arrays within it, for an element
        /// exactly equal to checkMessage. Elements that are neither strings nor arrays are skipped.
        /// </summary>
        private bool FindInMessageStrings(object[] messages, string checkMessage)
        {
            var found = false;

            foreach (var message in messages)
            {
                var messageString = message as String;
                if (messageString == null)
                {
                    var upMessage = message as object[];
                    if (upMessage == null)
                    {
                        continue;
                    }
                    // When a nested array holds no match, control falls through to the comparison
                    // below with a null string, which gives false, and the scan continues.
                    found = FindInMessageStrings(upMessage, checkMessage);
                    if (found)
                    {
                        break;
                    }
                }

                // String equality here is ordinal and case sensitive, so "duress" would not match
                // "Duress".
                found = messageString == checkMessage;

                if (found)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// A DataServiceObject is returned as is, and a CoreDSO is converted. Anything else,
        /// including null, gives null, which every caller treats as "no match".
        /// </summary>
        private DataServiceObject GetDSO(object dataObject)
        {
            if (dataObject is DataServiceObject)
            {
                return (DataServiceObject)dataObject;
            }
            else if (dataObject is CoreDSO)
            {
                return ((CoreDSO)dataObject).ToDataServiceObject();
            }

            return null;
        }

        #endregion


    }
}
