/*
 * Schedule object that holds schedule items in its Container and ties them to itself through
 * ParentScheduleID. Initialize can fill the Container by querying ScheduleItems whose
 * ParentScheduleID equals this ObjectID. It also gives any object that is not in the Unchanged
 * state unknown occurrence and the widest date range. CopyTo makes sure the target's first
 * container entry is a RecurringSchedule, creating and adding one when it is missing. Validate
 * adds a protected time-zone link, named after the schedule, to new objects.
 */
namespace LanneDex.CrossFire.Common.Objects {
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.ComponentModel;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region VictorRecurringSchedule Base

    /// <summary>
    /// The ChildCollection attribute names RecurringSchedule with ObjectID and ParentScheduleID,
    /// the same column LoadMyContainer filters on.
    /// </summary>
    [ClassDescription(typeof(VictorRecurringSchedule), "VictorRecurringScheduleDescription")]
    [Guid("9EB4372B-10E2-40A8-936E-DCFA9E9F8801")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DefaultSelectionColumns("Name,Description,Active")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.RecurringSchedule", "ObjectID", "ParentScheduleID", 40)]
    [DataContract(Namespace="LanneDex.CrossFire.Common.Objects")]
    public class VictorRecurringSchedule : ScheduleBase, IVictorRecurringSchedule {

        public VictorRecurringSchedule() {
        }

        public override string ToString() {
            return this.Name;
        }

        protected override void Initialize(bool loadContainer) {
            if(loadContainer) {
                // Load container manually
                LoadMyContainer();
            }
            // Objects loaded as Unchanged keep their stored occurrence and dates. Any other state
            // gets Unknown with the MIN_START_DATE to MAX_END_DATE range.
            if (this.State != ObjectState.Unchanged){
                this.Occurrence = OccurrenceTypes.Unknown;
                this.StartDateTime = MIN_START_DATE;
                this.EndDateTime = MAX_END_DATE;
            }
        }

        /// <summary>
        /// Loads the schedule items of this recurring schedule into the Container.
        /// </summary>
        private void LoadMyContainer() {
            // A new object or a negative ObjectID cannot have stored children, so the query is
            // skipped.
            if(this.State == ObjectState.New || ObjectID < 0) return;
            string condition = "ParentScheduleID = ?";
            object[] param = { this.ObjectID };
            // Find items that belong to this recurring schedule
            IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(typeof(ScheduleItem), condition, param) as IDataServiceCollection;
            if (coll != null) {
                coll.LoadContainerOnEnumeration = true; // No Lazy loading of properties if your are going to use them in any case.
                // The foreach cast throws if the collection yields anything other than a
                // ScheduleItem.
                foreach (ScheduleItem item in coll) {
                        this.Container.Add(item);
                }
                coll.Dispose();
            }
        }

        public override void CopyTo(IDataServiceObject newObject) {
            // A null argument and a wrong-typed argument both raise ArgumentException with the
            // same message.
            if(newObject == null) throw new ArgumentException("CopyTo of Victor RecurringSchedule Object did not get an IVictorRecurringSchedule Object passed in.");

            IVictorRecurringSchedule victorRS = newObject as IVictorRecurringSchedule;
            if (victorRS == null) throw new ArgumentException("CopyTo of Victor RecurringSchedule Object did not get an IVictorRecurringSchedule Object passed in.");

            // Only assume there is one recurring schedule with base recurring schedule and one created by this class.
            IRecurringSchedule newRS = null;
            // Only the first container entry is checked. If it is not an IRecurringSchedule, a new
            // one is appended after it, leaving the container with two entries.
            if (victorRS.Container.Count != 0)
                newRS = victorRS.Container[0] as IRecurringSchedule;

            if (newRS == null)
            {
                newRS = (RecurringSchedule)ClientServerConnection.Instance.CreateObject(typeof(RecurringSchedule));
                victorRS.Container.Add(newRS);
            }
        }

        protected override void Validate() {
            // Only objects in the New state get the ScheduleTimeZonePair, which is marked
            // Protected and named after this schedule.
            if(this.State == ObjectState.New) {
                ScheduleTimeZonePair pair = ScheduleTimeZonePair.GetOrCreateLink(0, 0);
                pair.Protected = true;
                pair.Name = Name;
                Container.Add(pair);
            }
        }
    }
    #endregion

}
