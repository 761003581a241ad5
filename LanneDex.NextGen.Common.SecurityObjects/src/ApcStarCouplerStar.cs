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
    /// Star coupler board with inputs, outputs and readers. The ChildOrder values set their display
    /// order.
    /// </summary>
    [Guid("AF31431D-97C2-40b0-AD65-7DCAC7593F0B")]
    [ClassDescription(typeof(ApcI8InputBoard), "ApcStarCouplerStarDescription")]
    [CLSCompliant(false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcInput", "ObjectID,ClassType", "BoardID,BoardClassType", (int)ExplorerImages.Input, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", (int)ExplorerImages.Output, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcReader", "ObjectID,ClassType", "BoardID,BoardClassType", (int)ExplorerImages.Reader, ChildOrder = 3)]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new String[] { "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard" })]
    [DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ObjectKeyTagPropertiesAttribute(new string[] { "MaintenanceMode" })]
    public class ApcStarCouplerStar : ApcBoard
    {

        /// <summary>
        /// Default constructor
        /// </summary>
        public ApcStarCouplerStar()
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
                // The trace prints 0 in place of the id when no key has been assigned.
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerStar HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
                // Without a parent, or with a non-positive parent id, this returns a placeholder
                // key of id 0 and never null.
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
            // New boards get the Star8IO type. Stored boards load their three kinds of children
            // only when loadContainer is set.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerStar.Initialize Id: {0} ; State: {1}", ObjectKey == null ? 0 : ObjectKey.Values[0], State.ToString());
            if (State == ObjectState.New)
            {
                // Set default board type.
                BoardType = ApcBoardTypes.Star8IO;
            }
            else
            {
                if (loadContainer)
                {
                    // The key is the id plus the class name, bound in order to BoardID and
                    // BoardClassType in the shared constraint string.
                    object[] key = { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };

                    // Load children for the board.
                    //  INPUTS
                    string constraints = "BoardID = ? and BoardClassType = ?";
                    // The query uses the broader Input type, while Validate only fills defaults
                    // for ApcInput.
                    IDataServiceCollection inputCollection = ClientServerConnection.Instance.FindCollection(typeof(Input), constraints, key) as IDataServiceCollection;
                    foreach (IDataServiceObject inputElement in inputCollection)
                    {
                        // The Contains check keeps repeated initialisation from adding the same
                        // child twice.
                        if (!Container.Contains(inputElement))
                            Container.Add(inputElement);
                    }
                    // Each collection is disposed after it has been copied into Container.
                    inputCollection.Dispose();

                    //  Outputs
                    IDataServiceCollection outputCollection = ClientServerConnection.Instance.FindCollection(typeof(Output), constraints, key) as IDataServiceCollection;
                    foreach (IDataServiceObject outputElement in outputCollection)
                    {
                        if (!Container.Contains(outputElement))
                            Container.Add(outputElement);
                    }
                    // Output collection is released once its items have been added.
                    outputCollection.Dispose();

                    // Readers
                    IDataServiceCollection readerCollection = ClientServerConnection.Instance.FindCollection(typeof(Reader), constraints, key) as IDataServiceCollection;
                    foreach (IDataServiceObject readerElement in readerCollection)
                    {
                        if (!Container.Contains(readerElement))
                            Container.Add(readerElement);
                    }
                    // Reader collection is released once its items have been added.
                    readerCollection.Dispose();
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
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcStarCouplerStar.Validate. Key {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
            // The parent and controller are copied from the aggregate only when the board is first
            // saved.
            if (State == ObjectState.New)
            {
                // Make sure the Parent is set.
                if (Aggregate == null)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Aggregate not set for input board.");
                    // The save is cancelled because a new board needs an aggregate to attach to.
                    DataServiceException e = new DataServiceException("NullAggregate", ClassType);
                    e.ReasonCode = DataServiceLayerExceptionCode.NullAggregate;
                    throw e;
                }
                else
                {
                    // Only an add-on board aggregate sets the parent. Any other aggregate leaves
                    // the fields as they are.
                    if (Aggregate is ApcAddOnBoard)
                    {
                        ParentClassType = typeof(ApcAddOnBoard);
                        ParentID = (int)((ApcAddOnBoard)Aggregate).ObjectKey.Values[0];
                        ControllerID = ((ApcAddOnBoard)Aggregate).ControllerID;
                    }
                }
            }

            // Partition is realigned to the aggregate on every save.
            SetPartitionToAggregatePartition();
            // Since this is a new board, we will blindly assume that the IDs are set correctly by the user.
            for (int i = 0; i < Container.Count; i++)
            {
                if (Container[i] is ApcInput)
                {
                    ApcInput input = Container[i] as ApcInput;

                    // Only new inputs inherit this board's controller.
                    if (input.State == ObjectState.New)
                    {
                        input.Controller = Controller;
                    }
                    // Built-in inputs at negative slots are armed by default.
                    if (input.SlotIndex < 0)
                    {
                        input.ArmedByDefault = true;
                    }
                    // Setting default value.
                    if (input.InputType == InputTypes.None)
                    {
                        // Slot -2 maps to Aux1, slot -1 to Tamper, and other slots to Standard.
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
                    // An empty name becomes prefix, slot, a dash and the parent name. For example,
                    // "Input" with slot -1 and parent "AOB1" gives "Input-1-AOB1".
                    if (input.Name == String.Empty)
                    {
                        input.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Resources.ApcInput, input.SlotIndex, ParentName);
                    }
                }
                else if (Container[i] is Output)
                {
                    Output output = Container[i] as Output;
                    // New outputs always become relays, and existing outputs keep their stored
                    // type.
                    if (output.State == ObjectState.New)
                    {
                        output.Controller = Controller;
                        output.OutputType = OutputTypes.Relay;
                    }
                    // Name
                    if (output.Name == String.Empty)
                    {
                        // Default output name, built with the same prefix, slot and parent
                        // pattern.
                        output.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Resources.ApcOutput, output.SlotIndex, ParentName);
                    }
                }
                else if (Container[i] is ApcReader)
                {
                    ApcReader reader = Container[i] as ApcReader;
                    if (reader.State == ObjectState.New)
                    {
                        reader.Controller = Controller;
                    }
                    // A reader type of 0 means unset and becomes Wiegand.
                    if (reader.ReaderType == 0)
                    {
                        reader.ReaderType = ReaderTypes.Wiegand;
                    }
                    // Default reader name, built with the same prefix, slot and parent pattern as
                    // the inputs.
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
            // Names replace ids only for field-level change audits that have both arguments and
            // audit properties.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LanneDex.CrossFire.Common.LogMessageFormats.LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // The possibly rewritten args are passed to the base class to build the message.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
        #endregion
    }
}
