using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Globalization;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Container for all ApcInput object's.  Once has been allocated only 8 (NumberInputs)
	/// will contain data.
	/// </summary>
	[Guid("35B2AA08-8479-4176-BB31-28BDE422764F")]		// Read Only
	[ClassDescription(typeof(ApcI8InputBoard), "ApcI8InputBoardDescription")]
	[CLSCompliant(false)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcInput", "ObjectID,ClassType", "BoardID,BoardClassType", 33)]
	[LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard" })]
	[ObjectKeyTagProperties("MaintenanceMode")]
	public class ApcI8InputBoard : ApcBoard
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ApcI8InputBoard()
			: base()
		{ }

		/// <summary>
		/// Gets/sets the parent of the board
		/// </summary>
		[PropertyCacheEnabled("ParentID,ParentClassType")]
		[UserSelectable(UserSelectableParams.OnCreate)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
		[Configurable(ConfigurableParams.AllowSetValue | ConfigurableParams.AllowUpgradeMASSetValue)]
		public override LanneDex.CrossFire.Common.Core.ObjectKey HwParentObjectKey
		{
			get
			{
				Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcI8InputBoard HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

				if (ParentClassType == null || ParentID <= 0)
				{
					// A board with no parent type or a non-positive parent ID reports an empty key
					// of ApcI8InputBoard type with ID 0 instead of null.
					return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.ApcI8InputBoard), 0);
				}
				else
				{
					return new ObjectKey(ParentClassType, ParentID);
				}
			}
		}

		/// <summary>
		/// Initializes the object instance
		/// </summary>
		/// <param name="loadContainer">True if the container should be loaded</param>
		protected override void Initialize(bool loadContainer)
		{
			Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcI8InputBoard.Initialize Id: {0} ; State: {1}",
				(ObjectKey == null ? 0 : ObjectKey.Values[0]),
				State.ToString());

			if (State == ObjectState.New)
			{
				// Set default board type
				BoardType = ApcBoardTypes.ApcEightInputBoard;

				// I8 boards have an input for tamper and an input for comm failure
				// automatically create these when the board is sent to the controller
				ApcInput commFailInput = (ApcInput) ClientServerConnection.Instance.CreateObject(typeof(ApcInput));
				ApcInput tamperInput = (ApcInput) ClientServerConnection.Instance.CreateObject(typeof(ApcInput));
				// Negative slot indices mark the board's built-in inputs: -3 is comm failure and
				// -1 is tamper; Validate relies on these same numbers to set type and name.
				commFailInput.SlotIndex = -3;
				commFailInput.InputType = InputTypes.CommFail;

				tamperInput.SlotIndex = -1;
				tamperInput.InputType = InputTypes.Tamper;

				// Both built-in inputs are in the container before the board is first validated,
				// so they are saved with it.
				Container.Add(tamperInput);
				Container.Add(commFailInput);
			}
			else if (loadContainer)
			{
				// UI will try to update container, hence in order to protect container we only load it
				// in case when server needs it
				object[] parameters = new object[] { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };
				// Inputs point back to their board by ID and class type, so both are needed to
				// avoid picking up inputs of another board class with the same ID.
				string	filterClause = "BoardID = ? and BoardClassType = ?";

                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(Input), filterClause, parameters) as IDataServiceCollection;

				foreach (IDataServiceObject child in collection)
				{
					// Inputs already in the container, such as those added on creation, are not
					// added twice.
					if (!Container.Contains(child))
					{
						// If not present add to collection
						Container.Add(child);
					}
				}

				collection.Dispose();
			}
		}

		/// <summary>
		/// Validates the data held in the object
		/// </summary>
		protected override void Validate()
		{
			Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcI8InputBoard.Validate. Key {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

			if (State == ObjectState.New)
			{
				// A new board must be created inside a parent; without one there is nothing to
				// take parent, controller and partition from.
				if (this.Aggregate == null)
				{
					string message = "Aggregate not set for input board.";
					Utilities.XFTrace(_traceSwitch, TraceLevel.Error, message);

					DataServiceException ex = new DataServiceException("NullAggregate", this.ClassType);
					ex.ReasonCode = DataServiceLayerExceptionCode.DALValidationError;
					throw ex;
				}

				// For an add-on parent, the parent link and controller are copied from it before
				// base validation runs.
				if (this.Aggregate is ApcAddOnBoard)
				{
					ParentClassType = typeof(ApcAddOnBoard);
					ParentID = ((int)(((ApcAddOnBoard)this.Aggregate).ObjectKey.Values)[0]);
					ControllerID = ((ApcAddOnBoard)Aggregate).ControllerID;
				}
			}

			base.Validate();

			SetPartitionToAggregatePartition();

			// cascade down the values
			for (int i = 0; i < this.Container.Count; i++)
			{
				ApcInput input = this.Container[i] as ApcInput;
				if (input != null)
				{
					if (input.State == ObjectState.New)
					{
						input.Controller = this.Controller;
					}
					// Built-in inputs (negative slots) are always armed by default, and are also
					// set to armed on the first save of the board.
					if (input.SlotIndex < 0)
					{
						input.ArmedByDefault = true;
						if (State == ObjectState.New)
						{
							input.ArmedStatus = InputArmedStatus.Armed;
						}
					}

					// since SlotIndex is not databound, we must do things the old way, with magic numbers
					string slotLocalName = string.Empty;
					// The type is set again from the slot on every validation, so a type changed
					// by hand is put back to the one its slot stands for.
					switch (input.SlotIndex)
					{
						case -3:
							input.InputType = InputTypes.CommFail;
							slotLocalName = Resources.ReaderMonitorState_CommFail;
							break;
						case -1:
							input.InputType = InputTypes.Tamper;
							slotLocalName = Resources.InputTypes_Tamper;
							break;
						default:
							input.InputType = InputTypes.General;
							// A regular input is named from its slot, e.g. slot 3 gives the
							// resource text followed by "3".
							slotLocalName = Resources.ApcInput + input.SlotIndex;
							break;
					}

					// auto name input
					if (input.Name == string.Empty)
					{
						// Only unnamed inputs get a name, so names set by hand stay as they are,
						// e.g. "<slot name>-<board name>".
						input.Name = string.Format(CultureInfo.InvariantCulture,
							"{0}-{1}",
							slotLocalName,
							this.Name);
					}
				}
			}
		}
	}
}
