/*
 * Represents an output-type board whose hardware parent is one of the com or ACM boards named in
 * the lookup attribute, and which holds input and output children in its Container. When the board
 * is new, Initialize only stamps its board type; when it is already stored and loadContainer is
 * set, it queries the data service for outputs and inputs tied to this board and merges them into
 * Container. Validate needs Aggregate on a new board before the base checks run, then sets the
 * partition and fills in controller and type defaults on each child. The network and offline-mode
 * properties delegate to iStarBoard, except IPAddress, which reads and writes the property bag
 * directly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
  [ClassDescription(typeof (iStarOutputBoard), "iStarOutputBoardDescription")]
  [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 35, ChildOrder=1)]
  [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 36, ChildOrder=2)]
  [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarComBoard","LanneDex.NextGen.Common.SecurityObjects.iStarACMBoard" })]
  [CLSCompliant(false)]
  [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
  [GuidAttribute("cc09d667-4c27-4b0d-a9cb-dcb17c3c68ec")]
  public class iStarOutputBoard : iStarBoard
  {
    public iStarOutputBoard()
    {
    }

    public iStarOutputBoard(int objectID) : base(objectID)
    {
    }

    [PropertyCacheEnabled("ParentID,ParentClassType")]
    [UserSelectable(UserSelectableParams.UserSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
    [Configurable(ConfigurableParams.LookUpArgument)]
    [NoAuditDetail(NoAuditDetailAttributeOptions.LastValue | NoAuditDetailAttributeOptions.NewValue)]
    public override ObjectKey HwParentObjectKey
    {
        get
        {
            // The trace logs the first key value, or 0 while the board has no ObjectKey yet.
            Utilities.XFFormattedTrace(iStarBoard.traceSwitch, TraceLevel.Verbose, "In iStarOutputBoard HwParentObjectKey get. {0}", ObjectKey == null ? 0 : (ObjectKey.Values)[0]);
            // This statement is needed for importing functionality to work. No import of hw parent object key
            // Clearing of hw parent key will be done in iStarBoard.
            if (ParentClassType == null || ParentID <= 0)
            {
                // A missing parent type or a non-positive ParentID gives a key with ID 0 rather
                // than null. For example, ParentID 0 yields (iStarOutputBoard, 0), so callers
                // always get an object to compare.
                return new ObjectKey(typeof(iStarOutputBoard), 0);
            }
            else
            {
                return new ObjectKey(ParentClassType, ParentID);
            }
        }
    }

    /// <summary>
    /// Initializes the new output board.
    /// </summary>
    protected override void Initialize(bool loadContainer)
    {
        Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarOutputBoard.Initialize Id: {0} ; State: {1}", ObjectKey == null ? 0 : (ObjectKey.Values)[0], State.ToString());

        // A new board has no stored key or children to query, so it only gets its default board
        // type and returns before any container loading.
        if (State == ObjectState.New)
        {
            // Defaults
            BoardType = LanneDex.NextGen.Common.SecurityObjectDefinitions.iSTARBoardTypes.Output;
            return;
        }

        // Lazy loading inputs and outputs
        if (loadContainer)
        {
            // The two query parameters bind in order to the placeholders below: the board's first
            // key value to BoardID and its class type name to BoardClassType.
            object[] args = { (ObjectKey.Values)[0], ObjectKey.ClassType.ToString() };
            string queryString = "BoardID = ? and BoardClassType = ?";
            IDataServiceCollection idsc = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), queryString, args) as IDataServiceCollection;
            foreach (IDataServiceObject obj in idsc)
            {
                // The Contains check keeps a second call from adding the same child twice when the
                // Container already holds it.
                if (!Container.Contains(obj))
                    Container.Add(obj);
            }
            // The collection is disposed only after enumeration has copied every object into
            // Container.
            idsc.Dispose();

            // The same query and arguments are reused for inputs, so inputs are appended after
            // outputs in Container.
            IDataServiceCollection idsc2 = ClientServerConnection.Instance.FindCollection(typeof(Input), queryString, args) as IDataServiceCollection;
            foreach (IDataServiceObject obj in idsc2)
            {
                if (!Container.Contains(obj))
                    Container.Add(obj);
            }
            idsc2.Dispose();
        }
    }

    protected override void Validate()
    {
        Utilities.XFFormattedTrace(iStarBoard.traceSwitch, TraceLevel.Verbose, "In iStarOutputBoard.Validate. Key {0}", this.ObjectKey == null ? 0 : (this.ObjectKey.Values)[0]);

        if (State == ObjectState.New)
        {
            // This check runs before base.Validate, so a new board without an Aggregate fails with
            // a FieldProhibited DataServiceException and skips the base checks.
            if (Aggregate == null)
            {
                Utilities.XFTrace(iStarBoard.traceSwitch, TraceLevel.Error, "Aggregate not set for output board.");
                DataServiceException dse = new DataServiceException("NullAggregate", ClassType);
                dse.ReasonCode = DataServiceLayerExceptionCode.FieldProhibited;
                throw dse;
            }
        }

        base.Validate();

        // The partition is copied from the aggregate only after base validation has passed.
        SetPartitionToAggregatePartition();

        for (int i = 0; i < this.Container.Count; i++)
        {
            if (this.Container[i] is iStarInput)
            {
                iStarInput input = (this.Container[i] as iStarInput);
                // Only new inputs take the board's Controller; inputs already stored keep the
                // controller they have.
                if (input.State == ObjectState.New)
                    ((iStarInput)this.Container[i]).Controller = this.Controller;

                // Any negative slot is armed by default; the switch below may also fix its input
                // type.
                if (input.SlotIndex < 0)
                    input.ArmedByDefault = true;

                // Worked cases: slot -4 becomes armed by default with type Panic, slot -1 becomes
                // armed by default with type Tamper, slot -2 is only armed by default, and slot 0
                // or above is left as it is.
                switch (input.SlotIndex)
                {
                    case -4:
                        input.InputType = InputTypes.Panic;
                        break;
                    case -1:
                        input.InputType = InputTypes.Tamper;
                        break;
                }
            }
            else if (this.Container[i] is Output)
            {
                Output output = (this.Container[i] as Output);
                // As with inputs, only new outputs inherit the board's Controller.
                if (output.State == ObjectState.New)
                    ((Output)this.Container[i]).Controller = this.Controller;

                // An output still at Unknown is set to General during validation, so a saved
                // output never keeps the Unknown type through this path.
                if (output.OutputType == OutputTypes.Unknown)
                {
                    output.OutputType = SecurityObjectDefinitions.OutputTypes.General;
                }
            }
        }
    }

    /// <summary>
    /// this function allows objects to modify the property list of the audit
    /// </summary>
    /// <param name="messageType">The message type.</param>
    /// <param name="args">The arguments.</param>
    /// <param name="noAuditDetailList">The no audit detail list.</param>
    protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
    {
        // Hash table audit info and audit select array setup
        if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
        {
          // IDs in the changed properties are turned into readable names only for ObjectChanged
          // messages with field audit on and both args and auditProperties present. Args is passed
          // by ref, so the base receives the converted array.
          LanneDex.CrossFire.Common.LogMessageFormats.LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
        }

        // Always call the base at the end and return the result.
        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
    }

    [PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
    [ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
    [UserSelectable(UserSelectableParams.UserSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
    [Configurable(ConfigurableParams.Hardware)]
    public override bool DisableOfflineMode
    {
        get
        {
            // The override adds only the persistence, tooltip and UI attributes for this board;
            // the value itself lives in iStarBoard.
            return base.DisableOfflineMode;
        }
        set
        {
            base.DisableOfflineMode = value;
        }
    }

    [PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
    [ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
    [UserSelectable(UserSelectableParams.UserSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    [Configurable(ConfigurableParams.Hardware)]
    public override string MACAddress
    {
        get
        {
            // Storage is left to iStarBoard; this override attaches the string persistence and
            // text box metadata.
            return base.MACAddress;
        }
        set
        {
            base.MACAddress = value;
        }
    }

    [PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
    [ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
    [UserSelectable(UserSelectableParams.UserSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
    [Configurable(ConfigurableParams.Hardware)]
    public override bool UseDHCP
    {
        get
        {
            // Reads and writes pass straight through to the base, so any side effects stay in
            // iStarBoard.
            return base.UseDHCP;
        }
        set
        {
            base.UseDHCP = value;
        }
    }

    [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
    [ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
    [UserSelectable(UserSelectableParams.UserSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    [Configurable(ConfigurableParams.Hardware)]
    public override string IPAddress
    {
        get
        {
            // The value is read from the property bag by name rather than from the base property,
            // and a null entry is returned as an empty string.
            object o = this["IPAddress"];
            return (o == null) ? "" : ((string)o);
        }
        set
        {
            // The setter writes to the same bag key that the getter reads, with no check of the
            // address format.
            this["IPAddress"] = value;
        }
    }
  }
}
