/*
 * Defines a persisted view object that pairs a clearance with a controller, and an enumerator that
 * post-processes each page of query results for controller actions. ApcControllerClearanceView
 * keeps its three values in the base object's string-keyed indexer. It maps missing values to
 * Int32.MinValue or null, and stores the controller type as its full name.
 * apcControllerActionEnumerator overrides ApplyFilter so that every row of the
 * ControllerActionView table in the page's DataSet gets an online-only flag and a reason when its
 * timezone or target device warrants it. Deciding this can mean looking up related action items
 * and devices through the client-server connection. After the flags are set, and only when the
 * enumerator was built with a modified query, any OnlineOnly or OnlineOnlyReason criteria from the
 * original query are applied in memory by removing non-matching rows.
 */
namespace LanneDex.NextGen.Common.SecurityObjects {
    using System;
    using System.Data;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.CrossFire.Common.Actions;

    [System.Runtime.InteropServices.GuidAttribute("067d5da9-8614-4432-992a-a1a47925588e")]
    [PersistentClass("APCControllerClearanceView", true)]
    [ClassDescription(typeof(ApcControllerClearanceView), "ApcControllerClearanceViewDescription")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
    public class ApcControllerClearanceView : DataServiceObject, IApcControllerClearanceView {
        /// <summary>
        /// Nothing is set up here; every property value is read from and written to the base
        /// object's indexer on demand.
        /// </summary>
        public ApcControllerClearanceView() : 
                base() {
        }
        
        [PersistentProperty("clearanceObjectid", DbType.Int32, IsIndex=false, Nullable=false)]
        [ToolTipText(typeof(ApcControllerClearanceView), "ApcControllerClearanceViewClearanceObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [ControlIntegerRangeValidation(-2147483648, 2147483647)]
        public virtual int ClearanceObjectID {
            get {
                // The indexer key is the property name, not the persisted column name declared
                // above, which differs in letter case.
                object storedValue = this["ClearanceObjectID"];
                if ((storedValue == null)) {
                    // An absent value becomes Int32.MinValue rather than 0, so callers must test
                    // for MinValue to detect an unset ID.
                    return System.Int32.MinValue;
                }
                // The unboxing cast requires the stored object to be a boxed int; any other stored
                // type throws InvalidCastException.
                return ((int)(storedValue));
            }
            set {
                this["ClearanceObjectID"] = value;
            }
        }
        
        [PersistentProperty("ControllerObjectID", DbType.Int32, IsIndex=false, Nullable=false)]
        [ToolTipText(typeof(ApcControllerClearanceView), "ApcControllerClearanceViewControllerObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [ControlIntegerRangeValidation(-2147483648, 2147483647)]
        public virtual int ControllerObjectID {
            get {
                object storedValue = this["ControllerObjectID"];
                if ((storedValue == null)) {
                    return System.Int32.MinValue;
                }
                return ((int)(storedValue));
            }
            set {
                this["ControllerObjectID"] = value;
            }
        }
        
        [PersistentProperty("ControllerClassType", DbType.String, IsIndex=false, Nullable=false, Size=300)]
        [ToolTipText(typeof(ApcControllerClearanceView), "ApcControllerClearanceViewControllerClassTypeToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        public virtual Type ControllerClassType {
            get {
                object storedValue = this["ControllerClassType"];
                // Nothing stored, or a stored value that is not a string, both read back as null
                // rather than throwing.
                if ((storedValue == null)) {
                    return null;
                }
                if ((storedValue.GetType() != typeof(string))) {
                    return null;
                }
                // The stored name is turned back into a Type through the TypeManager singleton's
                // indexer. For example, setting typeof(ApcController) stores its FullName, and
                // reading the property asks TypeManager for that same name.
                return LanneDex.CrossFire.Common.Core.TypeManager.Instance[((string)(storedValue))];
            }
            set {
                // A null type, or a type whose FullName is null (as for a generic type parameter),
                // stores null, so it later reads back as null.
                if (((value != null) && (value.FullName != null))) {
                    this["ControllerClassType"] = value.FullName;
                }
                else {
                    this["ControllerClassType"] = null;
                }
            }
        }
    }
    /// <summary>
    /// Wraps a data collection enumerator and rewrites each page as it is fetched. It computes the
    /// OnlineOnly and OnlineOnlyReason columns of the action rows, then filters on them using
    /// criteria remembered from the original query.
    /// </summary>
    public class apcControllerActionEnumerator : LanneDex.CrossFire.Common.Shared.FilteredCollectionEnumerator {
        /// <summary>
        /// The query as the caller first wrote it; its OnlineOnly and OnlineOnlyReason criteria are
        /// read back here to filter rows after the flags are computed.
        /// </summary>
        private LanneDex.CrossFire.Common.Shared.QueryExpression _originalQuery;

        /// <summary>
        /// Only when this is true are the original query's online-only criteria applied in memory;
        /// when false, no rows are removed.
        /// </summary>
        private bool _modifiedQuery;

        /// <summary>
        /// ApplyFilter looks this table up in the page's DataSet by this name, so it may be a
        /// different table from the page passed in.
        /// </summary>
        private const string ControllerActionViewTableName = "LanneDex.NextGen.Common.SecurityObjects.ControllerActionView";

        private const string AITimeZoneIDColumnName = "AITimeZoneID";

        private const string TimeZoneIDColumnName = "TimeZoneID";

        private const string OnlineOnlyColumnName = "OnlineOnly";

        private const string OnlineOnlyReasonColumnName = "OnlineOnlyReason";

        /// <summary>
        /// Stores the query and flag for later ApplyFilter calls; the wrapped enumerator goes to
        /// the base class, which produces the pages.
        /// </summary>
        public apcControllerActionEnumerator(LanneDex.CrossFire.Common.Shared.IDataCollectionEnumerator collectionEnumerator, LanneDex.CrossFire.Common.Shared.QueryExpression originalQuery, bool modifiedQuery) : 
                base(collectionEnumerator) {
            this._originalQuery = originalQuery;
            this._modifiedQuery = modifiedQuery;
        }

        /// <summary>
        /// Edits happen in place on the action table of the page's DataSet, and the same page
        /// object is always returned. When the DataSet has no table by that name, the page comes
        /// back untouched.
        /// </summary>
        protected override System.Data.DataTable ApplyFilter(System.Data.DataTable currentPage) {
            System.Data.DataSet dataSet = currentPage.DataSet;
            System.Data.DataTableCollection tables = dataSet.Tables;
            if (tables.Contains(ControllerActionViewTableName)) {
                System.Data.DataTable actionTable = tables[ControllerActionViewTableName];
                if ((actionTable != null)) {
                    // These record whether the original query had OnlineOnly or OnlineOnlyReason
                    // criteria, and which ones, for the filtering passes after the rows are
                    // classified.
                    bool hasOnlineOnlyCriteria = false;
                    bool hasOnlineOnlyReasonCriteria = false;
                    LanneDex.CrossFire.Common.Shared.CriteriaExpression onlineOnlyCriteria = null;
                    LanneDex.CrossFire.Common.Shared.CriteriaExpression onlineOnlyReasonCriteria = null;
                    // If several criteria name the same field, the last one seen wins, because
                    // each match overwrites the stored criterion.
                    if (((this._modifiedQuery == true) && (this._originalQuery != null))) {
                        foreach (LanneDex.CrossFire.Common.Shared.CriteriaExpression criteria in this._originalQuery.Criteria) {
                            // Get out the onlineonly criteria...
                            if ((criteria.FieldName == OnlineOnlyColumnName)) {
                                hasOnlineOnlyCriteria = true;
                                onlineOnlyCriteria = criteria;
                            }
                            else {
                                if ((criteria.FieldName == OnlineOnlyReasonColumnName)) {
                                    hasOnlineOnlyReasonCriteria = true;
                                    onlineOnlyReasonCriteria = criteria;
                                }
                            }
                        }
                    }
                    // Each row is classified in order: a timezone mismatch is checked first, then
                    // an online/offline ActivateEvent, then any other ActivateEvent. A row
                    // matching none keeps whatever OnlineOnly values it already had.
                    foreach (System.Data.DataRow row in actionTable.Rows) {
                        // Get the timezone data...
                        int aiTimeZoneId = ((int)(row[AITimeZoneIDColumnName]));
                        int timeZoneId;
                        if ((row[TimeZoneIDColumnName] != DBNull.Value)) {
                            timeZoneId = ((int)(row[TimeZoneIDColumnName]));
                        }
                        else {
                            timeZoneId = 0;
                        }
                        // These direct casts throw if the column holds DBNull, so every row must
                        // carry property, action, source and target values.
                        string propertyName = ((string)(row["PropertyName"]));
                        string propertyValue = ((string)(row["PropertyValue"]));
                        string actionType = ((string)(row["ActionType"]));
                        int targetId = ((int)(row["TargetID"]));
                        int sourceId = ((int)(row["SourceID"]));
                        string sourceType = ((string)(row["SourceType"]));
                        string targetType = ((string)(row["TargetType"]));
                        // A zero AI timezone never counts as a mismatch. For example, aiTimeZoneId
                        // 5 with a null TimeZoneID (taken as 0) is a mismatch, while aiTimeZoneId
                        // 0 falls through to the action checks.
                        if (((aiTimeZoneId != 0) 
                                    && (aiTimeZoneId != timeZoneId))) {
                            // Timezone mismatch.
                            row[OnlineOnlyColumnName] = true;
                            row[OnlineOnlyReasonColumnName] = Properties.Resources.OnlineOnlyReason_TimeZoneMismatch;
                        }
                        else {
                            // Exact string comparisons: the property must be CommunicationStatus,
                            // its value the text "2", and the action type the ActivateEvent full
                            // name.
                            if (((propertyName == "CommunicationStatus") 
                                        && ((propertyValue == "2") 
                                        && (actionType == "LanneDex.CrossFire.Common.Actions.ActivateEvent")))) {
                                // Online/offline activate event.  
                                bool invalidConfiguration = false;
                                // If we have a valid target id, see if it controls a door, lock, reader, etc..., on the same APC...
                                if ((targetId > 0)) {
                                    // Finds the action item whose source is the target object,
                                    // with the target ID and type as parameters. Its action
                                    // decides what kind of device the same target ID refers to.
                                    string actionQuery = "SourceID = ? and SourceType = ?";
                                    object[] queryParameters = new object[] {
                                            targetId,
                                            targetType};
                                    LanneDex.CrossFire.Common.Objects.ActionItem actionItem = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.ActionItem), actionQuery, queryParameters, false) as LanneDex.CrossFire.Common.Objects.ActionItem);
                                    if ((actionItem != null)) {
                                        // The runtime type's full name of the found action selects
                                        // the device kind: output, elevator button, door, reader
                                        // or input. Any other action name leaves the row
                                        // unflagged.
                                        string actionTypeName = actionItem.ActionObject.GetType().FullName;
                                        if (((actionTypeName == "LanneDex.NextGen.Common.Actions.ActivateOutput") 
                                                    || (actionTypeName == "LanneDex.NextGen.Common.Actions.DeactivateOutput"))) {
                                            // The output is looked up by the row's target ID. Only
                                            // outputs whose controller type is ApcController are
                                            // compared with the event's source.
                                            ObjectKey outputKey = new ObjectKey(typeof(Output), targetId);
                                            IOutput output = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(outputKey, false) as IOutput);
                                            if (((output != null) 
                                                        && (output.ControllerClassType == typeof(ApcController)))) {
                                                // An online/offline event driving an output on the
                                                // same controller as its source is marked as an
                                                // invalid configuration.
                                                if ((output.ControllerID == sourceId)) {
                                                    invalidConfiguration = true;
                                                }
                                                // The looked-up object is disposed only inside this
                                                // branch, after its controller has been compared.
                                                output.Dispose();
                                            }
                                        }
                                        else {
                                            if (((actionTypeName == "LanneDex.NextGen.Common.Actions.UncontrolAccess") 
                                                        || (actionTypeName == "LanneDex.NextGen.Common.Actions.ControlAccess"))) {
                                                ObjectKey buttonKey = new ObjectKey(typeof(Button), targetId);
                                                Button button = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(buttonKey, false) as Button);
                                                if (((button != null) 
                                                            && (button.ControllerClassType == typeof(ApcController)))) {
                                                    // For access-control actions the target is a button,
                                                    // and the controller compared is that of the
                                                    // button's elevator, not the button's own.
                                                    ObjectKey elevatorKey = new ObjectKey(typeof(Elevator), button.ElevatorID);
                                                    Elevator elevator = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(elevatorKey, false) as Elevator);
                                                    if (((elevator != null) 
                                                                && (elevator.ControllerID == sourceId))) {
                                                        invalidConfiguration = true;
                                                        elevator.Dispose();
                                                    }
                                                    button.Dispose();
                                                }
                                            }
                                            else {
                                                if (((actionTypeName == "LanneDex.NextGen.Common.Actions.UnLockDoor") 
                                                            || (actionTypeName == "LanneDex.NextGen.Common.Actions.LockDoor"))) {
                                                    ObjectKey doorKey = new ObjectKey(typeof(Door), targetId);
                                                    IDoor door = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(doorKey, false) as IDoor);
                                                    if (((door != null) 
                                                                && (door.ControllerClassType == typeof(ApcController)))) {
                                                        if ((door.ControllerID == sourceId)) {
                                                            invalidConfiguration = true;
                                                        }
                                                        door.Dispose();
                                                    }
                                                }
                                                else {
                                                    if (((actionTypeName == "LanneDex.NextGen.Common.Actions.PinDisabled") 
                                                                || (actionTypeName == "LanneDex.NextGen.Common.Actions.PinEnabled"))) {
                                                        ObjectKey readerKey = new ObjectKey(typeof(Reader), targetId);
                                                        IReader reader = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(readerKey, false) as IReader);
                                                        if (((reader != null) 
                                                                    && (reader.ControllerClassType == typeof(ApcController)))) {
                                                            if ((reader.ControllerID == sourceId)) {
                                                                invalidConfiguration = true;
                                                            }
                                                            reader.Dispose();
                                                        }
                                                    }
                                                    else {
                                                        if (((actionTypeName == "LanneDex.NextGen.Common.Actions.ArmInput") 
                                                                    || (actionTypeName == "LanneDex.NextGen.Common.Actions.DisarmInput"))) {
                                                            ObjectKey inputKey = new ObjectKey(typeof(Input), targetId);
                                                            IInput input = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(inputKey, false) as IInput);
                                                            if (((input != null) 
                                                                        && (input.ControllerClassType == typeof(ApcController)))) {
                                                                if ((input.ControllerID == sourceId)) {
                                                                    invalidConfiguration = true;
                                                                }
                                                                input.Dispose();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The flag is written only when a same-controller match was
                                    // found; otherwise the row keeps its existing values.
                                    if (invalidConfiguration) {
                                        row[OnlineOnlyColumnName] = true;
                                        row[OnlineOnlyReasonColumnName] = Properties.Resources.OnlineOnlyReason_InvalidConfiguration;
                                    }
                                }
                            }
                            else {
                                // Look for non-online/offline Activate Event Actions
                                if ((actionType == "LanneDex.CrossFire.Common.Actions.ActivateEvent")) {
                                    // For example, an event sourced from controller 12 that locks
                                    // a door whose ControllerID is 15 sets this, giving reason
                                    // CrossPanelAction. A door on controller 12 leaves the row
                                    // unflagged in this branch.
                                    bool crossPanelAction = false;
                                    // If we have a valid target id, see if it controls a door, lock, reader, etc..., on the same APC...
                                    if ((targetId > 0)) {
                                        string actionQuery = "SourceID = ? and SourceType = ?";
                                        object[] queryParameters = new object[] {
                                                targetId,
                                                targetType};
                                        LanneDex.CrossFire.Common.Objects.ActionItem actionItem = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.ActionItem), actionQuery, queryParameters, false) as LanneDex.CrossFire.Common.Objects.ActionItem);
                                        if ((actionItem != null)) {
                                            string actionTypeName = actionItem.ActionObject.GetType().FullName;
                                            if (((actionTypeName == "LanneDex.NextGen.Common.Actions.ActivateOutput") 
                                                        || (actionTypeName == "LanneDex.NextGen.Common.Actions.DeactivateOutput"))) {
                                                ObjectKey outputKey = new ObjectKey(typeof(Output), targetId);
                                                IOutput output = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(outputKey, false) as IOutput);
                                                if (((output != null) 
                                                            && (output.ControllerClassType == typeof(ApcController)))) {
                                                    // The comparison is the reverse of the
                                                    // online/offline branch: a different controller
                                                    // marks the action as crossing panels.
                                                    if ((output.ControllerID != sourceId)) {
                                                        crossPanelAction = true;
                                                    }
                                                    output.Dispose();
                                                }
                                            }
                                            else {
                                                if (((actionTypeName == "LanneDex.NextGen.Common.Actions.UncontrolAccess") 
                                                            || (actionTypeName == "LanneDex.NextGen.Common.Actions.ControlAccess"))) {
                                                    ObjectKey buttonKey = new ObjectKey(typeof(Button), targetId);
                                                    Button button = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(buttonKey, false) as Button);
                                                    if (((button != null) 
                                                                && (button.ControllerClassType == typeof(ApcController)))) {
                                                        ObjectKey elevatorKey = new ObjectKey(typeof(Elevator), button.ElevatorID);
                                                        Elevator elevator = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(elevatorKey, false) as Elevator);
                                                        // As before, the elevator reached through the button
                                                        // supplies the controller that is compared.
                                                        if (((elevator != null) 
                                                                    && (elevator.ControllerID != sourceId))) {
                                                            crossPanelAction = true;
                                                            elevator.Dispose();
                                                        }
                                                        button.Dispose();
                                                    }
                                                }
                                                else {
                                                    if (((actionTypeName == "LanneDex.NextGen.Common.Actions.UnLockDoor") 
                                                                || (actionTypeName == "LanneDex.NextGen.Common.Actions.LockDoor"))) {
                                                        ObjectKey doorKey = new ObjectKey(typeof(Door), targetId);
                                                        IDoor door = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(doorKey, false) as IDoor);
                                                        if (((door != null) 
                                                                    && (door.ControllerClassType == typeof(ApcController)))) {
                                                            if ((door.ControllerID != sourceId)) {
                                                                crossPanelAction = true;
                                                            }
                                                            door.Dispose();
                                                        }
                                                    }
                                                    else {
                                                        if (((actionTypeName == "LanneDex.NextGen.Common.Actions.PinDisabled") 
                                                                    || (actionTypeName == "LanneDex.NextGen.Common.Actions.PinEnabled"))) {
                                                            ObjectKey readerKey = new ObjectKey(typeof(Reader), targetId);
                                                            IReader reader = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(readerKey, false) as IReader);
                                                            if (((reader != null) 
                                                                        && (reader.ControllerClassType == typeof(ApcController)))) {
                                                                if ((reader.ControllerID != sourceId)) {
                                                                    crossPanelAction = true;
                                                                }
                                                                reader.Dispose();
                                                            }
                                                        }
                                                        else {
                                                            if (((actionTypeName == "LanneDex.NextGen.Common.Actions.ArmInput") 
                                                                        || (actionTypeName == "LanneDex.NextGen.Common.Actions.DisarmInput"))) {
                                                                ObjectKey inputKey = new ObjectKey(typeof(Input), targetId);
                                                                IInput input = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(inputKey, false) as IInput);
                                                                if (((input != null) 
                                                                            && (input.ControllerClassType == typeof(ApcController)))) {
                                                                    if ((input.ControllerID != sourceId)) {
                                                                        crossPanelAction = true;
                                                                    }
                                                                    input.Dispose();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Cross-panel rows get the same OnlineOnly flag, with a
                                        // reason that tells them apart from invalid-configuration
                                        // rows.
                                        if (crossPanelAction) {
                                            row[OnlineOnlyColumnName] = true;
                                            row[OnlineOnlyReasonColumnName] = Properties.Resources.OnlineOnlyReason_CrossPanelAction;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Collects row indexes to delete from both criteria passes. Keys are row
                    // indexes, so they stay sorted ascending, and ContainsKey keeps an index found
                    // by both passes from being added twice.
                    SortedList<int, int> rowsToRemove = new SortedList<int, int>();
                    int onlineOnlyRowIndex;
                    int reasonRowIndex;
                    int removeCount;
                    // No rows are deleted while the passes run, so both passes see the same row
                    // indexes.
                    if (hasOnlineOnlyCriteria) {
                        // The criterion's operand must be a boxed bool, since it is cast directly.
                        bool onlineOnlyValue = ((bool)(onlineOnlyCriteria.Operand));
                        LanneDex.CrossFire.Common.Shared.QueryOperator onlineOnlyOperator = onlineOnlyCriteria.Operator;
                        for (onlineOnlyRowIndex = 0; (onlineOnlyRowIndex < actionTable.Rows.Count); onlineOnlyRowIndex = (onlineOnlyRowIndex + 1)) {
                            System.Data.DataRow filterRow = actionTable.Rows[onlineOnlyRowIndex];
                            bool removeRow = false;
                            // Equals removes rows whose flag differs from the operand, and
                            // NotEquals removes rows whose flag matches it. Any other operator
                            // removes nothing.
                            if ((onlineOnlyOperator == LanneDex.CrossFire.Common.Shared.QueryOperator.Equals)) {
                                // The OnlineOnly column is cast straight to bool, so every row
                                // must hold a bool there when this criterion is present.
                                if ((((bool)(filterRow[OnlineOnlyColumnName])) != onlineOnlyValue)) {
                                    removeRow = true;
                                }
                            }
                            else {
                                if ((onlineOnlyOperator == LanneDex.CrossFire.Common.Shared.QueryOperator.NotEquals)) {
                                    if ((((bool)(filterRow[OnlineOnlyColumnName])) == onlineOnlyValue)) {
                                        removeRow = true;
                                    }
                                }
                            }
                            if (((removeRow == true) 
                                        && (rowsToRemove.ContainsKey(onlineOnlyRowIndex) == false))) {
                                rowsToRemove.Add(onlineOnlyRowIndex, onlineOnlyRowIndex);
                            }
                        }
                    }
                    // The reason operand is either an enumerable list of reasons, used by
                    // ValueInList, or a single OnlineOnlyReason value, used by Equals and
                    // NotEquals.
                    if (hasOnlineOnlyReasonCriteria) {
                        System.Collections.IEnumerable reasonList = null;
                        // Starts at None, so when the operand is a list, Equals and NotEquals
                        // compare against the name of None.
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.OnlineOnlyReason reasonValue = LanneDex.NextGen.Common.SecurityObjectDefinitions.OnlineOnlyReason.None;
                        if ((onlineOnlyReasonCriteria.Operand is System.Collections.IEnumerable)) {
                            reasonList = ((System.Collections.IEnumerable)(onlineOnlyReasonCriteria.Operand));
                        }
                        else {
                            reasonValue = ((LanneDex.NextGen.Common.SecurityObjectDefinitions.OnlineOnlyReason)(onlineOnlyReasonCriteria.Operand));
                        }
                        LanneDex.CrossFire.Common.Shared.QueryOperator reasonOperator = onlineOnlyReasonCriteria.Operator;
                        for (reasonRowIndex = 0; (reasonRowIndex < actionTable.Rows.Count); reasonRowIndex = (reasonRowIndex + 1)) {
                            System.Data.DataRow filterRow = actionTable.Rows[reasonRowIndex];
                            bool removeRow = false;
                            if ((reasonOperator == LanneDex.CrossFire.Common.Shared.QueryOperator.Equals)) {
                                // The reason column is compared as text with the enum's name. For
                                // example, with operand None and Equals, only rows whose reason
                                // text is exactly "None" are kept.
                                if ((((string)(filterRow[OnlineOnlyReasonColumnName])) != reasonValue.ToString())) {
                                    removeRow = true;
                                }
                            }
                            else {
                                if ((reasonOperator == LanneDex.CrossFire.Common.Shared.QueryOperator.NotEquals)) {
                                    if ((((string)(filterRow[OnlineOnlyReasonColumnName])) == reasonValue.ToString())) {
                                        removeRow = true;
                                    }
                                }
                                else {
                                    // ValueInList keeps a row only when its reason text equals the
                                    // name of some reason in the operand list. Any operator other
                                    // than the three handled removes nothing.
                                    if ((reasonOperator == LanneDex.CrossFire.Common.Shared.QueryOperator.ValueInList)) {
                                        bool reasonFound = false;
                                        // Each list element is cast to OnlineOnlyReason as it is
                                        // enumerated, so the list must contain only values of that
                                        // enum.
                                        foreach (LanneDex.NextGen.Common.SecurityObjectDefinitions.OnlineOnlyReason reason in reasonList) {
                                            if ((((string)(filterRow[OnlineOnlyReasonColumnName])) == reason.ToString())) {
                                                reasonFound = true;
                                                break;
                                            }
                                        }
                                        if ((reasonFound == false)) {
                                            removeRow = true;
                                        }
                                    }
                                }
                            }
                            if (((removeRow == true) 
                                        && (rowsToRemove.ContainsKey(reasonRowIndex) == false))) {
                                rowsToRemove.Add(reasonRowIndex, reasonRowIndex);
                            }
                        }
                    }
                    // Counts distinct rows marked by either pass; a row failing both criteria is
                    // still removed once.
                    removeCount = rowsToRemove.Count;
                    // Rows are removed from the highest index down so the indexes still to be
                    // removed stay valid. For example, with indexes 1 and 3, removing 3 first
                    // leaves row 1 where it was, whereas removing 1 first would shift the old row
                    // 3 to index 2.
                    for (int removeIndex = (removeCount - 1); (removeIndex >= 0); removeIndex = (removeIndex - 1)) {
                        // Values are read by position in the sorted list, and since each key
                        // equals its value, counting down visits the row indexes in descending
                        // order.
                        int rowToRemove = rowsToRemove.Values[removeIndex];
                        actionTable.Rows.RemoveAt(rowToRemove);
                    }
                    // Returns the original page object; any changes were made in place through its
                    // DataSet.
                    return currentPage;
                }
                // Reached only when the table lookup yields null; the page is returned unchanged.
                return currentPage;
            }
            // The DataSet holds no action table, so nothing is flagged or filtered.
            return currentPage;
        }
    }
}
