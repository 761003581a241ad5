using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Executor for adding clearance to person
    /// </summary>
    public class AddClearanceExecutor : IExecutor, IContextExecutor
    {
        IClientComponent _component;
        bool _globalOnly;
        private bool _isMasterConnected;
        ISelectedObjectContext _contextForGlobalObject;
        ISelectedObjectContext _formContext;

        #region IExecutor Members
        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>The name of the display.</value>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.AddClearance;
            }
        }

        /// <summary>
        /// Gets the display icon.
        /// </summary>
        /// <value>The display icon.</value>
        public System.Drawing.Icon DisplayIcon
        {
            get
            {
                return Properties.Resources.clearancesAdd;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IExecutor"/> has separator.
        /// </summary>
        /// <value><c>true</c> if separator; otherwise, <c>false</c>.</value>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the client component.
        /// </summary>
        /// <value>The client component.</value>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Runs the whole add-clearance flow for every selected person: pick clearances, optionally
        /// set per-person dates, then check the limit, add and persist each person, reporting each
        /// outcome in one progress dialog. The appserver argument is not used.
        /// </summary>
        private void ExecuteOnEachObject(EventArgs args, CoreApplicationServer appserver)
        {
            if (!ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                return;
            }

            var owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            bool isError = false;
            MultipleErrorDialog multiError = new MultipleErrorDialog();
            SelectionControl control = new SelectionControl();

            string whereClause = "AssignViaAccessMgmtPortalOnly = 0 and Template = 0 ";
            control.ObjectsShown = true;
            control.EnableToolbar = true;
            control.EnableGroupButton = false;
            control.EnableObjectsButton = false;
            control.FormHelpProvider = new HelpProvider();
            control.FormErrorProvider = new ErrorProvider();
            control.MultiSelect = true;
            control.WhereClause = whereClause;
            control.SetCollectionArgs(null); 
            // When CustomContext found selected people on different servers it sets _globalOnly,
            // and the picker then offers clearances beyond the global set, so the operator must
            // pick ones valid on each person's server.
            control.GlobalOnlyOverride = !_globalOnly;

            //If this is not a MAS environment, no need.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                //If it is a MAS environment and the person connected to the master, then skip this solution. The master server will take care of this.
                if (_contextForGlobalObject != null)
                {
                    // Only a subordinate with a global person selected needs this. The result
                    // decides whether ForceProxy may skip a global person while the owning server
                    // is unreachable.
                    Cursor.Current = Cursors.WaitCursor;
                    using (new ContextActivator<ISelectedObjectContext>(_contextForGlobalObject))
                    {
                        _isMasterConnected = RouterUtilities.IsOwnerServerConnected();
                    }
                    Cursor.Current = Cursors.Default;
                }
            }

            DialogResult dr = control.DoSelectionControl(typeof(Clearance));
            if (dr == DialogResult.OK)
            {
                Hashtable locationAndClearance = new Hashtable();
                // On the master each server has its own MaxClearPerPerson, so all are read once
                // here, keyed by server ObjectID, and looked up per person later instead of once
                // per person.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    foreach (CoreApplicationServer currentServer in ApplicationServerClient.Instance.ApplicationServerObjectArray)
                    {
                        int MaxClearPerPerson = CCureSystemVariables.GetSystemVariableInt(
                            "Personnel",
                            "MaxClearPerPerson",
                            10,
                            currentServer.ObjectID);
                        locationAndClearance.Add(currentServer.ObjectID, MaxClearPerPerson);
                    }
                }

                bool logTime = false;
                DateTime start = DateTime.Now;
                if (logTime)
                {
                    Trace.WriteLine(string.Format("Start: {0}", start));
                }
                // The local limit is used for every person outside the master case. The default is
                // 10 when the variable is not set.
                int MaxClearPerPerson2 = CCureSystemVariables.GetSystemVariableInt(
                                            "Personnel",
                                             "MaxClearPerPerson",
                                             10,
                                             false);

                Cursor.Current = Cursors.WaitCursor;
                var clearances = new List<ExpiringClearance>();
                bool expiringClearancePerPerson = false;
                for (int i = 0; i < control.SelectedCount; i++)
                {
                    ListViewItem item = control[i];
                    ObjectKey key = item.Tag as ObjectKey;
                    Clearance clearance = ClientServerConnection.Instance.FindObject(key) as Clearance;
                    if (clearance != null)
                    {
                        if (clearance.ExpiringClearancePerPerson)
                        {
                            expiringClearancePerPerson = true;
                        }
                        // PlatformValues.MinDate for both dates means no window. Only clearances
                        // flagged ExpiringClearancePerPerson get real dates from the form below.
                        ExpiringClearance mEC = new ExpiringClearance(clearance, PlatformValues.MinDate, PlatformValues.MinDate);
                        if (mEC != null)
                        {
                            clearances.Add(mEC);
                        }
                    }
                }

                // If any picked clearance expires per person, the form's result replaces the whole
                // list. Cancelling leaves an empty list, so the method returns before any person
                // is touched.
                if (expiringClearancePerPerson)
                {
                    AddExpiringClearanceForm frmAddExpiringClearance = new AddExpiringClearanceForm();
                    frmAddExpiringClearance.InitGrid(clearances);
                    if (frmAddExpiringClearance.ShowDialog() == DialogResult.OK)
                    {
                        clearances = new List<ExpiringClearance>();
                        clearances = frmAddExpiringClearance.GetSelectedObjects();
                    }
                    else
                    {
                        clearances = new List<ExpiringClearance>();
                    }
                }
                if (clearances.Count > 0)
                {
                    multiError.EnableCancelButton = true;
                    multiError.CancelButtonText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Stop;
                    multiError.EnableOKButton = false;
                    multiError.OverLapCancelAndOKButtons = true;
                    multiError.Show(owner);
                    // The progress count is the number of selected people, not clearances.
                    // Increment runs only for people that were found, so the bar may not reach
                    // full.
                    multiError.ItemCount = _component.DataObjectKeys.Count;
                    multiError.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.AssignClearancesTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
                }
                else
                {
                    return;
                }

                foreach (ObjectKey okey in _component.DataObjectKeys)
                {
                    // The Cancel button is relabelled Stop. Once it is pressed DialogResult is no
                    // longer None and the remaining people are skipped. People already persisted
                    // keep their changes.
                    if (multiError.DialogResult != DialogResult.None)
                    {
                        break;
                    }
                    // DoEvents keeps the dialog painting and the Stop button working while the
                    // loop runs on the UI thread.
                    Application.DoEvents();
                    int ObjectID = Convert.ToInt32(okey.Values[0]);
                    var currentPerson = ClientServerConnection.Instance.FindObject(typeof(Common.SecurityObjects.Personnel), "ObjectID = ?", new object[] { ObjectID }, true) as Common.SecurityObjects.Personnel;
                    if (null != currentPerson)
                    {
                        List<PersonnelClearancePairTimed> pairsToSave = new List<PersonnelClearancePairTimed>();
                        List<ExpiringClearance> pairsToIgnore = new List<ExpiringClearance>();
                        multiError.Increment();
                        
                        var clearanceCount = CountClearances(currentPerson);
                        var MaxClearPerPerson = MaxClearPerPerson2;
                        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                        {
                            // A person's limit comes from the server that owns their partition,
                            // not from the master's own setting.
                            CoreApplicationServer server = ApplicationServerClient.Instance.FindResponsibleApplicationServer(currentPerson.PartitionID);
                            MaxClearPerPerson = (int)locationAndClearance[server.ObjectID];
                        }
                        bool isGlobal = false;
                        if (CoreAppServerPartitions.GlobalPartitions.Contains(currentPerson.PartitionID))
                        {
                            //Global Personnel can have unlimited clearances.
                            isGlobal = true;
                        }
                        // This first check counts every picked clearance, including ones the
                        // person already has. For example 8 existing + 3 picked > 10 rejects the
                        // person even if one of the 3 is a duplicate. The second check below
                        // counts only new pairs.
                        if (!isGlobal && clearanceCount + clearances.Count > MaxClearPerPerson)
                        {
                            var errMsg = string.Format(Properties.Resources.ErrorAssigningClearances, currentPerson.Name);
                            // This message reports the number picked in the selection control,
                            // which can differ from clearances.Count after the expiring-clearance
                            // form.
                            var details = string.Format(Properties.Resources.NoRoomToAddAllSelectedClearances, control.SelectedCount, currentPerson.Name, MaxClearPerPerson);
                            var node = multiError.AddError(errMsg);
                            node.Nodes.Add(details);
                            if (!isError)
                            {
                                isError = true;
                            }
                            continue;
                        }

                        //get clearances this person already has.
                        var mExistingClearances = GetExistingClearances(currentPerson);

                        foreach (var item in clearances)
                        {
                            Clearance cl = item.Clearance;
                            if (cl != null)
                            {
                                int clID = cl.ObjectID;
                                // Matching compares the clearance ObjectID of each existing timed
                                // pair with the picked clearance.
                                if (!mExistingClearances.Any(e => e.Clearance != null && e.Clearance.ObjectID == clID))
                                {
                                    if (cl.ExpiringClearancePerPerson)
                                    {
                                        PersonnelClearancePairTimed clearancePair = (PersonnelClearancePairTimed)ClientServerConnection.Instance.CreateObject(typeof(PersonnelClearancePairTimed));
                                        if (clearancePair != null)
                                        {
                                            clearancePair.PersonnelID = ObjectID;
                                            clearancePair.ClearanceID = clID;
                                            clearancePair.StartDateTime = item.StartDate;
                                            clearancePair.EndDateTime = item.EndDate;
                                            pairsToSave.Add(clearancePair);
                                        }
                                    }
                                    else
                                    {
                                        PersonnelClearancePair clearancePair = (PersonnelClearancePair)ClientServerConnection.Instance.CreateObject(typeof(PersonnelClearancePair));
                                        if (clearancePair != null)
                                        {
                                            clearancePair.PersonnelID = ObjectID;
                                            clearancePair.ClearanceID = clID;
                                            clearancePair.StartDateTime = PlatformValues.MinDate;
                                            clearancePair.EndDateTime = PlatformValues.MinDate;
                                            pairsToSave.Add(clearancePair);
                                        }
                                    }
                                }
                                else
                                {
                                    //That person already has this clearance, so just skip it
                                    pairsToIgnore.Add(item);
                                }
                            }
                        }
                        try
                        {
                            // Global people skip the limit. Everyone else is checked again using
                            // only the pairs actually being added.
                            if (isGlobal || pairsToSave.Count + clearanceCount <= MaxClearPerPerson)
                            {
                                //add PersonnelClearancePairTimed to Container
                                foreach (var pair in pairsToSave)
                                {
                                    currentPerson.Container.Add(pair);
                                }
                                // Must run before PersistObject, because it changes
                                // TransactionCount and LastModAppServerID, and those must be saved
                                // with the person.
                                ForceProxy(currentPerson, _isMasterConnected);
                                //Persist the Personnel. This will ripple PersonnelClearancePairTimed
                                ServerResult persistResult = ClientServerConnection.Instance.PersistObject(currentPerson,
                                        ClientComponentsManager.TheCurrentOperator);

                                // A fault in the result is reported for this person only, and the
                                // loop goes on to the next person.
                                if (persistResult.Fault != null)
                                {
                                    var errMsg = string.Format(Properties.Resources.ErrorAssigningClearances, currentPerson.Name);
                                    var node = multiError.AddError(errMsg);
                                    var details = (persistResult.Fault).ToString();
                                    node.Nodes.Add(details);
                                    isError = true;
                                }
                                else
                                {
                                    var errMsg = string.Format(Properties.Resources.AssignedClearances, currentPerson.Name);
                                    var node = multiError.AddError(errMsg);
                                    foreach (var pair in pairsToSave)
                                    {
                                        var msg = string.Format(Properties.Resources.AddClearanceForPerson, pair.ClearanceName);
                                        node.Nodes.Add(msg);
                                    }
                                    foreach (var ec in pairsToIgnore)
                                    {
                                        string clName = ec.Clearance.Name;
                                        var msg = string.Format(Properties.Resources.AlreadyHasClearance, clName);
                                        node.Nodes.Add(msg);
                                    }
                                }
                                pairsToSave.Clear();
                            }
                            else
                            {
                                var errMsg = string.Format(Properties.Resources.TooManyClearances, currentPerson.Name);
                                multiError.AddError(errMsg);
                                if (!isError)
                                {
                                    isError = true;
                                }
                            }
                        }
                        catch (DataServiceException ex)
                        {
                            multiError.AddError(ex.Message);
                            if (!isError)
                            {
                                isError = true;
                            }
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
                multiError.EnableCancelButton = false;
                multiError.EnableOKButton = true;
                if (logTime)
                {
                    var end = DateTime.Now;
                    Trace.WriteLine(string.Format("Start: {0}",end));
                    var diff = end - start;
                    Trace.WriteLine(string.Format("Diff: {0}", diff));
                }
            }
        }

        /// <summary>
        /// Only timed pairs are collected. Untimed PersonnelClearancePair entries in the container
        /// are ignored here.
        /// </summary>
        List<ExpiringClearance> GetExistingClearances(Common.SecurityObjects.Personnel person)
        {
            List<ExpiringClearance> mEC = new List<ExpiringClearance>();
            AggregateCollection container = person.Container;
            foreach (var tpair in container)
            {
                if (tpair is PersonnelClearancePairTimed)
                {
                    var ppt = tpair as PersonnelClearancePairTimed;
                    if (ppt != null)
                    {
                        var mExistingClearance = new ExpiringClearance(ppt.Clearance as Clearance, ppt.StartDateTime, ppt.EndDateTime);
                        mEC.Add(mExistingClearance);
                    }
                }
            }
            return mEC;
        }

        /// <summary>
        /// Only PersonnelClearancePairTimed entries count toward the limit. Other container entries
        /// are not counted.
        /// </summary>
        int CountClearances(Common.SecurityObjects.Personnel person)
        {
            int clCount = 0;
            AggregateCollection container = person.Container;
            foreach (var pair in container)
            {
                if (pair is PersonnelClearancePairTimed)
                {
                    clCount++;
                }
            }
            return clCount;
        }

        /// <summary>
        /// Executes the specified args.
        /// </summary>
        /// <param name="args">The <see cref="System.EventArgs"/> instance.</param>
        public object Execute(EventArgs args)
        {
            ExecuteOnEachObject(args, null);

            return null; // Always return null as no object is returned
        }

        /// <summary>
        /// Executes the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance.</param>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IExecutor"/> should be included in a context/pop-up menu.
        /// Returning true does not mean the executor will be shown on a context menu as other conditions may mean that it is hidden or disabled
        /// </summary>        
        /// <value>Returns true if the executor should respond to the selection of objects in the navigation tree</value>
        /// <seealso cref="ClientComponentExecutorFilter"/>
        public bool ShowOnContextMenu
        {
            get
            {
                // Group selections hide this action. A null key list hides it as well.
                if (_component.DataObjectKeys == null)
                {
                    return false;
                }

                if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(Group))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                return false;
            }
        }
        #endregion

        #region IContextExecutor Members
        #region CLSCompliant(false)
        /// <summary>
        /// If multiple servers are present, all objects selected should be on the same server!
        /// </summary>
        [CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            get
            {
                // Computed once and cached, together with _contextForGlobalObject and _globalOnly.
                // A later change in the selection is not reflected.
                if (_formContext == null)
                {
                    bool atLeastOneGlobal = false;
                    foreach (ObjectKey key in _component.DataObjectKeys)
                    {
                        // Global objects never decide the form context. Only the first one is
                        // kept, for the master-connectivity check.
                        ISelectedObjectContext selectedObjectContext = new SelectedObjectContext(key, ObjectSelectionOperation.EditOperation);
                        //record the first context for global Object for later checking on whether master server connected.
                        if (selectedObjectContext.IsObjectGlobal)
                        {
                            if (!atLeastOneGlobal)
                            {
                                _contextForGlobalObject = selectedObjectContext;
                                atLeastOneGlobal = true;
                            }
                            continue;
                        }

                        if (_formContext == null) //the first context for non-global object
                        {
                            _formContext = selectedObjectContext;
                            continue;
                        }

                        //If all the objects are in the same Server, return the context.
                        if (_formContext.ResponsibleApplicationServer.ObjectID == selectedObjectContext.ResponsibleApplicationServer.ObjectID)
                        {
                            continue;
                        }

                        //Mixed servers, implies unknow need to show all clearances and the user has to select clearances on the same server for each person.
                        _formContext = new SelectedObjectContext(
                                        CoreAppServerPartitions.GlobalPartitions[0], 
                                        ObjectSelectionOperation.EditOperation);
                        _globalOnly = true;
                        break;
                    }//For Each object
                }
                return _formContext;
            }
        }

        /// <summary>
        /// This function force proxy for person. This is a temporary solution.
        /// CED has routing rule to detect who should get universal updates (user checkbox). This rule rely upon
        /// Child sub-version or global flag of universal updated object in database. The rule was supposed to detect
        /// ProxyPersonLastModAppServerID is changed and generate a proxy.
        /// It doesn't work when ProxyPersonLastModAppServerID anly change by doing persist between both side so far. However,
        /// when the source modifies the person to gererate data, this rule kick in. 
        /// If the master triggers an action locally, and then the subordinate was connected during this period, the change was not introduced
        /// to subordinate and sub-version was 0 too. In this situation, when the subordinate reconnects, the rule can not trigger person update.
        /// For this reason, we have to force a universal update.
        /// </summary>
        /// <param name="person">Passed  in the person and its new LastModeAppServerID should be ready in memory by caller.</param>
        [CLSCompliant(false)]
        public static void ForceProxy(Common.SecurityObjects.Personnel person, bool connected)
        {
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                //Force Proxy only has to run when there are multiple server(with shared db) and master in different ownership.
                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && !person.IsGlobal() ||
                    !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && person.IsGlobal())
                {
                    //There are two deployment options available to customers:
                    //  1. Master AS to Subordinate AS communication will happen over a SecureNet Secure Endpoint.
                    //  2. Master AS to Subordinate AS communication will happen over a non-Secure Endpoint.
                    //     (Centurion and Intrusion Terminals are deployed in Untrusted Networks)
                    //
                    //For Case 1, the subordinate will receive an updated person update from the master, notification for a person is sent to all subordinates, regardless of their FC (connected) state
                    //For Case 2, a subordinate will only receive an updated person if they are connected (FC)

                    //If the subordinate server is not connected to the master server AND not a proxy modify, forceproxy will not be performed.
                    //A reconcile redundency schedule is set up to cover this and no data will be lost.
                    if (!connected && person.IsGlobal() && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        return;
                    } 

                    //For inter-server sync, if we do not modfiy the count, the change will not be propgated.
                    //So the count is changed here.
                    if (person.TransactionCount > 900000)
                    {
                        person.TransactionCount = 1;
                    }
                    else
                    {
                        person.TransactionCount++;
                    }
                    // Marks this server as the last modifier, which the routing rule uses to send
                    // the update to other servers.
                    person.LastModAppServerID = ApplicationServerClient.Instance.ApplicationServer.ObjectID;
                }
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Expiring Clearance with Expiring start and end dates
    /// </summary>
    [CLSCompliant(false)]
    public class ExpiringClearance
    {
        /// <summary>
        /// The clearance
        /// </summary>
        public Clearance Clearance { get; private set; }
        /// <summary>
        /// The start date 
        /// </summary>
        public DateTime StartDate { get; private set; }
        /// <summary>
        /// The end date
        /// </summary>
        public DateTime EndDate { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="clearance">The clearance</param>
        /// <param name="startDate">The start date of the clearance</param>
        /// <param name="endDate">The end data of the clearance </param>
        public ExpiringClearance(Clearance clearance, DateTime startDate, DateTime endDate)
        {
            this.Clearance = clearance;
            this.StartDate = startDate;
            this.EndDate = endDate;
        }
    }
}
