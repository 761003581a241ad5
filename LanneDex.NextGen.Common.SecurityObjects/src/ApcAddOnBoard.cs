/*
 * Models an APC add-on board, which belongs to an ApcController and holds child input, output and
 * star-coupler boards plus readers. A new board only gets its BoardType in Initialize. For an
 * existing board with loadContainer set, Initialize queries each child board type and then the
 * readers, and adds all of them to Container. Validate copies the controller, parent and partition
 * from the Aggregate, which must be set for a new board. It then gives unnamed child boards
 * default names and allows at most one star coupler of any kind before deferring to base.Validate.
 * HwParentObjectKey is a view over ParentID and ParentClassType.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System.ComponentModel;
    using LanneDex.CrossFire.Common.Core;

    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    #endregion

    /// <summary>
    /// Represents an APC Add-On Board
    /// </summary>
    [Serializable]
    [Guid("AEEE3625-495C-4b28-B2BD-05BBE688D844")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CLSCompliant(false)]
    [ClassDescription(typeof(ApcAddOnBoard), "ApcAddOnBoardDescription")]

    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcController" })]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcI8InputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 35, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcR8OutputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 36, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcI32InputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 37, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcR48OutputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 38, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerStar", "ObjectID,ClassType", "ParentID,ParentClassType", 39, ChildOrder = 5)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerMiniStar", "ObjectID,ClassType", "ParentID,ParentClassType", 40, ChildOrder = 6)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerWPSC", "ObjectID,ClassType", "ParentID,ParentClassType", 41, ChildOrder = 7)]

    public class ApcAddOnBoard : ApcBoard
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ApcAddOnBoard class.
        /// </summary>
        public ApcAddOnBoard()
        {
        }

        #endregion

        #region Overridden Properties

        /// <summary>
        /// Gets the hardware parent object key, which is the controller key if it is set.
        /// </summary>
        [PropertyCacheEnabled("ParentID,ParentClassType")]
        [UserSelectable(UserSelectableParams.AlwaysVisible)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [Configurable(ConfigurableParams.HWAdd | ConfigurableParams.HWEdit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override ObjectKey HwParentObjectKey
        {
            get
            {
                // Logs the first key value, or 0 when the board has no key yet.
                Utilities.XFFormattedTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ApcAddOnBoard HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

                // If there is no parent
                if (ParentClassType == null || ParentID <= 0)
                {
                    // A missing class type or a non-positive ParentID both count as no parent.
                    return null;
                }

                return new ObjectKey(ParentClassType, ParentID);
            }

            set
            {
                // Clearing sets only ParentID to 0 and leaves ParentClassType as is; the getter
                // still returns null because ParentID is not positive.
                if (value == null)
                {
                    ParentID = 0;
                    return;
                }

                // The first key value is cast to int, so a key whose first value is not an int
                // throws InvalidCastException.
                ParentID = (int)value.Values[0];
                ParentClassType = value.ClassType;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Creates the APC Add-On board's container based on the containers of the child collections.
        /// </summary>
        /// <param name="loadContainer">flag indicating whether the board's container should be populated</param>
        protected override void Initialize(bool loadContainer)
        {
            // Logs the key and the object state on entry.
            Utilities.XFFormattedTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ApcAddOnBoard.Initialize Id: {0} ; State: {1}", ObjectKey == null ? 0 : ObjectKey.Values[0], State.ToString());

            // If this is a new AddOn Board.
            if (State == ObjectState.New)
            {
                // Set the base apc board type to an add-on 
                this.BoardType = ApcBoardTypes.ApcAddOnBoard;
            }
            else if (loadContainer) // If this is all ready a AddOn Board
            {
                // Check if we are required to load the child components.
                string componentFilter = "ParentID = ?";

                // One parameter array is shared by all seven child-board queries, and the filter
                // matches on ParentID alone.
                object[] componentParameters = new object[] { ObjectID };

                // Load order is I32, I8, R48, R8, Star, MiniStar, WPSC; Container gets the boards
                // in this order, not in the ChildOrder of the attributes.
                IDataServiceCollection apcI32InputBoardCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcI32InputBoard), componentFilter, componentParameters) as IDataServiceCollection;

                foreach (IDataServiceObject boardI32 in apcI32InputBoardCollection)
                {
                    Container.Add(boardI32);
                }

                // Each collection is disposed once its objects have been added to Container.
                apcI32InputBoardCollection.Dispose();


                IDataServiceCollection apcI8InputBoardCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcI8InputBoard), componentFilter, componentParameters) as IDataServiceCollection;

                foreach (IDataServiceObject boardI8 in apcI8InputBoardCollection)
                {
                    Container.Add(boardI8);
                }

                apcI8InputBoardCollection.Dispose();


                IDataServiceCollection apcR48OutputBoardCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcR48OutputBoard), componentFilter, componentParameters) as IDataServiceCollection;

                foreach (IDataServiceObject boardR48 in apcR48OutputBoardCollection)
                {
                    Container.Add(boardR48);
                }

                apcR48OutputBoardCollection.Dispose();


                IDataServiceCollection apcR8OutputBoardCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcR8OutputBoard), componentFilter, componentParameters) as IDataServiceCollection;

                foreach (IDataServiceObject boardR8 in apcR8OutputBoardCollection)
                {
                    Container.Add(boardR8);
                }

                apcR8OutputBoardCollection.Dispose();


                IDataServiceCollection apcStarCouplerStarCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcStarCouplerStar), componentFilter, componentParameters) as IDataServiceCollection;

                foreach (IDataServiceObject boardSTAR in apcStarCouplerStarCollection)
                {
                    Container.Add(boardSTAR);
                }

                apcStarCouplerStarCollection.Dispose();


                IDataServiceCollection apcStarCouplerMiniStarCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcStarCouplerMiniStar), componentFilter, componentParameters) as IDataServiceCollection;

                foreach (IDataServiceObject boardMiniSTAR in apcStarCouplerMiniStarCollection)
                {
                    Container.Add(boardMiniSTAR);
                }

                apcStarCouplerMiniStarCollection.Dispose();

                IDataServiceCollection apcBoardWPSCCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcStarCouplerWPSC), componentFilter, componentParameters) as IDataServiceCollection;

                foreach (IDataServiceObject boardWPSC in apcBoardWPSCCollection)
                {
                    Container.Add(boardWPSC);
                }

                apcBoardWPSCCollection.Dispose();

                // Readers are matched on both the board ID and this board's class type name, so a
                // reader on another board class with the same ID is not picked up.
                object[] readerParameters = new object[] { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };

                string readerFilter = "BoardID = ? and BoardClassType = ?";
                IDataServiceCollection readerCollection = ClientServerConnection.Instance.FindCollection(typeof(ApcReader), readerFilter, readerParameters) as IDataServiceCollection;

                foreach (IDataServiceObject readerI in readerCollection)
                {
                    Container.Add(readerI);
                }

                // The reader collection is disposed after copying, like the board collections.
                readerCollection.Dispose();
            }
        }

       
        /// <summary>
        /// Validates the add-on board, naming unnamed child boards and allowing at most one star coupler
        /// </summary>
        /// <exception>DataService exception - thrown if the aggregate is not set or there is more than one star coupler.</exception>
        protected override void Validate()
        {
            // Logs the key on entry to validation.
            Utilities.XFFormattedTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ApcAddOnBoard.Validate. Key {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

            // Maintain the controller ID from the board's parent at all times. 
            if (State == ObjectState.New)
            {
                // A new board cannot be saved unless it was created under a controller.
                if (Aggregate != null)
                {
                    // The controller's first key value becomes both ControllerID and ParentID, and
                    // the parent class is fixed to ApcController.
                    this.ControllerID = (int)(Aggregate.ObjectKey).Values[0];
                    this.ParentID = this.ControllerID;
                    this.ParentClassType = typeof(ApcController);
                    this.PartitionID = (Aggregate as ApcController).PartitionID;
                }
                else
                {
                    // Logged at error level before the NullAggregate exception is thrown.
                    Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Error, "Aggregate not set for apC add-on board.");
                    DataServiceException dataEx = new DataServiceException("NullAggregate", this.ClassType);
                    dataEx.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                    throw (dataEx);
                }
            }

            if (Aggregate != null)
            {
                // The partition is re-read on every validation, so existing boards follow the
                // controller's current partition.
                this.PartitionID = (Aggregate as ApcController).PartitionID;
            }

            // Counts star couplers of all three kinds together; more than one in total fails
            // validation.
            int boardCount = 0;

            // Child boards marked for deletion are skipped, so they are neither named nor counted.
            for (int n = 0; n < Container.Count; n++)
            {
                // Only process if this is a new board out of the board classes
                if ((Container[n] is IApcBoard) && Container[n].State != ObjectState.MarkedForDeletion)
                {
                    IApcBoard board = Container[n] as IApcBoard;

                    // Every new board takes this add-on board's controller.
                    if (board.State == ObjectState.New)
                    {
                        // New child boards get this board's Controller; existing children keep
                        // theirs.
                        board.Controller = Controller;
                    }

                    // If the board has no name, provide a default
                    if (board.Name == String.Empty)
                    {
                        // I/O boards are named type, slot, add marker, parent. For example, an R48
                        // board in slot 2 under a parent named Ctrl1 becomes the R48 resource
                        // text, then 2, then the add resource text, then Ctrl1, joined by hyphens
                        // after the slot.
                        if (board is ApcR48OutputBoard)
                        {
                            board.Name = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "{0}{1}-{2}-{3}",
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcR48OutputBoard,
                                board.SlotIndex,
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcAdd,
                                ParentName);
                        }

                        // Same pattern as the R48 case, using the R8 resource text.
                        if (board is ApcR8OutputBoard)
                        {
                            board.Name = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "{0}{1}-{2}-{3}",
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcR8OutputBoard,
                                board.SlotIndex,
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcAdd,
                                ParentName);
                        }

                        // Same pattern, using the I32 resource text.
                        if (board is ApcI32InputBoard)
                        {
                            board.Name = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "{0}{1}-{2}-{3}",
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcI32InputBoard,
                                board.SlotIndex,
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcAdd,
                                ParentName);
                        }

                        // Same pattern, using the I8 resource text.
                        if (board is ApcI8InputBoard)
                        {
                            board.Name = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "{0}{1}-{2}-{3}",
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcI8InputBoard,
                                board.SlotIndex,
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcAdd,
                                ParentName);
                        }

                        // Star couplers omit the slot index: the type resource text, the add
                        // resource text and the parent name, joined by hyphens.
                        if (board is ApcStarCouplerStar)
                        {
                            board.Name = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "{0}-{1}-{2}",
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcStarCouplerStar,
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcAdd,
                                ParentName);
                        }

                        // Same slotless pattern for the MiniStar coupler.
                        if (board is ApcStarCouplerMiniStar)
                        {
                            board.Name = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "{0}-{1}-{2}",
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcStarCouplerMiniStar,
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcAdd,
                                ParentName);
                        }

                        // Same slotless pattern for the WPSC coupler.
                        if (board is ApcStarCouplerWPSC)
                        {
                            board.Name = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "{0}-{1}-{2}",
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcStarCouplerWPSC,
                                LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ApcAdd,
                                ParentName);
                        }
                    }

                    // Counting the type of boards so far
                    if (board is ApcStarCouplerStar)
                    {
                        // A board matches at most one of these three types, so each coupler adds
                        // exactly 1.
                        boardCount++;
                    }

                    if (board is ApcStarCouplerMiniStar)
                    {
                        boardCount++;
                    }

                    if (board is ApcStarCouplerWPSC)
                    {
                        boardCount++;
                    }
                }
            }

            // Check if more than 1 type of star couple is contained in this board 
            if (boardCount > 1)
            {
                // Raised for any two couplers, for example a Star with a MiniStar, or two Stars.
                DataServiceException ex = new DataServiceException("TooManyStarCouplers", typeof(ApcAddOnBoard));
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidOperation;
                throw ex;
            }

            // Base validation runs only after the parent fields are set and the child boards are
            // named.
            base.Validate();
        }

        /// <summary>
        /// Create a new instance of the APC Add-On board that is an exact copy of this instance
        /// </summary>
        /// <param name="newObject">The the copy to be made</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Adds nothing to the base copy; all copying is done by ApcBoard.
            base.CopyTo(newObject);
        }

        #endregion
    }
}
