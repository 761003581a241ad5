/*
 * Defines the abstract main board of a controller, a data-service object whose children are Input,
 * Output and Reader objects. Initialize fills Container with those children when an existing board
 * is loaded. Validate copies the owning controller's identity from Aggregate into a new board
 * before base validation. ObjectAuditInfo rewrites the journal parameters built by the base class
 * so that audit entries name the owning controller rather than the board.
 */
using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The ChildCollection attributes tie Input, Output and Reader rows to a board through their
    /// BoardID and BoardClassType columns, matched against this object's ObjectID and ClassType, in
    /// the listed child order; LookUpID resolves ParentID among BaseController objects.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D42646E9-B37B-4BD0-84CB-24256E0FA503")]
    [CrossFire.Common.Shared.ClassDescription(typeof(BaseControllerMainBoard), "BaseControllerMainBoardDescription")]
    [System.CLSCompliant(false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Input", "ObjectID,ClassType", "BoardID,BoardClassType",34,ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType",35,ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Reader", "ObjectID,ClassType", "BoardID,BoardClassType",36,ChildOrder = 3)]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new[] { "LanneDex.NextGen.Common.SecurityObjects.BaseController" })]
    [System.Runtime.Serialization.DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ObjectKeyTagProperties(new[] { "MaintenanceMode" })]
    [UserSelectable(UserSelectableParams.UserSelectableInAllContexts)]

    public abstract class BaseControllerMainBoard : LanneDex.NextGen.Common.SecurityObjects.BaseControllerBoard, IBaseControllerMainBoard, CrossFire.Common.ObjectDefinitions.IMaintenanceMode
    {
        #region Public Constructors
        public BaseControllerMainBoard()
            : base()
        {
        }
        #endregion

        #region Object Methods

        // Runs only for an already stored board when loadContainer is true, since a new board has
        // no stored children. The three queries share nParams, so each matches ControllerID,
        // BoardID equal to this ObjectID, and BoardClassType equal to the name of
        // BaseControllerMainBoard itself, not the runtime subclass.
        protected override void Initialize(bool loadContainer)
        {
            if (State != ObjectState.New && loadContainer)
            {
                object[] nParams = new object[] { this.ControllerID, this.ObjectID, typeof(BaseControllerMainBoard).ToString() };
                // The result is cast with as, so anything that is not an IDataServiceCollection
                // becomes null and is skipped; using disposes the collection once its items are
                // copied.
                using (IDataServiceCollection inputContainer = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(Input), "ControllerID = ? and BoardID = ? and BoardClassType = ?", nParams) as IDataServiceCollection)
                {
                    if (inputContainer != null)
                    {
                        foreach (Input nextInput in inputContainer.OfType<Input>() ?? Enumerable.Empty<Input>())
                        {
                            // Keeps each child in Container once, even if it was already there
                            // before this query ran.
                            if (!this.Container.Contains(nextInput))
                            {
                                this.Container.Add(nextInput);
                            }
                        }
                    }
                }
                using (IDataServiceCollection outputContainer = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(Output), "ControllerID = ? and BoardID = ? and BoardClassType = ?", nParams) as IDataServiceCollection)
                {
                    if (outputContainer != null)
                    {
                        foreach (var nextOutput in outputContainer.OfType<Output>() ?? Enumerable.Empty<Output>())
                        {
                            if (!this.Container.Contains(nextOutput))
                            {
                                this.Container.Add(nextOutput);
                            }
                        }
                    }
                }
                // Readers load last, after inputs and outputs, with the same null check and
                // duplicate guard.
                using (IDataServiceCollection readerContainer = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(Reader), "ControllerID = ? and BoardID = ? and BoardClassType = ?", nParams) as IDataServiceCollection)
                {
                    if (readerContainer != null)
                    {
                        foreach (var nextReader in readerContainer.OfType<Reader>() ?? Enumerable.Empty<Reader>())
                        {
                            if (!this.Container.Contains(nextReader))
                            {
                                this.Container.Add(nextReader);
                            }
                        }
                    }
                }
            }
        }

         ///<summary>
         ///Validate
         ///</summary>

        protected override void Validate()
        {
            // Identity is filled in only for a new board and before base.Validate, so base
            // validation sees the IDs; an existing board keeps its stored values.
            if (State == ObjectState.New)
            {
                if (Aggregate == null)
                {
                    Utilities.XFTrace(BaseControllerBoard._traceSwitch, System.Diagnostics.TraceLevel.Error, "Aggregate not set for base controller main board.");
                    // Without an Aggregate a new board cannot learn its controller, so the save
                    // stops with a fatal NullAggregate error after it is traced.
                    throw new DataServiceException("NullAggregate", this.ClassType)
                    {
                        ReasonCode = DataServiceLayerExceptionCode.FatalError
                    };
                }
                if (string.IsNullOrEmpty(Name))
                {
                    // A null or empty name defaults to a prefixed controller name, e.g.
                    // ControllerName "Lobby" gives "Main-Lobby".
                    Name = "Main-" + ControllerName;
                }
                // The controller ID is the first value of the Aggregate's key cast to Int32; the
                // board's parent is that controller, so ParentID repeats it and ParentClassType
                // names the controller's class.
                ControllerID = (Int32)Aggregate.ObjectKey.Values[0];
                ParentID = ControllerID;
                ParentClassType = Aggregate.ObjectKey.ClassType;
                PartitionID = (Aggregate as BaseController).PartitionID;
            }
            base.Validate();
        }


        // Lets the base build the journal array, then swaps in the controller's identity. For
        // ObjectChanged messages with field audit on, ID-valued changes are first turned into
        // names.
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            object[] journalParams = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            // A null array from the base means no entry, so nothing is rewritten.
            if (journalParams == null)
            {
                return null;
            }

            //Everything after the basic journalParams assignment should be contained within a try/catch block, job is to store controller name instead of guid 
            try
            {
                //Safety net in case the link hasn't been made properly
                if (Aggregate == null)
                {
                    return journalParams;
                }
                //Use the linked controller to get its name
                string strControllerName = "";
                // Name and partition stay "" and 0 when the controller's property bag lacks them;
                // a partition of 0 leaves the base partition values untouched.
                Int32 iArgPartitionID = 0;

                if (Aggregate.Property.Contains("Name"))
                {
                    strControllerName = (string)Aggregate.Property["Name"];
                }
                if(Aggregate.Property.Contains("PartitionID"))
                {
                    iArgPartitionID = (int)Aggregate.Property["PartitionID"];
                }
                
                //Overwrite journalParam elements with controller specifics rather than self(BCMB) specifics
                journalParams[16] = journalParams[13];
                // Order matters: slots 11 to 13 are copied into 14 to 16, and 19 into 20, before
                // those sources are overwritten with the controller's class name, Guid, name and
                // partition.
                journalParams[14] = journalParams[11];
                journalParams[15] = journalParams[12];
                journalParams[20] = journalParams[19];			//Set the CrossFire Partition ID
                journalParams[11] = Aggregate.ObjectKey.ClassType.FullName;
                journalParams[12] = Aggregate.ObjectKey.Guid;
                journalParams[13] = strControllerName;

                //Override the Partition ID with the relevant one
                if (iArgPartitionID > 0)
                {
                    // Worked case: a controller PartitionID of 3 sets slots 18 and 19 to 3, while
                    // slot 20 keeps the value slot 19 had from the base.
                    journalParams[19] = iArgPartitionID;
                    journalParams[18] = iArgPartitionID;
                }

                //Set as Configuration message type
                if ((journalParams[16] != null) && (((string)journalParams[16]).Length > 0))
                {
                    // The format id depends on whether the board value moved into slot 16 is a
                    // non-empty string; otherwise slot 16 falls back to the board's ObjectID text
                    // and the other id is used.
                    journalParams[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                }
                else
                {
                    journalParams[16] = ObjectID.ToString();
                    journalParams[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                }
                //Set terminal guid to Null to be safe
                journalParams[9] = System.Guid.Empty;
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException)
            {
                //If error carry on with the defaults
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // XML, invalid-operation and argument errors drop the entry by returning null,
                // whereas a DataServiceException rebuilds the base parameters without controller
                // details.
                return null;
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
            catch (System.ArgumentException)
            {
                return null;
            }
            return journalParams;
        }

        #endregion

        //Partition View Call
        public void CleanContainerforMaintenanceModeView() { }

    }
}
