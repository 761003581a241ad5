/*
 * Represents an IP access control module board that sits under a controller. It keeps its network
 * settings and status values in the indexer-backed property store and loads its child objects into
 * Container. Validate checks the name first. For a new board it then ties the board to the
 * aggregate controller and checks MAC and IP; for an existing board it rechecks only the changed
 * fields. It always ends with the reader limit, which ReaderCount computes by walking Container
 * recursively. Initialize either stamps the board type on a new object or fills Container with one
 * FindCollection query per child type.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Ultra IP access control module.
	/// </summary>
	[ClassDescription(typeof(iStarUltraIPACMBoard), "iStarUltraIPACMBoardDescription")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[Guid("094E2E83-FDBD-4bc7-ACA4-366FCB7AAAA2")]
	[CLSCompliant(false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarComBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 36, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 37, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarOutputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 38, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 39, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 40, ChildOrder = 5)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarReader", "ObjectID,ClassType", "BoardID,BoardClassType", 41, ChildOrder = 6)]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[]{"LanneDex.NextGen.Common.SecurityObjects.iStarController"})] 
    [UserSelectable(UserSelectableParams.SearchAndDisplay, MinimumSupportedVersion = "2.5.0.0")]
    public class iStarUltraIPACMBoard : iStarUltraACMBoard, IActionable
	{
		#region Board behaviour
		#region Construction
		/// <summary>
		/// Contstructor
		/// </summary>
		public iStarUltraIPACMBoard()
			: base()
		{
		}

		/// <summary>
		/// Contstructor
		/// </summary>
        /// <param name="objectID">Object ID</param>
        public iStarUltraIPACMBoard(int objectID)
            : base(objectID)
		{
		}
		#endregion
		#region Initialization, Validation

		/// <summary>
		/// Validates the object.
		/// </summary>
		protected override void Validate()
		{
			// When ObjectKey is null (the object has no key yet) the trace logs 0 instead of
			// reading Values[0].
			Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarUltraIPACMBoard.Validate. Key {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);

            // The blank-name check runs before any state-dependent check, so a nameless board is
            // rejected whatever else is wrong with it.
            if(this.Name.Length == 0)
            {
                // Every validation failure in this class is built the same way: a resource key
                // plus ClassType, with ReasonCode set to ValidationFailure so callers can tell
                // these errors from other data service failures.
                DataServiceException dataServiceException = new DataServiceException("iStarUltraIPACMBoardNameIsBlank", ClassType);
                dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw dataServiceException;
            }

			// A new board always gets both MAC and IP validation; an existing board revalidates
			// only the fields listed in ChangedPropertyDictionary.
			if (State == ObjectState.New)
			{
				// Only allow this to be created automatically under iStarController
				if (Aggregate != null)
				{
					// The first key value of the aggregate becomes both ControllerID and ParentID,
					// and ParentClassType is fixed to iStarController, matching the LookUpID
					// attribute on the class; for example, an aggregate keyed 17 gives
					// ControllerID = 17 and ParentID = 17.
					ControllerID = (int)Aggregate.ObjectKey.Values[0];
					ParentID = ControllerID;
					ParentClassType = typeof(iStarController);
				}
				else
				{
					// A new board with no aggregate cannot be attached to a controller, so the
					// save is rejected with NullAggregate.
					Utilities.XFTrace(traceSwitch, TraceLevel.Error, "Aggregate not set for ACM board.");
					DataServiceException dataServiceException = new DataServiceException("NullAggregate", ClassType);
					dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
					throw dataServiceException;
				}
                // Both address checks run only after the parent fields above are assigned, because
                // they look at Parent to decide whether the controller is enabled.
                ValidateMACAddress();
                ValidateIPAddress();
			}
			else 
			{
				if (ChangedPropertyDictionary.ContainsKey("MACAddress"))
                {
                    ValidateMACAddress();
                }

                // The IP is revalidated only when IPAddress itself changed and DHCP is off, so
                // changing only UseDHCP does not reach ValidateIPAddress on this path.
                if (ChangedPropertyDictionary.ContainsKey("IPAddress") && !UseDHCP)
                {
                    ValidateIPAddress();
                }
			}

			// The reader limit is enforced on every save, new or existing, after the address
			// checks pass.
			ValidateACMReaderConstraints();
		}

		/// <summary>
		/// Initialize the object.
		/// </summary>
		protected override void Initialize(bool loadContainer)
		{
			Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarUltraACMBoard.Initialize Id: {0} ; State: {1}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0], this.State.ToString());

			// A new board only gets its board type; an existing board loads its children only when
			// loadContainer is true.
			if (State == ObjectState.New)
			{
				BoardType = iSTARBoardTypes.ACM_IP_ULTRA;
			}
			else
			{
				if (loadContainer)
				{
					// The '?' placeholders are filled in order from the parameters array: this
					// board's ObjectID, then its full type name.
					string where = "ParentID = ? AND ParentClassType = ?";
					object[] parameters = new object[] { ObjectID, typeof(iStarUltraIPACMBoard).FullName };
					// Child boards are found by ParentID and ParentClassType, the same link
					// columns the ChildCollection attributes use for com, input and output boards.
					IDataServiceCollection boards = ClientServerConnection.Instance.FindCollection(typeof(iStarBoard), where, parameters) as IDataServiceCollection;
					// The flag is set before the foreach so it applies to every item the loop
					// yields.
					boards.LoadContainerOnEnumeration = true;

					foreach (IDataServiceObject board in boards)
					{
                        this.Container.Add(board);
					}

                    // The collection is disposed once the loop is done; the boards already added
                    // stay referenced by Container.
                    boards.Dispose();

					// Inputs, outputs and readers link through BoardID and BoardClassType instead,
					// here filled from ObjectKey rather than from ObjectID and typeof.
					parameters = new object[] { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };
					where = "BoardID = ? and BoardClassType = ?";
					IDataServiceCollection inputList = ClientServerConnection.Instance.FindCollection(typeof(Input), where, parameters) as IDataServiceCollection;
					inputList.LoadContainerOnEnumeration = true;

					foreach (IDataServiceObject input in inputList)
					{
                        this.Container.Add(input);
					}
                    inputList.Dispose();

					// Outputs reuse the same where clause and parameters as the input query.
					IDataServiceCollection outputList = ClientServerConnection.Instance.FindCollection(typeof(Output), where, parameters) as IDataServiceCollection;
					outputList.LoadContainerOnEnumeration = true;

					foreach (IDataServiceObject output in outputList)
					{
                        this.Container.Add(output);
					}

                    outputList.Dispose();
                    // Readers are loaded the same way, so ReaderCount can later walk them inside
                    // Container.
                    IDataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(iStarReader), where, parameters) as IDataServiceCollection;
                    readers.LoadContainerOnEnumeration = true;

                    foreach (IDataServiceObject reader in readers)
                    {
                        this.Container.Add(reader);
                    }

                    readers.Dispose();
                    where = "SourceID = ? and SourceType =?";
                    // Actions are linked by SourceID and SourceType to this board's ObjectID and
                    // full type name.
                    parameters = new object[] { ObjectID, typeof(iStarUltraIPACMBoard).FullName };

                    IDataServiceCollection actions = ClientServerConnection.Instance.FindCollection(typeof(ActionItem),
                    where, parameters) as IDataServiceCollection;

                    actions.LoadContainerOnEnumeration = true;

                    // Unlike the loops above, this loop casts each item to the concrete
                    // DataServiceObject type.
                    foreach (DataServiceObject action in actions)
                    {
                        this.Container.Add(action);
                    }

                    actions.Dispose();
				}
			}
		}

		#endregion		
		/// <summary>
		/// Validate MAC Addres
		/// </summary>
		private void ValidateMACAddress()
		{
            // If mac address is empty and controller is disabled then no need to check for validity.
            if ((MACAddress.Length == 0) && (Parent != null && Parent is iStarController && !(Parent as iStarController).Enabled))
            {
                // An empty MAC is accepted only when the parent is an iStarController that is
                // disabled; for any other parent, or with no parent, an empty MAC falls through to
                // the length check.
                return;
            }
            else if (MACAddress.Length == 0 || MACAddress.Length != 12)
			{
                // Only exactly 12 characters pass; for example, "00A0F8123456" passes here, while
                // "00:A0:F8:12:34:56" (17 characters) fails.
                DataServiceException dataServiceException = new DataServiceException("MACAddressInvalidLength", ClassType);
                dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw dataServiceException;
			}

            // MAC Address contains only hexadecimal characters (0-9, A-F).
            if (!Regex.IsMatch(MACAddress, @"^[A-F0-9]+$", RegexOptions.IgnoreCase))
            {
                // The match ignores case, so lowercase hex passes; "00a0f812345g" has 12
                // characters but fails here because of the 'g'.
                DataServiceException dataServiceException = new DataServiceException("InvalidMACAddressNonIStarController", ClassType);
                dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw dataServiceException;
            }
		}

        /// <summary>
        /// Validate IP Addres
        /// </summary>
        private void ValidateIPAddress()
        {
            // A null address and an empty address are treated the same, as absent.
            bool hasIPAddress = (IPAddress != null && IPAddress.Length > 0);
            // Format and uniqueness are checked only when the parent is an enabled
            // iStarController; with no parent, or a disabled controller, any non-empty string
            // passes these two checks.
            if (!UseDHCP && hasIPAddress)
            {
                if (Parent != null && Parent is iStarController && (Parent as iStarController).Enabled && !Validation.VerifyIPAddress(IPAddress))
                {
                    DataServiceException dataServiceException = new DataServiceException("IPAddressNotValid", ClassType);
                    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw dataServiceException;
                }

                // The uniqueness check receives this board's ObjectID along with the address.
                if (Parent != null && Parent is iStarController && (Parent as iStarController).Enabled && !Validation.VerifyIPAddressUnique(IPAddress, this.ObjectID))
                {
                    DataServiceException dataServiceException = new DataServiceException("IPAddressNotUnique", ClassType);
                    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw dataServiceException;
                }
            }
            // The non-short-circuit & gives the same result as && here, because both operands are
            // plain bools.
            if (UseDHCP & hasIPAddress)
            {
                DataServiceException dataServiceException = new DataServiceException("NoDHCPAndIPAddress", ClassType);
                dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw dataServiceException;
            }

            // Taken together, these checks need exactly one of DHCP or a static address: DHCP on
            // with no address passes, DHCP off with an address passes subject to the checks above,
            // DHCP on with an address fails, and DHCP off with none fails.
            if (!UseDHCP && !hasIPAddress)
            {
                DataServiceException dataServiceException = new DataServiceException("MustSpecifyDHCPOrIPAddress", ClassType);
                dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw dataServiceException;
            }
        }

		// Caps readers of the IP ACM types at 4 anywhere in the loaded child tree; the exception
		// gets typeof(iStarController), the limit 4 and the board name as its arguments.
		protected override void ValidateACMReaderConstraints()
		{
			int readerCount = ReaderCount(this);
			if(readerCount > 4)
			{
				DataServiceException dataServiceException = new DataServiceException("MaxUltraIPACMReadersExceeded", typeof(iStarController), 4, this.Name);
				dataServiceException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
				throw dataServiceException;

			}
		}

		/// <summary>
		/// Count the number of ultra ipacm readers under the board
		/// </summary>
		/// <param name="parentObject"></param>
		/// <returns></returns>
		public static int ReaderCount(IDataServiceObject parentObject)
		{
			// Counts readers whose type IsIPACMReader accepts and that are not marked for
			// deletion; any other child, including readers of other types or deleted readers, is
			// searched recursively.
			int readerCount = 0;

			// Only what is already in Container is counted. For example, a board holding one
			// UltraIPACMReader plus a com board with three BLE readers (and one deleted BLE
			// reader) gives 1 + 3 = 4, which still passes the limit.
			foreach(IDataServiceObject childObject in parentObject.Container)
			{
				if (childObject is iStarReader && !childObject.MarkForDeletion && IsIPACMReader(((iStarReader)childObject).ReaderType))				
				{
					++readerCount;
				}
				else
				{
					readerCount += ReaderCount(childObject);
				}
			}

			return readerCount;
		}

		// Three reader types count toward the IP ACM limit: UltraIPACMReader, BLE and
		// RosslareIPACMReader.
		public static bool IsIPACMReader(ReaderTypes readerType)
		{
			bool isIPACMReader = false;
			if (readerType == ReaderTypes.UltraIPACMReader || readerType == ReaderTypes.BLE || readerType == ReaderTypes.RosslareIPACMReader)
			{
				isIPACMReader = true;
			}
			return isIPACMReader;
		}

		/// <summary>
		/// Property for the number of readers actually configured.
		/// </summary>
		public int ConfiguredReaderCount
		{
			get
			{
				// For performance use the load deferred version to get a count.
				DataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(Reader), "BoardID = ? AND BoardClassType = ?", new object[]{this.ObjectID, this.ClassType.FullName}, null, CollectionOptions.LoadDeferred) as DataServiceCollection;
				// The as cast yields null if the result is not a DataServiceCollection, in which
				// case 0 is returned.
				if(readers != null)
				{
					return readers.Count;
				}
				return 0;
			}
		}

        /// <summary>
        /// Property for the number of BLE readers actually configured.
        /// </summary>
        public int ConfiguredBLEReaderCount
        {
            get
            {
                int count = 0;
                // Works only on the in-memory Container and looks one level down: BLE readers
                // directly on this board are not counted, only those on child com boards of type
                // ComBoard.
                foreach(DataServiceObject child in this.Container)
                {
                    iStarComBoard comboard = child as iStarComBoard;                    
                    if (comboard != null)
                    {
                        // A com board marked for deletion is skipped along with all of its
                        // readers.
                        if (comboard.BoardType == iSTARBoardTypes.ComBoard && comboard.MarkForDeletion == false)
                        {
                            foreach (DataServiceObject child1 in comboard.Container)
                            {
                                if (child1 is Reader)
                                {
                                    // A child that is a Reader but not an iStarReader gives null
                                    // here and is skipped.
                                    iStarReader reader = child1 as iStarReader;                                    
                                    if(reader != null)
                                    {
                                        if (reader.MarkForDeletion == false && reader.ReaderType == ReaderTypes.BLE)
                                        {
                                            count++;
                                        }
                                    }
                                    
                                }
                            }
                        }
                    }
                }
                return count;
            }
        }
		#region IActionable Interface
		/// <summary>
		/// property CauseListManagedByDevice .
		/// This property returns a value which denotes whether the cause lists for the board action is available 
		/// on the hardware device or on the server side database
		/// returns true - when it is available on the hardware device
		/// returns false - when it is available on the database
		/// </summary>
		public bool CauseListManagedByDevice
		{
            //For ACM_IP_Ultra the Cause list is managed by the device
			get
			{
                // The value is constant, so callers always treat this board's cause lists as held
                // on the device.
                return true;
			}
		}


        /// <summary>
        /// Returns the default cause list value.
        /// </summary>
        /// <param name="listId">cause list id</param>
        /// <returns>returns an empty string</returns>
        public string GetDefaultCauseListValue(string listId)
        {
            // Because the device holds the lists, the listId argument is ignored and the result is
            // always empty.
            string defaultCauseListValueActual = string.Empty;

            //Device manages the cause lists. So nothing to be done here
            
            return defaultCauseListValueActual;

        }
		#endregion

		#region Properties
		#region PersistentObject overrides

		/// <summary>
        /// Gets or sets the IP address of the ACM node on the network (formatted using the Prodata convention.)
		/// </summary>
		[PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.Search, MinimumSupportedVersion = "2.5.0.0")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.Create | ConfigurableParams.Edit)]
        public override string IPAddress
		{
			get
			{
                // The indexer returns null when no value is stored, and the getter maps that to an
                // empty string, so callers such as ValidateMACAddress and ValidateIPAddress never
                // see null.
                object value = this["IPAddress"];
                if(value != null)
                {
                    return (string)value;
                }
                else
                {
                    return "";
                }
			}
			set
			{
				this["IPAddress"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the MAC address of the ACM node (formatted using the Prodata convention.)
		/// </summary>
		[PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
        [UserSelectable(UserSelectableParams.SearchAndDisplay, MinimumSupportedVersion = "2.5.0.0")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.Create | ConfigurableParams.Edit)]
		public virtual string MACAddress
		{
			get
			{
                // As with IPAddress, a missing value reads as "", which ValidateMACAddress then
                // treats as an empty MAC.
                object value = this["MACAddress"];
                if (value != null)
                {
                    return (string)value;
                }
                else
                {
                    return "";
                }
			}
			set
			{
				this["MACAddress"] = value;
			}
		}

        // This and the status overrides that follow only change attributes (edit-only,
        // searchable); the value itself is read and stored by the base class.
        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override string Lock1PowerStatus
        {
            get
            {
                return base.Lock1PowerStatus;
            }
            set
            {
                base.Lock1PowerStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override string Lock2PowerStatus
        {
            get
            {
                return base.Lock2PowerStatus;
            }
            set
            {
                base.Lock2PowerStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        public override string Processor1VersionStatus
        {
            get
            {
                return base.Processor1VersionStatus;
            }
            set
            {
                base.Processor1VersionStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override string Processor2VersionStatus
        {
            get
            {
                return base.Processor2VersionStatus;
            }
            set
            {
                base.Processor2VersionStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override string ReaderPowerStatus
        {
            get
            {
                return base.ReaderPowerStatus;
            }
            set
            {
                base.ReaderPowerStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override string FAIRelaysDisplayStatus
        {
            get
            {
                return base.FAIRelaysDisplayStatus;
            }
            // The setter stays protected, so only this class hierarchy can change the displayed
            // relay status.
            protected set
            {
                base.FAIRelaysDisplayStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override FAIKeyLatchEnabledValue FAIKeyLatchEnabledStatus
        {
            get
            {
                return base.FAIKeyLatchEnabledStatus;
            }
            set
            {
                base.FAIKeyLatchEnabledStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override int DuplicateIDCountStatus
        {
            get
            {
                return base.DuplicateIDCountStatus;
            }
            set
            {
                base.DuplicateIDCountStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override int FAIEnabledRelaysStatus
        {
            get
            {
                return base.FAIEnabledRelaysStatus;
            }
            set
            {
                base.FAIEnabledRelaysStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Display)]
        public override iSTARBoardTypes NodeTypeStatus
        {
            get
            {
                return base.NodeTypeStatus;
            }
            set
            {
                base.NodeTypeStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        public override OnlineStatus Processor1CommOkStatus
        {
            get
            {
                return base.Processor1CommOkStatus;
            }
            set
            {
                base.Processor1CommOkStatus = value;
            }
        }

        [Configurable(ConfigurableParams.EditOnly)]
        [UserSelectable(UserSelectableParams.Search)]
        public override OnlineStatus Processor2CommOkStatus
        {
            get
            {
                return base.Processor2CommOkStatus;
            }
            set
            {
                base.Processor2CommOkStatus = value;
            }
        }
        // This is a pass-through to the base class; the attributes exclude changes to it from
        // audit details on create and update.
        [UserSelectable(UserSelectableParams.Search)]
        [Configurable(ConfigurableParams.Edit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public override bool PoEInstalled
        {
            get
            {
                return base.PoEInstalled;
            }
            set
            {
                base.PoEInstalled = value;
            }
        }
        #endregion
        #region IP Address Related Properties

        /// <summary>
        /// Gets or sets the IP address of the module on the network (formatted using the Prodata convention.)
        /// Preserved if UseDHCP is FALSE
        /// </summary>
        [PersistentProperty("ReportedIPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardReportedIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.Display)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.Edit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public virtual string ReportedIPAddress
        {
            get
            {
                // A missing reported address reads as "".
                object value = this["ReportedIPAddress"];
                if (value != null)
                {
                    return (string)value;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                this["ReportedIPAddress"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the IPACMLatencyAlarm flag
        /// </summary>
        [PersistentProperty("IPACMLatencyAlarm", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerIPACMLatencyAlarmToolTipText")]
        [UserSelectable(UserSelectableParams.Display, MinimumSupportedVersion = "2.5.0.0")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.Edit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public virtual bool IPACMLatencyAlarm
        {
            get
            {
                // A missing value reads as false.
                object value = this["IPACMLatencyAlarm"];
                if (value != null)
                {
                    return (bool)value;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this["IPACMLatencyAlarm"] = value;
            }
        }

        /// <summary>
        /// Flag to indicate that the module should use DHCP to get its IP address.
        /// </summary>
        [PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
        [UserSelectable(UserSelectableParams.Display, MinimumSupportedVersion = "2.5.0.0")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.Create | ConfigurableParams.Edit)]
        public override bool UseDHCP
        {
            get
            {
                // A null stored value reads as false, which ValidateIPAddress then treats as
                // requiring a static address.
                if (this["UseDHCP"] == null)
                {
                    return false;
                }
                return (bool)this["UseDHCP"];
            }
            set
            {
                this["UseDHCP"] = value;
            }
        }

        /// <summary>
        /// Flag to indicate whether the module will be in Offline mode
        /// </summary>
        [PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
        [UserSelectable(UserSelectableParams.Display, MinimumSupportedVersion = "2.5.0.0")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.Create | ConfigurableParams.Edit)]
        public override bool DisableOfflineMode
        {
            get
            {
                // A null stored value reads as false.
                if (this["DisableOfflineMode"] == null)
                {
                    return false;
                }
                return (bool)this["DisableOfflineMode"];
            }
            set
            {
                this["DisableOfflineMode"] = value;
            }
        }

        /// <summary>
        /// Property related to protocol.
        /// </summary>
        [PersistentProperty("Protocol", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardProtocolToolTipText")]
        [UserSelectable(UserSelectableParams.Search)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.EditOnly)]
        public override iStarComBoardProtocol Protocol
        {
            get
            {
                // Reads go through the base property, while the setter writes the enum to the
                // "Protocol" slot as an int, matching the Int32 column.
                return base.Protocol;
            }

            set
            {
                this["Protocol"] = (int)value;
            }
        }
        /// <summary>
        /// To enable or disable RJ-45
        /// </summary>
        [PersistentProperty("RJ45Enabled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(iStarUltraACMBoard), "RJ45EnabledToolTipText")]
        [UserSelectable(UserSelectableParams.SearchAndDisplay, MinimumSupportedVersion = "2.7.0.0")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool RJ45Enabled
        {
            get
            {
                // A null stored value reads as false.
                if (this["RJ45Enabled"] == null)
                {
                    return false;
                }
                return (bool)this["RJ45Enabled"];
            }
            set
            {
                this["RJ45Enabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the RJ45 Port Status
        /// </summary>
        [PersistentProperty("RJ45Status", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
        [UserSelectable(UserSelectableParams.Display)]
        [Configurable(ConfigurableParams.Edit)]
        [ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardRJ45StatusToolTipText")]
        [Configurable(ConfigurableParams.Edit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public virtual RJ45PortStatus RJ45Status
        {
            get
            {
                // A null stored value reads as Unknown; otherwise the stored value is cast back to
                // RJ45PortStatus, and the setter stores the enum value as is.
                if (this["RJ45Status"] == null)
                {
                    return RJ45PortStatus.Unknown;
                }
                return (RJ45PortStatus)this["RJ45Status"];
            }
            set
            {
                this["RJ45Status"] = value;
            }
        }
        #endregion
        #endregion //Properties
		#endregion //Board behaviour
	}
}
