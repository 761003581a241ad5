/*
 * Represents an add-on board that drives an apC's output relays and holds only Output children.
 * Initialize marks a new board as AddOnR8Output or, for a stored board, loads the Outputs whose
 * BoardID and BoardClassType match its own key. Validate ties a new board to its ApcAddOnBoard
 * aggregate, runs base validation, aligns the partition with the aggregate, and then fills
 * controller, type and name defaults on each Output. Audit entries only get their IDs converted to
 * names before the base builds them.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// This class is used to represent and R-8 board on an apC. It will control the output relays on an apC.
    /// Add it to a board container.
	/// The container also contains Output objects.
    /// </summary>
    [Guid("cc09d667-4c27-4b0d-a9cb-dcb17c3c68ec")]
    [ClassDescription(typeof(ApcR8OutputBoard), "ApcR48OutputBoardDescription")]
    [CLSCompliant(false)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 35)]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard" })]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ObjectKeyTagProperties("MaintenanceMode")]
    public class ApcR48OutputBoard : ApcBoard
    {
        #region Public Interface

        public ApcR48OutputBoard()
        {
        }

        #region properties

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
                Utilities.XFFormattedTrace(LanneDex.NextGen.Common.SecurityObjects.ApcBoard._traceSwitch, TraceLevel.Verbose, "In ApcR48OutputBoard HwParentObjectKey get. {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);

                // With no parent class type or a ParentID of zero or less, the key returned
                // carries this board's own type with ID 0. This override has no setter, so the
                // parent changes only through ParentID and ParentClassType.
                if (this.ParentClassType == null || this.ParentID <= 0)
                    return new ObjectKey(typeof(ApcR48OutputBoard), 0);

                return new ObjectKey(this.ParentClassType, this.ParentID);
            }
        }

        #endregion

        #endregion

        #region DataServiceObject Overrides
        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFFormattedTrace(LanneDex.NextGen.Common.SecurityObjects.ApcBoard._traceSwitch, TraceLevel.Verbose, "In ApcR48OutputBoard.Initialize Id: {0} ; State: {1}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0], this.State.ToString());

            // A new board has no stored outputs yet, so only its type is set.
            if (this.State == ObjectState.New)
            {
                this.BoardType = ApcBoardTypes.AddOnR8Output;
                return;
            }

            if (loadContainer)
            {
                // The board's own key supplies both values, its first key value and the full name
                // of its class type, matching the placeholders in order; unlike the main board, no
                // ControllerID is filtered on.
                object[] filterValues = new object[] {this.ObjectKey.Values[0], this.ObjectKey.ClassType.ToString() };

                string filter = "BoardID = ? and BoardClassType = ?";

                IDataServiceCollection children = ClientServerConnection.Instance.FindCollection(typeof(Output), filter, filterValues) as IDataServiceCollection;

                foreach (IDataServiceObject obj in children)
                {
                    // Objects already in Container are skipped, so a repeated load adds none of
                    // them twice.
                    if (this.Container.Contains(obj) == false)
                        this.Container.Add(obj);
                }

                children.Dispose();
            }
        }

        protected override void Validate()
        {
            Utilities.XFFormattedTrace(LanneDex.NextGen.Common.SecurityObjects.ApcBoard._traceSwitch, TraceLevel.Verbose, "In ApcR48OutputBoard.Validate. Key {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);

            if (this.State == ObjectState.New)
            {
                if (this.Aggregate == null)
                {
                    Utilities.XFTrace(LanneDex.NextGen.Common.SecurityObjects.ApcBoard._traceSwitch, TraceLevel.Error, "Aggregate not set for output board.");

                    //Aggregate is not set. This should not be null here.
                    DataServiceException ex = new DataServiceException("NullAggregate", this.ClassType);
                    ex.ReasonCode = DataServiceLayerExceptionCode.ValidationObjectsAreNull;
                    throw ex;
                }

                // Only an ApcAddOnBoard aggregate sets the parent and controller; any other
                // aggregate leaves ParentID, ParentClassType and ControllerID as they were.
                if (this.Aggregate is ApcAddOnBoard)
                {
                    this.ParentClassType = typeof(ApcAddOnBoard);
                    // The parent ID is the first value of the add-on board's key, so key 7 gives
                    // ParentID 7, and ControllerID is copied from that same board.
                    this.ParentID = (int)(((ApcAddOnBoard)this.Aggregate).ObjectKey).Values[0];
                    this.ControllerID = ((ApcAddOnBoard)this.Aggregate).ControllerID;
                }
            }

            // Here base validation runs before the children are updated, which is the reverse of
            // the main board's order.
            base.Validate(); //do not remove this call since it has dependant validations placed in it.

            // This is called on every validation, for new and stored boards alike, after base
            // validation.
            SetPartitionToAggregatePartition();

            for (int i = 0; i < this.Container.Count; i++)
            {
                if (this.Container[i] is Output)
                {
                    Output output = this.Container[i] as Output;

                    //The controller has to be passed to the child for just in time setting of values in the child.
                    //The controller is needed when creating the child hence the pass needs to happen first.
                    if (output.State == ObjectState.New)
                        output.Controller = this.Controller;

                    // Outputs keep any type already set and Unknown becomes DoorLock; an empty
                    // name becomes the ApcOutput resource text, slot and ParentName, so slot 2
                    // gives that text followed by "2-" and the parent name.
                    if (output.OutputType == OutputTypes.Unknown)
                        output.OutputType = OutputTypes.DoorLock;

                    if (output.Name == string.Empty)
                        output.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Properties.Resources.ApcOutput, output.SlotIndex, this.ParentName);
                }
            }
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Field-level change entries get the IDs in args replaced by lookup names, passed by
            // ref so the base call sees them; unlike the main board, the base array is returned
            // without a controller swap.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);        
        }
        #endregion
    }
}
