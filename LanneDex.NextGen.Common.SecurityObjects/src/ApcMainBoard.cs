/*
 * Models the main board of an apC controller: it loads and holds the board's inputs, outputs and
 * readers, fills in their defaults before saving, and reshapes its audit entries around the owning
 * controller. Initialize either marks a new board as the main board in slot 1 or, for a stored
 * board, pulls its ApcInput, Output and ApcReader children into Container. Validate links a new
 * board to its Aggregate controller, then walks Container giving each child its controller, type
 * and default name, and only then runs base validation. ObjectAuditInfo takes the base audit array
 * and moves the board into the secondary slots so that the controller becomes the primary object.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represents an apC Main Board. This object is used internally. Add it to a controller container (or use autoDependancyAdd) instead of adding directly to the server.
    /// The container also contains any inputs, outputs or readers.
    /// </summary>
    [Guid("1C04CA7C-3123-477f-AFCE-97F9261F6BD4")]
    [ClassDescriptionAttribute(typeof(ApcMainBoard), "ApcMainBoardDescription")]
    [CLSCompliant(false)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcInput", "ObjectID,ClassType", "BoardID,BoardClassType", 38,
		ChildOrder         = 1
	)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 39,
        ChildOrder = 2
    )]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcReader", "ObjectID,ClassType", "BoardID,BoardClassType", 40,
        ChildOrder = 3
    )]
	[LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcController" })]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
    [ObjectKeyTagProperties("MaintenanceMode")]
    public class ApcMainBoard : ApcBoard, IApcMainBoard
	{
		#region Public Interface
		public ApcMainBoard()
		{
		}

        #region IMaintenanceMode implementation

        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(ApcMainBoard), "ApcMainBoardMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override bool MaintenanceMode
        {
            get
            {
                object value = this["MaintenanceMode"];

                // The stored value is null until one has been written, so an unset flag reads as
                // false; a non-null value is unboxed as bool.
                return value == null ? false : (bool)value;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets or Sets the hardware parent object id of this object.
        /// </summary>
        [PropertyCacheEnabled("ParentID,ParentClassType")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [ConfigurableAttribute(ConfigurableParams.Configurable_SerializeOutOfAuditInfo)]
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.NoAuditDetailCreateDelete)]
        public override ObjectKey HwParentObjectKey
        {
            get
            {
                Utilities.XFFormattedTrace(LanneDex.NextGen.Common.SecurityObjects.ApcBoard._traceSwitch, TraceLevel.Verbose, "In ApcMainBoard HwParentObjectKey get. {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);

                // A missing class type or a ParentID of zero or less yields an ApcController key
                // with ID 0 instead of null, so callers always get a key back.
                if (this.ParentClassType == null || this.ParentID <= 0)
                    return new ObjectKey(typeof(ApcController), 0);

                return new ObjectKey(this.ParentClassType, this.ParentID);
            }
            set
            {
                // Setting null clears only ParentID and leaves ParentClassType as it was, but the
                // getter still returns the empty ApcController key because ParentID is then 0.
                if (value != null)
                {
                    // Only the first key value is used as the ID and it is cast to int, so the key
                    // must hold an int there.
                    this.ParentID = (int)value.Values[0];
                    this.ParentClassType = value.ClassType;
                }
                else
                    this.ParentID = 0;
            }
        }

		#endregion

		#region DataServiceObject Overrides
		protected override void Initialize(bool loadContainer)
		{
			// A new board gets only its type and slot here and returns early, since it has no
			// stored children to load yet.
			if (this.State == ObjectState.New)
			{
				this.BoardType = ApcBoardTypes.MainBoard;
                this.SlotIndex = 1; //only 1 main board allowed.
				return;
			}

			if (loadContainer)
			{
                string filter = "ControllerID = ? and BoardID = ? and BoardClassType = ?";

				// The values match the placeholders in order; BoardClassType is compared with the
				// full type name of ApcMainBoard, so children stored under another board's class
				// type are not loaded.
				object[] filterValues = new object[] {this.ControllerID, this.ObjectID, typeof(ApcMainBoard).ToString()};

                // The same filter and values are reused for each of the three child types, which
                // are queried from the server one after another.
                IDataServiceCollection children = ClientServerConnection.Instance.FindCollection(typeof(ApcInput), filter, filterValues) as IDataServiceCollection;

                foreach (IDataServiceObject obj in children)
                {
                    // Skipping objects already in Container keeps repeated Initialize calls, or
                    // children added before loading, from appearing twice.
                    if (this.Container.Contains(obj) == false)
                        this.Container.Add(obj);
                }

                // The query collection is disposed once its items are in Container, before the
                // variable is reused for the next type.
                children.Dispose();

                children = ClientServerConnection.Instance.FindCollection(typeof(Output), filter, filterValues) as IDataServiceCollection;

                foreach (IDataServiceObject obj in children)
                {
                    if (this.Container.Contains(obj) == false)
                        this.Container.Add(obj);
                }

                children.Dispose();

                children = ClientServerConnection.Instance.FindCollection(typeof(ApcReader), filter, filterValues) as IDataServiceCollection;

                foreach (IDataServiceObject obj in children)
                {
                    if (this.Container.Contains(obj) == false)
                        this.Container.Add(obj);
                }

                children.Dispose();
            }
		}

		protected override void Validate()
		{
            if (this.State == ObjectState.New)
            {
                // This is checked first because every step below reads the controller through
                // Aggregate or Controller.
                if (this.Aggregate == null)
                {
                    Utilities.XFTrace(LanneDex.NextGen.Common.SecurityObjects.ApcBoard._traceSwitch, TraceLevel.Error, "Aggregate not set for apC main board.");

                    //Aggregate (the controller) is not set. This should not be null here.
                    DataServiceException ex = new DataServiceException("NullAggregate", this.ClassType);
                    ex.ReasonCode = DataServiceLayerExceptionCode.ValidationObjectsAreNull;
                    throw ex;
                }

                //Set the Name if not already set.
                if (this.Name == null || this.Name == string.Empty)
                    this.Name = "Main-" + this.ControllerName;

                //set the controller and parent related properties here
                this.ControllerID = (int)(this.Aggregate.ObjectKey).Values[0];
                // For a main board the parent is always the owning controller, so ParentID equals
                // ControllerID; for example, controller key 12 gives ControllerID 12 and ParentID
                // 12.
                this.ParentID = this.ControllerID;
                this.ParentClassType = typeof(ApcController);

                // An extended panel replaces the MainBoard type set in Initialize; other panel
                // types keep it.
                if ((this.Controller as ApcController).APCType == APCTypes.ExtendedPanel)
                    this.BoardType = ApcBoardTypes.ExtendedMainBoard;

                // apCs only belong to 1 partition, therefore we need to pass the parent controller's partition ID to the child boards. This will retain informaiton about the partition membership.
                this.PartitionID = (this.Aggregate as ApcController).PartitionID;
            }

            //tell the children who their parent is.
            for (int i = 0; i < this.Container.Count; i++)
            {
                //The Name of the Inputs, Outputs and Readers is set here and not in the NextGen client because it depends on the name of the main board.
                //Say the name of the main board changes the children have to be renamed here.
                if (this.Container[i] is ApcInput)
                {
                    // This loop runs for stored boards as well as new ones, so the defaults below
                    // also reach children added later.
                    ApcInput input = this.Container[i] as ApcInput;

                    //Pass the parent the owner property.
                    if (input.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
                    {
                        // Controller, and for on-board sensors Owner, is handed over only while
                        // the input is new; a stored input keeps what it already has.
                        input.Controller = this.Controller;
                        if (input.SlotIndex < 0)
                            input.Owner = this.Controller;
                    }

                    // Negative slots are the on-board sensors; they are marked armed by default on
                    // every validation, not only when new.
                    if (input.SlotIndex < 0)
                        input.ArmedByDefault = true;

                    //Set the input type.
                    if (input.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New || input.InputType == InputTypes.Unknown)
                    {
                        // A stored input is retyped only if its type is Unknown. Slot -2 maps to
                        // OnBoardSensor1, slot -1 to OnBoardSensor0, and any other slot, such as
                        // 3, becomes a Door input.
                        switch (input.SlotIndex)
                        {
                            case -2:
                                {
                                    input.InputType = InputTypes.OnBoardSensor1;
                                    break;
                                }
                            case -1:
                                {
                                    input.InputType = InputTypes.OnBoardSensor0;
                                    break;
                                }
                            default:
                                {
                                    input.InputType = InputTypes.Door;
                                    break;
                                }
                        }
                    }

                    // Only a name equal to the empty string is filled in. Sensor names use the
                    // enum text, so OnBoardSensor0 under ParentName P gives "OnBoardSensor0-P";
                    // door inputs use the ApcInput resource text, then the slot, so slot 3 gives
                    // that text followed by "3-P".
                    if (input.Name == string.Empty)
                    {
                        if (input.InputType != InputTypes.Door)
                            input.Name = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", input.InputType, this.ParentName);
                        else
                            input.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Properties.Resources.ApcInput, input.SlotIndex, this.ParentName);
                    }
                }
                else if (this.Container[i] is Output)
                {
                    Output output = this.Container[i] as Output;
                    
                    // Outputs with no type default to door locks; unlike inputs, outputs are not
                    // given a controller in this loop.
                    if (output.OutputType == OutputTypes.Unknown)
                        output.OutputType = OutputTypes.DoorLock;

                    if (output.Name == string.Empty)
                        output.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Properties.Resources.ApcOutput, output.SlotIndex, this.ParentName);
                }
                else if (this.Container[i] is ApcReader)
                {
                    ApcReader reader = this.Container[i] as ApcReader;

                    //The controller has to be passed to the child only when a child is created in the NextGen client.
                    if (reader.State == ObjectState.New)
                        reader.Controller = this.Controller;

                    // An Unknown reader type becomes Both; a type that is already chosen is never
                    // overridden here.
                    if (reader.ReaderType == ReaderTypes.Unknown)
                        reader.ReaderType = ReaderTypes.Both;

                    if (reader.Name == string.Empty)
                        reader.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Properties.Resources.ApcReader, reader.SlotIndex, this.ParentName);
                }
                else if (this.Container[i] is ApcAddOnBoard)
                {
                    // Add-on boards found in Container only get a default name made from the
                    // resource text and ParentName, with no slot number.
                    ApcAddOnBoard board = this.Container[i] as ApcAddOnBoard;

                    if (board.Name == string.Empty)
                        board.Name = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", Properties.Resources.ApcAddOnBoard, this.ParentName);
                }
            }

            // This runs after the new-board fields and the child defaults above are set, so base
            // validation works on the filled-in values.
            base.Validate(); //do not remove this call since it has dependant validations placed in it.
        }

        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // For field-level change entries, IDs in args are replaced by their lookup names
            // before the base builds the audit array; args is passed by ref so the converted
            // values reach the base call.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // A null base result means no journal entry, and it is passed on unchanged.
            if (auditInfo == null)
                return null;

			try
			{

				// Without an aggregate the board stays the primary object in the entry.
				if (this.Aggregate == null)
					return auditInfo;

				string aggregateName = "";
				int aggregatePartitionId = 0;

				// Name and PartitionID are read only if the aggregate's property bag holds them;
				// otherwise the empty name and partition 0 are used.
				if (this.Aggregate.Property.Contains("Name"))
					aggregateName = (string)this.Aggregate.Property["Name"];

				if (this.Aggregate.Property.Contains("PartitionID"))
					aggregatePartitionId = (int)this.Aggregate.Property["PartitionID"];

				//note that the new variables AssemblyName, ClassType etc. are swapped in with the current variables.
				auditInfo[(int)AuditLogMessageItems.SecondaryObjectName] = auditInfo[(int)AuditLogMessageItems.PrimaryObjectName];
				auditInfo[(int)AuditLogMessageItems.SecondaryObjectType] = auditInfo[(int)AuditLogMessageItems.PrimaryObjectType];
				auditInfo[(int)AuditLogMessageItems.SecondaryObjectIdentity] = auditInfo[(int)AuditLogMessageItems.PrimaryObjectIdentity];
				auditInfo[(int)AuditLogMessageItems.SecondaryPartitionID] = auditInfo[(int)AuditLogMessageItems.PrimaryPartitionID];

				// The secondary slots have to be copied from the primary ones before this point,
				// because the primary slots are now overwritten with the controller's type, GUID
				// and name.
				auditInfo[(int)AuditLogMessageItems.PrimaryObjectType] = this.Aggregate.ObjectKey.ClassType.FullName;
				auditInfo[(int)AuditLogMessageItems.PrimaryObjectIdentity] = this.Aggregate.ObjectKey.Guid;
				auditInfo[(int)AuditLogMessageItems.PrimaryObjectName] = aggregateName;

				// Partition 0 leaves the board's own partition values in place; for example,
				// aggregate partition 5 sets both PrimaryPartitionID and PartitionID to 5.
				if (aggregatePartitionId > 0)
				{
					auditInfo[(int)AuditLogMessageItems.PrimaryPartitionID] = aggregatePartitionId;
					auditInfo[(int)AuditLogMessageItems.PartitionID] = aggregatePartitionId;
				}
				
				// The formatter depends on whether the board had a name: with one, formatter
				// 1000100 is used; without one, the board's ObjectID text is written as the
				// secondary name and 1000101 is used.
				if (auditInfo[(int)AuditLogMessageItems.SecondaryObjectName] != null && ((string)auditInfo[(int)AuditLogMessageItems.SecondaryObjectName]).Length > 0)
				{
					auditInfo[(int)AuditLogMessageItems.FormatterID] = JournalFormatObjects.FormatId(messageType, 1000100);
				}
				else
				{
					auditInfo[(int)AuditLogMessageItems.SecondaryObjectName] = this.ObjectID.ToString();
					auditInfo[(int)AuditLogMessageItems.FormatterID] = JournalFormatObjects.FormatId(messageType, 1000101);
				}

				// The incident GUID is set to Guid.Empty on every entry that is reshaped here.
				auditInfo[(int)AuditLogMessageItems.IncidentGUID] = Guid.Empty;
            }
            catch (DataServiceException)
            {
				// send the original audit info
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            }
			catch (System.Xml.XmlException)
			{
				// Don't send to journal
				return null;
			}
			catch (System.InvalidOperationException)
			{
				// Don't send to journal
				return null;
			}
			catch (System.ArgumentException)
			{
				// Don't send to journal
				return null;
			}


			// This is reached only without an exception; a DataServiceException instead returns a
			// freshly built base array without the controller swap, and XML, invalid-operation or
			// argument errors return null so that no entry is journaled.
			return auditInfo;

        }
        #endregion

        public void CleanContainerforMaintenanceModeView()
        {
        }

    }
}
