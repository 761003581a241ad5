/*
 * Persists a link between one intrusion zone and one input by their IDs, plus three per-link
 * boolean flags, with every value kept in the object's string-keyed indexer. Validate ties the
 * link to an owning IntrusionZone and refuses new links that have no aggregate. ObjectAuditInfo
 * takes the base audit array and writes the zone's and the input's names, class names, GUIDs and
 * partitions into fixed slots, then recasts the event as a reference change. OurInput and OurZone
 * fetch the two linked objects from ClientServerConnection on first use and cache them in _input
 * and _zone, which the audit code and the display properties then read.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    using System;
    using System.Collections;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.LogMessageFormats;

    /// <summary>
    /// The IntrusionZoneInputLink object definition
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("9db06833-77f2-4510-b467-c9599bd09934")]
    [PersistentClassAttribute("IntrusionZoneInputLink", false)]
    [ChildCollectionAttribute("LanneDex.NextGen.Common.SecurityObjects.Input", "InputID", "ObjectID", ChildCollectionAccess.All, 28)]
    [ClassDescriptionAttribute(typeof(IntrusionZoneInputLink), "IntrusionZoneInputLinkDescription")]
    [LookUpID(typeof(iStarInput), "InputKey", "InputID", "ObjectID", "Name")]
    [LookUpID(typeof(IntrusionZone), "IntrusionZoneKey", "IntrusionZoneID", "ObjectID", "Name")]
    [ObjectKeyTagProperties(new string[] {"IntrusionZoneID", "InputID" })]
	[CLSCompliant(false)]
	public class IntrusionZoneInputLink : DataServiceObject, IIntrusionZoneInputLink
	{
        /// <summary>
        /// Cached input of this link.
        /// </summary>
        private IiStarInput _input;

        /// <summary>
        /// Cached zone of this link.
        /// </summary>
        private IiStarIntrusionZone _zone;

        /// <summary>
        /// Do any validation on the items before we attempt to write them to the database
        /// </summary>
        protected override void Validate()
        {
            // When the aggregate is an IntrusionZone, its ObjectID overwrites whatever
            // IntrusionZoneID was set, so a link saved through its zone always points at that
            // zone; an aggregate of any other type leaves the ID untouched.
            if (this.Aggregate != null)
            {
                if (this.Aggregate is IntrusionZone)
                {
                    IntrusionZoneID = (this.Aggregate as IIntrusionZone).ObjectID;
                }
            }
            else if (this.Aggregate == null)
            {
                // Without an aggregate, only new links are rejected; an already persisted link
                // passes with no further checks.
                if(this.State == ObjectState.New)
                {
                    // The error carries the resource key "AddingOfInputNotAllowed" and the
                    // InvalidOperation reason code, so callers can tell it apart from other data
                    // service failures.
                    DataServiceException ex = new DataServiceException("AddingOfInputNotAllowed", typeof(IntrusionZoneInputLink));
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                    throw ex;
                }
            }
        }

		#region synchronized auditing
		/// <summary>
		/// Object audit information getter
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="args"></param>
		/// <param name="noAuditDetailList"></param>
		/// <param name="auditProperties"></param>
		/// <param name="enableFieldAudit"></param>
		/// <param name="enableNoDetailAudit"></param>
		/// <param name="reserved"></param>
		/// <returns></returns>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
			Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			try
			{
                // Both ID fields are marked no-detail so the raw numbers stay out of the audit
                // detail; a fresh table is built when the caller passes none.
                if (noAuditDetailList == null)
                {
                    noAuditDetailList = new Hashtable
                    {
                        { "InputID", NoAuditDetailAttributeOptions.Yes },
                        { "IntrusionZoneID", NoAuditDetailAttributeOptions.Yes }
                    };
                }
                else
                {
                    // If the caller's table already holds either key, Hashtable.Add throws and the
                    // catch below turns that into a null result, so no entry is written.
                    noAuditDetailList.Add("InputID", NoAuditDetailAttributeOptions.Yes);
                    noAuditDetailList.Add("IntrusionZoneID", NoAuditDetailAttributeOptions.Yes);
                }

				object[] info;
				if (Aggregate != null)
				{
					// When the zone and the zone's own aggregate are both marked for deletion, the
					// link gets no audit entry of its own.
					IiStarIntrusionZone zone = Aggregate as IiStarIntrusionZone;
					if (zone != null && zone.MarkForDeletion && zone.Aggregate != null && zone.Aggregate.MarkForDeletion)
						return null;
				}

				// The last argument is always false here, whatever reserved value the caller
				// passed in.
				info = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

				// A null array from the base means nothing is to be audited, so the slots below
				// are not touched.
				if (info == null)
					return null;

				// Slots 11 to 13 describe the zone and slots 14 to 16 the input, each as class
				// name, GUID and name; the first OurZone read may trigger the server lookup.
				info[13] = OurZone.Name;
				info[11] = OurZone.ObjectKey.ClassType.FullName;
				info[12] = OurZone.GUID;
				// Partition slots are written only for a positive PartitionID; for 0 or less they
				// keep whatever the base put there.
				if (OurZone.PartitionID > 0)
				{
					info[19] = OurZone.PartitionID;
					info[18] = OurZone.PartitionID;
				}
	
				info[16] = OurInput.Name;
				info[14] = OurInput.ObjectKey.ClassType.FullName;
				info[15] = OurInput.GUID;
				if (OurInput.PartitionID > 0)
				{
					info[20] = OurInput.PartitionID;
				}
                // The message type maps as ObjectCreated to ReferenceAdded and ObjectDeleted to
                // ReferenceRemoved; anything else, for example ObjectChanged, becomes
                // ObjectChanged.
                string refMessageType;

                refMessageType = "ObjectChanged";
				if (messageType.Equals("ObjectCreated"))
                    refMessageType = "ReferenceAdded";

                else if (messageType.Equals("ObjectDeleted"))
                    refMessageType = "ReferenceRemoved";

				info[24] = refMessageType;
                // Slot 5 receives the format ID that JournalFormatObjects derives from the
                // reference message type and the constant 1000100.
                info[5] = JournalFormatObjects.FormatId(refMessageType, 1000100);
                return info;
			}
			catch
			{
				// Any exception, such as an OurZone or OurInput lookup returning null and then
				// being dereferenced, yields null, so a failed audit never reaches the caller.
				return null;
			}
		}
		#endregion synchronized auditing

        /// <summary>
        /// Are we the Input half?
        /// </summary>
        private IInput OurInput
        {
            get
            {
                // The lookup runs only while the cache is empty; if it finds nothing, or an object
                // that is not an IiStarInput, _input stays null and the lookup is repeated on the
                // next read.
                if (_input == null)
                {
                    _input = ClientServerConnection.Instance.FindObject(typeof(IiStarInput), this.InputID, false) as IiStarInput;
                }
                return _input;
            }
        }

        /// <summary>
		/// Are we the Zone half?
		/// </summary>
		private IiStarIntrusionZone OurZone
		{
			get
			{
			    if (_zone == null)
			    {
			        // Same caching as OurInput: a null result is not cached, so a zone that cannot
			        // be found is looked up again on every read.
			        _zone = ClientServerConnection.Instance.FindObject(typeof(IiStarIntrusionZone), this.IntrusionZoneID, false) as IiStarIntrusionZone;
			    }
			    return _zone;
			}
		}

        /// <summary>
        /// The Input name.
        /// </summary>
        [PropertyCacheEnabled]
        public string Input
        {
            get
            {
                // Throws NullReferenceException when the input cannot be found, because OurInput
                // then returns null.
                return this.OurInput.Name;
            }
        }

        /// <summary>
        /// The Zone.
        /// </summary>
        [PropertyCacheEnabled]
        public string IntrusionZone
        {
            get
            {
                // The zone name is returned only to a current operator allowed to run the
                // EditExecutor type on iStarIntrusionZone; with no current operator or no such
                // right, the NoPrivilege resource text is returned instead.
                IOperator op = Operator.GetCurrentOperator();
                if (op != null && op.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", typeof(iStarIntrusionZone)))
                {
                    return OurZone.Name;
                }
                else
                {
                    return Properties.Resources.NoPrivilege;
                }
            }
        }

        /// <summary>
		/// The IntrusionZoneKey.
		/// </summary>
		[UserSelectable(UserSelectableParams.All)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		[ToolTipText(typeof(iStarIntrusionZone), "IntrusionZoneKeyToolTipText")]
        [PropertyCacheEnabled("IntrusionZoneID")]
        [Configurable(ConfigurableParams.Copy)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Yes)]
		public ObjectKey IntrusionZoneKey
		{
			get
			{
                // Both 0 and int.MinValue, which IntrusionZoneID returns when no value is stored,
                // produce a key with ID 0, so the key never carries the int.MinValue sentinel.
                if (IntrusionZoneID != 0 && IntrusionZoneID != int.MinValue)
				    return new ObjectKey(typeof(iStarIntrusionZone), IntrusionZoneID);
                return new ObjectKey(typeof(iStarIntrusionZone), 0);
			}
			set
			{
				// A key with null Values clears the zone to 0; otherwise the first key value must
				// be a boxed int, or the cast throws InvalidCastException.
				object[] keyValues = value.Values;
				if (keyValues == null)
					IntrusionZoneID = 0;
				else
					IntrusionZoneID = (int)keyValues[0];
			}
        }

        /// <summary>
        /// intrusionzoneinputlink identifier default constructor
        /// </summary>
        public IntrusionZoneInputLink()
        {
        }

        /// <summary>
        /// intrusionzoneinputlink identifier constructor
        /// </summary>
        /// <param name="objectID">The ObjectID of the object to construct</param>
        public IntrusionZoneInputLink(int objectID) : this()
        {
            // Writes the indexer directly, so the ID is set before any other property is read.
            this["ObjectID"] = objectID;
        }

        /// <summary>
		/// The ObjectID of the object.
		/// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey=true, AutoGenerated=true, IsIndex=true)]
		[ToolTipText(typeof(IntrusionZoneInputLink), "IntrusionZoneInputLinkObjectIDToolTipText")]
		[UserSelectable(UserSelectableParams.AllButSearch)]
		[ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				// A missing value reads as int.MinValue, which stands for an object whose ID has
				// not been set yet.
				object val = this["ObjectID"];

				if (val == null)
				{
					return int.MinValue;
				}

				return (int)val;
			}
            private set
			{
				this["ObjectID"] = value;
			}
		}

		/// <summary>
		/// The IntrusionZoneID of the IntrusionZoneInputLink.
		/// </summary>
		[PersistentProperty("IntrusionZoneID", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZoneInputLink), "IntrusionZoneInputLinkIntrusionZoneIDToolTipText")]
		[ControlIntegerRangeValidation(0, (long)int.MaxValue)]
        [Configurable(ConfigurableParams.Copy)]
		public virtual int IntrusionZoneID
		{
            get
			{
				// Reads int.MinValue when nothing is stored, a value that IntrusionZoneKey treats
				// the same as 0, meaning no zone.
				object val = this["IntrusionZoneID"];

				if (val == null)
					return int.MinValue;

				return (int)val;
			}
			set
			{
				this["IntrusionZoneID"] = value;
			}
		}

		/// <summary>
		/// The InputID of the IntrusionZoneInputLink.
		/// </summary>
		[PersistentProperty("InputID", DbType.Int32, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(IntrusionZoneInputLink), "IntrusionZoneInputLinkInputIDToolTipText")]
		[ControlIntegerRangeValidation(0, (long)int.MaxValue)]
        [Configurable(ConfigurableParams.Copy)]
		public virtual int InputID
		{
			get
			{
				// As with IntrusionZoneID, an absent value reads as int.MinValue rather than the
				// persisted default of 0.
				object val = this["InputID"];

				if (val == null)
					return int.MinValue;

				return (int)val;
			}
			set
			{
				this["InputID"] = value;
			}
		}

        /// <summary>
        /// Input Entrance Delay Trigger
        /// </summary>
        [PersistentProperty("EntranceDelayTrigger", DbType.Boolean, Nullable = true,
            IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarDoor), "iStarInputEntranceDelayTriggerToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EntranceDelayTrigger
        {
            get
            {
                // A null stored value reads as false, which matches the persisted default; the
                // other two flags below follow the same rule.
                object val = this["EntranceDelayTrigger"];
                if (val == null)
                    return false;
                else
                    return (bool)val;
            }
            set
            {
                this["EntranceDelayTrigger"] = value;
            }
        }

        /// <summary>
        /// Input Entrance Delay Shunt
        /// </summary>
        [PersistentProperty("EntranceDelayShunt", DbType.Boolean, Nullable = true,
            IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarDoor), "iStarInputEntranceDelayShuntToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EntranceDelayShunt
        {
            get
            {
                object val = this["EntranceDelayShunt"];
                if (val == null)
                    return false;
                else
                    return (bool)val;
            }
            set
            {
                this["EntranceDelayShunt"] = value;
            }
        }

        /// <summary>
        /// Input Protection Input
        /// </summary>
        [PersistentProperty("ProtectionInput", DbType.Boolean, Nullable = true,
            IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarDoor), "iStarInputProtectionInputToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ProtectionInput
        {
            get
            {
                object val = this["ProtectionInput"];
                if (val == null)
                    return false;
                else
                    return (bool)val;
            }
            set
            {
                this["ProtectionInput"] = value;
            }
        }
    }
}
