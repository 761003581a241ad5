namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Objects;
    using SugUti = LanneDex.CrossFire.Common.LogMessageFormats.LookupNameWithID;
    
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

	/// <summary>
	/// This object represents a single iStarIntrusionZone, as represented in a database.
	/// </summary>
    [CLSCompliant(false)] // SUG
    [UserSelectable(UserSelectableParams.BothReadWrite, MinimumSupportedVersion = "1.92.0.0")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.DoorIntrusionZoneLink", "ObjectID", "IntrusionZoneID", 43, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.IntrusionZoneInputLink", "ObjectID", "IntrusionZoneID", 44, ChildOrder = 2)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false,  // SUG
        new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })] // SUG
    [LookUpID(typeof(Input), "ArmInputObjectKey", "ArmInputID", "ObjectID", "Name")]   // SUG
    [LookUpID(typeof(Input), "DisarmInputObjectKey", "DisarmInputID", "ObjectID", "Name")]   // SUG
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Group), "DisarmPersonnelGroupObjectKey", "DisarmPersonnelGroupID", "ObjectID", "Name")]   // SUG
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Group), "ArmPersonnelGroupObjectKey", "ArmPersonnelGroupID", "ObjectID", "Name")]   // SUG
    [ConfigurableClass(  // SUG
        LocalityType = ConfigurableClassLocalityType.CommonCcure,   // SUG
        ExistOnMAS = false   // SUG
        )] // SUG
    [Guid("452B49F4-9D7D-484c-954E-27CCFDC910F4")]
    [ClassDescription(typeof(iStarIntrusionZone), "iStarIntrusionZoneDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class iStarIntrusionZone : IntrusionZone, IIntrusionZone, IiStarIntrusionZone
	{
        /// <summary>
        ///  Gets a string representing the actual object.
        /// </summary>
        /// <returns>String representing the actual object.</returns>
        public override string ToString()
        {
            return Name;
        }

		#region Constructors...
        /// <summary>
        /// Creates a new iStarIntrusionZone.
        /// </summary>
        public iStarIntrusionZone()
        {
        }

        /// <summary>
        /// Creates a new iStarIntrusionZone with the given object ID.
        /// </summary>
        /// <param name="objectID">The ID of the object.</param>
        public iStarIntrusionZone(int objectID) : this()
        {
            ObjectID = objectID;
        }

        /// <summary>
        /// Validates the object being saved to ensure that all values are correct and all required fields are filled in correctly.
        /// </summary>
        protected override void Validate()
        {
            // Creating a new zone is refused when multi-server operation is authorized and the
            // responsible application server is the master. This matches ExistOnMAS = false on the
            // class. The check runs before base validation, so a master server rejects a new zone
            // even when its other fields are valid.
            if ((ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized) &&
                (base.State == ObjectState.New) &&
                (RouterUtilities.ResponsibleApplicationServer.IsMasterApplicationServer))
                throw new DataServiceException("ExistOnMASiSTARIntrusionZoneErrorMsg", ClassType);

            base.Validate();

            // The personnel group arm methods need a personnel group, because a group ID of 0 means
            // none is chosen. Any other arm method clears the stored group to null, so a stale
            // group ID is not saved with a method that does not use it.
            if (IntrusionZoneArmMethod == (ArmMethod.KeyPressClearanceAndPersonnelGroup) || IntrusionZoneArmMethod == (ArmMethod.ActiveInputClearanceAndPersonnelGroup))
            {
                // A null column reads back as int.MinValue, not 0, so any value below 1 is
                // treated as no group and rejected here.
                if (this.ArmPersonnelGroupID < 1)
                {
                    DataServiceException de = new DataServiceException(@"NoArmingPersonnelGroupSelected", typeof(iStarIntrusionZone));
                    de.ReasonCode = DataServiceLayerExceptionCode.InvalidData;
                    throw de;
                }
            }
            else
            {
                SetNull(@"ArmPersonnelGroupID");
            }

            // This follows the same rule as arming, applied to the disarm method and
            // DisarmPersonnelGroupID. A disarm method without a personnel group sets the column
            // to null.
            if (IntrusionZoneDisarmMethod == (DisarmMethod.ClearanceAndPersonnelGroup) || IntrusionZoneDisarmMethod == (DisarmMethod.ClearanceActiveInputAndPersonnelGroup))
            {
                if (this.DisarmPersonnelGroupID < 1)
                {
                    DataServiceException de = new DataServiceException(@"NoDisarmingPersonnelGroupSelected", typeof(iStarIntrusionZone));
                    de.ReasonCode = DataServiceLayerExceptionCode.InvalidData;
                    throw de;
                }
            }
            else
            {
                SetNull(@"DisarmPersonnelGroupID");
            }
        }

        /// <summary>
        /// Allows this object to perform any custom initialization prior to being returned to the caller.  This method is called by
        /// DataServiceObject.  By default, this method does nothing...
        /// </summary>
        /// <param name="loadContainer">A flag that indicates whether or not to load the container immediately or wait for the first request.</param>
        protected override void Initialize(bool loadContainer)
        {
            base.Initialize(loadContainer);
			// Actions are loaded only for zones that already exist in the database and only when
			// the caller asks for the container now. A new zone has no ObjectID that actions could
			// refer to.
			if (State != ObjectState.New)
			{
				if (loadContainer)
				{
					this.LoadActions();
				}
			}
		}

        /// <summary>
        /// Perform a deep copy of an iStarIntrusionZone object.
        /// </summary>
        /// <param name="newObject">The IDataServiceObject object to copy properties to.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            iStarIntrusionZone zone = newObject as iStarIntrusionZone;

            // If the target is not an iStarIntrusionZone, nothing is copied at all, including the
            // base properties. The base CopyTo is skipped as well.
            if (zone != null)
            {
                base.CopyTo(zone);

                zone.AllowDisarmViolatedZone = this.AllowDisarmViolatedZone;

                // The arm group is copied only when it is positive, so 0 and a null column
                // (int.MinValue) leave the target's value unchanged. The disarm group and the
                // inputs use >= 0 instead, so an explicit 0 is copied over for them.
                if (this.ArmPersonnelGroupID > 0)
                    zone.ArmPersonnelGroupID = this.ArmPersonnelGroupID;
 
                if (this.DisarmPersonnelGroupID >= 0)
                    zone.DisarmPersonnelGroupID = this.DisarmPersonnelGroupID;

                if (this.ArmInputID >= 0)
                    zone.ArmInputID = this.ArmInputID;

                if (this.DisarmInputID >= 0)
                    zone.DisarmInputID = this.DisarmInputID;
            }
        }

        #endregion
        #region Properties...

        [PropertyCacheEnabled(@"PartitionID")] // SUG
        [ToolTipText(typeof(iStarIntrusionZone), @"iStarIntrusionZonePartitionToolTipText")]    // NXG
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)] // SUG
        [UserSelectable(UserSelectableParams.ReadOnly)] // SUG
        [Configurable(ConfigurableParams.SelectorAttribute)]  // SUG
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)] // SUG
        public LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey
        {
            get
            {
                // An ID of 0 or below, including int.MinValue, maps to a key with ID 0, which
                // stands for no partition.
                if ((PartitionID) < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A missing key or a key with no first value falls back to the server's default
                // partition instead of leaving the ID unset.
                if (value == null || (value.Values == null) || (value.Values[0] == null))
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }
                PartitionID = (int)value.Values[0];
            }
        }


        [PropertyCacheEnabled("ControllerID,ControllerClassType")] // SUG
        [UserSelectable(UserSelectableParams.ReadOnly)] // SUG
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")] // SUG
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneControllerObjectKeyToolTipText")]   // NXG
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)] // SUG
        public override ObjectKey ControllerObjectKey
        {
            get
            {
                if (ControllerID < 1)
                {
                    return new ObjectKey(typeof(iStarController), 0);
                }
                return new ObjectKey(typeof(iStarController), ControllerID);
            }
            set
            {
                // A non-null key takes its first value as the ID and also stores its class type. A
                // null key resets only the ID and leaves ControllerClassType as it was.
                if (value != null)
                {
                    // The cast to int throws if the first key value is missing or is not an int.
                    ControllerID = (int)value.Values[0];
                    ControllerClassType = value.ClassType;
                    return;
                }
                ControllerID = 0;
            }
        }


        /// <summary>
        /// Gets or sets the ID of the personnel group allowed to arm the zone.
        /// </summary>
        [PersistentProperty(@"ArmPersonnelGroupID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneArmPersonnelGroupIDToolTipText")]    // NXG
        [Configurable(ConfigurableParams.DefineableAttribute)] // SUG
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int ArmPersonnelGroupID
        {
            get
            {
                // A null column reads as int.MinValue, which differs from the declared default of
                // 0. Code that checks for "no group" must treat both values that way, as the
                // ObjectKey getter does with < 1.
                object objectValue = this["ArmPersonnelGroupID"];

                if (objectValue == null)
                    return int.MinValue;

                return (int)objectValue;
            }
            set
            {
                this["ArmPersonnelGroupID"] = value;
            }
        }

        [LanneDex.CrossFire.Common.DataServiceLayer.PropertyCacheEnabled("ArmPersonnelGroupID,ArmPersonnelGroupClassType")] // SUG
        [LanneDex.CrossFire.Common.Shared.UserSelectable( // SUG
            LanneDex.CrossFire.Common.Shared.UserSelectableParams.ReadOnly)] // SUG
        [UserInterfaceProperty(ControlType = // SUG
            "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [ToolTipText(typeof(IntrusionZone), @"IntrusionZoneArmPersonnelGroupObjectKeyToolTipText")]   // NXG
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)] // SUG
        public virtual CrossFire.Common.Core.ObjectKey ArmPersonnelGroupObjectKey // SUG
        {
            get
            {
                // Both 0 and int.MinValue give a Group key with ID 0.
                if ((ArmPersonnelGroupID) < 1)
                {
                    return new ObjectKey(typeof(CrossFire.Common.Objects.Group), 0);
                }
                return new ObjectKey(typeof(CrossFire.Common.Objects.Group), ArmPersonnelGroupID);
            }
            set
            {
                if (value != null)
                {
                    // Unlike PartitionKey, a key whose first value is null is not handled here,
                    // and the unboxing cast throws.
                    ArmPersonnelGroupID = (int)value.Values[0];
                    return;
                }
                ArmPersonnelGroupID = 0;
            }
        }




        /// <summary>
        /// Gets or sets the ID of the personnel group allowed to disarm the zone.
        /// </summary>
        [PersistentProperty(@"DisarmPersonnelGroupID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneDisarmPersonnelGroupIDToolTipText")] // NXG
        [Configurable(ConfigurableParams.DefineableAttribute)] // SUG
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int DisarmPersonnelGroupID
        {
            get
            {
                // This works the same as ArmPersonnelGroupID: a null column reads as int.MinValue.
                object objectValue = this["DisarmPersonnelGroupID"];

                if (objectValue == null)
                    return int.MinValue;

                return (int)objectValue;
            }
            set
            {
                this["DisarmPersonnelGroupID"] = value;
            }
        }

        [LanneDex.CrossFire.Common.DataServiceLayer.PropertyCacheEnabled("DisarmPersonnelGroupID,DisarmPersonnelGroupClassType")] // SUG
        [LanneDex.CrossFire.Common.Shared.UserSelectable( // SUG
            LanneDex.CrossFire.Common.Shared.UserSelectableParams.ReadOnly)] // SUG
        [UserInterfaceProperty(ControlType = // SUG
            "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]

        [ToolTipText(typeof(IntrusionZone), @"IntrusionZoneDisarmPersonnelGroupObjectKeyToolTipText")]   // NXG
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)] // SUG
        public virtual CrossFire.Common.Core.ObjectKey DisarmPersonnelGroupObjectKey // SUG
        {
            get
            {
                if ((DisarmPersonnelGroupID) < 1)
                {
                    return new ObjectKey(typeof(CrossFire.Common.Objects.Group), 0);
                }
                return new ObjectKey(typeof(CrossFire.Common.Objects.Group), DisarmPersonnelGroupID);
            }
            set
            {
                if (value != null)
                {
                    DisarmPersonnelGroupID = (int)value.Values[0];
                    return;
                }
                DisarmPersonnelGroupID = 0;
            }
        }



        /// <summary>
        /// Gets or sets the ObjectKey for the arming input, stored with a class type, used with dynamic lookup ID.
        /// </summary>
        [PropertyCacheEnabled(@"ArmInputID,ArmInputClassType")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneArmInputObjectKeyToolTipText")]   // NXG
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override ObjectKey ArmInputObjectKey
        {
            get
            {
                // Keys are always built with the iStarInput type, whatever ArmInputClassType
                // holds.
                if ((ArmInputID) < 1)
                {
                    return new ObjectKey(typeof(iStarInput), 0);
                }
                return new ObjectKey(typeof(iStarInput), ArmInputID);
            }
            set
            {
                // A null key resets only ArmInputID and leaves ArmInputClassType unchanged.
                if (value != null)
                {
                    ArmInputID = (int)value.Values[0];
                    ArmInputClassType = value.ClassType;
                    return;
                }
                ArmInputID = 0;
            }
        }

        /// <summary>
        /// Gets or sets the ObjectKey for the disarming input, stored with a class type, used with dynamic lookup ID of Input
        /// </summary>
        [PropertyCacheEnabled(@"DisarmInputID,DisarmInputClassType")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneDisarmInputObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override ObjectKey DisarmInputObjectKey
        {
            get
            {
                // This follows the same rules as ArmInputObjectKey: an ID below 1 gives ID 0, and
                // the type is always iStarInput.
                if ((DisarmInputID) < 1)
                {
                    return new ObjectKey(typeof(iStarInput), 0);
                }
                return new ObjectKey(typeof(iStarInput), DisarmInputID);
            }
            set
            {
                if (value != null)
                {
                    DisarmInputID = (int)value.Values[0];
                    DisarmInputClassType = value.ClassType;
                    return;
                }
                DisarmInputID = 0;
            }
        }

        /// <summary>
        /// Gets or sets whether a violated zone may be disarmed.
        /// </summary>
        [PersistentProperty(@"AllowDisarmViolatedZone", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarIntrusionZone), "iStarIntrusionZoneAllowDisarmViolatedToolTipText")]
        [UserSelectable(UserSelectableParams.BothReadWrite)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AllowDisarmViolatedZone
        {
            get
            {
                object objectValue = this["AllowDisarmViolatedZone"];

                if (objectValue == null)
                    return false;

                return (bool)objectValue;
            }
            set
            {
                this["AllowDisarmViolatedZone"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the arm check status of the iStarIntrusionZone.
        /// </summary>
        [PersistentProperty(@"ArmCheckStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "iStarIntrusionZoneArmCheckStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.EnumerationAttribute)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ArmCheckStatusValues ArmCheckStatus
        {
            get
            {
                object objectValue = this["ArmCheckStatus"];

                // A null column reads as the enum default, which matches the stored default of 0.
                if (objectValue == null)
                    return default(ArmCheckStatusValues);

                return (ArmCheckStatusValues)objectValue;
            }
            set
            {
                // The value is stored as an int because the column is Int32. The getter unboxes it
                // straight back to the enum.
                this["ArmCheckStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the Monitoring state for the iStarIntrusionZone.
        /// </summary>
        [PropertyCacheEnabled(@"Enabled,ModeStatus,ViolationStateStatus,ReadyToArmStatus")]
        [MonitorState] // SUG
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneMonitorStateToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.EnumerationAttribute)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override InstrusionZoneMonitorState MonitorState
        {
            get
            {
                // The checks run in priority order. A disabled zone is Disconnected whatever its
                // other statuses, and after that a violation overrides any mode. Moving a check
                // changes which state wins.
                if (!Enabled)
                {
                    return InstrusionZoneMonitorState.Disabled;
                }
                if (ViolationStateStatus == ViolationStateStatus.Violated)
                {
                    return InstrusionZoneMonitorState.Violated;
                }
                // When the zone can be armed, any mode other than Disarmed counts as Armed.
                if (ReadyToArmStatus == ReadyToArmStateStatus.ReadyToArm)
                {
                    if (ModeStatus == ModeStatus.Disarmed)
                    {
                        return InstrusionZoneMonitorState.Disarmed;
                    }
                    return InstrusionZoneMonitorState.Armed;
                }
                // When the zone cannot be armed, it reports Disarmed while disarmed and
                // NotReadyToArm otherwise, even if its mode is Armed.
                if (ReadyToArmStatus == ReadyToArmStateStatus.NotReadyToArm)
                {
                    if (ModeStatus == ModeStatus.Disarmed)
                    {
                        return InstrusionZoneMonitorState.Disarmed;
                    }
                    return InstrusionZoneMonitorState.NotReadyToArm;
                }
                // If the ready-to-arm status is neither value, the mode alone decides, and any
                // other mode gives Poll.
                switch (ModeStatus)
                {
                    case ModeStatus.Disarmed:
                        return InstrusionZoneMonitorState.Disarmed;
                    case ModeStatus.Armed:
                        return InstrusionZoneMonitorState.Armed;
                }
                return InstrusionZoneMonitorState.Poll;
            }
        }

        #endregion
        #region Audit...

        /// <summary>
        /// Allows the object to perform its own object auditing...
        /// </summary>
        /// <param name="messageType">The message type being audited.</param>
        /// <param name="args">An array of PropertyChangedEventArgs to audit.</param>
        /// <param name="noAuditDetailList">Identifies all the fields which are to not be displayed.</param>
        /// <param name="auditProperties">A list of all properties which are to be audited as a collection.</param>
        /// <param name="enableFieldAudit">Indicates whether or not field level auditing has been enabled.</param>
        /// <param name="enableNoDetailAudit">Indicates whether or not no detail auditing has been enabled.</param>
        /// <param name="reserved">Reserved auditing object information.</param>
        /// <returns>An array of audit data.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // For a field-level change audit, group and input IDs in the changed arguments are
            // replaced with names before the base audit runs. args is passed by ref because it may
            // be replaced.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null)   // SUG
            {
                if (auditProperties != null)   // SUG
                {
                    SugUti.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties); // SUG
                }
            }

            // The system variable decides field auditing for the base call. It overrides the
            // enableFieldAudit argument, which is used only for the name conversion above.
            bool enableAuditing = CCureSystemVariables.GetSystemVariableBool(
                "Audit",
                "EnableFieldAuditing",
                false, false);

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableAuditing, enableNoDetailAudit, reserved);
        }

        #endregion

        #region Private Helper Methods...

        /// <summary>
        /// Allows the object to complete its deletion.  This method is called after the container has finished processing child
        /// objects.
        /// </summary>
        protected override void Delete()
        {
            // Once the zone is removed, any input it used for arming or disarming is set back to
            // Supervised and added to the container, so that input is saved along with the delete.
            base.Delete ();
			// A null arm input column reads as int.MinValue, not 0, so the lookup is still
			// attempted in that case. The key getter then maps it to ID 0, and FindObject can
			// return null, which is checked below.
			if (ArmInputID != 0)
			{
				iStarInput input = ClientServerConnection.Instance.FindObject(ArmInputObjectKey) as iStarInput;
				if (input != null)
				{
					input.InputType = InputTypes.Supervised;
					Container.Add(input);
				}
			}
			// The same reset to Supervised is applied to the disarm input.
			if (DisarmInputID != 0)
			{
				iStarInput input = ClientServerConnection.Instance.FindObject(DisarmInputObjectKey) as iStarInput;
				if (input != null)
				{
					input.InputType = InputTypes.Supervised;
					Container.Add(input);
				}
			}
		}
		// Adds every ActionItem whose source is this zone to the container. Matching uses the
		// zone's ObjectID and the full type name string. Any failure is only traced, so loading
		// the zone goes on without its actions.
		private void LoadActions()
		{
			try
			{
				string objectFilter = "SourceID = ? and SourceType = ?";
				object[] parameters = new object[]  
				{
					this.ObjectID,
					typeof(iStarIntrusionZone).ToString()
				};
				IDataServiceCollection collection = null;
				collection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), objectFilter, parameters) as IDataServiceCollection;
				if (collection != null)
				{
					// Members are loaded into the container as they are enumerated.
					collection.LoadContainerOnEnumeration = true;

					foreach (ActionItem current in collection)
					{
						if (current != null)
						{
							Container.Add(current);
						}
					}
					collection.Dispose();
				}
			}
			catch (Exception ex)
			{
				// The exception is traced and swallowed. Callers never see the failure, and the
				// container just holds fewer actions.
				System.Diagnostics.Trace.WriteLine("Unable to find ActionCollection " + ex.Message);
			}
		}

        #endregion
    }
}
