using System;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// iStarInputBoard Class
	/// </summary>
	[Guid("ddd6745f-5e54-4bc3-9f48-611d25db27e8")]
	[CLSCompliant(false)]
    [ClassDescription(typeof(iStarInputBoard), "iStarInputBoardDescription")]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 35)]
	[LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[]{"LanneDex.NextGen.Common.SecurityObjects.iStarComBoard", "LanneDex.NextGen.Common.SecurityObjects.iStarACMBoard"})]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class iStarInputBoard : iStarBoard
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="iStarInputBoard"/> class.
		/// </summary>
		public iStarInputBoard()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the iStarInputBoard class based on the given object ID.
		/// </summary>
		/// <param name="objectID">Object ID.</param>
		public iStarInputBoard(int objectID)
			: base(objectID)
		{
		}

		/// <summary>
        /// Gets or sets the HwParentObjectKey.
		/// </summary>
		/// <value>The parent object key.</value>
        [PropertyCacheEnabledAttribute("ParentID,ParentClassType")]
		[UserSelectable(UserSelectableParams.OfflineMode)]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
		[Configurable(ConfigurableParams.OfflineMode)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Copy | NoAuditDetailAttributeOptions.Edit)]
        public override ObjectKey HwParentObjectKey
		{
			get
			{
				Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarInputBoard HwParentObjectKey get. {0}",
				this.ObjectKey == null ? 0 :
				this.ObjectKey.Values[0]);

				// With no parent class or a parent ID of zero or less, a key of this class with ID
				// 0 is returned instead of null, so callers always get a key.
				if (ParentClassType == null || ParentID <= 0)
				{
					return new ObjectKey(typeof(iStarInputBoard), 0);
				}
				return new ObjectKey(ParentClassType, ParentID);
			}
		}

		/// <summary>
		/// Initialize the object. 
		/// </summary>
		/// <param name="loadContainer"></param>
		protected override void Initialize(bool loadContainer)
		{
			Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose,
				"In iStarInputBoard.Initialize Id: {0} ; State: {1}",
				ObjectKey == null ? 0 : ObjectKey.Values[0],
				State.ToString());

			// New boards only get their type fixed here; the container load is skipped for them,
			// as they have no stored inputs to find yet.
			if (State == ObjectState.New)
			{
				BoardType = iSTARBoardTypes.Input;
			}
			// DE494, move loading container code to Initialize instead of Unloaded event
			else if (loadContainer)
			{
				// Inputs are matched on the board's own ID and class name, so a board of another
				// class with the same ID never picks up these inputs.
				object[] conditionValues = new object[] { 
					ObjectKey.Values[0], 
					ObjectKey.ClassType.ToString()
				};
				string condition = "BoardID = ? and BoardClassType = ?";

				IDataServiceCollection tmpCollection = ClientServerConnection.Instance.FindCollection(typeof(Input), condition, conditionValues) as IDataServiceCollection;

				// The found collection is disposed once its items have been copied into the
				// container.
				using (tmpCollection)
				{
					foreach (IDataServiceObject iDSO in tmpCollection)
					{
						// The container may already hold inputs added earlier, so existing ones
						// are skipped to avoid adding them twice.
						if (this.Container.Contains(iDSO) == false)
						{
							this.Container.Add(iDSO);
						}
					}
				}
			}
		}

		/// <summary>
		/// Validate the object. Logs an exception if data is not valid
		/// </summary>
		protected override void Validate()
		{
            Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose,
                "In iStarInputBoard.Validate. Key {0}",
                ObjectKey == null ? 0 :
                this.ObjectKey.Values[0]);

			// A new board must be attached to an owner before it is saved; without one, the
			// partition step below has nothing to copy from.
			if (State == ObjectState.New && Aggregate == null)
			{
                const string errorStr = "Aggregate not set for input board.";

                Utilities.XFTrace(traceSwitch, TraceLevel.Error, errorStr);

				DataServiceException ex = new DataServiceException("NullAggregate", ClassType);
				ex.ReasonCode = DataServiceLayerExceptionCode.NullAggregate;
				throw ex;

			}

			// The base checks run only after the owner check has passed, and before the partition
			// and input defaults are applied.
			base.Validate();

			// The partition is copied from the owner, so a board always sits in the same partition
			// as its aggregate.
			SetPartitionToAggregatePartition();

			for (int inputIndex = 0; inputIndex < Container.Count; inputIndex++)
			{
				// The container may hold objects other than iStarInput; those are left untouched.
				if (Container[inputIndex] is iStarInput)
				{
					iStarInput input = Container[inputIndex] as iStarInput;
					// Only new inputs take the board's controller, so inputs already saved keep
					// whatever controller they have.
					if (input.State == ObjectState.New)
					{
						input.Controller = Controller;
					}

					// An input with a negative slot index is always marked armed by default.
					if (input.SlotIndex < 0)
					{
						input.ArmedByDefault = true;
					}

					// Only inputs still of the Normal type get a role; any type set before is
					// kept. Every Normal input gets one, so none stays Normal after this loop.
					if (input.InputType == InputTypes.Normal)
					{
						// The Door1Monitor slot becomes a door input and the Door1RTE slot an exit
						// input; every other slot, negative ones too, becomes a tamper input.
						switch (input.SlotIndex)
						{
							case (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.SystemAttribute.Door1Monitor:
								input.InputType = InputTypes.Door;
								break;
							case (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.SystemAttribute.Door1RTE:
								input.InputType = InputTypes.Exit;
								break;
							default:
								input.InputType = InputTypes.Tamper;
								break;
						}
					}
				}
			}
		}

        /// <summary>
        /// Check whether the object has been modified when object is updated by client.
        /// </summary>
        /// <param name="messageType">Indicate what's the message type</param>
        /// <param name="args">PropertyChangedEventArgs array</param>
        /// <param name="noAuditDetailList">A list of properties that don't want to get the detail information.</param>
        /// <param name="auditProperties">A hashtable is returned back, which the key is the property name, and the value includes new value,old value, changed type, and class object.</param>
        /// <param name="enableFieldAudit">indicate if the field audit is enabled or not. The detail information in "auditProperties" will be captured depending on the flag.</param>
        /// <param name="enableNoDetailAudit">indicate if the Client customization is configured to audit object detail or not. 
        /// It is used for those objects that belong to PACS Aggregate and don't want to audit detail.If the flag is false,then no detail will be audited</param>
        /// <param name="reserved">reserved for future</param>
        /// <returns>Object Array, the first element is a common Message. The second element is msgParams</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // IDs are turned into names only for changed objects with field audit on, and only
            // when there are changes and a table to fill; other cases go straight to the base.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // args is passed by reference, so the base call below sees the converted
                // arguments.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

		/// <summary>
		/// Get/set Disable Offline Mode.
		/// </summary>
		[PersistentProperty("DisableOfflineMode", System.Data.DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
		[UserSelectable(UserSelectableParams.OfflineMode)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Image)]
		public override bool DisableOfflineMode
		{
			get
			{
				return base.DisableOfflineMode;
			}
			set
			{
				base.DisableOfflineMode = value;
			}
		}

		/// <summary>
		/// Get/set MAC Address.
		/// </summary>
		[PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
		[UserSelectable(UserSelectableParams.OfflineMode)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Image)]
		public override String MACAddress
		{
			get
			{
				return base.MACAddress;
			}
			set
			{
				base.MACAddress = value;
			} 
		}

		/// <summary>
		/// Get/set Use DHCP enabled.
		/// </summary>
		[PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue=false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
		[UserSelectable(UserSelectableParams.OfflineMode)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Image)]
		public override bool UseDHCP
		{
			get
			{
				return base.UseDHCP;
			}
			set
			{
				base.UseDHCP = value;
			}
		}

		/// <summary>
		/// Get/set IP Address for Network Controllers.
		/// </summary>
		[PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
		[UserSelectable(UserSelectableParams.OfflineMode)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Image)]
		public override String IPAddress
		{
			get
			{
				// A missing stored IP address is read as an empty string rather than null.
				Object p = this["IPAddress"];

				if (p == null)
					return "";
				else
					return (string)p;
			}
			set
			{
				this["IPAddress"] = value;
			}
		}
	}
}
