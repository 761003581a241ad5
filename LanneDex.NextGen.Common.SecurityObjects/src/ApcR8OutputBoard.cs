/*
 * Models an output board that lives under an add-on board and owns Output and ApcInput child
 * objects in its Container. When the board is new, Initialize seeds two inputs at negative slot
 * indexes. When an existing board is loaded, it instead pulls its outputs and inputs from the data
 * service by board key. Validate then runs before save: it copies parent, controller and partition
 * from the aggregate, calls the base check, and fills in default types, arming and names for every
 * child. The audit override and HwParentObjectKey expose the parent link by name and by key.
 */
namespace LanneDex.NextGen.Common.SecurityObjects {
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// The ChildCollection attribute pairs Output rows with this board through BoardID and
    /// BoardClassType, the same two columns Initialize queries on when loading children.
    /// </summary>
    [CLSCompliant(false), ClassDescription(typeof(ApcR8OutputBoard), "ApcR8OutputBoardDescription"),
    Guid("A1C67B63-E340-43c4-A7A0-C0D5C8DF5E1C"),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType"),
    LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard" }),
    ObjectKeyTagProperties("MaintenanceMode")]
    [DataContract(Namespace = @"LanneDex.NextGen.Common.SecurityObjects")]
    public class ApcR8OutputBoard : ApcBoard {
        public ApcR8OutputBoard() {
        }

        /// <summary>
        /// This function gets called very early in the start-up and initialization of an object
        /// </summary>
        /// <param name="loadContainer"></param>
        protected override void Initialize(bool loadContainer) {
            // A missing ObjectKey is logged as 0, so tracing works before the object has a key.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcR8OutputBoard.Initialize Id: {0} ; State: {1}",  ObjectKey == null ? 0 : ObjectKey.Values[0], State.ToString());

            // if a new object (ignoring container )
            if (State == ObjectState.New) {
                BoardType = ApcBoardTypes.R84Output;

                // These two inputs take negative slot indexes, which keeps them apart from
                // numbered slots; Validate recognises slots -3 and -1 and re-applies their types
                // and names there.
                ApcInput tamper = (ApcInput)ClientServerConnection.Instance.CreateObject(typeof(ApcInput));
                ApcInput fail = (ApcInput)ClientServerConnection.Instance.CreateObject(typeof(ApcInput));

                tamper.SlotIndex = -3;
                tamper.InputType = InputTypes.ALERT;

                fail.SlotIndex = -1;
                fail.InputType = InputTypes.SECURITYINPUT;
                                
                // The fail input is added ahead of the tamper input, so a new board's container
                // holds them in that order.
                Container.Add(fail);
                Container.Add(tamper);
            }
            else {
                // When loadContainer is false, an existing board keeps whatever its container
                // already holds and nothing is queried.
                if (loadContainer) {
                    // The values fill the two "?" placeholders in order: the first key value for
                    // BoardID, then the class type's name as text for BoardClassType.
                    object[] identityValues = new object[] { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };
                    string whereClause = "BoardID = ? and BoardClassType = ?";
                    using (IDataServiceCollection dc = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), whereClause, identityValues) as IDataServiceCollection) {
                        foreach (IDataServiceObject dso in dc) {
                            // The Contains check stops a second load from adding a child already
                            // in the container.
                            if (!Container.Contains(dso)) {
                                Container.Add(dso);
                            }
                        }
                    }

                    // The same where clause and values are reused, because inputs are found by the
                    // same BoardID and BoardClassType columns as outputs.
                    using (IDataServiceCollection dc = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.ApcInput), whereClause, identityValues) as IDataServiceCollection) {
                        foreach (IDataServiceObject dso in dc) {
                            if (!Container.Contains(dso)) {
                                Container.Add(dso);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The function gets called after on a save and prior to the object being saved
        /// </summary>
        protected override void Validate() {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcR8OutputBoard.Validate. Key {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

            // if this is a new object, the containing aggregate has dealt with this
            if (State == ObjectState.New) {
                // the aggregate must be an AddOnBoard to be correct
                if (Aggregate == null) {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Aggregate not set for output board.");
                    // A new board with no aggregate cannot learn its parent, so the save is
                    // refused with an exception.
                    DataServiceException dse = new DataServiceException("NullAggregate", ClassType);
                    dse.ReasonCode = DataServiceLayerExceptionCode.UnknownError;
                    throw dse;
                }

                // Any other kind of aggregate leaves ParentClassType, ParentID and ControllerID as
                // they were.
                if(Aggregate is ApcAddOnBoard) {
                    ParentClassType = typeof(ApcAddOnBoard);
                    // The parent's first key value is cast straight to int; a key holding another
                    // type would throw here.
                    ParentID = (int)(((ApcAddOnBoard)Aggregate).ObjectKey).Values[0];
                    ControllerID = ((ApcAddOnBoard)Aggregate).ControllerID;
                }
            }
            // The partition is copied from the aggregate before base.Validate runs, so the base
            // checks see the inherited partition.
            SetPartitionToAggregatePartition();
            base.Validate();
            
            // defaults for auto named outputs
            for (int y = 0; y < Container.Count; y++) {
                if (Container[y] is Output) {
                    Output output = Container[y] as Output;
                    if (output.State == ObjectState.New) {
                        // Only new children take the board's controller; saved children keep
                        // theirs.
                        output.Controller = Controller;
                    }

                    // An output left as Unknown is saved as an ALERT output.
                    if (output.OutputType == OutputTypes.Unknown ) {
						output.OutputType = OutputTypes.ALERT;
                    }

                    if (output.Name == string.Empty) {
                        // An empty name becomes resource text, slot and parent name; for slot 3
                        // the result is the ApcOutput text, then "3-", then ParentName.
                        output.Name = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Properties.Resources.ApcOutput, output.SlotIndex, ParentName);
                    }
                } else if (Container[y] is ApcInput) {
                    ApcInput input = Container[y] as ApcInput;

					if (input.State == ObjectState.New) {
                        input.Controller = Controller;
                    }

                    // Status inputs at negative slots are always armed by default, but start
                    // disarmed only when the board itself is new.
                    if (input.SlotIndex < 0) {
                        input.ArmedByDefault = true;

                        if (State == ObjectState.New) {
                            input.ArmedStatus = InputArmedStatus.Disarmed;
                        }
                    }

                    string sn = string.Empty;
                    // The type is set on every validate, so a changed InputType on a status input
                    // is put back: slot -3 is ALERT, slot -1 is SECURITYINPUT, and any other slot
                    // is APCINPUT.
                    switch(input.SlotIndex) {
                        case -3:
                            input.InputType = InputTypes.ALERT;
                            sn = Properties.Resources.ReaderMonitorState_CommFail;
                            break;
                        case -1:
                            input.InputType = InputTypes.SECURITYINPUT;
                            sn = Properties.Resources.InputTypes_Tamper;
                            break;
                        default:
                            input.InputType = InputTypes.APCINPUT;
                            // For slot 2 this gives the ApcInput resource text followed by "2".
                            sn = Properties.Resources.ApcInput + input.SlotIndex ;
                            break;
                    }
                    if (input.Name == string.Empty) {
                        // Input names end in the board's own Name, whereas output names end in
                        // ParentName.
                        input.Name = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", sn, Name);
                    }
                }
            }
        }

        /// <summary>
        /// ObjectAuditInfo - createa audit text and detailed Args for supplied message type
        /// Overridden to replaced named Id properties with LABEL versions
        /// </summary>
        /// <param name="messageType">bestfit audit type</param>
        /// <param name="args">changed args</param>
        /// <param name="noAuditDetailList">pre populated list of properties that should not be included in detailed audit</param>
        /// <param name="auditProperties">pre populated hashtable of properties ans messages to be used for audit text override</param>
        /// <param name="enableFieldAudit">enable/disable audit for ID properties</param>
        /// <param name="enableNoDetailAudit">enable/disable no audit</param>
        /// <param name="reserved">reserved for future use</param>
        /// <returns>array of parameters, message text and detailed arg list</returns>
        /// Overridden to replace named Id properties with LABEL versions
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved) {
            // work out text
            if (enableFieldAudit && messageType.Equals("ObjectChanged")) {
                // IDs are swapped for names only on an ObjectChanged audit with field audit
                // enabled and both collections present; args is passed by ref, so the base call
                // receives the converted array.
                if ((args != null) && (auditProperties != null)) {
                    // replace id properties if required...
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        [PropertyCacheEnabled("ParentID,ParentClassType"), UserSelectable(UserSelectableParams.Editor), ConfigurableAttribute(ConfigurableParams.Common | ConfigurableParams.System), NoAuditDetail(NoAuditDetailAttributeOptions.noAuditAdded | NoAuditDetailAttributeOptions.noAuditChange), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        public override ObjectKey HwParentObjectKey {
            get {
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcOutputBoard HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
                // With no parent type or a non-positive ParentID, the getter returns a key of this
                // board's own type with value 0 in place of a parent key.
                if (ParentClassType == null || ParentID <= 0) {
                    return new ObjectKey(typeof(ApcR8OutputBoard), 0);
                }
                return new ObjectKey(ParentClassType, ParentID);
            }
        }
    }
}
