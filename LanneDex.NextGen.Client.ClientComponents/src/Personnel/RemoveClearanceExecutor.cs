/*
 * Context-menu actions for personnel selections in the client, each implementing IExecutor with a
 * display name, an icon and a ClientComponent whose DataObjectKeys hold the selected persons.
 * RemoveClearanceExecutor lets the operator pick clearances, then loads each selected person,
 * marks the matching clearance pairs for deletion and persists the person, listing per-person
 * results in a MultipleErrorDialog. Its CustomContext getter chooses a server context and sets the
 * fields that a later Execute uses for the selection scope and proxy routing.
 * RemovePersonFromAreaExecutor clears AreaID for the selected persons through bulk updates of
 * about 1000 items each and journals each removal with the area name read before the update. The
 * other executors stay off the context menu, and their Execute returns null.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Collections.Generic;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// State written by CustomContext (_globalOnly, _contextForGlobalObject) and by Execute
    /// (_isMasterConnected) stays on the instance between calls. The values Execute sees therefore
    /// depend on whether CustomContext was read first.
    /// </summary>
    public class RemoveClearanceExecutor : IExecutor, IContextExecutor
    {
        #region member variables

        /// <summary>
        /// Set through ClientComponent. It supplies DataObjectKeys, the selected persons, and
        /// ObjectClass, which is used for the progress dialog title.
        /// </summary>
        private IClientComponent _component;
        /// <summary>
        /// Set to true by CustomContext when non-global selected persons belong to more than one
        /// responsible application server. Execute passes its negation to GlobalOnlyOverride, and
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool _globalOnly = false;

        /// <summary>
        /// This value will be true if the current client is peer-to-peer connected to the master.
        /// 
        /// Is used only when the selected clearance is local to the master but global to one or more remote application servers.
        /// </summary>
        private bool _isMasterConnected = false;
        /// <summary>
        /// The context of the first global person found by CustomContext, or null. Execute
        /// activates it to test the owner server connection, but only on a non-master server in a
        /// multi-server environment.
        /// </summary>
        private ISelectedObjectContext _contextForGlobalObject = null;

        #endregion

        #region IExecutor Members
        public string DisplayName
        {
            get { return Properties.Resources.RemoveClearances; }
        }

        public Icon DisplayIcon
        {
            get { return Properties.Resources.clearancesRemove; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                // The value is stored before the check, so assigning null leaves the field null
                // and then throws ArgumentException.
                this._component = value;
                if (this._component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        #endregion


        #region IExecutor Members


        /// <summary>
        /// Returns null on every path; the results appear only in dialogs. Nothing happens unless
        /// the current operator can execute this action and the clearance selection closes with OK.
        /// </summary>
        public object Execute(EventArgs args)
        {

            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                Form ownerForm = null;

                // The first open form, if there is one, owns the progress dialog; otherwise the
                // dialog is shown without an owner.
                if (Application.OpenForms.Count > 0)
                {
                    ownerForm = Application.OpenForms[0];
                }
                bool working = false;
                // Get the clearance(s) to remove via a selection control
                MultipleErrorDialog mul = new MultipleErrorDialog();
                int clearanceID = 0;
				SelectionControl sc = new SelectionControl();
                // Only non-template clearances are offered for selection.
                string where_clause_string = "Template = 0 ";

                sc.ObjectsShown = true;
                sc.EnableToolbar = true;
                sc.EnableGroupButton = false;
                sc.EnableObjectsButton = false;
                sc.FormHelpProvider = new HelpProvider();
                sc.FormErrorProvider = new ErrorProvider();
                sc.MultiSelect = true;
                sc.WhereClause = where_clause_string;
                sc.SetCollectionArgs(null);

                // The override is true while _globalOnly is false. It becomes false once
                // CustomContext has found persons on different servers.
                sc.GlobalOnlyOverride = !_globalOnly;
                // The owner-server check runs only when all three conditions hold. Otherwise
                // _isMasterConnected keeps whatever value it had before, which is false on a new
                // instance.
                if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    && !TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer
                    && _contextForGlobalObject != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // IsOwnerServerConnected is called inside a ContextActivator scope for the
                    // global person's context, and that scope is disposed as soon as the call
                    // returns.
                    using (new CrossFire.Common.Shared.ContextActivator<ISelectedObjectContext>(_contextForGlobalObject))
                    {
                        _isMasterConnected = RouterUtilities.IsOwnerServerConnected();
                    }

                    Cursor.Current = Cursors.Default;
                }

                // Blocks until the operator closes the selection control; any result other than OK
                // ends Execute without changes.
                System.Windows.Forms.DialogResult dlgResult = sc.DoSelectionControl(typeof(Clearance));

                if (dlgResult == DialogResult.OK)
                {
                    // The progress dialog starts with only a Stop button in the overlapped
                    // position. After the loop, OK replaces it so the dialog can be closed.
                    mul.EnableCancelButton = true;
                    mul.CancelButtonText = Properties.Resources.Stop;
                    mul.EnableOKButton = false;
                    mul.OverLapCancelAndOKButtons = true;
                    mul.Show(ownerForm);
                    // ItemCount is the number of selected keys, but Increment below runs only for
                    // persons that are found. The progress can therefore stop short of the total.
                    mul.ItemCount = _component.DataObjectKeys.Count;
                    // The title is the translated name of the component's object class, formatted
                    // with the current culture.
                    mul.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.RemovingClearancesTitle, CrossFire.Common.Core.CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                    bool gb = sc.EnableGroupButton;
                    bool oc = sc.ObjectsShown;
                    Hashtable maxClearances = new Hashtable();

                    if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                     && TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        foreach (CrossFire.Common.Objects.ApplicationServer appServer in TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServerObjectArray)
                        {
                            int currAppMaxClearances = LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxClearPerPerson", 10, appServer.ObjectID);
                            maxClearances.Add(appServer.ObjectID, currAppMaxClearances);
                        }
                    }

                    bool writePerformance = false;
                    DateTime performanceStart = DateTime.Now;
                    if (writePerformance)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Start: {0}", performanceStart));
                    }

                    int maxClearancesPerPerson = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxClearPerPerson", 10, false);
                    Cursor.Current = Cursors.WaitCursor;

                    Hashtable clearancesToRemove = new Hashtable();
                    // Builds a map from clearance ID (the first value of the selected item's
                    // ObjectKey) to its displayed name, which gives fast membership tests.
                    // Hashtable.Add throws if the same ID is selected twice.
                    for (int index_clear = 0; index_clear < sc.SelectedCount; index_clear++)
                    {
                        //add to hashtable clearance that need to be removed
                        ListViewItem currentItem = sc[index_clear];
                        ObjectKey cl = currentItem.Tag as ObjectKey;
                        string cl_name = currentItem.Text;
                        clearanceID = (int)cl.Values[0];
                        clearancesToRemove.Add(clearanceID, cl_name);
                    }

                    // Each person is fetched and persisted separately, so a fault for one person
                    // is reported and the loop goes on with the next one.
                    foreach (ObjectKey key in _component.DataObjectKeys)
                    {
                        // Any DialogResult on the progress dialog means Stop was pressed. The
                        // remaining persons are skipped, and persons already persisted keep their
                        // changes.
                        if (mul.DialogResult != DialogResult.None)
                        {
                            break;
                        }
                        // Pumps the message loop so the dialog repaints and a Stop click can set
                        // DialogResult while this loop runs on the UI thread.
                        Application.DoEvents();
                        int personID = (int)key.Values[0];
                        // Reloads the person by the ObjectID in the key's first value. When
                        // nothing is returned, the key is skipped with no message and no progress
                        // increment.
                        LanneDex.NextGen.Common.SecurityObjects.Personnel person = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "ObjectID = ?", new object[] { personID }, true) as LanneDex.NextGen.Common.SecurityObjects.Personnel;
                        if (person != null)
                        {
                            Hashtable personDeletedClearances = new Hashtable();
                            mul.Increment();
                            try
                            {
                                bool changes = false;
                                // Every PersonnelClearancePairTimed in the container whose
                                // ClearanceID was selected is flagged with MarkForDeletion. The
                                // container itself is not modified while it is iterated.
                                foreach (object obj in person.Container)
                                {
                                    PersonnelClearancePairTimed personnelClearance = obj as PersonnelClearancePairTimed;
                                    if (personnelClearance != null && clearancesToRemove.ContainsKey(personnelClearance.ClearanceID))
                                    {
                                        (obj as PersonnelClearancePairTimed).MarkForDeletion = true;
                                        changes = true;
                                        //record personnel clearances that have been marked for deletion (to be used for logging purposes)
                                        if (!personDeletedClearances.Contains(personnelClearance.ClearanceID))
                                        {
                                            personDeletedClearances.Add(personnelClearance.ClearanceID, personnelClearance.ClearanceName);
                                        }

                                    }
                                }
                                //Do Persist Only if changes
                                if (changes)
                                {
                                    // AddClearanceExecutor.ForceProxy receives the
                                    // owner-connection result before the person is persisted, so
                                    // it must run before PersistObject.
                                    AddClearanceExecutor.ForceProxy(person, _isMasterConnected);
                                    CrossFire.Common.Core.ServerResult result = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(person, ClientComponentsManager.TheCurrentOperator);
                                    // On a fault, the error entry names the person and carries the
                                    // fault text as a child node.
                                    if (result.Fault != null)
                                    {
                                        string errorString = string.Format(string.Format(Properties.Resources.ErrorRemovingClearances, person.Name));
                                        TreeNode n = mul.AddError(errorString, null);
                                        string errorInfo = result.Fault.ToString();
                                        n.Nodes.Add(errorInfo);
                                        working = true;
                                    }
                                    else
                                    {
                                        // On success, the entry for the person lists each removed
                                        // clearance name as a child node.
                                        string errorString = string.Format((Properties.Resources.RemovedClearances), person.Name);
                                        TreeNode superNode = mul.AddError(errorString, null);
                                        foreach (string clearanceName in personDeletedClearances.Values)
                                        {
                                            string deletedClearance = String.Format(Properties.Resources.RemovedClearance, clearanceName);
                                            superNode.Nodes.Add(deletedClearance);
                                        }
                                    }

                                    personDeletedClearances.Clear();
                                }
                                else
                                {
                                    // A person holding none of the selected clearances is not
                                    // persisted and gets a nothing-to-delete entry instead.
                                    string errorString = string.Format(Properties.Resources.NothingToDelete, person.Name);
                                    TreeNode n = mul.AddError(errorString, null);
                                }
                            }
                            catch (DataServiceException dse)
                            {
                                mul.AddError(dse.Message, null);
                                if (!working)
                                {
                                    working = true;
                                }
                            }
                        }
                    }
                    // Reached after the last person or after Stop. The cursor is restored and
                    // Cancel is swapped for OK.
                    Cursor.Current = Cursors.Default;
                    mul.EnableCancelButton = false;
                    mul.EnableOKButton = true;
                    if (writePerformance)
                    {
                        DateTime performanceStop = DateTime.Now;
                        System.Diagnostics.Trace.WriteLine(string.Format("Start: {0}", performanceStop));
                        TimeSpan diff = performanceStop - performanceStart;
                        System.Diagnostics.Trace.WriteLine(string.Format("Diff: {0}", diff));
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Event-handler form of the action; it delegates to Execute(EventArgs) and discards the
        /// null result.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Hidden when there is no key list, when the operator lacks permission, or when any
        /// selected key is a Group. Unlike GracePersonExecutorBase there is no upper size limit,
        /// and an empty non-null list still shows the entry.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                if (this._component.DataObjectKeys == null)
                    return false;

                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    //To disable the action if a group is selected.
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(Group))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else return false;
            }
        }

        #endregion

        #region IContextExecutor Members
        /// <summary>
        /// Gets the custom context.  
        /// </summary>
        [CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            // Builds a view-operation context for each selected key to decide which server context
            // the action runs in. As side effects it fills _contextForGlobalObject and may set
            // _globalOnly.
            get
            {
                ISelectedObjectContext masterContext = null;

                bool haveGlobalObject = false;
                foreach (ObjectKey key in _component.DataObjectKeys)
                {
                    ISelectedObjectContext otherServerContext = new SelectedObjectContext(key, ObjectSelectionOperation.ViewOperation);

                    // Only non-global persons decide the returned context; the first one becomes
                    // the candidate.
                    if (!otherServerContext.IsObjectGlobal)
                    {
                        if (masterContext == null)
                        {
                            masterContext = otherServerContext;
                            continue;
                        }

                        // Further persons on the same responsible application server keep that
                        // server's context.
                        if (masterContext.ResponsibleApplicationServer.ObjectID == otherServerContext.ResponsibleApplicationServer.ObjectID)
                        {
                            continue;
                        }

                        // A second server among non-global persons switches to the first global
                        // partition, sets _globalOnly, and stops the scan. Example: persons on
                        // servers 5, 5 and 7 keep server 5's context until the third key, then the
                        // global partition context is returned.
                        int globalPartition = TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions[0];
                        masterContext = new SelectedObjectContext(globalPartition, ObjectSelectionOperation.ViewOperation);
                        _globalOnly = true;
                        break;
                    }
                    else
                    {
                        // Global persons only record the first such context for Execute's
                        // owner-server check; they are not used for the returned context. Global
                        // keys after a break are not examined.
                        if (!haveGlobalObject)
                        {
                            _contextForGlobalObject = otherServerContext;
                            haveGlobalObject = true;
                        }
                    }
                }

                // Null when the selection is empty or every selected person is global.
                return masterContext;
            }
        }

        #endregion
    }

    /// <summary>
    /// Supplies only a name and an icon: ShowOnContextMenu returns false, so the entry is kept off
    /// the context menu, and Execute returns null without side effects.
    /// </summary>
    public class AddCustomClearanceExecutor : IExecutor
    {
        #region member variables

        private IClientComponent _component;

        #endregion

        #region IExecutor Members
        public string DisplayName
        {
            get { return Properties.Resources.AddCustomClearance; }
        }

        public Icon DisplayIcon
        {
            get { return Properties.Resources.clearancesAdd; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                // As in the other executors, null is stored before ArgumentException is thrown.
                this._component = value;
                if (this._component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        #endregion


        #region IExecutor Members


        public object Execute(EventArgs args)
        {
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Same shape as AddCustomClearanceExecutor: the entry is hidden, and Execute returns null
    /// without doing anything.
    /// </summary>
    public class RemoveCustomClearanceExecutor : IExecutor
    {
        #region member variables

        private IClientComponent _component;

        #endregion

        #region IExecutor Members
        public string DisplayName
        {
            get { return Properties.Resources.RemoveCustomClearance; }
        }

        public Icon DisplayIcon
        {
            get { return Properties.Resources.clearancesRemove; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                this._component = value;
                if (this._component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        #endregion


        #region IExecutor Members


        public object Execute(EventArgs args)
        {
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Has no icon, is kept off the context menu, and Execute returns null without side effects.
    /// </summary>
    public class AssignDocumentsExecutor : IExecutor
    {
        #region member variables

        private IClientComponent _component;

        #endregion

        #region IExecutor Members
        public string DisplayName
        {
            get { return Properties.Resources.AssignDocuments; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                this._component = value;
                if (this._component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        #endregion


        #region IExecutor Members


        public object Execute(EventArgs args)
        {
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Has no icon, ShowOnContextMenu returns false, and Execute returns null with no other effect.
    /// </summary>
    public class ViewDocumentsExecutor : IExecutor
    {
        #region member variables

        private IClientComponent _component;

        #endregion

        #region IExecutor Members
        public string DisplayName
        {
            get { return Properties.Resources.ViewDocuments; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                this._component = value;
                if (this._component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        #endregion


        #region IExecutor Members


        public object Execute(EventArgs args)
        {
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Clears the area of each selected person after the operator confirms. Permission is checked
    /// in Execute; ShowOnContextMenu does not check it.
    /// </summary>
    public class RemovePersonFromAreaExecutor : IExecutor, IPromptExecutor
    {
        #region member variables

        private IClientComponent _component;

        #endregion

        #region IExecutor Members
        public string DisplayName
        {
            get { return Properties.Resources.RemovePersonFromAreaExecutor; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                this._component = value;
                if (this._component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        #endregion

        #region IExecutor Members


        /// <summary>
        /// Returns null on every path. Nothing changes unless the operator can execute the action
        /// and confirms with OK.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                // Right-to-left reading is requested when the current culture's text runs right to
                // left; otherwise no options are passed.
                DialogResult response = MessageBox.Show(
                                                    Properties.Resources.ConfirmRemoveFromArea,   //Text to be displayed                                                        
                                                    Properties.Resources.RemovePersonFromAreaConfirmation,    //Caption
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1,
                                                    CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ?
                                                                MessageBoxOptions.RtlReading : 0);
                if (response == DialogResult.OK)
                {
                    Form ownerForm = null;
                    if (Application.OpenForms.Count > 0)
                    {
                        ownerForm = Application.OpenForms[0];
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    MultipleErrorDialog mul = new MultipleErrorDialog();
                    mul.EnableCancelButton = true;
                    mul.CancelButtonText = Properties.Resources.Stop;
                    mul.EnableOKButton = false;
                    mul.OverLapCancelAndOKButtons = true;
                    mul.Show(ownerForm);
                    mul.ItemCount = _component.DataObjectKeys.Count;
                    mul.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.RemovePersonFromArea, CrossFire.Common.Core.CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));

                    //
                    //Build a List that will contain each one of the individual BulkUpdates needed to Update each object on Server.
                    //The List needed for the BulkUpdate Function needs to be formated as follows
                    //   List<object[]> items (each object[] is a single update operation)
                    //      object[0] = The ObjectKey of the Item
                    //      object[1] = string[] containing Properties to update (They need to be fields that can be updated!)
                    //      object[2] = object[] containing Values to update each of the Fields needed
                    //
                    List<object[]> ChunckObjectsToUpdate = new List<object[]>();
                    //
                    //Array used to Retrieve Person Information for Journaling
                    //
                    object[] PersonInfo = new object[_component.DataObjectKeys.Count];
                    // Next free slot in PersonInfo. After the loop it equals the number of
                    // selected keys, so the array is full.
                    int index = 0;
                    //
                    //For each object Selected on Screen build the Update information and place this information on a List<object[]> / ChuckObjectsToUpdate
                    //  Bulk Update information needs to be followed when adding to List<object[]> otherwise the Bulk Update will not work
                    //  The Values on ChunckObjectToUpdate are always
                    //      1st_Chunk = ObjectKey of the Item
                    //      2nd_Chunk = string[] with a String[] Containing the Field that will be updated
                    //      3rd_Chunk = object[] object[1] Value to be updated for each of the fields
                    //
                    foreach (ObjectKey key in _component.DataObjectKeys)
                    {
                        //
                        // The AreaID of each person is set to null
                        ChunckObjectsToUpdate.Add(new object[] { key, new string[] { "AreaID" }, new object[1] });
                        //
                        //The only information needed during Journaling is the Person ObjectID. Build an array containing the IDs of all the persons requested to be removed.
                        //
                        PersonInfo[index++] = (int)key.Values[0];
                    }

                    //
                    // Get the information of Person LastArea for Journaling - We need the Area name at Journal.
                    //
                    var allAreas = new Dictionary<int, string>();
                    // Reads every area as an ID-to-name pair so each person's AreaID can be turned
                    // into a name for the journal. When an ID is duplicated, the first name is
                    // kept.
                    CollectionCriteria co = new CollectionCriteria(typeof(Area).FullName, null, null);
                    co.Properties = new string[] { "ObjectID", "Name" };
                    DataServiceCollection areaCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(co) as DataServiceCollection;
                    if (areaCollection != null)
                    {
                        foreach (DataRow row in areaCollection.DataTable.Rows)
                        {
                            if (row != null)
                            {
                                var areaObjectId = (int)row["ObjectID"];
                                var areaName = (string)row["Name"];
                                if (!allAreas.ContainsKey(areaObjectId))
                                {
                                    allAreas.Add(areaObjectId, areaName);
                                }
                            }
                        }
                        // Each collection is disposed once its rows have been copied into a
                        // dictionary.
                        areaCollection.Dispose();
                    }

                    var personLastArea = new Dictionary<int, string>();
                    // One IN query on the selected ObjectIDs reads each person's current AreaID.
                    // This must happen before any bulk update clears AreaID; afterwards the rows
                    // would hold DBNull and no area name could be journaled.
                    CrossFire.Common.Core.InStatementInfo isi = new CrossFire.Common.Core.InStatementInfo(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName, "ObjectID", PersonInfo);
                    CollectionCriteria cc = new CollectionCriteria(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName, null, null);
                    cc.InStatementInfo = isi;
                    cc.Properties = new string[] { "ObjectID", "AreaID" };
                    DataServiceCollection personAreaCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
                    if (personAreaCollection != null)
                    {
                        foreach (DataRow row in personAreaCollection.DataTable.Rows)
                        {
                            // A person with a DBNull AreaID gets no entry and is journaled with an
                            // empty area name. An AreaID that is missing from allAreas makes the
                            // indexer below throw KeyNotFoundException.
                            if (row != null && row["AreaID"] != DBNull.Value)
                            {
                                var areaId = (int)row["AreaID"];
                                var personObjectId = (int)row["ObjectID"];
                                if (!personLastArea.ContainsKey(personObjectId))
                                {
                                    var personLastAreaName = allAreas[areaId];
                                    personLastArea.Add(personObjectId, personLastAreaName);
                                }
                            }
                        }
                        personAreaCollection.Dispose();
                    }

                    // Up to 1000 items go out in a single bulk update; larger sets are split into
                    // chunks.
                    if (ChunckObjectsToUpdate.Count <= 1000)
                    {
                        mul.AddError(Properties.Resources.RemoveFromArea1BulkUpdate, null);
                        UpdateFull(ChunckObjectsToUpdate, personLastArea);
                    }
                    else
                    {
                        // Example with 2500 items: Multiplier is 2 and Remainder is 500, so the
                        // loop sends items 0-999 and the final chunk starts at 1000 with 1500
                        // items. With 1001 items the loop does not run and a single chunk of 1001
                        // is sent, so the final chunk always holds between 1000 and 1999 items.
                        int Multiplier = ChunckObjectsToUpdate.Count / 1000;
                        int Remainder = ChunckObjectsToUpdate.Count - (Multiplier * 1000);
                        List<object[]> Chunck = new List<object[]>();
                        bool userHasDecidedToStop = false;

                        for (int loop = 0; loop < Multiplier - 1; loop++)
                        {
                            // Stop is checked only between chunks, so a chunk already sent is not
                            // interrupted. Stopping also skips the final chunk.
                            if (mul.DialogResult != DialogResult.None)
                            {
                                userHasDecidedToStop = true;
                                break;
                            }
                            Application.DoEvents();
                            //
                            // Retrive from List<object[]> ChunckObjectsToUpdate a RANGE that has a max of 1000 objects.
                            // this range will be then sent to UpdateFull function
                            //
                            Chunck = ChunckObjectsToUpdate.GetRange(loop * 1000, 1000);
                            // The progress line reports the running total; for example, after the
                            // first of 2500 items it shows 1000 of 2500.
                            mul.AddError(string.Format(Properties.Resources.RemoveFromAreaChunkBulkUpdate, (loop + 1) * 1000, ChunckObjectsToUpdate.Count), null);
                            UpdateFull(Chunck, personLastArea);
                        }
                        //
                        // if user hasn't decided to to Cancel - Finish the Last Chunk of the Multiplier calculation - and then do the remainder
                        //
                        if (!userHasDecidedToStop)
                        {
                            int LastChunk = (Multiplier - 1) * 1000;
                            Chunck = ChunckObjectsToUpdate.GetRange(LastChunk, 1000 + Remainder);
                            // The message for the final chunk reports the full count as the amount
                            // done.
                            mul.AddError(string.Format(Properties.Resources.RemoveFromAreaChunkBulkUpdate, ChunckObjectsToUpdate.Count, ChunckObjectsToUpdate.Count), null);
                            UpdateFull(Chunck, personLastArea);
                        }
                    }
                    // Cancel is swapped for OK so the operator can close the progress dialog.
                    Cursor.Current = Cursors.Default;
                    mul.EnableCancelButton = false;
                    mul.EnableOKButton = true;
                }
            }
            return null;
        }

        /// <summary>
        /// Sends the items in one BulkUpdateObject call, then writes one journal entry for each
        /// item in list order, using the last-area map that Execute built before any update.
        /// </summary>
        private void UpdateFull(List<object[]> objectsToUpdate, Dictionary<int, string> lastknownArea)
        {
            //Always send the update to the server with UseAlternateKey true, this prevents the client dependency that all operators fields must be initialized
            CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.BulkUpdateObject(objectsToUpdate.ToArray(), true);

            // Add each Person of the update to the Journal with the Removal
            for (int loop = 0; loop <= objectsToUpdate.Count - 1; loop++)
            {
                // Slot 0 of each item is the person's ObjectKey as placed by Execute. Its first
                // value is the ObjectID used to look up the last area.
                ObjectKey testKey = (ObjectKey)objectsToUpdate[loop][0];
                int entry = (int)testKey.Values[0];
                string personName = string.Empty;
                // The person's name comes from the key's Tag when it has a Name entry; otherwise
                // the journal gets an empty name.
                if (testKey.Tag.ContainsKey("Name"))
                {
                    personName = (string)testKey.Tag["Name"];
                }
                string personLastArea = string.Empty;
                if (lastknownArea.ContainsKey(entry))
                {
                    personLastArea = lastknownArea[entry];
                }
                // Each entry reads DateTime.Now separately, so the times within one chunk can
                // differ slightly.
                JournalRemoveFromArea(personName, testKey, DateTime.Now, personLastArea, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
            }
        }

        /// <summary>
        /// Builds an AreaActivity journal message with the person as the primary object and the
        /// operator as the secondary object, then sends it. Any exception while building or sending
        /// is caught and dropped, so one failed entry does not stop the remaining ones.
        /// </summary>
        private static void JournalRemoveFromArea(string personName, ObjectKey personKey, DateTime removalTime, string lastAreaName, CrossFire.Common.ObjectDefinitions.IOperator currentOperator)
        {
            try
            {
                Journaling2 journaling = new Journaling2(typeof(AreaActivity));
                if (journaling == null)//No log if person cannot be journaled.
                    return;

                journaling.MessageDateTime = removalTime;
                // Stores the same moment in local time and in UTC.
                journaling.MessageUTC = removalTime.ToUniversalTime();
                journaling.PrimaryObjectKey = personKey;
                journaling.PrimaryObjectName = personName;
                journaling.SecondaryObjectKey = currentOperator.ObjectKey;
                journaling.SecondaryObjectName = currentOperator.Name;

                journaling.AddMessageItem("RemoveFromAreaTime", removalTime);
                journaling.AddMessageItem("RemoveFromAreaArea", lastAreaName);

                // The state code and the area activity code are both sent as their enum names.
                journaling.AddMessageItem("StateCode", AreaMonitorState.PersonnelRemovedByOperator.ToString());
                journaling.SetMessageCode("AreaCode", AreaFormat.JournalLogAreaActivityCode.RemovePersonFromArea.ToString(), 5);

                CrossFire.Common.Core.ServerResult serverResult = journaling.Send();
                if (serverResult != null && serverResult.Exception != null)
                {
                    //Dont do anything
                }
            }
            catch
            {
                //Dont do anything
            }
        }

        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Hidden when the proxy application server is the master or the multi-version check
        /// rejects the selected keys. There is no Group check or size limit here, unlike
        /// GracePersonExecutorBase.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                if (RouterUtilities.ProxyApplicationServer.IsMasterApplicationServer)
                    return false;

                if (!LanneDex.CrossFire.Common.Shared.MultiVersionEnvironmentHelper.ShowOnContextMenu(this.ClientComponent.DataObjectKeys))
                    return false;

                return true;
            }
        }

        public bool ShowElipsis { get { return false; } }

        #endregion
    }
}
