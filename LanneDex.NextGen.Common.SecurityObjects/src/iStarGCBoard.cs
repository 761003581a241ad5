using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using StringResources = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[Guid("1C04CA7C-3123-477f-AFCE-97F9261F6BD4")]
	[ClassDescription(typeof(iStarGCBoard), "iStarGCBoardDescription")]

	//The following attributes are used to determine which collections are automatically populated when this class is loaded into the CrossFire database.
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 34, ChildOrder = 1)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 35, ChildOrder = 2)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarReader", "ObjectID,ClassType", "BoardID,BoardClassType", 36, ChildOrder = 3)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Board", "ObjectID,ClassType", "ParentID,ParentClassType", 37, ChildOrder = 4)]
	[LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[CanMonitor(false, AllowChildMonitoring = true)]
	[CLSCompliant(false)]
	public class iStarGCBoard:iStarBoard
	{
		#region Constructor(s)

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public iStarGCBoard()
		{

		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="objectID"></param>
		public iStarGCBoard(int objectID):base(objectID)
		{
		}


		#endregion


		#region Properties


		/// <summary>
		/// Gets or Sets the Hardware Parent Object Key
		/// </summary>
		[PropertyCacheEnabled("ParentID,ParentClassType")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
		[Configurable(ConfigurableParams.NotConfigurable | ConfigurableParams.MandatoryUIChange)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllEvents)]
		public override ObjectKey HwParentObjectKey
		{
			get
			{
				Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarGCBoard HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ((ObjectKey.Values))[0]);
				// A missing class type or a non-positive ParentID gives a key of type
				// iStarController with ID 0, never null. Callers can always read ClassType and ID
				// from the result.
				if (ParentClassType == null || ParentID <= 0)
				{
					return new ObjectKey(typeof(iStarController), 0);
				}
				return new ObjectKey(ParentClassType, ParentID);

			}
			set
			{
				if (value != null)
				{
					// The first element of the identifier values is taken as the integer ID. A
					// null value clears ParentID but leaves ParentClassType as it was.
					ParentID = (int)((value.Values))[0];
					ParentClassType = value.ClassType;
				}
				else
				{
					ParentID = 0;
				}
			}
		}




		#endregion

		#region Initializer

		protected override void Initialize(Boolean loadContainer)
		{
			// New boards take the GC board type and the single-board slot role. Existing boards
			// load their children only when loadContainer is set.
			if (State == ObjectState.New)
			{
				BoardType = iSTARBoardTypes.GC;
				SlotIndex = (int)(SystemBoardRole.TXDBoardRoleSingleBoard);
			}
			else if (loadContainer)
			{
				//Find and load the inputs on this board.
				Object[] boardFilter = { ControllerID, ObjectID, typeof(iStarGCBoard).ToString() };
				var inputCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarInput), "ControllerID = ? and BoardID = ? and BoardClassType = ?", boardFilter) as IDataServiceCollection;
				foreach (IDataServiceObject dso in inputCollection)
				{
					// The Contains check keeps a child that is already in the container from being
					// added twice if Initialize runs again.
					if (!Container.Contains(dso))
					{
						Container.Add(dso);
					}
				}
				inputCollection.Dispose();

				//Find and load the outputs on this board.
				var outputCollection = ClientServerConnection.Instance.FindCollection(typeof(Output), "ControllerID = ? and BoardID = ? and BoardClassType = ?", boardFilter) as IDataServiceCollection;
				foreach (IDataServiceObject dso in outputCollection)
				{
					if (!Container.Contains(dso))
					{
						Container.Add(dso);
					}
				}
				outputCollection.Dispose();

				//Find and load the readers on this board.
				var readerCollection = ClientServerConnection.Instance.FindCollection(typeof (iStarReader), "ControllerID = ? and BoardID = ? and BoardClassType = ?", boardFilter) as IDataServiceCollection;
				foreach (IDataServiceObject dso in readerCollection)
				{
					if (!Container.Contains(dso))
					{
						Container.Add(dso);
					}
				}
				readerCollection.Dispose();


				// Interface boards are matched on ParentID alone, without controller or class-type
				// filters.
				string filters = "ParentID = ?";
				object[] boardFilters = {ObjectID};
				IDataServiceCollection pimBoardCollection =
					ClientServerConnection.Instance.FindCollection(typeof (iStarPIM485Board), filters, boardFilters) as
					IDataServiceCollection;
				foreach (IDataServiceObject dso in pimBoardCollection)
				{
					if (!Container.Contains(dso))
					{
						Container.Add(dso);
					}
				}
				pimBoardCollection.Dispose();
			}
		}

		#endregion


		/// <summary>
		/// Validation function
		/// </summary>
		protected override void Validate()
		{
			// Make sure the GC board has a controller
			// If not, throw an exception

			if (Aggregate == null && State == ObjectState.New)
			{
				Utilities.XFTrace(traceSwitch, TraceLevel.Error, "Aggregate not set for GC board.");
				DataServiceException exp = new DataServiceException("NullAggregate", ClassType);
				exp.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
				throw exp;
			}

			// Validate the base class
			base.Validate();

			// Make sure the partitions of board and controller are the same
			PartitionID = ((iStarController)Controller).PartitionID;

			// Set the board name to a default one, if its empty
			if (Name == null || Name == String.Empty)
				Name = String.Format("{0} {1}", StringResources.iStarGCBoard, (Aggregate as iStarController).Name);

			// Copy the names from the parent board to the child readers and inputs/outputs

			for (int i = 0; i < Container.Count; i++)
			{
				if (Container[i] is iStarInput)
				{
					iStarInput input = Container[i] as iStarInput;

					if (input.State == ObjectState.New)
					{
						input.Controller = Controller;

						// A negative SlotIndex puts a new input under the controller rather than
						// this board. Such inputs are also always armed by default, whether they
						// are new or existing.
						if (input.SlotIndex < 0)
						{
							input.Owner = Controller;
						}
					}

					if (input.SlotIndex < 0)
					{
						input.ArmedByDefault = true;
					}

					// Inputs that already have a type keep it. Only NotDefined inputs are typed
					// from their slot, and any slot not listed becomes Normal.
					if (input.InputType != InputTypes.NotDefined)
						continue;

					switch (input.SlotIndex)
					{
						case (int)SystemInputPoints.ElcInput:
							input.InputType = InputTypes.ELC;
							break;
						case (int)SystemInputPoints.FireInput:
							input.InputType = InputTypes.Fire;
							break;
						case (int)SystemInputPoints.ElevatorInput:
							input.InputType = InputTypes.Elevator;
							break;
						case (int)SystemInputPoints.BleachTripInput:
							input.InputType = InputTypes.BleachTank;
							break;
						case (int)SystemInputPoints.BadWaterControlInput:
							input.InputType = InputTypes.BadWaterControl;
							break;
						case (int)SystemInputPoints.GCTamperInput:
							input.InputType = InputTypes.GCTamper;
							break;
						case (int)SystemInputPoints.PimTamperInput:
							input.InputType = InputTypes.PIMTamper;
							break;
						default:
							input.InputType = InputTypes.Normal;
							break;
					}
				}
                else if (Container[i] is Output)
                {
                    Output output = Container[i] as Output;

                    // Check to see if the OutputType has been filled
                    if (output.OutputType == OutputTypes.Unknown)
                    {          
                            output.OutputType = OutputTypes.General;
                    }
                }
				else if (Container[i] is iStarReader)
				{
					iStarReader reader = Container[i] as iStarReader;

					if (reader.State == ObjectState.New)
					{
						reader.Controller = Controller;
					}

					// default reader type to wiegand
					if (reader.ReaderType == 0)
					{
						reader.ReaderType = ReaderTypes.Wiegand;
					}
				}
			}
			// Base validation runs a second time so that it also checks the partition, name and
			// child defaults set above.
			base.Validate();
		}


		#region Audit

		/// <summary>
		/// Returns an array of data used to construct a journal entry from a message object. Used by GetMessageProperties.
		/// </summary>
		/// <param name="messageType">A string specifying the type of the message being posted. (eg ObjectCreated)</param>
		/// <param name="args">An array of property changed event args specifying which properties have been changed as part of an
		/// ObjectChanged event. May be null.</param>
		/// <param name="noAuditDetailList">A HashTable keyed by the name of the type of event requested, containing a list
		/// of those properties that have DetailAudit set to false for that event type.</param>
		/// <param name="auditProperties">A HashTable of property names that have Audit enabled. If null audit should happen as normal.
		/// If supplied, only those properties that have Audit enabled and are a member of the list will be reported</param>
		/// <param name="enableFieldAudit">A boolean flag indicating whether or not field-based audit reporting is to be used.</param>
		/// <param name="enableNoDetailAudit">A boolean flag indicating the type of command requested.</param>
		/// <param name="reserved">For future use. Currently unused.</param>
		/// <returns>An array of objects specifying the various contribution to the journal entry message.</returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Changed IDs are converted to display names only for field-level audits of
			// ObjectChanged, and only when both args and auditProperties are present. The
			// conversion is by ref, so base.ObjectAuditInfo below sees the converted args.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}

			var rc = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			if (rc == null) return null;

			// When the parent controller is marked for deletion, no entry is returned for the
			// board. The controller's own deletion entry already covers it, so the journal does
			// not get two deletion messages.
			if (Aggregate != null && Aggregate.MarkForDeletion)
			{
				// The controller is being deleted, and as a result so is this one. But we don't want
				// to generate an audit message saying it was deleted because the controller audit
				// message already covers that and we don't want two.
				return null;
			}
			
			try
			{
				string controllerName = "";
				ObjectKey controllerKey = null;
				iStarController theController = null;
				int partitionId = 0;

				if (Aggregate != null)
				{
					theController = Aggregate as iStarController;
				}

				if (theController != null)
				{
					controllerName = theController.Name;
					controllerKey = theController.ObjectKey;
					partitionId = theController.PartitionID;
				}

				// Without a controller key or a non-empty controller name, the base class entry is
				// returned unchanged. Index-shuffling an entry that has no controller identity is
				// never attempted.
				if ((controllerKey == null) || (controllerName.Length == 0))
				{
					return rc;
				}

				// Before overwriting the audit fields, the board's own values at 11, 12, 13 and 19
				// are shifted into 14, 15, 16 and 20. The controller's identity can then take the
				// primary slots while the board stays named as the secondary object. This copy
				// must run before the writes to 11-13 and 19, or the board's values are lost.
				rc[16] = rc[13];

				rc[14] = rc[11];
				rc[15] = rc[12];
				rc[20] = rc[19];

				rc[11] = controllerKey.ClassType.FullName;
				rc[12] = controllerKey.Guid;
				rc[13] = controllerName;

				// The partition slots are replaced only when the controller has a positive
				// partition. A zero partition leaves the values from the base entry in place.
				if (partitionId > 0)
				{
					rc[19] = partitionId;
					rc[18] = partitionId;
				}

				// The message format depends on whether the board had a name of its own, now held
				// in slot 16. A non-empty name selects format 1000100, and a null or empty name
				// selects 1000101.
				if ((rc[16] != null) && (((string) rc[16]).Length > 0))
				{
					rc[5] = JournalFormatObjects.FormatId(messageType, 1000100);
				}
				else
				{
					rc[5] = JournalFormatObjects.FormatId(messageType, 1000101);
				}

				rc[9] = Guid.Empty;
			}
			catch (DataServiceException)
			{
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}
			catch (System.Xml.XmlException)
			{
				return null;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
			catch (ArgumentException)
			{
				return null;
			}

			return rc;
		}

		#endregion //end audit

		[PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Mandatory)]
		public override Boolean DisableOfflineMode //Overriding DB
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

		[PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Mandatory)]
		public override String MACAddress //Overriding DB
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

		[PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Mandatory)]
		public override Boolean UseDHCP //Overriding DB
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

		[PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.Mandatory)]
		public override String IPAddress //Overriding DB
		{
			get
			{
				// A null stored value reads as an empty string, so callers never get null from
				// this getter.
				Object val = ((DataServiceObject)(this))["IPAddress"];
				if (val == null)
				{
					return "";
				}
				else
				{
					return (String)((DataServiceObject)(this))["IPAddress"];
				}
			}
			set
			{
				((DataServiceObject)(this))["IPAddress"] = value;
			}
		}

		[UserSelectable(UserSelectableParams.Mandatory)]
		public override String Name //Overriding DB
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}

		[UserSelectable(UserSelectableParams.Mandatory)]
		public override String Description //Overriding DB
		{
			get
			{
				return base.Description;
			}
			set
			{
				base.Description = value;
			}
		}
	}


	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class GetDoorCountForIPACMBoard_SP : CFStoredProcedureSingleResult
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="contrObjectID"> </param>
		/// <param name="BoardID"> </param>
		public GetDoorCountForIPACMBoard_SP(int contrObjectID, int BoardID)
		{
			// Both values are passed as Int input parameters named to match the
			// GetDoorCountForIPACMBoard procedure.
			this.StoredProcParameters = new DbParameter[] {
				new SqlParameter{ ParameterName = "@contrObjectID", Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = contrObjectID },
				new SqlParameter{ ParameterName = "@BoardID", Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = BoardID }
			};
		}

			/// <summary>
			/// Stored procedure name
			/// </summary>
			public override string StoredProcedureName
			{
				get
				{
					return "GetDoorCountForIPACMBoard";
				}
			}
			
			/// <summary>
			/// Returned type from stored procedure
			/// </summary>
			public override Type GrammarType
			{
				get
				{
					return typeof(Door);
				}
			}
	}

	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class GetBLEReadersFromInOutReaderChoice_SP : CFStoredProcedure
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentID"> </param>
        public GetBLEReadersFromInOutReaderChoice_SP(int parentID)
        {
            this.StoredProcParameters = new DbParameter[] 
            {
                new SqlParameter{ ParameterName = "@parentID", Direction = System.Data.ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = parentID }
            };
            // Returned rows are labelled with the iStarReader class type, and only the six listed
            // columns are read into each object.
            this.PopulateClassTypeInDataReturn = typeof(iStarReader).FullName;

            this.ReaderProperties = new List<string>(new string[] { 
                "ObjectID", 
                "ClassType", 
                "PartitionID",
                "GUID",
                "Name",
                "Description" });
        }

        /// <summary>
        /// Stored procedure name
        /// </summary>
        public override string StoredProcedureName
        {
            get { return "GetBLEReadersFromInOutReaderChoice"; }
        }

        /// <summary>
        /// Returned type from stored procedure
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(Reader); }
        }
    }
}
