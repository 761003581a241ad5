/*
 * Defines a one-off time specification schedule that owns a collection of time intervals and can
 * be referenced by events as their active or arm schedule. Interval creation and removal go
 * through members inherited from the schedule base class. During validation it fills in defaults
 * for a new record. When its aggregate is an event, it also points newly added activate-event and
 * arm-event actions at that event before running the base validation.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The attributes register the interval child collection keyed by ScheduleID, the partition
    /// lookup, and the associations shown for guard tour scheduling and for events through
    /// ActiveScheduleID and ArmScheduleID.
    /// </summary>
    [ClassDescription(typeof(TimeSpec), "TimeSpecDescription")]
    [UserSelectable(CrossAudit = true)]
    [Guid("572F217C-06A3-4CB2-B17B-BB70828C30EC")]
    [ChildCollection(
        "LanneDex.CrossFire.Common.Objects.TimeInterval",
        "ObjectID",
        "ScheduleID",
        ChildCollectionAccess.All)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [LookUpID(
        typeof(Partition),
        "PartitionKey",
        "PartitionID",
        "ObjectID",
        "Name")]
    [ShowAssociation(
        "LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling",
        "ScheduleID",
        "ObjectID")]
    [ShowAssociation(
        typeof(LanneDex.CrossFire.Common.Objects.XFEvent),
        "ActiveScheduleID",
        "ObjectID")]
    [ShowAssociation(
        typeof(LanneDex.CrossFire.Common.Objects.XFEvent),
        "ArmScheduleID",
        "ObjectID")]
    public class TimeSpec : ScheduleBase, ITimeSpec
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSpec"/> class.
        /// </summary>
        public TimeSpec()
        {
        }

        /// <summary>
        /// Exposes the inherited NewTimeInterval for the ITimeSpec interface; DeleteTimeInterval
        /// below is its counterpart and delegates to the inherited RemoveTimeInterval.
        /// </summary>
        public ITimeInterval CreateTimeInterval
        {
            get { return NewTimeInterval; }
        }

        public void DeleteTimeInterval(ITimeInterval timeInt)
        {
            RemoveTimeInterval(timeInt);
        }

        public override string ToString()
        {
            return Name;
        }

        protected override void Validate()
        {
            // Defaults are set only for new records and before base.Validate, so the base checks
            // see schedule type TimeSpec, a single occurrence and the current local time as the
            // start.
            if (State == ObjectState.New)
            {
                Schedule = ScheduleTypes.TimeSpec;
                Occurrence = OccurrenceTypes.Once;
                StartDateTime = DateTime.Now;
            }

            if (Aggregate != null)
            {
                if (Aggregate.ObjectKey.ClassType == typeof(XFEvent))
                {
                    foreach (IDataServiceObject obj in Container)
                    {
                        if (obj.State == ObjectState.New)
                        {
                            ActionItem actionItem = obj as ActionItem;
                            if (actionItem != null && actionItem.ActionObject != null)
                            {
                                ICauseListAction action = actionItem.ActionObject as ICauseListAction;

                                // Matching is by exact runtime type, so subclasses of these two
                                // actions are not retargeted.
                                if (actionItem.ActionObject.GetType() == typeof(LanneDex.CrossFire.Common.Actions.ActivateEvent)
                                    || actionItem.ActionObject.GetType() == typeof(LanneDex.CrossFire.Common.Actions.ArmEvent))
                                {
                                    // The first value of the aggregate's object key is taken as
                                    // the event ID and written to both the item's TargetID and the
                                    // action's TargetId, so a new activate or arm action saved
                                    // with this schedule targets the owning event.
                                    actionItem.TargetID = ((ITargetAction)action).TargetId = (int)Aggregate.ObjectKey.Values[0];
                                }
                            }
                        }
                    }
                }
            }
            base.Validate();
        }
    }
}
