/*
 * Models a 32-input board whose ApcInput children live in Container. Initialize sets the board
 * type on a new board; on an existing one, when asked to load, it fetches the ApcInput rows that
 * point back to this board and adds any not already present. Validate needs an Aggregate on a new
 * board and copies parent and controller from an ApcAddOnBoard aggregate. It then runs the base
 * checks, takes the aggregate's partition and pushes controller, input type and a default name
 * down to each child input. HwParentObjectKey turns ParentClassType and ParentID into a key.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Container for all ApcInput object's.
	/// </summary>
	[Guid("F60353D7-0EEE-4314-9E27-E75F7FFBBE4D")]		// Read Only
	[ClassDescription(typeof(ApcI8InputBoard), "ApcI32InputBoardDescription")]
	[CLSCompliant(false)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcInput", "ObjectID,ClassType", "BoardID,BoardClassType", 33)]
	[LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard", "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard" })]
	[ObjectKeyTagProperties("MaintenanceMode")]
	public class ApcI32InputBoard : ApcBoard
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ApcI32InputBoard()
			: base()
		{ }

		/// <summary>
		/// Gets/sets the parent of the board
		/// </summary>
		[UserSelectable(UserSelectableParams.OnCreate)]
		[PropertyCacheEnabled("ParentID,ParentClassType")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
		[Configurable(ConfigurableParams.AllowSetValue | ConfigurableParams.AllowUpgradeMASSetValue)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdds | NoAuditDetailAttributeOptions.AuditDeletes)]
		public override LanneDex.CrossFire.Common.Core.ObjectKey HwParentObjectKey
		{
			get
			{
				Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcI32InputBoard HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

				// A missing type or a non-positive ID counts as no parent, so the getter returns a
				// key with ID 0 rather than null.
				if (ParentClassType == null || ParentID <= 0)
				{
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
			Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcI32InputBoard.Initialize Id: {0} ; State: {1}",
				(ObjectKey == null ? 0 : ObjectKey.Values[0]),
				State.ToString());

			// A new board has no stored children to load, so only its board type is set here.
			if (State == ObjectState.New)
			{
				// Set default board type
				BoardType = ApcBoardTypes.IInputBoard;
			}
			else if (loadContainer)
			{
				// UI will try to update container, hence in order to protect container we only load it
				// in case when server needs it
				object[] parameters = new object[] { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };
				// The two placeholders take the board's ID and class-type name, in the order of
				// the parameters array.
				string	filterClause = "BoardID = ? and BoardClassType = ?";
				
				IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(ApcInput), filterClause, parameters) as IDataServiceCollection;

                foreach (IDataServiceObject child in collection)
				{
					// The check stops a child already held in Container from being added a second
					// time when Initialize runs again.
					if (!Container.Contains(child))
					{
						// If not present add to collection
						Container.Add(child);
					}
				}

				// Children are copied into Container before the fetched collection is disposed.
				collection.Dispose();
			}
		}

		/// <summary>
		/// Validates the data held in the object
		/// </summary>
		protected override void Validate()
		{
			Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcI32InputBoard.Validate. Key {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

			// Parent and controller are copied from the aggregate only on creation, so later saves
			// keep their stored values.
			if (State == ObjectState.New)
			{
				if (this.Aggregate == null)
				{
					string message = "Aggregate not set for input board.";
					Utilities.XFTrace(_traceSwitch, TraceLevel.Error, message);

					DataServiceException ex = new DataServiceException("NullAggregate", this.ClassType);
					ex.ReasonCode = DataServiceLayerExceptionCode.DALValidationError;
					throw ex;
				}

				if (this.Aggregate is ApcAddOnBoard)
				{
					ParentClassType = typeof(ApcAddOnBoard);
					// The first value of the add-on board's key, cast to int, becomes ParentID.
					ParentID = ((int)(((ApcAddOnBoard)this.Aggregate).ObjectKey.Values)[0]);
					ControllerID = ((ApcAddOnBoard)Aggregate).ControllerID;
				}
			}

			// Runs after the parent fields are set, so the base checks see the copied values.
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
						// Only new inputs get this board's controller; stored inputs keep the
						// controller they already have.
						input.Controller = this.Controller;
					}

					if (input.InputType == InputTypes.Undefined)
					{
						input.InputType = InputTypes.General;
					}

					// Only an exact empty string triggers auto-naming; a null name is left as it
					// is.
					if (input.Name == string.Empty)
					{
						// Builds the resource prefix, then the slot index, a dash and the parent
						// name; slot 5 under a parent named P1 gives the prefix followed by 5-P1.
						input.Name = string.Format(CultureInfo.InvariantCulture,
							"{0}{1}-{2}",
							Properties.Resources.ApcInput,
							input.SlotIndex,
							this.ParentName);
					}
				}
			}
		}
	}
}
