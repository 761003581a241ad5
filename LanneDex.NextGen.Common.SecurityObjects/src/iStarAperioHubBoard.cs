/*
 * Models an iStar Aperio hub board as a persisted data-service object whose properties read and
 * write the base indexer by column name, falling back to a default when nothing is stored.
 * Initialize either seeds defaults for a new board or loads its child Aperio readers and iStar
 * inputs into Container. Validate, run on save, derives a missing hub address from the slot index,
 * range-checks hub type and address, and then caps the number of readers. Delete relies on
 * Container having been loaded, because it searches there for the board's Aperio hub input to mark
 * it for deletion as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// iStar Aperio Hub Board.
    /// </summary>
    [UserSelectable(MinimumSupportedVersion = "2.3.0.0")]
    [ConfigurableClass(UseQNameInChildTables = true)]
    [Guid("877C6C8A-BC1B-469F-81CC-C89275AC67B4")]
    [ClassDescription(typeof(iStarAperioHubBoard), "GatewayRS485AperioHubBoardDescription")]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new[] { "LanneDex.NextGen.Common.SecurityObjects.iStarComBoard" })]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 27, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader", "ObjectID,ClassType", "BoardID,BoardClassType", 28, ChildOrder = 2)]
    [ObjectKeyTagProperties(new string[]
        {
            "MaintenanceMode"
        })]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CLSCompliant(false)]
    public class iStarAperioHubBoard : iStarBoard, IiStarAperioHubBoard
    {
        public iStarAperioHubBoard() { }

        // Passes the stored object ID to the base board so that an existing record can be
        // addressed.
        public iStarAperioHubBoard(int objectID)
            : base(objectID)
        {
        }

        // Lists and combo boxes that call ToString show the board's Name.
        public override string ToString()
        {
            return Name;
        }

        #region overrides

        // The base copies the shared board fields first; only the two hub-specific values are
        // added here. The target must be an iStarAperioHubBoard, because the result of the as cast
        // is used without a check.
        public override void CopyTo(IDataServiceObject newObject)
        {
            base.CopyTo(newObject);
            iStarAperioHubBoard newT = newObject as iStarAperioHubBoard;
            newT.HubType = HubType;
            newT.HubAddress = HubAddress;
        }

        protected override void Delete()
        {
            // Base deletion runs first; the loop below then cascades to one related input that
            // lives in Container.
            base.Delete();

            iStarInput input = null;
            // Takes the first iStarInput in Container whose InputType is AperioHub, whose BoardID
            // and board class type (compared as strings) match this board, and which is not
            // already marked. The break means at most one such input is marked, even if several
            // match.
            foreach (IDataServiceObject obj in Container)
            {
                if (obj is iStarInput)
                {
                    iStarInput candidate = obj as iStarInput;
                    if (candidate != null && candidate.InputType == InputTypes.AperioHub && candidate.BoardID == ObjectID && candidate.BoardClassType.ToString() == ClassType.ToString() && !candidate.MarkForDeletion)
                    {
                        input = candidate;
                        break;
                    }
                }
            }

            // When no matching input was found, or Container was never loaded, nothing beyond the
            // base deletion happens.
            if (input != null)
            {
                input.MarkForDeletion = true;
            }
        }

        protected override void Initialize(bool loadContainer)
        {
            // The trace shows 0 as the ID when there is no ObjectKey yet, so a new object can be
            // logged without a null dereference.
            Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarSWutchRS485AperioHubBoard.Initialize Id: {0} ; State: {1}", (ObjectKey == null) ? 0 : (ObjectKey.Values)[0], State.ToString());

            // A new board has no stored key to query children by, so it only receives defaults and
            // returns before the loading step.
            if (State == ObjectState.New)
            {
                // Sets the board type that identifies this board as an Aperio hub; the hub type
                // starts as Type3120, the same value the HubType getter returns when nothing is
                // stored.
                this.BoardType = iSTARBoardTypes.AperioHub;
                this.HubType = HubTypeValues.Type3120;
                this.CommunicationStatus = OnlineStatus.Unknown;
                this.MaintenanceMode = false;

                return;
            }

            if (loadContainer)
            {
                // Both child queries use the same filter: the first key value as BoardID and the
                // key's class type name as BoardClassType, matching how children store their
                // parent.
                object[] parameterValues = new object[2] { (ObjectKey.Values)[0], ObjectKey.ClassType.ToString() };
                string whereClause = "BoardID = ? and BoardClassType = ?";

                //load aperio readers
                using (IDataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(iSTARAperioReader), whereClause, parameterValues) as IDataServiceCollection)
                {
                    // The Contains check keeps Container free of duplicates when Initialize runs
                    // again or children were already added in memory.
                    foreach (IDataServiceObject temporary in readers)
                    {
                        if (!Container.Contains(temporary))
                        {
                            Container.Add(temporary);
                        }
                    }
                }

                //load aperio hub inputs
                IDataServiceCollection inputs = ClientServerConnection.Instance.FindCollection(typeof(iStarInput), whereClause, parameterValues) as IDataServiceCollection;
                // Inputs are merged the same way as readers, so Container ends up holding both
                // kinds of child that Delete and ValidateReaderCount later scan.
                foreach (IDataServiceObject temporary in inputs)
                {
                    if (!Container.Contains(temporary))
                    {
                        Container.Add(temporary);
                    }
                }
            }
        }

        protected override void Validate(IDataServiceObject currentOperator)
        {
            base.Validate(currentOperator);

            // An empty address is filled from SlotIndex before any checks, so the derived value is
            // validated too; for example, SlotIndex 3 gives "3", which passes the 0 to 15 check.
            if (string.IsNullOrEmpty(HubAddress))
            {
                HubAddress = SlotIndex.ToString();
            }

            // A new board checks both hub values; an existing board rechecks only those listed in
            // ChangedPropertyDictionary, so an untouched stored value is not revalidated.
            if (State == ObjectState.New)
            {
                this.ValidateHubType();
                this.ValidateHubAddress();
            }
            else
            {
                if (ChangedPropertyDictionary.ContainsKey("HubType"))
                {
                    this.ValidateHubType();
                }

                if (ChangedPropertyDictionary.ContainsKey("HubAddress"))
                {
                    this.ValidateHubAddress();
                }
            }

            // The reader limit is checked on every save, new or existing, because readers can be
            // added without changing the board's own fields.
            this.ValidateReaderCount();

            base.Validate();
            // Runs after all checks have passed, so a board that fails validation does not have
            // its partition changed.
            this.SetPartitionToAggregatePartition();
        }

        // Parses with the invariant culture and accepts only 0 to 15: "7" passes, while "16" or
        // "-1" throws a DataServiceException with ReasonCode ValidationError. An empty string
        // skips the check.
        private void ValidateHubAddress()
        {
            //Hub Adress should be between 0 and 15
            try
            {
                int hubAddressInt = 0;
                if (HubAddress.Length > 0)
                {
                    hubAddressInt = int.Parse(HubAddress, CultureInfo.InvariantCulture);

                    if (hubAddressInt < 0 || hubAddressInt > 15)
                    {
                        DataServiceException srvException = new DataServiceException("HubAddressValueInvalid", this.ClassType);
                        srvException.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                        throw srvException;
                    }
                }
            }
            catch (OverflowException)
            {
                throw;
            }
            catch (FormatException)
            {
                throw;
            }
        }

        private void ValidateHubType()
        {
            // HubType is compared by its integer value, and only 0 and 1 are accepted; any other
            // stored value fails with InvalidHubTypeValue.
            if ((int)HubType < 0 || (int)HubType > 1)
            {
                DataServiceException srvException = new DataServiceException("InvalidHubTypeValue", this.ClassType);
                srvException.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                throw srvException;
            }
        }

        private void ValidateReaderCount()
        {
            int newly_added = 0;
            int totalReader = 0;

            // Readers are counted only when Controller is an iStarController; otherwise
            // totalReader stays 0 and the limit below always passes.
            iStarController iStarController = Controller as iStarController;

            if (iStarController != null)
            {
                foreach (IDataServiceObject obj in Container)
                {
                    // Readers already marked for deletion are excluded, so removing one and adding
                    // another in the same edit stays within the limit.
                    if (obj is iSTARAperioReader && !obj.MarkForDeletion)
                    {
                        totalReader++;

                        if (obj.State == ObjectState.New)
                        {
                            newly_added++;
                        }
                    }
                }
            }

            // Up to eight readers are allowed: eight passes, while nine throws
            // TooManyAperioReaders with ReasonCode ValidationError.
            if (totalReader > 8)
            {
                DataServiceException srvException = new DataServiceException("TooManyAperioReaders", this.ClassType);
                srvException.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                throw srvException;
            }
        }
        #endregion

        #region iStarBoard_Derived properties: Hub Address, Firmware Version, Product Version, Communication Status & Protocol

        /// <summary>
        /// Gets or sets the Hub Address that has been assigned
        /// </summary>
        [PersistentProperty("HubAddress", DbType.String, Size = 100, Nullable = false, IsIndex = false, DefaultValue = "")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarAperioHubBoard), "GatewayRS485AperioHubBoardHubAddressToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Both)]
        public virtual string HubAddress
        {
            get
            {
                // A null stored value reads as an empty string, so callers such as Validate can
                // check Length without a null test.
                object val = this["HubAddress"];
                if (val == null)
                {
                    return "";
                }

                return (string)val;
            }
            set
            {
                this["HubAddress"] = value;
            }
        }

        [PersistentProperty("ProductionVersion", DbType.String, Nullable = true, Size = 100, IsIndex = false, DefaultValue = "")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAudit)]
        [ToolTipText(typeof(iStarAperioHubBoard), "GatewayRS485AperioHubBoardProductVersionToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Both)]
        public virtual string ProductVersion
        {
            get
            {
                // Like the other string properties, a null stored value is returned as an empty
                // string.
                object val = this["ProductVersion"];
                if (val == null)
                {
                    return "";
                }

                return (string)val;
            }
            set
            {
                this["ProductVersion"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Communication Status of the RS-485 Aperio Hub
        /// </summary>
        [PersistentProperty("CommunicationStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAudit)]
        [ToolTipText(typeof(iStarAperioHubBoard), "GatewayRS485AperioHubBoardCommunicationStatusToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Both)]
        public virtual OnlineStatus CommunicationStatus
        {
            get
            {
                // The value is stored as an integer (see the setter) and cast back to
                // OnlineStatus; a null value reads as Unknown.
                object val = this["CommunicationStatus"];
                if (val == null)
                {
                    return OnlineStatus.Unknown;
                }

                return (OnlineStatus)val;
            }
            set
            {
                // The status is written as an int so that it matches the Int32 column declared in
                // the attribute.
                this["CommunicationStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the Firmware Version of the Rs-485 Aperio Hub
        /// </summary>
        [PersistentProperty("FirmwareVersion", DbType.String, Nullable = true, Size = 100, IsIndex = false, DefaultValue = "")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAudit)]
        [ToolTipText(typeof(iStarAperioHubBoard), "GatewayRS485AperioHubBoardFirmwareVersionToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Both)]
        public virtual string FirmwareVersion
        {
            get
            {
                object val = this["FirmwareVersion"];
                if (val == null)
                {
                    return "";
                }

                return (string)val;
            }
            set
            {
                this["FirmwareVersion"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Communication protocol that the RS-485 Aperio Hub is using
        /// </summary>
        [PersistentProperty("Protocol", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [UserSelectable(Availability = AvailabilityScope.Display)]
        [ToolTipText(typeof(iStarAperioHubBoard), "iStarSwitchRS485AperioHubBoardProtocolToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override LanneDex.NextGen.Common.SecurityObjectDefinitions.iStarComBoardProtocol Protocol
        {
            get
            {
                // Both accessors only delegate to the base; the override adds no logic of its own
                // beyond carrying the attributes above.
                return base.Protocol;
            }
            set
            {
                base.Protocol = value;
            }
        }
        #endregion

        #region AperioHub_specific properties: HubType
        /// <summary>
        /// Gets or sets the Hub Type
        /// </summary>
        [PersistentProperty("HubType", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarAperioHubBoard), "GatewayRS485AperioHubBoardHubTypeToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Both)]
        public virtual HubTypeValues HubType
        {
            get
            {
                // A null stored value reads as Type3120, the same value Initialize assigns to new
                // boards.
                object val = this["HubType"];
                if (val == null)
                {
                    return HubTypeValues.Type3120;
                }

                return (HubTypeValues)val;
            }
            set
            {
                // The enum is stored as an int; ValidateHubType later checks that integer against
                // the 0 to 1 range.
                this["HubType"] = (int)value;
            }
        }
        #endregion

        #region Alarm panel specific entities

        /// <summary>
        /// Gets or sets a value indicating whether [disable offline mode].
        /// </summary>
        /// <value>Indicates whether the offline mode feature is disabled for the board</value>
        [PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Display)]
        [Configurable(Availability = AvailabilityScope.Local)]
        public override bool DisableOfflineMode
        {
            get
            {
                // Passes straight through to the base board; the override adds no logic of its own
                // beyond carrying the attributes above.
                return base.DisableOfflineMode;
            }
            set
            {
                base.DisableOfflineMode = value;
            }
        }

        #endregion

        #region Connection properties

        /// <summary>
        /// Gets or sets the MAC address of the Alarm Panel.
        /// </summary>
        /// <value>The MAC address of the Alarm Panel.</value>
        [PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Display)]
        [Configurable(Availability = AvailabilityScope.Local)]
        public override string MACAddress
        {
            get
            {
                // Reads and writes the base MAC address unchanged.
                return base.MACAddress;
            }
            set
            {
                base.MACAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use DHCP].
        /// </summary>
        /// <value>Whether to use DHCP.</value>
        [PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Display)]
        [Configurable(Availability = AvailabilityScope.Local)]
        public override bool UseDHCP
        {
            get
            {
                // Delegates to the base DHCP flag without change.
                return base.UseDHCP;
            }
            set
            {
                base.UseDHCP = value;
            }
        }

        /// <summary>
        /// Gets or sets the IP address of the Alarm Panel.
        /// </summary>
        /// <value>The IP address of the Alarm Panel.</value>
        [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
        [UserSelectable(Availability = AvailabilityScope.Display)]
        [Configurable(Availability = AvailabilityScope.Local)]
        public override string IPAddress
        {
            get
            {
                // Unlike the other overrides, this reads the indexer directly and returns an empty
                // string when no IP address is stored.
                object val = this["IPAddress"];
                if (val == null)
                {
                    return "";
                }

                return (string)val;
            }
            set
            {
                this["IPAddress"] = value;
            }
        }

        #endregion

        public void CleanContainerforMaintenanceModeView()
        {
        }
    }
}
