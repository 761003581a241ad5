using System;
using System.Collections;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// MiniStar star coupler board. It keeps only readers as children and hangs under an add-on
    /// board.
    /// </summary>
    [Guid("C7B7C07E-05C4-4d2e-9300-6DAE376C47C2")]
    [ClassDescription(typeof(ApcI8InputBoard), "ApcStarCouplerMiniStarDescription")]
    [CLSCompliant(false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcReader", "ObjectID,ClassType", "BoardID,BoardClassType", (int)ExplorerImages.Input)]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new String[] { "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard" })]
    [DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ObjectKeyTagProperties(new string[] { "MaintenanceMode" })]
    public class ApcStarCouplerMiniStar : ApcBoard
    {

        /// <summary>
        /// Default constructor
        /// </summary>
        public ApcStarCouplerMiniStar()
        {
        }

        #region Data Service Properties

        /// <summary>
        /// When overridden in a derived class, it gets or
        /// sets the board object in the hw heirarchy that this object is attached to.
        /// </summary>
        /// <value>
        /// The object to which this object is attached in the server configuration database.
        /// For example a Door could return a ObjectKey containing the ControlUnit or an Input could return
        /// a key corresponding to its parent Controller.
        /// </value>
        [PropertyCacheEnabled("ParentID,ParentClassType")]
        [UserSelectable(UserSelectableParams.Root)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [Configurable(ConfigurableParams.Root | ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.FieldValues)]
        public override ObjectKey HwParentObjectKey
        {
            get
            {
                // The trace falls back to 0 when the key is not assigned yet, so logging never
                // dereferences a null key.
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerMiniStar HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
                // Without a valid parent, this returns a placeholder key of id 0 rather than null,
                // so callers always get a key.
                if (ParentClassType == null || ParentID <= 0)
                {
                    return new ObjectKey(typeof(ApcI8InputBoard), 0); 
                }
               
                return new ObjectKey(ParentClassType, ParentID);
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// This method is called to initialize the object
        /// when it is initialized by the data service layer.
        /// </summary>
        /// <param name="loadContainer">If true then initialize the container.</param>
        protected override void Initialize(bool loadContainer)
        {
            // New boards only get their default type. Stored boards load children when asked.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerMiniStar.Initialize Id: {0} ; State: {1}", ObjectKey == null ? 0 : ObjectKey.Values[0], State.ToString());
            if (State == ObjectState.New)
            {
                // Set default board type.
                BoardType = ApcBoardTypes.MiniStarCoupler;
            }
            else
            {
                if (loadContainer)
                {
                    // The key pairs the object id with the full class name, in the order that
                    // matches the two placeholders in the constraint string.
                    object[] key = { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };

                    // Load children for the board.
                    //  READERS
                    string constraints = "BoardID = ? and BoardClassType = ?";
                    // The query asks for Reader, which can return more than the ApcReader shown in
                    // the child collection attribute. Validate only acts on ApcReader.
                    IDataServiceCollection inputCollection = ClientServerConnection.Instance.FindCollection(typeof(Reader), constraints, key) as IDataServiceCollection;
                    foreach (IDataServiceObject inputElement in inputCollection)
                    {
                        // The Contains check stops duplicates when Initialize runs again on a
                        // container that already has children.
                        if (!Container.Contains(inputElement))
                            Container.Add(inputElement);
                    }
                    // The collection is disposed once the children have moved into Container.
                    inputCollection.Dispose();
                }
            }
        }

        /// <summary>
        /// When implemented in a derived class, gives the derived class the opportunity to cancel
        /// the save to the database in the case of a faliure
        /// in the derived classes internal validation rules.
        /// </summary>
        protected override void Validate()
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerMiniStar.Validate. Key {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
            // The parent link is fixed only on the first save. Later saves keep the stored parent.
            if (State == ObjectState.New)
            {
                // Make sure the Parent is set.
                if (Aggregate == null)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Aggregate not set for input board.");
                    // A new board without an aggregate cannot be placed in the hardware tree, so
                    // the save is cancelled with a NullAggregate reason.
                    DataServiceException e = new DataServiceException("NullAggregate", ClassType);
                    e.ReasonCode = DataServiceLayerExceptionCode.NullAggregate;
                    throw e;
                }
                else
                {
                    // Other aggregate types leave the parent and controller fields untouched.
                    if (Aggregate is ApcAddOnBoard)
                    {
                        ParentClassType = typeof(ApcAddOnBoard);
                        ParentID = (int)((ApcAddOnBoard)Aggregate).ObjectKey.Values[0];
                        ControllerID = ((ApcAddOnBoard)Aggregate).ControllerID;
                    }
                }
            }

            // Partition follows the aggregate on every save, not just the first one.
            SetPartitionToAggregatePartition();
            // Since this is a new board, we will blindly assume that the IDs are set correctly by the user.
            for (int i = 0; i < Container.Count; i++)
            {
                if (Container[i] is ApcInput)
                {
                    ApcInput input = Container[i] as ApcInput;

                    // Only new children take this board's controller, so existing children keep
                    // their stored controller.
                    if (input.State == ObjectState.New)
                    {
                        input.Controller = Controller;
                    }
                    // Negative slot indexes mark the built-in inputs, which are armed by default.
                    if (input.SlotIndex < 0)
                    {
                        input.ArmedByDefault = true;
                    }
                    // Setting default value.
                    if (input.InputType == InputTypes.None)
                    {
                        // Slot -2 is Aux1, slot -1 is Tamper, and every other slot is Standard.
                        switch (input.SlotIndex)
                        {
                            case -2:
                                input.InputType = InputTypes.Aux1;
                                break;
                            case -1:
                                input.InputType = InputTypes.Tamper;
                                break;
                            default:
                                input.InputType = InputTypes.Standard;
                                break;
                        }
                    }
                }
                else if (Container[i] is ApcReader)
                {
                    ApcReader reader = Container[i] as ApcReader;
                    if (reader.State == ObjectState.New)
                    {
                        reader.Controller = Controller;
                    }
                    // A reader type of 0 means not chosen and defaults to Wiegand.
                    if (reader.ReaderType == 0)
                    {
                        reader.ReaderType = ReaderTypes.Wiegand;
                    }
                    // The default name is the resource prefix, then the slot, then a dash and the
                    // parent name. With a prefix of "Reader", slot 2 and parent "AOB1", this gives
                    // "Reader2-AOB1".
                    if (reader.Name == String.Empty)
                    {
                        reader.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Resources.ApcReader, reader.SlotIndex, ParentName);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the audit information for this object, converting changed ids to names.
        /// </summary>
        /// <param name="messageType">MessageType will always be "ObjectChanged". We do not log "Updating since we do not audit maintained properties.</param>
        /// <param name="args">The properties that have changed</param>
        /// <param name="noAuditDetailList">Properties that we don't audit the values of</param>
        /// <param name="auditProperties">A list of properties that we audit</param>
        /// <param name="enableFieldAudit">Display the properties that changed or do not display any other than the object name</param>
        /// <param name="enableNoDetailAudit">Indicates whether any audit is required for types defined with NoAuditAttribute or NoAuditDetailAttribute</param>
        /// <param name="reserved">For future use</param>
        /// <returns>An array of objects containing all the parameters in the message as well as any extra optional parameters.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Ids are turned into names only for field-level change audits that carry both changed
            // arguments and audit properties. Other message types pass through unchanged.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LanneDex.CrossFire.Common.LogMessageFormats.LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // The base class builds the message from the args, which may have been rewritten
            // above.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
        #endregion Protected methods
    }
}
