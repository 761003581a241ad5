/*
 * Defines the persistent area object that belongs to a cluster, with its occupancy, antipassback,
 * lockout, mustering, carpool, escort and supervision settings and its live count and violation
 * statuses. Each stored property reads and writes a named slot through the object's indexer and
 * returns a fixed default when the slot is null. Initialize loads the area's personnel group links
 * into Container. Validate then runs a fixed chain of checks, several of them only for new objects
 * or changed properties, and the first failure throws a DataServiceException with an invalid-value
 * reason code. The Audited count setters leave per-user marker slots that ValidateCountStatus
 * checks and ObjectAuditInfo turns into audit flags and then clears.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Resources;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// A Cluster Area is used as an area that belongs to a specifc Cluster.
    /// </summary>
    [Guid("8a780176-0083-44D9-97A5-6A45bd42988a")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(ClusterArea), "ClusterAreaDescription")]
    [ConfigurableClassAttribute(
        LocalityType = ConfigurableClassLocalityType.ComponentSpecific,
        ExistOnMAS = false)]
    [ObjectKeyTagProperties("Template", "IsCrossClusterArea", "CarpoolArea")]
    [LookUpID(typeof (Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Cluster), "ClusterObjectKeyArea", "UnitID", "ObjectID", "Name")]
    [LookUpID(typeof(ClusterArea), "DemusterAreaObjectKey", "DemusterAreaID", "ObjectID", "Name")]
    [LookUpID("LockoutTargetAreaObjectKey", "LockoutTargetAreaID", "LockoutTargetAreaClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ClusterArea", "LanneDex.CrossFire.Common.Objects.Group" })]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.DoorAreaLink", "ObjectID", "AreaID", 35)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink", "ObjectID", "AreaID", 36)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.CarpoolAreaItem", "ObjectID", "CarpoolAreaID", ChildCollectionAccess.All, 37)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Personnel", "ObjectID", "AreaID", ChildCollectionAccess.All, 38)]
    [CLSCompliant(false)]
    [UserSelectable(UserSelectableParams.Propagatable, MinimumSupportedVersion = "1.92.0.0")]
    public class ClusterArea : Area, IClusterArea
    {
        #region Initiation

        // Cached parent cluster. The Cluster getter fills it lazily from ClusterObjectKeyArea, and
        // the Cluster setter fills it when given a non-null value. Nothing in this class clears
        // it, so it keeps the first cluster it loaded even if UnitID changes later.
        // ValidatePartition reads this field directly, so it only does work once something has
        // already loaded the cluster.
        protected IDataServiceObject _cluster;

        // Holds the same text as the persistent name declared on OccupancyTestingStateStatus. It
        // is static and internal, so every instance and every type in the assembly shares this one
        // value.
        internal static string _occupancyTestingStatusProperty = "OccupancyTestingStateStatus";

        // Does no setup of its own. Defaults for new objects are applied in Initialize, after the
        // base class has done its own initialization.
        public ClusterArea()
        {
        }

        #endregion

        #region Methods
        // Runs the base setup first. It then gives new objects fixed starting values for two
        // timed-antipassback flags and two counts. For an existing object, when loadContainer is
        // set, it fetches every AreaPersonnelGroupLink whose AreaID equals this ObjectID and adds
        // each one to Container. CopyTo later clones those links, so they must be in the container
        // before a copy is made.
        protected override void Initialize(bool loadContainer)
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClusterArea.Initialize");

			// The base runs before the new-object defaults below. This means the four values set
			// here overwrite anything the base set for them, not the other way round.
			base.Initialize(loadContainer);
        
            // These defaults matter because the count getters return Int32.MinValue when their
            // slot is null. Without this step, a new area would read VisitorCountStatus and
            // EscortCountStatus as Int32.MinValue instead of 0. The other counts are not set here,
            // so they keep whatever value the slot holds.
            if (State == ObjectState.New)
            {
                this.EnforceTimedAPBOnly = false;
                this.ValidExitClearsTimedAPB = false;
                this.VisitorCountStatus = 0;
                this.EscortCountStatus = 0;
            }
        
            // Getting the container if it is not a template
            if (loadContainer && State != ObjectState.New)
            {
                // Finding the AreaPersonnelGroupLink objects
                string strCriteria = string.Format(System.Globalization.CultureInfo.CurrentCulture, "AreaID = {0}", this.ObjectID);
                // The criteria string embeds ObjectID as text formatted with the current culture,
                // so ObjectID 42 gives "AreaID = 42". The result is cast with as, so any other
                // returned type becomes null.
                IDataServiceCollection collectionAreaPerGroupLink = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink), strCriteria, null) as IDataServiceCollection;
                // Items that do not cast to IAreaPersonnelGroupLink arrive as null and are skipped
                // by the check inside the loop.
                foreach (IAreaPersonnelGroupLink iAreaPersonnelGroupLink in collectionAreaPerGroupLink)
                {
                    if (iAreaPersonnelGroupLink != null)
                    {
                        // Links go into the container inherited from the base class, the same
                        // Container that the door-link validations and CopyTo walk.
                        base.Container.Add(iAreaPersonnelGroupLink);
                    }
                }
                // The query collection is disposed once its items have been added to Container.
                // Only the collection wrapper is released here.
                collectionAreaPerGroupLink.Dispose();
            }
        }

        // Entry point for validation before a save. Creating a new area is refused outright on the
        // master application server of an authorized multi-server setup. Otherwise base validation
        // runs first and then each area-specific check in turn. Checks that throw stop all the
        // later ones, so the order decides which error message the user sees when several rules
        // are broken at once.
        protected override void Validate()
		{

			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClusterArea.Validate");


            // All three conditions must hold for the refusal: multi-server is authorized, the
            // object is new, and this server is the master. Existing areas and areas created on
            // other servers go on to normal validation.
            if (
                TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                && this.State == ObjectState.New 
                && LanneDex.CrossFire.Common.Objects.RouterUtilities.ResponsibleApplicationServer.IsMasterApplicationServer	)
            {
                 // The class attribute sets ExistOnMAS = false, and this exception enforces that
                 // for new objects at save time.
                 throw new DataServiceException("ExistOnMASClusterAreaErrorMsg", this.ClassType);
            }
            else
            {
                // Base validation runs before every rule specific to this class.
                base.Validate();

                // Conflict checks run on every save, whether or not the related properties
                // changed. The same applies to the occupancy, count, demuster, lockout group,
                // carpool, dynamic area manager and entrance door checks below.
                this.ValidateConflicts();     

                // Validate Timed Antipassback interval
                if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("TimedAPBInterval"))
                {
                    // The interval is checked only for new objects or when TimedAPBInterval itself
                    // changed. Other saves of an existing area skip it.
                    this.ValidateTimedAntipassbackInterval();
                }

                //Validate Valid Exit flag
                if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("ValidExitClearsTimedAPB"))
                {
                    // Like the interval check, this flag is rechecked only when the object is new
                    // or the flag itself changed.
                    this.ValidateValidExitFlag();
                }

                //Validate Enforce Timed Antipassback Only flag
                if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("EnforceTimedAPBOnly"))
                {
                    // Gated the same way as the two checks above. It is checked only for new
                    // objects or when EnforceTimedAPBOnly changed.
                    this.ValidateEnforceTimedAPBOnlyFlag();
                }

                // Validate the Area occupancy configuration
                this.ValidateAreaOccupancy();

                // ValidateOccupancyStatus runs only when State is Unchanged, and it runs after
                // ValidateAreaOccupancy. New objects never reach it, so their violation statuses
                // keep whatever values they were given.
                if (this.State == ObjectState.Unchanged)
                {
                    // Validate the Area Occupancy Configuration status
                    this.ValidateOccupancyStatus();
                }

                // Template areas skip the check that adjacent areas share this area's cluster.
                if (!this.Template)
                {
                    //validate the adjacent areas against the cluster
                    this.ValidateGAPBAdjacentAreas();
                }

                //Validate the personnel count fields.
                this.ValidateCountStatus();

                // Validate the demustering area
                this.ValidateDemusterArea();

                //Validate the clusters of the areas in a lockout group
                this.ValidateAreaLockoutGroups();

                //Validate the lockout time interval
                if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("LockoutTimeInterval"))
                {
                    // The lockout interval limit is enforced only when the object is new or
                    // LockoutTimeInterval changed.
                    this.ValidateLockoutTimeInterval();
                }

                // ValidateCarpoolArea returns at once when this area is not a carpool area, so it
                // does work only for carpool areas.
                this.ValidateCarpoolArea();

                // This check and ValidateCarpoolArea split the work by this area's own flag. A
                // non-carpool area checks its carpool neighbours, and a carpool area checks all
                // its neighbours.
                if (!CarpoolArea)
                {
                    this.ValidateNonCarpoolAdjacentToCarpool();
                }

                // Validate Passthrough interval
                if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("PassthroughInterval"))
                {
                    // The passthrough limits are checked only for new objects or when
                    // PassthroughInterval changed.
                    this.ValidatePassthrough();
                }

                //Validate Dynamic Area manager
                this.ValidateDynamicAreaManager();

                //Validate Entrance door types
                this.ValidateEntranceDoors();
            }
        }

        // Rejects an area that has both timed passthrough and any antipassback enforcement. It
        // then applies the supervision rules. Both checks run on every save, through Validate.
        private void ValidateConflicts()
        {
            // For example, EnableTimedPassThrough true with ApEnforcementType TimedAntipassback
            // throws. The same flag with ApEnforcementType None passes.
            if (this.EnableTimedPassThrough && this.ApEnforcementType != ApEnforcementLevel.None)
            {
                var ex = new DataServiceException("AntiPassbackAndTimedPassthroughLockIn", typeof(ClusterArea));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }

            // Runs only after the passthrough and antipassback conflict test has passed.
            this.CheckSupervisedConfigurationConflict();
        }

        // Public, so callers outside Validate can apply the supervision rules too. It does nothing
        // for an area that is not supervised. A supervised area may not be a mustering area, a
        // demuster target of another area, a dynamic-area-manager area, a carpool area or a
        // cross-cluster area.
        public void CheckSupervisedConfigurationConflict()
        {
            if (!Supervised)
            {
                // An area that is not supervised has no supervision conflicts to check.
                return;
            }
            // The exception object is built before the test, but it is thrown only when one of the
            // conflicting settings is found.
            var ex = new DataServiceException("AreaSupervisionConfigError", typeof (ClusterArea));
            // The conditions are tested left to right and stop at the first true one. So
            // CheckForUseAsDemusterToArea, which asks the server for a count, runs only for a
            // supervised area that is not itself a mustering area.
            if (this.IsMusteringArea || this.CheckForUseAsDemusterToArea() || this.EnableDynamicAreaManager ||
                this.CarpoolArea || this.IsCrossClusterArea)
            {
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
        }

        // Makes sure a door is the entrance to at most one area. For each entrance-type door link
        // in Container that is not marked for deletion, it asks the server for an entrance link to
        // the same door held by a different area. If one exists, it throws.
        private void ValidateEntranceDoors()
        {
            // Walks Container by index. Items of other kinds, such as personnel group links, are
            // skipped because the as cast below gives null for them.
            for (int i = 0; i < Container.Count; i++)
            {
                IDoorAreaLink middle = Container[i] as IDoorAreaLink;

                // A link is tested only when all three hold: it is a door link, it is not marked
                // for deletion, and its LinkType is EntranceArea. Links being removed in this save
                // never count as duplicates.
                if (middle != null && middle.State != ObjectState.MarkedForDeletion && middle.LinkType == DoorLinkType.EntranceArea)
                {
                    // The placeholders are bound in order: this ObjectID, the door's ID, and
                    // EntranceArea cast to its integer value. Only a match on another AreaID is
                    // found, so this area's own entrance links never match.
                    DoorAreaLink doorAreaLink = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.DoorAreaLink), "AreaID <> ? AND DoorID = ? AND LinkType = ?", new object[] { this.ObjectID, middle.DoorID, (int)DoorLinkType.EntranceArea}, false) as DoorAreaLink;
                    // Any single match is enough to reject the save.
                    if (doorAreaLink != null)
                    {
                        var ex = new DataServiceObjectValidationException("AreaDuplicateEntranceDoor", typeof(ClusterArea), new object[] { string.Empty, string.Empty });
                        ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                        throw ex;
                    }
                }
            }
        }

        // Limits PassthroughInterval to at most 45 days, and requires it to be zero on
        // cross-cluster areas. For example, exactly 45 days passes, while 45 days and one tick
        // fails with MaxPassthroughExceeded.
        private void ValidatePassthrough()
        {
            if (this.PassthroughInterval > TimeSpan.FromDays(45.0))
            {
                var ex = new DataServiceException("MaxPassthroughExceeded", typeof(ClusterArea));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
            // A cross-cluster area passes only when its interval is exactly TimeSpan.Zero, which
            // is also what the property returns when the slot is null.
            if(this.IsCrossClusterArea && this.PassthroughInterval > TimeSpan.Zero)
            {
                var ex = new DataServiceException("CrossClusterCannotBePassthrough", typeof(ClusterArea));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
        }

        // Runs only for areas that are not carpool areas. For each door link that is new in this
        // save, or for every door link when one of four relevant settings changed, it loads the
        // adjacent ClusterArea. If that neighbour is a carpool area, this area must not be
        // mustering, must not be cross-cluster and must not enforce antipassback.
        private void ValidateNonCarpoolAdjacentToCarpool()
        {
			// If any of these four properties changed in this save, every door link is rechecked,
			// not only the new ones. With no such change, only links whose State is New are looked
			// at.
			bool configChange = this.ChangedPropertyDictionary.ContainsKey("IsMusteringArea") ||
                                this.ChangedPropertyDictionary.ContainsKey("IsCrossClusterArea") ||
                                this.ChangedPropertyDictionary.ContainsKey("ApEnforcementType") ||
								this.ChangedPropertyDictionary.ContainsKey("CarpoolArea");

			// Unlike ValidateEntranceDoors, this loop does not skip links marked for deletion.
			foreach (IDataServiceObject item in Container)
            {
				if (item.State == ObjectState.New || configChange)
				{
					DoorAreaLink doorAreaLink = item as DoorAreaLink;
					// Links whose adjacent key has the CrossClusterArea class type are skipped
					// without a server lookup.
					if ((doorAreaLink != null) && (!doorAreaLink.AdjacentAreaKey.ClassType.Equals(typeof(CrossClusterArea))))
					{
						// The key is loaded through the server connection. A key that does not
						// resolve to a ClusterArea gives null and is skipped.
						ClusterArea adjacentArea = ClientServerConnection.Instance.FindObject(doorAreaLink.AdjacentAreaKey) as ClusterArea;
						if (adjacentArea != null && adjacentArea.CarpoolArea)
						{
							// The three tests are ordered, so only the first match is reported. A
							// mustering area next to a carpool area gets CarpoolAdjacentNoMuster
							// even if it is also cross-cluster or enforces antipassback.
							if (this.IsMusteringArea)
							{
								// The neighbour's Name is passed into the message so the user can
								// see which carpool area is the cause.
								var ex = new DataServiceException("CarpoolAdjacentNoMuster", typeof(ClusterArea), adjacentArea.Name);
								ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
								throw ex;
							}
							else if (this.IsCrossClusterArea)
							{
								var ex = new DataServiceException("CarpoolAdjacentNoXCluster", typeof(ClusterArea), adjacentArea.Name);
								ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
								throw ex;
							}
							else if (this.ApEnforcementType != ApEnforcementLevel.None)
							{
								var ex = new DataServiceException("CarpoolAdjacentNoApb", typeof(ClusterArea), adjacentArea.Name);
								ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
								throw ex;
							}
						}
					}
				}
			}
        }

        // Takes PartitionID from the parent cluster. It does this only when the cluster has
        // already been cached in _cluster. Reading the field instead of the Cluster property means
        // this step never starts a server lookup, and it leaves PartitionID unchanged when no
        // cluster is cached.
        protected override void ValidatePartition()
        {
            if (this._cluster != null)
            {
                // The check above is on the cached field, but this line reads through the Cluster
                // property. Once the field is set, the property returns that same cached object.
                // The cluster's PartitionID slot is unboxed directly as an int.
                this.PartitionID = (int)this.Cluster.Property["PartitionID"];
            }
        }

        /// <summary>
        /// Copy the object to the given object
        /// </summary>
        /// <param name="newObject">The new object</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Copies this area's settings onto another area. The base class copies its own fields
            // first, then this override copies the area-specific settings. Runtime statuses such
            // as the counts and violation statuses, and DemusterAreaID, are not copied by this
            // override.
            base.CopyTo(newObject);

            // newObject must be a ClusterArea. Otherwise the as cast gives null and the first
            // assignment below throws a NullReferenceException.
            ClusterArea area = newObject as ClusterArea;
            area.EnforceTimedAPBOnly = this.EnforceTimedAPBOnly;
            area.ValidExitClearsTimedAPB = this.ValidExitClearsTimedAPB;
            area.MaximumOccupancy = this.MaximumOccupancy;
            area.MaximumOccupancyRestriction = this.MaximumOccupancyRestriction;
            area.MinimumOccupancy = this.MinimumOccupancy;
            area.MinimumOccupancyRestriction = this.MinimumOccupancyRestriction;
            area.PersonnelGroupAccessLimited = this.PersonnelGroupAccessLimited;
            area.PersonnelGroupCountAccess = this.PersonnelGroupCountAccess;
            area.EscortEnforcementOption = this.EscortEnforcementOption;
            area.EscortPresentRequired = this.EscortPresentRequired;
            area.IsMusteringArea = this.IsMusteringArea;
            // The lockout ID and class type are copied together so that the copy's
            // LockoutTargetAreaObjectKey rebuilds a key of the same type, for example still
            // pointing at a Group.
            area.LockoutTargetAreaID = this.LockoutTargetAreaID;
            area.LockoutTargetAreaClassType = this.LockoutTargetAreaClassType;
            area.LockoutTimeInterval = this.LockoutTimeInterval;
            area.AnyKnownCardCausesLockout = this.AnyKnownCardCausesLockout;
            area.IsCrossClusterArea = this.IsCrossClusterArea;
            area.CarpoolArea = this.CarpoolArea;
            area.AllowAnyCardToExit = this.AllowAnyCardToExit;
            area.PassthroughInterval = this.PassthroughInterval;
            area.EnableDynamicAreaManager = this.EnableDynamicAreaManager;
            area.Supervised = this.Supervised;
            
            // Only personnel group links are carried over. Each one is created new from the source
            // link's key through CreateFromTemplate, so the copy gets its own link objects. Door
            // links are not copied here.
            foreach (IDataServiceObject obj in this.Container)
            {
                if (obj is AreaPersonnelGroupLink)
                {
                    AreaPersonnelGroupLink newLink = ClientServerConnection.Instance.CreateFromTemplate(obj.ObjectKey) as AreaPersonnelGroupLink;
                    area.Container.Add(newLink);
                }
            }
        }
        
        // Shapes the audit record for this area. For ObjectChanged messages that have both args
        // and audit properties, it may turn IDs into names and turns tick intervals into display
        // text. It then lowers the audit flag of each count the user edited, calls the base,
        // clears the user markers and raises the flags again. DataServiceException and
        // NullReferenceException fall back to a plain base call, and any other exception returns
        // null.
        protected override object[] ObjectAuditInfo(    string messageType, 
                                                        PropertyChangedEventArgs[] args, 
                                                        Hashtable noAuditDetailList, 
                                                        Hashtable auditProperties, 
                                                        bool enableFieldAudit, 
                                                        bool enableNoDetailAudit, 
                                                        object reserved)
        {
            try
            {
                // Changing IDs to names needs field auditing to be on as well as the other
                // conditions, so it can be skipped while the interval and flag handling below
                // still runs.
                if (enableFieldAudit && messageType.Equals("ObjectChanged") && (args != null) && (auditProperties != null))
                {
                    // args is passed by ref, so this call may replace the array that the rest of
                    // the method works on.
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }

                if ((auditProperties != null) && messageType.Equals("ObjectChanged") && (args != null))
                {
                    for (int index = 0; index < args.Length; ++index)
                    {
                        // Both intervals are stored as Int64 ticks, and each side is turned into
                        // display text. For example, 36000000000 ticks is one hour, and it becomes
                        // whatever Area.FormatAreaTimeInterval returns for one hour. If either
                        // value is null, the unboxing throws a NullReferenceException, which the
                        // matching catch below handles.
                        if (args[index].Property.Equals("LockoutTimeInterval") || args[index].Property.Equals("PassthroughInterval"))
                        {
                            TimeSpan span = new TimeSpan((long)args[index].OldValue);
                            args[index].OldValue = Area.FormatAreaTimeInterval(span);
                            span = new TimeSpan((long)args[index].NewValue);
                            args[index].NewValue = Area.FormatAreaTimeInterval(span);
                        }
                    }
                    // auditProperties is a shared Hashtable, so it is changed only under a lock on
                    // itself. The base call runs between two separate locked blocks, not inside
                    // either one.
                    lock (auditProperties)
                    {
                        // A ByUser slot holds a value only when the matching Audited setter saw a
                        // different value in this edit. So only counts the user actually changed
                        // have their flag set to 0 for the base call.
                        if (this["AuditedEscortCountStatusByUser"] != null)
                        {
                            auditProperties["AuditedEscortCountStatus"] = 0;
                        }

                        if (this["AuditedVisitorCountStatusByUser"] != null)
                        {
                            auditProperties["AuditedVisitorCountStatus"] = 0;
                        }

                        if (this["AuditedDynamicAreaManagerCountStatusByUser"] != null)
                        {
                            auditProperties["AuditedDynamicAreaManagerCountStatus"] = 0;
                        }

                        if (this["AuditedManagedPersonnelCountStatusByUser"] != null)
                        {
                            auditProperties["AuditedManagedPersonnelCountStatus"] = 0;
                        }

                        if (this["AuditedConditionalAdmitCountStatusByUser"] != null)
                        {
                            auditProperties["AuditedConditionalAdmitCountStatus"] = 0;
                        }

                        if (this["AuditedSupervisorCountStatusByUser"] != null)
                        {
                            auditProperties["AuditedSupervisorCountStatus"] = 0;
                        }

                        if (this["AuditedSuperviseeCountStatusByUser"] != null)
                        {
                            auditProperties["AuditedSuperviseeCountStatus"] = 0;
                        }
                    }

                    // The base builds the audit info while the flags of the user-edited counts are
                    // 0. The info is kept in a variable so the flags can be restored before it is
                    // returned.
                    object[] info = base.ObjectAuditInfo(messageType,
                                                args,
                                                noAuditDetailList,
                                                auditProperties,
                                                enableFieldAudit,
                                                enableNoDetailAudit,
                                                reserved);
                    // After the base call, each ByUser marker that was present is cleared and its
                    // flag is set back to 1. Counts with no marker keep their flag as it was.
                    lock (auditProperties)
                    {
                        if (this["AuditedEscortCountStatusByUser"] != null)
                        {
                            // Clearing the marker here stops a later audit of the same object from
                            // treating this edit as a new user change.
                            this.SetNull("AuditedEscortCountStatusByUser");
                            auditProperties["AuditedEscortCountStatus"] = 1;
                        }

                        if (this["AuditedVisitorCountStatusByUser"] != null)
                        {
                            this.SetNull("AuditedVisitorCountStatusByUser");
                            auditProperties["AuditedVisitorCountStatus"] = 1;
                        }

                        if (this["AuditedDynamicAreaManagerCountStatusByUser"] != null)
                        {
                            this.SetNull("AuditedDynamicAreaManagerCountStatusByUser");
                            auditProperties["AuditedDynamicAreaManagerCountStatus"] = 1;
                        }

                        if (this["AuditedManagedPersonnelCountStatusByUser"] != null)
                        {
                            this.SetNull("AuditedManagedPersonnelCountStatusByUser");
                            auditProperties["AuditedManagedPersonnelCountStatus"] = 1;
                        }

                        if (this["AuditedConditionalAdmitCountStatusByUser"] != null)
                        {
                            this.SetNull("AuditedConditionalAdmitCountStatusByUser");
                            auditProperties["AuditedConditionalAdmitCountStatus"] = 1;
                        }

                        if (this["AuditedSupervisorCountStatusByUser"] != null)
                        {
                            this.SetNull("AuditedSupervisorCountStatusByUser");
                            auditProperties["AuditedSupervisorCountStatus"] = 1;
                        }

                        if (this["AuditedSuperviseeCountStatusByUser"] != null)
                        {
                            this.SetNull("AuditedSuperviseeCountStatusByUser");
                            auditProperties["AuditedSuperviseeCountStatus"] = 1;
                        }
                        // Returning from inside the lock releases it. The caller gets the info the
                        // base built while the flags were lowered.
                        return info;
                    }
                }
                // Other message types, or calls without args or audit properties, go straight to
                // the base with nothing changed here.
                return base.ObjectAuditInfo(messageType,
                                                args,
                                                noAuditDetailList,
                                                auditProperties,
                                                enableFieldAudit,
                                                enableNoDetailAudit,
                                                reserved);
            }
            catch (DataServiceException)
            {
                // The base is called again with the same arguments. Any changes already made to
                // args or auditProperties before the throw are still in place.
                return base.ObjectAuditInfo(messageType,
                                                args,
                                                noAuditDetailList,
                                                auditProperties,
                                                enableFieldAudit,
                                                enableNoDetailAudit,
                                                reserved);
            }
            catch (NullReferenceException)
            {
            // Reached, for example, when an interval value was null while being converted. Args
            // converted before that point keep their new display text.
            return base.ObjectAuditInfo(messageType,
                                            args,
                                            noAuditDetailList,
                                            auditProperties,
                                            enableFieldAudit,
                                            enableNoDetailAudit,
                                            reserved);
            }
            catch (Exception)
            {
                // Any other failure gives null instead of audit info.
                return null;
            }
        }

        // Refuses to delete an area that another area names as its demuster area. Otherwise
        // deletion goes to the base class. CheckForUseAsDemusterToArea returns false for new
        // objects, so an unsaved area is never blocked by this rule.
        protected override void Delete()
        {
            if (this.CheckForUseAsDemusterToArea())
            {
                var ex = new DataServiceException("DemusteringAreaCannotBeDeleted", typeof(ClusterArea));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
            base.Delete();
        }

        // Always true, whatever the area's settings.
        public bool CauseListManagedByDevice
        {
            get { return true; }
        }

        // The listId argument is not used. The result depends only on the two occupancy
        // restrictions, and it is the integer value of an AreaOccupancyTestingState written as
        // text. RestrictEntry on the maximum or RestrictExit on the minimum gives HardRestriction.
        // Otherwise CountingOnly on either gives SoftRestriction, and anything else gives
        // Disabled. For example, a maximum of CountingOnly with a minimum of RestrictExit gives
        // HardRestriction, because the first test wins.
        public string GetDefaultCauseListValue(string listId)
        {
            AreaOccupancyTestingState testingState = AreaOccupancyTestingState.Disabled;
            if (this.MaximumOccupancyRestriction == MaximumOccupancyType.RestrictEntry || this.MinimumOccupancyRestriction == MinimumOccupancyType.RestrictExit)
            {
                testingState = AreaOccupancyTestingState.HardRestriction;
            }
            else if (this.MaximumOccupancyRestriction == MaximumOccupancyType.CountingOnly || this.MinimumOccupancyRestriction == MinimumOccupancyType.CountingOnly)
            {
                testingState = AreaOccupancyTestingState.SoftRestriction;
            }
            // The enum is cast to int before ToString, so the text is the number, not the member
            // name.
            return ((int)testingState).ToString();
        }

        // Tells whether any ClusterArea names this area as its demuster area. A new object returns
        // false without a query, since nothing can yet point at its ID. Otherwise it asks for a
        // count only, without loading containers.
        private bool CheckForUseAsDemusterToArea()
        {
            if (this.State == ObjectState.New)
            {
                return false;
            }
            IDataServiceCollection musteringAreas = ClientServerConnection.Instance.FindCollection(typeof(ClusterArea), "DemusterAreaID=?", new object[] { this.ObjectID }, null, CollectionOptions.NoContainer | CollectionOptions.CountOnly) as IDataServiceCollection;
            // Any positive count counts as in use, even one referencing area.
            return musteringAreas.Count > 0;
        }

        // With timed antipassback, TimedAPBInterval must be greater than zero and at most 7 days.
        // With any other enforcement level it must be exactly zero. For example, under
        // TimedAntipassback, 7 days passes and zero fails; with enforcement None, one hour fails
        // with InvalidTimedAPBProperty.
        private void ValidateTimedAntipassbackInterval()
        {
            if (this.ApEnforcementType == ApEnforcementLevel.TimedAntipassback)
            {
                if (this.TimedAPBInterval > TimeSpan.FromDays(7.0) || this.TimedAPBInterval == TimeSpan.Zero)
                {
                    var ex = new DataServiceException("ClusterAreaTimedAPBIntervalLimits", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }
            else if (this.TimedAPBInterval != TimeSpan.Zero)
            {
                var ex = new DataServiceException("InvalidTimedAPBProperty", typeof(Area));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
        }

        // Requires every adjacent ClusterArea reached through this area's door links to belong to
        // the same cluster. The one exception is an adjacent cross-cluster area when this area's
        // cluster enforces global antipassback. A cross-cluster area itself skips the whole check.
        private void ValidateGAPBAdjacentAreas()
        {
            if (this.IsCrossClusterArea)
            {
                return;
            }

            // The cluster's global antipassback flag is read once, before the loop, and used for
            // every link.
            bool enforceGlobalAntipassback = (this.Cluster as Cluster).EnforceGlobalAntipassback;
            foreach (IDataServiceObject item in Container)
            {
                DoorAreaLink doorAreaLink = item as DoorAreaLink;
                // Items that are not door links, such as personnel group links, are skipped.
                if (doorAreaLink == null)
                {
                    continue;
                }

                ClusterArea adjacentArea = ClientServerConnection.Instance.FindObject(doorAreaLink.AdjacentAreaKey) as ClusterArea;
                // Trace: a neighbour in another cluster that is not cross-cluster always throws. A
                // cross-cluster neighbour in another cluster passes only when this cluster
                // enforces global antipassback. A neighbour in the same cluster always passes.
                if (adjacentArea != null
                    && !(enforceGlobalAntipassback && adjacentArea.IsCrossClusterArea)
                    && adjacentArea.Cluster.ObjectKey != this.Cluster.ObjectKey)
                {
                    var ex = new DataServiceException("AdjacentClusterAreaSameCluster", typeof(ClusterArea));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }
        }

        // Applies only when the lockout target is a Group. An unset LockoutTargetAreaID reads as
        // Int32.MinValue and returns at once, as does a target of any other class type. The two
        // branches then apply the different cluster rules for cross-cluster and ordinary areas.
        private void ValidateAreaLockoutGroups()
        {
            if (this.LockoutTargetAreaID <= 0 || this.LockoutTargetAreaObjectKey.ClassType != typeof(Group))
            {
                return;
            }

            // For a cross-cluster area, every member area that is not itself cross-cluster must
            // belong to a cluster that enforces global antipassback.
            if (this.IsCrossClusterArea)
            {
                Group lockoutGroup = ClientServerConnection.Instance.FindObject(this.LockoutTargetAreaObjectKey) as Group;
                if (lockoutGroup != null)
                {
                    // Each member's TargetObjectID is looked up as a ClusterArea. Members that do
                    // not resolve to one give null and are skipped.
                    foreach (GroupMember member in lockoutGroup.Container)
                    {
                        ClusterArea memberArea = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(ClusterArea), member.TargetObjectID), false) as ClusterArea;
                        if (memberArea != null && !memberArea.IsCrossClusterArea)
                        {
                            Cluster memberCluster = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Cluster), memberArea.UnitID), false) as Cluster;
                            // A member whose cluster cannot be found is skipped, not rejected.
                            if (memberCluster != null && !memberCluster.EnforceGlobalAntipassback)
                            {
                                var ex = new DataServiceException("AreaLockoutGroupClusterGAPB", typeof(ClusterArea));
                                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                                throw ex;
                            }
                        }
                    }
                }
            }
            else
            {
                // For an ordinary area, this area's own cluster is loaded by UnitID so that its
                // global antipassback flag can be compared with each member's cluster.
                Cluster ownCluster = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Cluster), this.UnitID), false) as Cluster;
                Group lockoutGroup = ClientServerConnection.Instance.FindObject(this.LockoutTargetAreaObjectKey) as Group;
                if (lockoutGroup != null)
                {
                    foreach (GroupMember member in lockoutGroup.Container)
                    {
                        ClusterArea memberArea = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(ClusterArea), member.TargetObjectID), false) as ClusterArea;
                        // If this area's own cluster cannot be found, no member is checked and the
                        // method passes.
                        if (memberArea != null && ownCluster != null)
                        {
                            Cluster memberCluster = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Cluster), memberArea.UnitID), false) as Cluster;
                            // Members in the same cluster always pass. A member in another cluster
                            // passes only when both clusters have the same global antipassback
                            // setting. For example, own true and member false throws, while both
                            // false passes.
                            if (memberCluster != null
                                && memberArea.Cluster.ObjectKey != this.Cluster.ObjectKey
                                && ownCluster.EnforceGlobalAntipassback != memberCluster.EnforceGlobalAntipassback)
                            {
                                var ex = new DataServiceException("AreaLockoutGroupClusterSame", typeof(ClusterArea));
                                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                                throw ex;
                            }
                        }
                    }
                }
            }
        }

        // EnforceTimedAPBOnly may be true only with timed antipassback. It fails with the same
        // message key as the interval rule.
        private void ValidateEnforceTimedAPBOnlyFlag()
        {
            if (this.ApEnforcementType != ApEnforcementLevel.TimedAntipassback && this.EnforceTimedAPBOnly)
            {
                var ex = new DataServiceException("InvalidTimedAPBProperty", typeof(Area));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
        }

        // ValidExitClearsTimedAPB follows the same rule. It may be true only when the area uses
        // timed antipassback.
        private void ValidateValidExitFlag()
        {
            if (this.ApEnforcementType != ApEnforcementLevel.TimedAntipassback && this.ValidExitClearsTimedAPB)
            {
                var ex = new DataServiceException("InvalidTimedAPBProperty", typeof(Area));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
        }

        // When an occupancy restriction changes but its violation status was not set in the same
        // save, the status is reset to None (no violation). The area and group statuses are reset
        // together, so MonitorState does not report a stale violation.
        private void ValidateOccupancyStatus()
        {
            // A status set explicitly in the same save is left alone. Only a change to the
            // restriction alone causes the reset.
            if (!this.ChangedPropertyDictionary.ContainsKey("MaxOccupancyViolationStatus") && this.ChangedPropertyDictionary.ContainsKey("MaximumOccupancyRestriction"))
            {
                MaximumOccupancyViolationState maxState = MaximumOccupancyViolationState.None;
                this.MaxOccupancyViolationStatus = maxState;
                this.GroupMaxOccuViolationStatus = maxState;
            }

            if (!this.ChangedPropertyDictionary.ContainsKey("MinOccupancyViolationStatus") && this.ChangedPropertyDictionary.ContainsKey("MinimumOccupancyRestriction"))
            {
                MinimumOccupancyViolationState minState = MinimumOccupancyViolationState.None;
                this.MinOccupancyViolationStatus = minState;
                this.GroupMinOccuViolationStatus = minState;
            }
        }

        // First, when a restriction is new or changed, NoRestriction forces its limit to 0, and
        // any other restriction needs a limit of at least 1. Then, if any of the four occupancy
        // values changed, a non-zero maximum must be at least the minimum. For example, a maximum
        // of 5 with a minimum of 10 throws, while a maximum of 0, meaning none, with a minimum of
        // 10 passes.
        private void ValidateAreaOccupancy()
        {
            if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("MaximumOccupancyRestriction"))
            {
                if (this.MaximumOccupancyRestriction == MaximumOccupancyType.NoRestriction)
                {
                    // Validation writes this value itself, so the saved object ends up with 0,
                    // which MaximumOccupancyDisplay shows as an empty string.
                    this.MaximumOccupancy = 0;
                }
                else if (this.MaximumOccupancy < 1)
                {
                    var ex = new DataServiceException("MaxOccupancyMustBeGreaterThan0", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }

            if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("MinimumOccupancyRestriction"))
            {
                if (this.MinimumOccupancyRestriction == MinimumOccupancyType.NoRestriction)
                {
                    // The same normalizing applies to the minimum. The value written here then
                    // feeds into the max-against-min comparison below.
                    this.MinimumOccupancy = 0;
                }
                else if (this.MinimumOccupancy < 1)
                {
                    var ex = new DataServiceException("MinOccupancyMustBeGreaterThan0", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }

            // The comparison is skipped on saves that change none of the occupancy values, so a
            // record saved before this rule existed is not rejected for unrelated edits.
            bool occupancyChanged = this.State == ObjectState.New ||
                                    this.ChangedPropertyDictionary.ContainsKey("MaximumOccupancy") ||
                                    this.ChangedPropertyDictionary.ContainsKey("MinimumOccupancy") ||
                                    this.ChangedPropertyDictionary.ContainsKey("MaximumOccupancyRestriction") ||
                                    this.ChangedPropertyDictionary.ContainsKey("MinimumOccupancyRestriction");

            // A maximum of 0 means no maximum, so it never conflicts with the minimum.
            if (occupancyChanged && this.MaximumOccupancy != 0 && this.MaximumOccupancy < this.MinimumOccupancy)
            {
                var ex = new DataServiceException("MaxMustBeGreaterThanOrEqualToMin", typeof(Area));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
        }

        // When the dynamic area manager is on, the area needs a minimum occupancy of exactly 1
        // with CountingOnly. It must not be cross-cluster, must not use escorts and must not be
        // supervised. If the manager was just turned on, nobody may be in the area. When the
        // manager is turned off on an existing area, its manager and managed-personnel counts must
        // already be zero.
        private void ValidateDynamicAreaManager()
        {
            if (this.EnableDynamicAreaManager)
            {
                // For example, MinimumOccupancy 1 with RestrictExit throws, and so does
                // MinimumOccupancy 2 with CountingOnly. Only the pair of 1 and CountingOnly
                // passes.
                if (this.MinimumOccupancy != 1 || this.MinimumOccupancyRestriction != MinimumOccupancyType.CountingOnly)
                {
                    var ex = new DataServiceException("DynamicAreaManagerMinOccupancyError", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                if (this.IsCrossClusterArea)
                {
                    var ex = new DataServiceException("DynamicAreaManagerCrossClusterError", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                // The escort-present flag and the escort enforcement option must both be in their
                // no-escort state.
                if (this.EscortPresentRequired || this.EscortEnforcementOption != EscortEnforcementType.EscortNotRequired)
                {
                    var ex = new DataServiceException("DynamicAreaManagerEscortError", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                // This applies only in the save that turns the manager on. UserCountStatus comes
                // from the base class, and any positive occupant count blocks the change.
                if (this.ChangedPropertyDictionary.ContainsKey("EnableDynamicAreaManager") && this.UserCountStatus > 0)
                {
                    var ex = new DataServiceException("DynamicAreaManagerPersonnelCountsError", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                if (this.Supervised)
                {
                    var ex = new DataServiceException("DynamicAreaManagerSupervisionError", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }
            else if (this.State == ObjectState.Unchanged && this.ChangedPropertyDictionary.ContainsKey("EnableDynamicAreaManager"))
            {
                // These counts read Int32.MinValue when their slot is null, which passes this
                // greater-than-zero test.
                if (this.AreaManagerCountStatus > 0 || this.ManagedPersonnelCountStatus > 0)
                {
                    var ex = new DataServiceException("DynamicAreaManagerCountsError", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }
        }

        // Checks counts the user typed in. The marker slot tells a user edit apart from other
        // writes. Escort and visitor counts may not go negative, and area-manager,
        // managed-personnel and conditionally-admitted counts may only be set to 0. Before
        // throwing, each check clears its marker so that a rejected edit does not leave a marker
        // behind for ObjectAuditInfo.
        protected virtual void ValidateCountStatus()
        {
            // Reused by each block below. It is assigned only inside a block whose count changed.
            object byUserValue = null;

            if (this.ChangedPropertyDictionary.ContainsKey("AuditedEscortCountStatus"))
            {
                byUserValue = this["AuditedEscortCountStatusByUser"];
                // For example, a user setting the escort count to -1 throws. A user setting it to
                // 4 passes.
                if (byUserValue != null && this.AuditedEscortCountStatus < 0)
                {
                    var ex = new DataServiceException("InvalidEscortCountStatus", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    this.SetNull("AuditedEscortCountStatusByUser");
                    throw ex;
                }
            }

            if (this.ChangedPropertyDictionary.ContainsKey("AuditedVisitorCountStatus"))
            {
                byUserValue = this["AuditedVisitorCountStatusByUser"];
                if (byUserValue != null && this.AuditedVisitorCountStatus < 0)
                {
                    var ex = new DataServiceException("InvalidVisitorCountStatus", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    this.SetNull("AuditedVisitorCountStatusByUser");
                    throw ex;
                }
            }

            if (this.ChangedPropertyDictionary.ContainsKey("AuditedDynamicAreaManagerCountStatus"))
            {
                byUserValue = this["AuditedDynamicAreaManagerCountStatusByUser"];
                // A user may reset the area-manager count to 0 but may not set it to any other
                // value. For example, 3 throws.
                if (byUserValue != null && this.AuditedDynamicAreaManagerCountStatus != 0)
                {
                    var ex = new DataServiceException("InvalidAreaManagerCountStatus", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    this.SetNull("AuditedDynamicAreaManagerCountStatusByUser");
                    throw ex;
                }
            }

            if (this.ChangedPropertyDictionary.ContainsKey("AuditedManagedPersonnelCountStatus"))
            {
                byUserValue = this["AuditedManagedPersonnelCountStatusByUser"];
                if (byUserValue != null && this.AuditedManagedPersonnelCountStatus != 0)
                {
                    var ex = new DataServiceException("InvalidManagedPersonnelCountStatus", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    this.SetNull("AuditedManagedPersonnelCountStatusByUser");
                    throw ex;
                }
            }

            if (this.ChangedPropertyDictionary.ContainsKey("AuditedConditionalAdmitCountStatus"))
            {
                byUserValue = this["AuditedConditionalAdmitCountStatusByUser"];
                if (byUserValue != null && this.AuditedConditionalAdmitCountStatus != 0)
                {
                    var ex = new DataServiceException("InvalidConditionallyAdmittedCountStatus", typeof(Area));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    this.SetNull("AuditedConditionalAdmitCountStatusByUser");
                    throw ex;
                }
            }

            // The supervisor and supervisee rules are keyed on the ByUser marker being in
            // ChangedPropertyDictionary, not on the Audited count itself. A user may not set
            // either count below zero.
            if (this.ChangedPropertyDictionary.ContainsKey("AuditedSupervisorCountStatusByUser")
                && this["AuditedSupervisorCountStatusByUser"] != null
                && this.AuditedSupervisorCountStatus < 0)
            {
                var ex = new DataServiceException("InvalidSupervisorCountStatus", typeof(ClusterArea));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                this.SetNull("AuditedSupervisorCountStatusByUser");
                throw ex;
            }

            if (this.ChangedPropertyDictionary.ContainsKey("AuditedSuperviseeCountStatusByUser")
                && this["AuditedSuperviseeCountStatusByUser"] != null
                && this.AuditedSuperviseeCountStatus < 0)
            {
                var ex = new DataServiceException("InvalidSuperviseeCountStatus", typeof(ClusterArea));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                this.SetNull("AuditedSuperviseeCountStatusByUser");
                throw ex;
            }
        }

        // For a mustering area, any demuster target must be in the same cluster, and a target ID
        // of 0 is stored as null. A saved mustering area may not itself be the demuster target of
        // another area. A non-mustering area may not name a demuster target at all. An unset
        // target reads as Int32.MinValue and fails both ID tests.
        protected virtual void ValidateDemusterArea()
        {
            if (this.IsMusteringArea)
            {
                // Only IDs above zero are looked up. A target ID that does not resolve to a
                // ClusterArea is accepted without a cluster check.
                if (this.DemusterAreaID > 0)
                {
                    ObjectKey demusterKey = new ObjectKey(typeof(ClusterArea), this.DemusterAreaID);
                    ClusterArea demusterArea = ClientServerConnection.Instance.FindObject(demusterKey) as ClusterArea;
                    if (demusterArea != null)
                    {
                        // Clusters are compared by UnitID. The result is read into a variable
                        // before the loaded area is disposed.
                        bool sameCluster = this.UnitID == demusterArea.UnitID;
                        demusterArea.Dispose();
                        if (!sameCluster)
                        {
                            var ex = new DataServiceException("AreaDemusterAreaOnDifferentClusters", typeof(Area));
                            ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                            // The bad target is cleared before throwing, so the object no longer
                            // holds the rejected reference.
                            this.SetNull("DemusterAreaID");
                            throw ex;
                        }
                    }
                }
                else if (this.DemusterAreaID == 0)
                {
                    // A target ID of 0 is turned into null, and the DemusterAreaID getter then
                    // reads it as Int32.MinValue.
                    this.SetNull("DemusterAreaID");
                }

                // Only saved areas, with ObjectID above zero, can be referenced by other areas, so
                // new ones skip this query.
                if (this.ObjectID > 0)
                {
                    string criteria = "DemusterAreaID = ?";
                    // Unlike CheckForUseAsDemusterToArea, this loads the matching areas without
                    // the count-only option, and then only Count is used.
                    IDataServiceCollection musteringAreas = ClientServerConnection.Instance.FindCollection(typeof(ClusterArea), criteria, new object[] { this.ObjectID }, null, CollectionOptions.NoContainer) as IDataServiceCollection;
                    if (musteringAreas != null && musteringAreas.Count > 0)
                    {
                        musteringAreas.Dispose();
                        var ex = new DataServiceException("DemusteringAreaCannotBeMusteringArea", typeof(Area));
                        ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                        throw ex;
                    }
                }
            }
            else if (this.DemusterAreaID > 0)
            {
                // The non-mustering case also clears the ID before throwing.
                var ex = new DataServiceException("DemusterAreaDefinedForNonMusteringArea", typeof(Area));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                this.SetNull("DemusterAreaID");
                throw ex;
            }
        }

        // Caps LockoutTimeInterval at 5 days, but only when a lockout target is set. For example,
        // 5 days passes and 6 days throws. With no target, which reads as Int32.MinValue, any
        // interval passes.
        private void ValidateLockoutTimeInterval()
        {
            if (this.LockoutTargetAreaID > 0 && this.LockoutTimeInterval > TimeSpan.FromDays(5.0))
            {
                var ex = new DataServiceException("ClusterAreaLockoutIntervalLimits", typeof(ClusterArea));
                ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                throw ex;
            }
        }

        // Applies only to carpool areas. When the area is new, or the carpool, lockout-target or
        // mustering setting changed, a carpool area must not be mustering, must not have a lockout
        // target, must not be cross-cluster, and must enforce antipassback. The adjacent-area
        // rules run afterwards on every save of a carpool area.
        private void ValidateCarpoolArea()
        {
            if (!this.CarpoolArea)
            {
                return;
            }

            if (this.State == ObjectState.New ||
                this.ChangedPropertyDictionary.ContainsKey("CarpoolArea") ||
                this.ChangedPropertyDictionary.ContainsKey("LockoutTargetAreaID") ||
                this.ChangedPropertyDictionary.ContainsKey("IsMusteringArea"))
            {
                // These tests are ordered, so a new carpool area that is both mustering and
                // cross-cluster reports only CarpoolAreaCannotMuster.
                if (this.IsMusteringArea)
                {
                    var ex = new DataServiceException("CarpoolAreaCannotMuster", typeof(ClusterArea));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                if (this.LockoutTargetAreaID > 0)
                {
                    var ex = new DataServiceException("CarpoolAreaNoLockout", typeof(ClusterArea));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                if (this.IsCrossClusterArea)
                {
                    var ex = new DataServiceException("CarpoolAreaNoXCluster", typeof(ClusterArea));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                if (this.ApEnforcementType == ApEnforcementLevel.None)
                {
                    var ex = new DataServiceException("CarpoolAreaNeedsAPB", typeof(ClusterArea));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }

            // This runs even when none of the gating properties above changed. The method itself
            // limits which links it looks at.
            this.ValidateCarpoolAdjacentAreas();
        }

        // Public, and it does not test this area's own CarpoolArea flag, so callers decide when to
        // apply it. It checks door links that are new in this save, or all of them when
        // CarpoolArea changed, and skips links marked for deletion. A neighbour may not be a
        // non-carpool area with antipassback, a mustering area or a cross-cluster area.
        public void ValidateCarpoolAdjacentAreas()
        {
            foreach (IDataServiceObject item in Container)
            {
                // With no change to CarpoolArea, links already saved are skipped, so only new
                // links are rechecked.
                if (item.State != ObjectState.New && !this.ChangedPropertyDictionary.ContainsKey("CarpoolArea"))
                {
                    continue;
                }
                // This is the counterpart of the State check in ValidateEntranceDoors. Links being
                // removed cannot break the carpool rules.
                if (item.MarkForDeletion)
                {
                    continue;
                }

                DoorAreaLink doorAreaLink = item as DoorAreaLink;
                if (doorAreaLink == null)
                {
                    continue;
                }

                ClusterArea adjacentArea = ClientServerConnection.Instance.FindObject(doorAreaLink.AdjacentAreaKey) as ClusterArea;
                // Neighbours that do not resolve to a ClusterArea are ignored.
                if (adjacentArea == null)
                {
                    continue;
                }
                // A carpool neighbour with antipassback passes this test, since both sides are
                // carpool areas. Only a non-carpool neighbour with enforcement fails.
                if (!adjacentArea.CarpoolArea && adjacentArea.ApEnforcementType != ApEnforcementLevel.None)
                {
                    var ex = new DataServiceException("CarpoolAdjacentNoApb", typeof(ClusterArea), adjacentArea.Name);
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                if (adjacentArea.IsMusteringArea)
                {
                    var ex = new DataServiceException("CarpoolAdjacentNoMuster", typeof(ClusterArea), adjacentArea.Name);
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
                if (adjacentArea.IsCrossClusterArea)
                {
                    var ex = new DataServiceException("CarpoolAdjacentNoXCluster", typeof(ClusterArea), adjacentArea.Name);
                    ex.ReasonCode = DataServiceLayerExceptionCode.ReasonIsInvalidValue;
                    throw ex;
                }
            }
        }
        #endregion

        #region Properties Defined in CrossFire™ Database Server

        #region Parent references

        // Exposes DemusterAreaID as an ObjectKey for selection controls. Any ID below 1, including
        // the Int32.MinValue returned for null, gives a ClusterArea key with ID 0. The setter
        // takes the key's first value as an int, and a null key stores 0, which
        // ValidateDemusterArea later turns into null.
        [PropertyCacheEnabled("DemusterAreaID")]
        [ToolTipText(typeof(ClusterArea), "AreaDemusterAreaObjectKeyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserSelectable(UserSelectableParams.RecommendCreation | UserSelectableParams.RecommendListDisplay)]
        public ObjectKey DemusterAreaObjectKey
        {
            get 
            {
                if (this.DemusterAreaID < 1)
                {
                    return new ObjectKey(typeof(ClusterArea), 0);
                }
                else
                {
                    return new ObjectKey(typeof(ClusterArea), this.DemusterAreaID);
                }
            }
            set 
            {
                if (value != null)
                {
                    // The key's first value must be a boxed int, or this cast throws.
                    this.DemusterAreaID = (int)value.Values[0];

                }
                else
                {
                    this.DemusterAreaID = 0;
                }
            }
        }

        // Exposes UnitID, the parent cluster ID, as a Cluster ObjectKey, with any ID below 1 shown
        // as 0. Setting this key changes UnitID but does not reset the cached _cluster, so the
        // Cluster property keeps returning the cluster loaded before.
        [PropertyCacheEnabled("UnitID")]
        [ToolTipText(typeof(ClusterArea), "AreaClusterObjectKeyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserSelectable(UserSelectableParams.RecommendCreation | UserSelectableParams.RecommendListDisplay)]
        public ObjectKey ClusterObjectKeyArea
        {
            get 
            {
                if (this.UnitID < 1)
                {
                    return new ObjectKey(typeof(Cluster), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Cluster), this.UnitID);
                }
            }
            set 
            {
                if (value != null)
                {
                    this.UnitID = (int)value.Values[0];

                }
                else
                {
                    this.UnitID = 0;
                }
            }
        }

        // Loads the parent cluster lazily from ClusterObjectKeyArea and caches it. If the lookup
        // returns null, nothing is cached and the next read tries again. A DataServiceException is
        // logged and gives null. The setter ignores null, so the cache cannot be cleared through
        // it.
        public virtual IDataServiceObject Cluster
        {
            get 
            {
                if (this._cluster == null)
                {
                    try
                    {
                        // The false argument is passed to FindObject together with the cluster
                        // key. The result is cast with as, so a wrong type also gives null.
                        this._cluster = ClientServerConnection.Instance.FindObject(this.ClusterObjectKeyArea, false) as IDataServiceObject;
                        return this._cluster;
                    }
                    catch (DataServiceException)
                    {
                        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ClusterArea Cluster get failed.");
                        return null;
                    }
                }
                else
                {
                    return this._cluster;
                }
            }
            set
            {
                if (value != null)
                {
                    // Assigning a cluster replaces the cached one without changing UnitID, so the
                    // two can refer to different clusters.
                    this._cluster = value;
                }
            }

        }

        #endregion  // Parent references

        // An alias for UnitID with an integer range check, for configuration screens. It shares
        // the UnitID cache entry with ClusterObjectKeyArea.
        [PropertyCacheEnabled("UnitID"), ToolTipText(typeof(Area), "AreaClusterIDToolTipText"), Configurable(ConfigurableParams.Modify)]
        [ControlIntegerRangeValidation(0,2147483647)]
        public virtual int ClusterIDArea
        {
            get { return this.UnitID; }
            set { this.UnitID = value; }
        }
        // True when either occupancy restriction is anything other than NoRestriction, including
        // CountingOnly. For example, a maximum of NoRestriction with a minimum of CountingOnly
        // gives true.
        public bool IsControllerTrackingPersonnel
        {
            get
            {
                return this.MaximumOccupancyRestriction != MaximumOccupancyType.NoRestriction || 
                        this.MinimumOccupancyRestriction != MinimumOccupancyType.NoRestriction;
            }
        }

        // Maximum Occupancy Display
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMaximumOccupancyToolTipText")]
        [PropertyCacheEnabled("MaximumOccupancy")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "MaximumOccupancy", PropertyTypeName = "int")]
        [Configurable(ConfigurableParams.RecommendListDisplay)]
        public string MaximumOccupancyDisplay
        {
            // A maximum of 0, meaning none, shows as an empty string. Any other value shows as its
            // number formatted with the current culture, for example 25 shows as "25".
            get
            {
                if (this.MaximumOccupancy == 0)
                {
                    return string.Empty;
                }
                return this.MaximumOccupancy.ToString();
            }
        }

        // Minimum Occupancy Display
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMinimumOccupancyToolTipText")]
        [PropertyCacheEnabled("MinimumOccupancy")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "MinimumOccupancy", PropertyTypeName = "int")]
        [Configurable(ConfigurableParams.RecommendListDisplay)]
        public string MinimumOccupancyDisplay
        {
            // Same rule for the minimum: 0 shows as empty and other values show as numbers.
            get
            {
                if (this.MinimumOccupancy == 0)
                {
                    return string.Empty;
                }
                return this.MinimumOccupancy.ToString();
            }
        }

        // Audited Escort Count Status
        [ToolTipText(typeof(Area), "AreaAuditedEscortCountStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [PropertyCacheEnabled("EscortCountStatus", AuditChange = true)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "EscortCountStatus")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int AuditedEscortCountStatus
        {
            get
            {
                // Reads straight through to EscortCountStatus, so an unset slot shows as
                // Int32.MinValue here too.
                return this.EscortCountStatus;
            }
            // Trace: with the escort count at 3, setting 3 writes only the Audited slot and leaves
            // no marker. Setting 5 also writes 5 to the ByUser marker and to EscortCountStatus.
            // The marker then drives ValidateCountStatus and the flag handling in ObjectAuditInfo.
            set
            {
                // Note that this double set is intentional and required. This property only exists for auditing and should not do any auditing.
                this["AuditedEscortCountStatus"] = value;
                if (this.EscortCountStatus != value)
                {
                    this["AuditedEscortCountStatusByUser"] = value;
                    this.EscortCountStatus = value;
                }
            }
        }

        // Audited Visitor Count Status
        [ToolTipText(typeof(Area), "AreaAuditedVisitorCountStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [PropertyCacheEnabled("VisitorCountStatus", AuditChange = true)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "VisitorCountStatus")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int AuditedVisitorCountStatus
        {
            get
            {
                return this.VisitorCountStatus;
            }
            // Same pattern as the escort count, backed by VisitorCountStatus. A user edit here is
            // rejected by ValidateCountStatus if it is negative.
            set
            {
                // Note that this double set is intentional and required. This property only exists for auditing and should not do any auditing.
                this["AuditedVisitorCountStatus"] = value;
                if (this.VisitorCountStatus != value)
                {
                    this["AuditedVisitorCountStatusByUser"] = value;
                    this.VisitorCountStatus = value;
                }
            }
        }

        // Audited Area Manager Count Status
        [ToolTipText(typeof(Area), "AuditedAreaManagerCountStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [PropertyCacheEnabled("AreaManagerCountStatus", AuditChange = true)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "AreaManagerCountStatus")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int AuditedDynamicAreaManagerCountStatus
        {
            get
            {
                return this.AreaManagerCountStatus;
            }
            // Same pattern, backed by AreaManagerCountStatus. ValidateCountStatus only accepts a
            // user edit that sets this count to 0.
            set
            {
                // Note that this double set is intentional and required. This property only exists for auditing and should not do any auditing.
                this["AuditedDynamicAreaManagerCountStatus"] = value;
                if (this.AreaManagerCountStatus != value)
                {
                    this["AuditedDynamicAreaManagerCountStatusByUser"] = value;
                    this.AreaManagerCountStatus = value;
                }
            }
        }

        // Audited Managed Personnel Count Status
        [ToolTipText(typeof(Area), "AuditedManagedPersonnelCountStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [PropertyCacheEnabled("ManagedPersonnelCountStatus", AuditChange = true)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "ManagedPersonnelCountStatus")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int AuditedManagedPersonnelCountStatus
        {
            get
            {
                return this.ManagedPersonnelCountStatus;
            }
            // Same pattern, backed by ManagedPersonnelCountStatus. As with the area-manager count,
            // a user may only set it to 0.
            set
            {
                // Note that this double set is intentional and required. This property only exists for auditing and should not do any auditing.
                this["AuditedManagedPersonnelCountStatus"] = value;
                if (this.ManagedPersonnelCountStatus != value)
                {
                    this["AuditedManagedPersonnelCountStatusByUser"] = value;
                    this.ManagedPersonnelCountStatus = value;
                }
            }
        }

        // Audited Conditional Admit Count Status
        [ToolTipText(typeof(Area), "AuditedConditionallyAdmittedCountStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [PropertyCacheEnabled("ConditionallyAdmittedCountStatus", AuditChange = true)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "ConditionallyAdmittedCountStatus")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int AuditedConditionalAdmitCountStatus
        {
            get
            {
                return this.ConditionallyAdmittedCountStatus;
            }
            // Same pattern, backed by ConditionallyAdmittedCountStatus. Any non-zero value set by
            // a user fails validation.
            set
            {
                // Note that this double set is intentional and required. This property only exists for auditing and should not do any auditing.
                this["AuditedConditionalAdmitCountStatus"] = value;
                if (this.ConditionallyAdmittedCountStatus != value)
                {
                    this["AuditedConditionalAdmitCountStatusByUser"] = value;
                    this.ConditionallyAdmittedCountStatus = value;
                }
            }
        }

        // Audited Supervisor Count Status
        [ToolTipText(typeof(Area), "AreaAuditedSupervisorCountStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [PropertyCacheEnabled("SupervisorCountStatus", AuditChange = true)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "SupervisorCountStatus")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int AuditedSupervisorCountStatus
        {
            get
            {
                return this.SupervisorCountStatus;
            }
            // Same pattern, backed by SupervisorCountStatus. Negative values set by a user are
            // rejected.
            set
            {
                // Note that this double set is intentional and required. This property only exists for auditing and should not do any auditing.
                this["AuditedSupervisorCountStatus"] = value;
                if (this.SupervisorCountStatus != value)
                {
                    this["AuditedSupervisorCountStatusByUser"] = value;
                    this.SupervisorCountStatus = value;
                }
            }
        }

        // Audited Supervisee Count Status
        [ToolTipText(typeof(Area), "AreaAuditedSuperviseeCountStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [PropertyCacheEnabled("SuperviseeCountStatus", AuditChange = true)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "SuperviseeCountStatus")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int AuditedSuperviseeCountStatus
        {
            get
            {
                return this.SuperviseeCountStatus;
            }
            // Same pattern, backed by SuperviseeCountStatus. Like the supervisor count, it must
            // not go below zero when a user sets it.
            set
            {
                // Note that this double set is intentional and required. This property only exists for auditing and should not do any auditing.
                this["AuditedSuperviseeCountStatus"] = value;
                if (this.SuperviseeCountStatus != value)
                {
                    this["AuditedSuperviseeCountStatusByUser"] = value;
                    this.SuperviseeCountStatus = value;
                }
            }
        }

        // The CLR getter always returns 0 and the setter discards its value. The marker itself
        // lives only in the indexer slot of the same name, which the Audited setters write and
        // which ValidateCountStatus and ObjectAuditInfo read and clear by name. Reading this
        // property therefore never shows whether a marker is set.
        [PropertyCacheEnabled(), Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery), NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public int AuditedEscortCountStatusByUser { get { return 0; } set { } }

        [PropertyCacheEnabled(), Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery), NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public int AuditedVisitorCountStatusByUser { get { return 0; } set { } }

        [PropertyCacheEnabled(), Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery), NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public int AuditedDynamicAreaManagerCountStatusByUser { get { return 0; } set { } }

        [PropertyCacheEnabled(), Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery), NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public int AuditedManagedPersonnelCountStatusByUser { get { return 0; } set { } }

        [PropertyCacheEnabled(), Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery), NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public int AuditedConditionalAdmitCountStatusByUser { get { return 0; } set { } }

        [PropertyCacheEnabled(), Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery), NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public int AuditedSupervisorCountStatusByUser { get { return 0; } set { } }

        // Like the other ByUser properties, this one only declares the slot. Its real value is
        // reached through this["AuditedSuperviseeCountStatusByUser"].
        [PropertyCacheEnabled(), Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery), NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public int AuditedSuperviseeCountStatusByUser { get { return 0; } set { } }

        // Builds the lockout target key from the stored ID and class type. With no target, the
        // getter returns an ID-0 key typed CrossClusterArea or ClusterArea according to
        // IsCrossClusterArea. With a target but no stored type, it uses that same flag-based type.
        // Otherwise it uses the stored type. For example, setting a Group key with ID 12 stores 12
        // and the Group type, which is what ValidateAreaLockoutGroups looks for.
        [PropertyCacheEnabled("LockoutTargetAreaID")]
        [ToolTipText(typeof(ClusterArea), "LockoutTargetAreaIDToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserSelectable(UserSelectableParams.RecommendCreation | UserSelectableParams.RecommendListDisplay)]
        public ObjectKey LockoutTargetAreaObjectKey
        {
            get
            {
                if (this.LockoutTargetAreaID < 1)
                {
                    if (this.IsCrossClusterArea)
                    {
                        return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.CrossClusterArea), 0);
                    }
                    else
                    {
                        return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.ClusterArea), 0);
                    }
                }
                else
                {
                    if (this.LockoutTargetAreaClassType == null)
                    {
                        if (this.IsCrossClusterArea)
                        {
                            return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.CrossClusterArea), this.LockoutTargetAreaID);
                        }
                        else
                        {
                            return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.ClusterArea), this.LockoutTargetAreaID);
                        }
                    }
                    else
                    {
                        return new ObjectKey(this.LockoutTargetAreaClassType, this.LockoutTargetAreaID);
                    }
                }
            }
            set
            {
                if (value != null)
                {
                    this.LockoutTargetAreaID = (int)value.Values[0];
                    // The class type is saved next to the ID so that a target may be either an
                    // area or a group.
                    this.LockoutTargetAreaClassType = value.ClassType;
                }
                else
                {
                    this.LockoutTargetAreaID = 0;
                    // Clearing stores ID 0 and System.Object as the type. Because the ID is then
                    // below 1, the getter takes its first branch and never uses that stored type.
                    this.LockoutTargetAreaClassType = typeof(object);
                }
            }
        }


        [PropertyCacheEnabled("LockoutTimeInterval")]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.ClusterArea), "LockoutTimeIntervalToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserSelectable(UserSelectableParams.RecommendCreation | UserSelectableParams.RecommendListDisplay)]
        [Configurable(ConfigurableParams.RecommendListDisplay)]
        public virtual string LockoutTimeIntervalDisplay
        {
            // Display text comes from the shared Area.FormatAreaTimeInterval, the same formatter
            // that ObjectAuditInfo uses for changed interval values.
            get
            {
                var time = this.LockoutTimeInterval;
                return Area.FormatAreaTimeInterval(time);
            }
        }

        [PropertyCacheEnabled("PassthroughInterval")]
        [ToolTipText(typeof(Area), "ClusterAreaPassthroughIntervalToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.RecommendListDisplay)]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        public virtual string PassthroughIntervalDisplay
        {
            get
            {
                var time = this.PassthroughInterval;
                return Area.FormatAreaTimeInterval(time);
            }
        }

        // Reports one state by fixed priority: area maximum, then area minimum, then group
        // maximum, then group minimum, then empty when UserCountStatus is 0, and otherwise normal.
        // For example, an area at its maximum with zero occupants reports Maximum, not Empty. The
        // cache attribute lists the five fields this value is derived from.
        [PropertyCacheEnabled("MaxOccupancyViolationStatus,MinOccupancyViolationStatus,GroupMaxOccuViolationStatus,GroupMinOccuViolationStatus,UserCountStatus")]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMonitorStateToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [MonitorState]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        public override AreaMonitorState MonitorState
        {
            get
            {
                if (this.MaxOccupancyViolationStatus == MaximumOccupancyViolationState.MaximumReached)
                {
                    return AreaMonitorState.Maximum;
                }
                if (this.MinOccupancyViolationStatus == MinimumOccupancyViolationState.MinimumReached)
                {
                    return AreaMonitorState.Minimum;
                }
                if (this.GroupMaxOccuViolationStatus == MaximumOccupancyViolationState.MaximumReached)
                {
                    return AreaMonitorState.PGroupMaximum;
                }
                if (this.GroupMinOccuViolationStatus == MinimumOccupancyViolationState.MinimumReached)
                {
                    return AreaMonitorState.PGroupMinimum;
                }
                if (this.UserCountStatus == 0)
                {
                    return AreaMonitorState.Empty;
                }
                return AreaMonitorState.Normal;
            }
        }

        // Stored properties follow one pattern. Each reads the indexer slot named after it, uses a
        // fixed default when the slot is null, and casts the result. Enum-valued ones are stored
        // as int.
        [PersistentProperty("EnforceTimedAPBOnly", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaEnforceTimedAPBOnlyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [UserSelectable(UserSelectableParams.Changeable)]
        public virtual bool EnforceTimedAPBOnly
        {
            get
            {
                // A null slot reads as false, which matches the column's declared default.
                object fieldValue = this["EnforceTimedAPBOnly"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["EnforceTimedAPBOnly"] = value;
            }
        }

        [PersistentProperty("ValidExitClearsTimedAPB", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaValidExitClearsTimedAPBToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool ValidExitClearsTimedAPB
        {
            get
            {
                object fieldValue = this["ValidExitClearsTimedAPB"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["ValidExitClearsTimedAPB"] = value;
            }
        }

        // A value of 0 means no maximum, as used by ValidateAreaOccupancy and
        // MaximumOccupancyDisplay. A null slot also reads as 0.
        [PersistentProperty("MaximumOccupancy", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMaximumOccupancyToolTipText")]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.RecommendCreation)]
        public virtual int MaximumOccupancy
        {
            get
            {
                object fieldValue = this["MaximumOccupancy"] ?? 0;
                return (int)fieldValue;
            }
            set
            {
                this["MaximumOccupancy"] = value;
            }
        }

        // A value of 0 means no minimum. ValidateAreaOccupancy forces this value to 0 when
        // MinimumOccupancyRestriction is NoRestriction.
        [PersistentProperty("MinimumOccupancy", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMinimumOccupancyToolTipText")]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.RecommendCreation)]
        public virtual int MinimumOccupancy
        {
            get
            {
                object fieldValue = this["MinimumOccupancy"] ?? 0;
                return (int)fieldValue;
            }
            set
            {
                this["MinimumOccupancy"] = value;
            }
        }

        // Stored as the enum's integer value. A null slot reads as the enum member whose value is
        // 0.
        [PersistentProperty("MinimumOccupancyRestriction", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMinimumOccupancyRestrictionToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual MinimumOccupancyType MinimumOccupancyRestriction
        {
            get
            {
                object fieldValue = this["MinimumOccupancyRestriction"] ?? 0;
                return (MinimumOccupancyType)fieldValue;
            }
            set
            {
                this["MinimumOccupancyRestriction"] = (int)value;
            }
        }

        // Stored the same way as the minimum restriction. It decides, together with the minimum
        // restriction, the value returned by GetDefaultCauseListValue and
        // IsControllerTrackingPersonnel.
        [PersistentProperty("MaximumOccupancyRestriction", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMaximumOccupancyRestrictionToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual MaximumOccupancyType MaximumOccupancyRestriction
        {
            get
            {
                object fieldValue = this["MaximumOccupancyRestriction"] ?? 0;
                return (MaximumOccupancyType)fieldValue;
            }
            set
            {
                this["MaximumOccupancyRestriction"] = (int)value;
            }
        }

        [PersistentProperty("PersonnelGroupAccessLimited", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaPersonnelGroupAccessLimitedToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PersonnelGroupAccessLimited
        {
            get
            {
                object fieldValue = this["PersonnelGroupAccessLimited"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["PersonnelGroupAccessLimited"] = value;
            }
        }

        [PersistentProperty("PersonnelGroupCountAccess", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaPersonnelGroupCountAccessToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PersonnelGroupCountAccess
        {
            get
            {
                object fieldValue = this["PersonnelGroupCountAccess"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["PersonnelGroupCountAccess"] = value;
            }
        }

        // The enum is stored as an int. ValidateDynamicAreaManager requires EscortNotRequired
        // whenever the dynamic area manager is on.
        [PersistentProperty("EscortEnforcementOption", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaEscortEnforcementOptionToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual EscortEnforcementType EscortEnforcementOption
        {
            get
            {
                object fieldValue = this["EscortEnforcementOption"] ?? 0;
                return (EscortEnforcementType)fieldValue;
            }
            set
            {
                this["EscortEnforcementOption"] = (int)value;
            }
        }

        [PersistentProperty("EscortPresentRequired", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaEscortPresentRequiredToolTipText")]
        [UserSelectable(UserSelectableParams.Changeable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EscortPresentRequired
        {
            get
            {
                object fieldValue = this["EscortPresentRequired"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["EscortPresentRequired"] = value;
            }
        }

        // Turning this on makes ValidateDemusterArea check the demuster target. It also conflicts
        // with supervision and with carpool settings on this area or its neighbours.
        [PersistentProperty("IsMusteringArea", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaIsMusteringAreaToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IsMusteringArea
        {
            get
            {
                object fieldValue = this["IsMusteringArea"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["IsMusteringArea"] = value;
            }
        }

        // The persistent column is named DemusteringAreaID, while the indexer slot and every
        // lookup in this class use DemusterAreaID. A null slot reads as Int32.MinValue, which
        // every check in this class treats as no target.
        [PersistentProperty("DemusteringAreaID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaDemusterAreaIDToolTipText")]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [UserSelectable(UserSelectableParams.RecommendCreation)]
        public virtual int DemusterAreaID
        {
            get
            {
                object fieldValue = this["DemusterAreaID"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["DemusterAreaID"] = value;
            }
        }

        [PersistentProperty("OccupancyCommStateStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaOccupancyCommStateStatusToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        public virtual AreaOccupancyCommState OccupancyCommStateStatus
        {
            get
            {
                object fieldValue = this["OccupancyCommStateStatus"] ?? 0;
                return (AreaOccupancyCommState)fieldValue;
            }
            set
            {
                this["OccupancyCommStateStatus"] = (int)value;
            }
        }

        // The column default is 1, but a null slot reads as 0 here.
        [PersistentProperty("OccupancyTestingStateStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaOccupancyTestingStateStatusToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.SimpleQuery | ConfigurableParams.ComplexQuery)]
        public virtual AreaOccupancyTestingState OccupancyTestingStateStatus
        {
            get
            {
                object fieldValue = this["OccupancyTestingStateStatus"] ?? 0;
                return (AreaOccupancyTestingState)fieldValue;
            }
            set
            {
                this["OccupancyTestingStateStatus"] = (int)value;
            }
        }

        // Read by MonitorState, and reset to None by ValidateOccupancyStatus when the maximum
        // restriction changes on its own.
        [PersistentProperty("MaxOccupancyViolationStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMaxOccupancyViolationStatusToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual MaximumOccupancyViolationState MaxOccupancyViolationStatus
        {
            get
            {
                object fieldValue = this["MaxOccupancyViolationStatus"] ?? 0;
                return (MaximumOccupancyViolationState)fieldValue;
            }
            set
            {
                this["MaxOccupancyViolationStatus"] = (int)value;
            }
        }

        // Read by MonitorState, and reset to None by ValidateOccupancyStatus when the minimum
        // restriction changes without this status also being set.
        [PersistentProperty("MinOccupancyViolationStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaMinOccupancyViolationStatusToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual MinimumOccupancyViolationState MinOccupancyViolationStatus
        {
            get
            {
                object fieldValue = this["MinOccupancyViolationStatus"] ?? 0;
                return (MinimumOccupancyViolationState)fieldValue;
            }
            set
            {
                this["MinOccupancyViolationStatus"] = (int)value;
            }
        }

        // The group-level maximum status. MonitorState ranks it after both area-level statuses,
        // and it is reset together with MaxOccupancyViolationStatus.
        [PersistentProperty("GroupMaxOccuViolationStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaGroupMaxOccupancyViolationStatusToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual MaximumOccupancyViolationState GroupMaxOccuViolationStatus
        {
            get
            {
                object fieldValue = this["GroupMaxOccuViolationStatus"] ?? 0;
                return (MaximumOccupancyViolationState)fieldValue;
            }
            set
            {
                this["GroupMaxOccuViolationStatus"] = (int)value;
            }
        }

        [PersistentProperty("GroupMinOccuViolationStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaGroupMinOccupancyViolationStatusToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual MinimumOccupancyViolationState GroupMinOccuViolationStatus
        {
            get
            {
                object fieldValue = this["GroupMinOccuViolationStatus"] ?? 0;
                return (MinimumOccupancyViolationState)fieldValue;
            }
            set
            {
                this["GroupMinOccuViolationStatus"] = (int)value;
            }
        }

        // Count fields read Int32.MinValue when their slot is null. Initialize sets this one and
        // EscortCountStatus to 0 on new objects, and the other counts are not set there.
        [PersistentProperty("VisitorCountStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "VisitorCountStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual int VisitorCountStatus
        {
            get
            {
                object fieldValue = this["VisitorCountStatus"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["VisitorCountStatus"] = value;
            }
        }

        [PersistentProperty("EscortCountStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "EscortCountStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual int EscortCountStatus
        {
            get
            {
                object fieldValue = this["EscortCountStatus"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["EscortCountStatus"] = value;
            }
        }

        // Checked by ValidateDynamicAreaManager when the manager is turned off. An unset slot
        // reads as Int32.MinValue and so passes that check.
        [PersistentProperty("AreaManagerCountStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "AreaManagerCountStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual int AreaManagerCountStatus
        {
            get
            {
                object fieldValue = this["AreaManagerCountStatus"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["AreaManagerCountStatus"] = value;
            }
        }

        [PersistentProperty("ManagedPersonnelCountStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ManagedPersonnelCountStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual int ManagedPersonnelCountStatus
        {
            get
            {
                object fieldValue = this["ManagedPersonnelCountStatus"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["ManagedPersonnelCountStatus"] = value;
            }
        }

        [PersistentProperty("ConditionallyAdmittedCountStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "ConditionallyAdmittedCountStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual int ConditionallyAdmittedCountStatus
        {
            get
            {
                object fieldValue = this["ConditionallyAdmittedCountStatus"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["ConditionallyAdmittedCountStatus"] = value;
            }
        }

        // A null slot reads as Int32.MinValue. Every lockout check in this class tests for a value
        // above zero, so that reads as no target.
        [PersistentProperty("LockoutTargetAreaID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ClusterArea), "LockoutTargetAreaIDToolTipText")]
        [Configurable(ConfigurableParams.ComplexQuery)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [UserSelectable(UserSelectableParams.RecommendCreation)]
        public virtual int LockoutTargetAreaID
        {
            get
            {
                object fieldValue = this["LockoutTargetAreaID"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["LockoutTargetAreaID"] = value;
            }
        }

        // Stores the type's full name, up to 300 characters, and resolves it back through
        // TypeManager.Instance. A null name gives a null type. A null type, or one whose FullName
        // is null, such as a generic type parameter, is stored as null.
        [PersistentProperty("LockoutTargetAreaClassType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ClusterArea), "LockoutTargetAreaClassTypeToolTip")]
        [UserSelectable(UserSelectableParams.RecommendCreation)]
        public virtual Type LockoutTargetAreaClassType
        {
            get
            {
                string typeName = this["LockoutTargetAreaClassType"] as string;
                if (typeName == null)
                {
                    return null;
                }
                return TypeManager.Instance[typeName];
            }
            set
            {
                if (value != null && value.FullName != null)
                {
                    this["LockoutTargetAreaClassType"] = value.FullName;
                }
                else
                {
                    this["LockoutTargetAreaClassType"] = null;
                }
            }
        }

        // Stored as Int64 ticks, and a null slot reads as TimeSpan.Zero. ObjectAuditInfo relies on
        // this tick form when it unboxes old and new values as long.
        [PersistentProperty("LockoutTimeInterval", DbType.Int64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ClusterArea), "LockoutTimeIntervalToolTipText")]
        [MaskTextBoxFormat(typeof(ClusterArea), "TimedAPBIntervalMask")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.RecommendCreation)]
        public virtual TimeSpan LockoutTimeInterval
        {
            get
            {
                object fieldValue = this["LockoutTimeInterval"] ?? 0L;
                return new TimeSpan((long)fieldValue);
            }
            set
            {
                this["LockoutTimeInterval"] = value.Ticks;
            }
        }

        // A plain flag with a false default. Like the other lockout settings, CopyTo carries it
        // over.
        [PersistentProperty("AnyKnownCardCausesLockout", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "AnyKnownCardCausesLockoutToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        public virtual bool AnyKnownCardCausesLockout
        {
            get
            {
                object fieldValue = this["AnyKnownCardCausesLockout"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["AnyKnownCardCausesLockout"] = value;
            }
        }

        // Used throughout validation. It exempts the area from the same-cluster adjacency rule,
        // changes the lockout group rules, forbids passthrough, dynamic area manager and carpool
        // use, and decides the type of an empty lockout target key.
        [PersistentProperty("IsCrossClusterArea", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "IsCrossClusterAreaToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        public virtual bool IsCrossClusterArea
        {
            get
            {
                object fieldValue = this["IsCrossClusterArea"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["IsCrossClusterArea"] = value;
            }
        }

        // When true, ValidateCarpoolArea applies its rules. When false, the area is checked
        // against any carpool neighbours instead.
        [PersistentProperty("CarpoolArea", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "CarpoolAreaToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        public virtual bool CarpoolArea
        {
            get
            {
                object fieldValue = this["CarpoolArea"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["CarpoolArea"] = value;
            }
        }

        [PersistentProperty("AllowAnyCardToExit", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "AllowAnyCardToExitToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.RecommendListDisplay)]
        public virtual bool AllowAnyCardToExit
        {
            get
            {
                object fieldValue = this["AllowAnyCardToExit"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["AllowAnyCardToExit"] = value;
            }
        }

        // Stored as Int64 ticks with a zero default. ValidatePassthrough caps it at 45 days and
        // requires zero on cross-cluster areas.
        [PersistentProperty("PassthroughInterval", DbType.Int64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaPassthroughIntervalToolTipText")]
        [UserSelectable(UserSelectableParams.RecommendCreation)]
        [MaskTextBoxFormat(typeof(ClusterArea), "TimedAPBIntervalMask")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor", QuickSearch = false)]
        public virtual TimeSpan PassthroughInterval
        {
            get
            {
                object fieldValue = this["PassthroughInterval"] ?? 0L;
                return new TimeSpan((long)fieldValue);
            }
            set
            {
                this["PassthroughInterval"] = value.Ticks;
            }
        }

        // When true, CheckSupervisedConfigurationConflict forbids mustering, demuster use, dynamic
        // area manager, carpool and cross-cluster settings.
        [PersistentProperty("Supervised", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ClusterArea), "ClusterAreaSupervisedToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [UserSelectable(UserSelectableParams.Changeable)]
        public virtual bool Supervised
        {
            get
            {
                object fieldValue = this["Supervised"] ?? false;
                return (bool)fieldValue;
            }
            set
            {
                this["Supervised"] = value;
            }
        }

        // Like the other counts, a null slot reads as Int32.MinValue. Users change it through
        // AuditedSupervisorCountStatus.
        [PersistentProperty("SupervisorCountStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "SupervisorCountStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual int SupervisorCountStatus
        {
            get
            {
                object fieldValue = this["SupervisorCountStatus"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["SupervisorCountStatus"] = value;
            }
        }

        // Users change this count through AuditedSuperviseeCountStatus, whose edits
        // ValidateCountStatus keeps from going below zero.
        [PersistentProperty("SuperviseeCountStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ClusterArea), "SuperviseeCountStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Remove)]
        [Configurable(ConfigurableParams.ComplexQuery)]
        public virtual int SuperviseeCountStatus
        {
            get
            {
                object fieldValue = this["SuperviseeCountStatus"] ?? Int32.MinValue;
                return (int)fieldValue;
            }
            set
            {
                this["SuperviseeCountStatus"] = value;
            }
        }
        #endregion Properties Defined in CrossFire™ Database Server

    }
}
