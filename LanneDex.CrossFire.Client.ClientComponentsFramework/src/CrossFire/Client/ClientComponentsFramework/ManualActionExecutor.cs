/*
 * Builds and persists manual-action records that wrap one cause-list action, one record for each
 * object key selected in the owning client component, and provides a small modal form for typing
 * instructions. Execute first runs the manual-action challenge and the operator permission check.
 * It then either opens the manual-action component's new-item form to collect dates, or builds a
 * template record from stored dates and optional instructions. Next it copies that template into a
 * fresh record per selected key, attaches an action item carrying the shared action retargeted to
 * that key, persists it, and reports progress and errors per key in a MultipleErrorDialog.
 * ShowOnContextMenu decides beforehand whether the entry is offered at all, and Execute returns
 * the keys of the records it created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using OF = LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using static LanneDex.CrossFire.Common.Objects.RouterUtilities;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;
using CMN = LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// A manual action executor.
    /// </summary>
    public class ManualActionExecutor : IPromptExecutor
    {
        #region private fields
        /// <summary>
        /// Static, so it is shared by every executor; the verbose level logs the start of each
        /// execution, and the error level logs server faults and a missing manual-action component.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Manual Action executor", "Manual executor Trace switch");
        /// <summary>
        /// Read only on the non-prompting path of Execute; it defaults to false, so no instructions
        /// are asked for unless a caller sets ShowInstructionsDialog.
        /// </summary>
        private bool _bShowInstructionsDialog = false;
        private IClientComponent _component;
        private bool _separator;
        private Icon _displayIcon;
        private string _displayName;
        /// <summary>
        /// When true, Execute opens the manual-action form to gather dates; when false,
        /// _startDateTime and _endDateTime are used directly. The same value is exposed as
        /// ShowElipsis.
        /// </summary>
        private bool _promptforDates = true;
        /// <summary>
        /// When true and no item failed, the progress dialog is closed at the end of Execute; when
        /// false it stays open for the operator to dismiss.
        /// </summary>
        private bool _closeAutomatically = true;
        /// <summary>
        /// A single instance serves every target: each loop iteration in Execute overwrites its
        /// target fields before attaching it, so afterwards it holds the last processed target.
        /// </summary>
        private ICauseListAction _action;
        /// <summary>
        /// Held as local times; each persisted record gets them converted with ToUniversalTime.
        /// </summary>
        private DateTime _startDateTime;
        private DateTime _endDateTime;
        /// <summary>
        /// Reused across Execute calls and only replaced when null or disposed, so a dialog
        /// supplied through CustomMultipleErrorDialog is kept.
        /// </summary>
        private MultipleErrorDialog _multipleErrorDialog;

        #endregion

        #region constructors

        /// <summary>
        /// Constructor for ManualActionExecutor class used for non interactive manual actions.
        /// </summary>
        /// <param name="displayName">Display name in the context menu.</param>
        /// <param name="action">Action to execute.</param>
        /// <param name="startDateTime">StartDateTime for the manual action.</param>
        /// <param name="endDateTime">EndDateTime for the manual action.</param>
        /// <param name="separator">Whether this will be the last menu item.</param>
        public ManualActionExecutor(string displayName, ICauseListAction action, DateTime startDateTime, DateTime endDateTime, bool separator)
        {
            // Only an empty name is rejected here, and the exception message is just the parameter
            // name.
            if (displayName.Length == 0)
            {
                throw new ArgumentException("displayName");
            }

            if (action == null)
            {
                throw new ArgumentException("action");
            }

            // This overload always turns the date prompt off, so the caller's start and end times
            // are used unchanged, ShowElipsis reports false and no icon is set.
            _promptforDates = false;
            _displayName = displayName;
            _separator = separator;
            _action = action;
            _startDateTime = startDateTime;
            _endDateTime = endDateTime;
        }

        /// <summary>
        /// Constructor for ManualActionExecutor class.
        /// </summary>
        /// <param name="displayName">Display name in the context menu.</param>
        /// <param name="displayIcon">Icon for the context menu item.</param>
        /// <param name="action">Action to execute.</param>
        /// <param name="separator">Whether this will be the last menu item.</param>
        public ManualActionExecutor(string displayName, Icon displayIcon, ICauseListAction action, bool separator)
            :
            this(displayName, displayIcon, action, separator, true)
        {
        }

        /// <summary>
        /// Constructor for ManualActionExecutor class.
        /// </summary>
        /// <param name="displayName">Display name in the context menu.</param>
        /// <param name="displayIcon">Icon for the context menu item.</param>
        /// <param name="action">Action to execute.</param>
        /// <param name="separator">Whether this will be the last menu item.</param>
        /// <param name="promptForDates">Flag to determine of the prompt for dates dialog should be shown.</param>
        public ManualActionExecutor(string displayName, Icon displayIcon, ICauseListAction action, bool separator, bool promptForDates)
        {
            if (displayName.Length == 0)
            {
                throw new ArgumentException("displayName");
            }

            if (action == null)
            {
                throw new ArgumentException("action");
            }

            // Unlike the other constructor, the date range is not supplied here; it is filled in
            // below only when prompting is off.
            _displayIcon = displayIcon;
            _displayName = displayName;
            _action = action;
            _separator = separator;
            _promptforDates = promptForDates;

            // Create Dateset
            if (!_promptforDates)
            {
                // With no prompt and no caller dates, the window defaults to now through now plus
                // one minute. For example, created at 10:00:00 local, the records run 10:00:00 to
                // 10:01:00 before conversion to UTC.
                _startDateTime = DateTime.Now;
                _endDateTime = DateTime.Now + TimeSpan.FromMinutes(1);
            }
        }

        #endregion

        #region public properties
        /// <summary>
        /// Gets the underlying action that this manual action executor represents
        /// </summary>
        public ICauseListAction Action
        {
            // The shared action whose target fields Execute rewrites for each selected key.
            get { return _action; }
        }

        /// <summary>
        /// Gets the multiple error dialog for manual action progress.
        /// </summary>
        public MultipleErrorDialog CustomMultipleErrorDialog
        {
            // Lets a caller supply its own progress dialog; Execute creates a new one only if this
            // is null or already disposed.
            get { return _multipleErrorDialog; }
            set { _multipleErrorDialog = value; }
        }

        /// <summary>
        /// CloseAutomatically property is a flag set by client components to 
        /// control weather this form should be closed automatically or no.
        /// </summary>
        public bool CloseAutomatically
        {
            // Checked only in the finally block of Execute, together with the error flag.
            get { return _closeAutomatically; }
            set { _closeAutomatically = value; }
        }

        /// <summary>
        /// Overridable permission hook; the default asks the current operator whether it may run
        /// this executor. When it returns false, Execute shows a warning instead of creating
        /// anything.
        /// </summary>
        protected virtual bool CanExecute()
        {
            return ClientComponentsManager.TheCurrentOperator.CanExecute(this);
        }
        #endregion

        #region IExecutor Members

        /// <summary>
        /// Gets the display name for the manual action.
        /// </summary>
        public virtual string DisplayName
        {
            get { return _displayName; }
        }

        /// <summary>
        /// Gets or sets the client component for this manual action.
        /// </summary>
        public IClientComponent ClientComponent
        {
            // Must be assigned before Execute or ShowOnContextMenu are used, since both read its
            // DataObjectKeys to find the targets.
            get
            {
                return _component;
            }

            set
            {
                _component = value; 
            }
        }

        /// <summary>
        /// Gets the display icon to use in context menus.
        /// </summary>
        public virtual Icon DisplayIcon
        {
            get { return _displayIcon; }
        }

        /// <summary>
        /// Execute the action without using the Form.  This is intended to be used when the Object
        /// client components are created
        /// </summary>
        /// <param name="sender">The sender.</param> 
        /// <param name="args">EventArgs for the event.</param>
        public void Execute(object sender, EventArgs args)
        {
            // Event-handler form of Execute; the sender and the returned key list are discarded.
            this.Execute(args);
        }

        /// <summary>
        /// Performs actions that will create a manual action and create a new Form to display.
        /// </summary>
        /// <param name="args">Event arguments</param>
        public virtual object Execute(EventArgs args)
        {
            #region Trace
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing manual action");
            }
            #endregion
            //store the object key of the newly created manual action
            List<int> objectKeys = new List<int>();

            //check for manual action challenge
            bool startChallenge = false;
            // An operator subject to the challenge who fails it leaves here before any work, and
            // no EndChallenge is called. Every later exit path ends the challenge.
            if (ManualActionChallenge.Instance.ChallengeOperator() && !ManualActionChallenge.Instance.PerformChallenge(this))
            {
                return null;
            }
            startChallenge = true;

            // If permission is denied, the else branches below warn the operator, naming the first
            // selected object when there is one.
            if (CanExecute())
            {
                try
                {
                    // The wait cursor is restored in the outer finally block on every exit from
                    // this block, including the early returns.
                    Cursor.Current = Cursors.WaitCursor;
                    // This component both hosts the new-item form and holds the template record in
                    // DataObjects[0], which the creation loop copies. If it is not installed, only
                    // a trace error is written and nothing is created.
                    IClientComponent manualActionComponent = ClientComponentsManager.GetComponent(typeof(ManualAction));
                    if (manualActionComponent != null)
                    {
                        #region Prompt For dates and constuct the ManualAction

                        if (_promptforDates)
                        {                         
                            // Modal, and the form does not save on close: it only fills in the
                            // component's data object, and the per-key records are built and
                            // persisted later.
                            ExecutorEventArgs formArgs = new ExecutorEventArgs();
                            formArgs.ModelessForm = false;
                            formArgs.SaveObjectOnClose = false;
                            // Each selected key is checked and then copied to the manual-action
                            // component so the form sees the targets. One missing object or
                            // disabled controller aborts the whole run and ends the challenge.
                            for (int index = 0; index < _component.DataObjectKeys.Count; index++)
                            {
                                if (!CheckParentEnabled(_component.DataObjectKeys[index] as ObjectKey))
                                {
                                    if (startChallenge)
                                    {
                                        ManualActionChallenge.Instance.EndChallenge();
                                    }
                                    return null;
                                }
                                manualActionComponent.DataObjectKeys.Add(_component.DataObjectKeys[index]);
                            }
                            // The form receives the action through the component's Tag as a
                            // one-element array.
                            manualActionComponent.Tag = new object[] { _action };
                            // The verb's result is cast to DialogResult. Null or Cancel aborts,
                            // and any other result proceeds with whatever template the form left
                            // in DataObjects[0].
                            object result = manualActionComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", formArgs);
                            if (result == null || (DialogResult)result == DialogResult.Cancel)
                            {
                                if (startChallenge)
                                {
                                    ManualActionChallenge.Instance.EndChallenge();
                                }
                                return null;
                            }
                        }
                        else
                        #endregion
                        {
                            // Same parent check as the prompting path, but the keys are not copied
                            // into the manual-action component here.
                            for (int index = 0; index < _component.DataObjectKeys.Count; index++)
                            {
                                if (!CheckParentEnabled(_component.DataObjectKeys[index] as ObjectKey))
                                {
                                    if (startChallenge)
                                    {
                                        ManualActionChallenge.Instance.EndChallenge();
                                    }
                                    return null;
                                }
                            }

                            // Stays empty unless the instructions dialog is shown and confirmed.
                            string instructions = string.Empty;
                            if (ShowInstructionsDialog)
                            {
                                // Cancelling or closing the dialog without saving aborts the whole
                                // run and ends the challenge.
                                InstructionsDialog instructionsDialog = new InstructionsDialog();
                                if (instructionsDialog.ShowDialog() == DialogResult.OK)
                                {
                                    instructions = instructionsDialog.Instructions;
                                }
                                else
                                {
                                    if (startChallenge)
                                    {
                                        ManualActionChallenge.Instance.EndChallenge();
                                    }
                                    return null;
                                }
                            }
                            //Create the Manual Action here with the new dates
                            IManualAction manualAction = ClientServerConnection.Instance.CreateObject(typeof(ManualAction)) as IManualAction;

                            //set the new dates
                            manualAction.StartTime = _startDateTime;
                            // The template gets the stored local times and the instructions. It
                            // exists only on this path, and its values are copied into each
                            // per-key record below.
                            manualAction.EndTime = _endDateTime;
                            manualAction.Instructions = instructions;
                            //use the operator's default manual action priority
                            manualAction.Priority = ClientComponentsManager.TheCurrentOperator.DataServiceObject.CanDoManualActionDefaultPriority;
                            // The template is stored where the prompting path's form leaves its
                            // record, so the loop reads DataObjects[0] the same way on both paths.
                            manualActionComponent.DataObjects.Add(manualAction);
                        }

                        #region ManualAction
                        // A disposed dialog cannot be shown again, so it is recreated; a live one
                        // keeps its earlier rows.
                        if (_multipleErrorDialog == null || _multipleErrorDialog.IsDisposed)
                        {
                            _multipleErrorDialog = new MultipleErrorDialog();
                        }
                        // ItemCount is the number of selected keys, and each processed key calls
                        // Increment once. A key skipped because its object cannot be found does
                        // not call Increment.
                        _multipleErrorDialog.ItemCount = _component.DataObjectKeys.Count;
                        _multipleErrorDialog.Text = Resources.ManualActionProgress;
                        // With one key, the dialog stays hidden unless that key fails; with two or
                        // more it appears at once. Its owner is the first open form, or none if no
                        // form is open.
                        if (_multipleErrorDialog.ItemCount > 1)
                        {
                            Form activeform = null;
                            if (Application.OpenForms.Count > 0)
                            {
                                activeform = Application.OpenForms[0];
                            }
                            _multipleErrorDialog.Show(activeform);
                        }
                        // Once set, this flag stays true for the remaining keys, so one failure
                        // keeps the dialog visible and prevents the automatic close.
                        bool error = false;
                        try
                        {
                            //for each object the operator has highlighted, we need to create a new
                            //CauseListAction object and then persist it.
                            for (int index = 0; index < _component.DataObjectKeys.Count; index++)
                            {
                                IDataServiceObject targetDataObject = null;
                                // An entry that is not an ObjectKey becomes null here.
                                ObjectKey objectKey = _component.DataObjectKeys[index] as ObjectKey;

                                //We may have a reloaded object key for the first object, but the rest will be normal object keys.
                                if (index == 0 && args != null && args is ObjectKeyEventArgs && (args as ObjectKeyEventArgs).Key != null && objectKey.ClassType == (args as ObjectKeyEventArgs).Key.ClassType)
                                {
                                    // Only the first key may be swapped for a reloaded key passed
                                    // in ObjectKeyEventArgs, and only when both keys have the same
                                    // class type; later keys always come from the component.
                                    objectKey = (args as ObjectKeyEventArgs).Key;
                                }

                                // A partition of 0 means none, and the record's PartitionID is set
                                // only when this ends up nonzero.
                                int partitionID = 0;
                                string name = String.Empty;

                                // A name carried in the key's Tag avoids a server lookup.
                                // Otherwise the object is loaded; if it is not found, an error row
                                // with the placeholder name is added and the key is skipped.
                                if (objectKey.ContainsProperty<String>("Name"))
                                {
                                    name = (string)objectKey.Tag["Name"];
                                }
                                else
                                {
                                    targetDataObject = ClientServerConnection.Instance.FindObject(objectKey) as IDataServiceObject;
                                    if (targetDataObject == null)
                                    {
                                        _multipleErrorDialog.AddError(Resources.ManualActionNameUnknown, Resources.ObjectNotFound);
                                        continue;
                                    }
                                    if (targetDataObject.Property.Contains("Name"))
                                    {
                                        name = (string)targetDataObject.Property["Name"];
                                    }
                                }
                                // The partition comes only from the key's Tag, never from a loaded
                                // object.
                                if (objectKey.ContainsProperty<int>("PartitionID"))
                                {
                                    partitionID = (int)objectKey.Tag["PartitionID"];
                                }
                                // An empty name is replaced by the placeholder so that every
                                // progress row has a label.
                                if (name == string.Empty)
                                {
                                    name = Resources.ManualActionNameUnknown;
                                }

                                // In an authorized multi-server environment, a partition listed
                                // among the global partitions is replaced by the proxy server's
                                // default partition before being stored.
                                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
                                {
                                    partitionID = ProxyApplicationServer.DefaultPartitionId;
                                }

                                // Either the key's own state or the loaded object's state can mark
                                // the target disabled. In that case an error row is added, no
                                // record is created, and the error flag forces the dialog visible.
                                if (objectKey.EnabledState == ObjectEnabledState.Disabled || (targetDataObject != null && targetDataObject.ObjectKey.EnabledState == ObjectEnabledState.Disabled))
                                {
                                    _multipleErrorDialog.AddError(index, name, Resources.ObjectDisabled);
                                    error = true;
                                }
                                else
                                {
                                    // Adding a row without a message starts this item's progress
                                    // entry; DoEvents lets the dialog repaint while the loop holds
                                    // the UI thread.
                                    _multipleErrorDialog.AddError(index, name);
                                    Application.DoEvents();

                                    // Each key gets its own record copied from the template. Times
                                    // are converted to UTC (an unspecified kind is treated as
                                    // local), the current operator's identity is stamped on it,
                                    // and the status starts at Initial.
                                    IManualAction newManualAction = ClientServerConnection.Instance.CreateObject(typeof(ManualAction)) as IManualAction;
                                    IManualAction currentManualAction = manualActionComponent.DataObjects[0] as IManualAction;
                                    newManualAction.StartTime = currentManualAction.StartTime.ToUniversalTime();
                                    newManualAction.EndTime = currentManualAction.EndTime.ToUniversalTime();
                                    newManualAction.Priority = currentManualAction.Priority;
                                    newManualAction.Instructions = currentManualAction.Instructions;
                                    IOperator theCurrentOperator = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
                                    newManualAction.OperatorID = theCurrentOperator.ObjectID;
                                    newManualAction.OperatorType = theCurrentOperator.ObjectKey.ClassType;
                                    newManualAction.OperatorName = theCurrentOperator.Name;
                                    newManualAction.TimeZoneID = currentManualAction.TimeZoneID;
                                    newManualAction.Status = OF.ManualActionStatus.Initial;

                                    // Leaving PartitionID untouched at 0 keeps whatever default
                                    // the created object already has.
                                    if (partitionID != 0)
                                    {
                                        newManualAction.PartitionID = partitionID;
                                    }

                                    // The item names the Status property with Active's value as
                                    // text. After it is created, the shared action gets this key's
                                    // target id and class name; the first key value must unbox as
                                    // int, and the action must implement ITargetAction or the cast
                                    // throws.
                                    IActionItem actionItem = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                                    actionItem.PropertyName = "Status";
                                    // The Active (approved) enum value is round-tripped through its name
                                    // and converted with the invariant culture so the stored
                                    // PropertyValue is its plain integer text, independent of the
                                    // operator's locale.
                                    int statusval = System.Convert.ToInt32(Enum.Parse(typeof(OF.ManualActionStatus), OF.ManualActionStatus.Active.ToString()), System.Globalization.CultureInfo.InvariantCulture);
                                    actionItem.PropertyValue = statusval.ToString(System.Globalization.CultureInfo.InvariantCulture);//"2";

                                    //The cause list action should not be persisted since it will disappear as soon
                                    //as the manual action is picked up.

                                    ((ITargetAction)_action).TargetId = (int)objectKey.Values[0];
                                    ((ITargetAction)_action).TargetType = objectKey.ClassType.ToString();

                                    // For acknowledge, clear and combined events, the current
                                    // operator's key is set on the action and the record's
                                    // priority is replaced with 201, overriding the template
                                    // priority. Any other action keeps the template priority.
                                    AckEvent ackEvent = _action as AckEvent;
                                    ClearEvent clearEvent = _action as ClearEvent;
                                    AckAndClearEvent ackClearEvent = _action as AckAndClearEvent;

                                    if (ackEvent != null)
                                    {
                                        //set the operator to the current operator
                                        ackEvent.OperatorKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;
                                        newManualAction.Priority = 201;
                                    }
                                    else if (clearEvent != null)
                                    {
                                        clearEvent.OperatorKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;
                                        newManualAction.Priority = 201;
                                    }
                                    else if (ackClearEvent != null)
                                    {
                                        ackClearEvent.OperatorKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;
                                        newManualAction.Priority = 201;
                                    }

                                    // The item records the action, ManualAction as its source
                                    // type, and the same target id and class type as the
                                    // retargeted action.
                                    actionItem.ActionObject = _action;

                                    actionItem.SourceType = typeof(ManualAction);
                                    actionItem.TargetID = (int)objectKey.Values[0];
                                    actionItem.TargetType = objectKey.ClassType;
                                    // Adding the item to the record's container makes it part of
                                    // the object graph persisted in the next step.
                                    newManualAction.Container.Add(actionItem);


                                    try
                                    {
                                        // The record is persisted on behalf of the current
                                        // operator. A fault marks this key as failed and switches
                                        // the dialog title to the error text.
                                        ServerResult persistResult = ClientServerConnection.Instance.PersistObject(newManualAction, ClientComponentsManager.TheCurrentOperator.DataServiceObject);

                                        // Valid scenarios:
                                        // 1) result.Fault IS NOT null and result.OperationResult is null
                                        // 2) result.Fault is null and result.OperationResult is not null
                                        // 3) result.Fault is null and result.OperationResult is null.
                                        //
                                        // If there is some fault, then it is considered error
                                        // independently of the result.OperationResult is null or not.

                                        if (persistResult != null && persistResult.Fault != null)
                                        {
                                            _multipleErrorDialog.Text = Resources.ManualActionError;
                                            error = true;

                                            // The fault's ToString text is preferred; Message is
                                            // used only when that text is empty, and if both are
                                            // missing no detail row is added, although the error
                                            // flag is still set.
                                            if (String.IsNullOrEmpty(persistResult.Fault.ToString()) == false)
                                            {
                                                var fault = persistResult.Fault.ToString();
                                                _multipleErrorDialog.AddError(index, name, fault);
                                                if (_trace.TraceError)
                                                {
                                                    Trace.WriteLine(fault);
                                                }
                                            }
                                            else if (persistResult.Fault.Message != null)
                                            {
                                                var fault = String.Format(CultureInfo.CurrentCulture, persistResult.Fault.Message);
                                                _multipleErrorDialog.AddError(index, name, fault);
                                                if (_trace.TraceError)
                                                {
                                                    Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "The manual action could not be executed due to a server failure. {0}", fault));
                                                }
                                            }
                                        }

                                        // If the result.OperationResult is not null, 
                                        // we add the object key of the manual action to the list of created manual actions.
                                        // Collect the object keys of the newly created manual actions in case
                                        // the operator wants to open them from the Manual Action Queries that are created
                                        // when the object keys are sent along to the Events Timeline.
                                        if (persistResult != null && persistResult.OperationResult != null)
                                        {
                                            // The operation result is the new record's key, and
                                            // its first value is collected as an int id. For
                                            // example, with three keys where the second faults,
                                            // the returned list holds two ids.
                                            ObjectKey okey = (ObjectKey)persistResult.OperationResult;
                                            if (okey != null)
                                            {
                                                objectKeys.Add((int)okey.Values[0]);
                                            }
                                        }
                                    }
                                    catch (NullReferenceException nullEx)
                                    {
                                        // Only a NullReferenceException from persistence is
                                        // handled per key; any other exception leaves the loop,
                                        // passing through both finally blocks.
                                        _multipleErrorDialog.Text = Resources.ManualActionError;
                                        _multipleErrorDialog.AddExceptionError(index, nullEx);
                                        error = true;
                                    }
                                }
                                // The first error makes the dialog visible even in a single-key
                                // run, owned by the first open form.
                                if (error && !_multipleErrorDialog.Visible)
                                {
                                    Form activeform = null;
                                    if (Application.OpenForms.Count > 0)
                                    {
                                        activeform = Application.OpenForms[0];
                                    }
                                    _multipleErrorDialog.Show(activeform);
                                }
                                // Advances the progress display for this key, then pumps messages
                                // so the change is drawn.
                                _multipleErrorDialog.Increment();
                                Application.DoEvents();
                            }
                        }
                        finally
                        {
                            // The manual-action component is disposed whatever the loop does, but
                            // the dialog closes only when no key failed and automatic closing is
                            // on.
                            manualActionComponent.Dispose();
                            if (!error && _closeAutomatically)
                            {
                                _multipleErrorDialog.Close();
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        if (_trace.TraceError)
                        {
                            // Written only when the manual-action component could not be obtained;
                            // no message is shown to the operator.
                            Trace.WriteLine("The" + _component.GetType().ToString() + "is not installed");
                        }
                    }
                }
                finally
                {
                    // Restores the cursor on every exit from the permitted branch, including early
                    // returns and exceptions.
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (ClientComponent.DataObjectKeys.Count > 0)
            {
                // With permission denied, only the first selected object is loaded, and its Name
                // goes into the warning alongside the action and operator names.
                IDataServiceObject target = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject((ObjectKey)ClientComponent.DataObjectKeys[0]));
                string message = String.Format(Resources.MANUAL_ACTION_CANNOT_EXECUTE,
                    DisplayName,
                    target.Property["Name"],
                    ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name);
                MessageBox.Show(message, Resources.ManualActionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Same warning, without an object name, when nothing is selected.
                string message = String.Format(Resources.MANUAL_ACTION_CANNOT_EXECUTE_NO_OBJECTS,
                    DisplayName,
                    ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name);
                MessageBox.Show(message, Resources.ManualActionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Reached after a completed run or a permission denial; early aborts end the challenge
            // themselves.
            if (startChallenge)
            {
                ManualActionChallenge.Instance.EndChallenge();
            }

            //return the list of object keys that were created if any
            return (objectKeys.Count() > 0) ? objectKeys : null;
        }

        /// <summary>
        /// Gets flag to indicate if the manual action should show in a context menu.
        /// If the selected object is not enabled this method returns false.
        /// </summary>
        public virtual bool ShowOnContextMenu
        {
            get
            {
                // Offered only when keys are selected and the operator may run the new-item verb
                // on the manual-action component. Then every key must be Enabled or WeaklyEnabled
                // and not flagged as a template, and group keys must also pass the operator's
                // group check.
                bool enable = _component.DataObjectKeys != null && _component.DataObjectKeys.Count != 0;
                IClientComponent component = ClientComponentsManager.GetComponent(typeof(ManualAction));
                enable = enable &&
                    ClientComponentsManager.TheCurrentOperator.CanDo(
                    component.GetType().FullName,
                    component.ObjectClass.FullName,
                    "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
                if (enable)
                {
                    // The first key that fails a check stops the loop with the entry disabled.
                    foreach (ObjectKey key in _component.DataObjectKeys)
                    {
                        if (key.EnabledState != ObjectEnabledState.Enabled && key.EnabledState != ObjectEnabledState.WeaklyEnabled)
                        {
                            enable = false;
                            break;
                        }

                        if (key.ContainsProperty<bool>("Template"))
                        {
                            bool b = (bool)key.Tag["Template"];
                            if (b)
                            {
                                enable = false;
                                break;
                            }
                        }

                        //Operator scopes do not apply to groups.  Just allow the device commands to operate on
                        //all devices on the group.
                        if (key.ClassType == typeof(Group) && enable)
                        {
                            // Groups use the separate group check, so per-device operator scopes
                            // are not evaluated here.
                            enable = ClientComponentsManager.TheCurrentOperator.CanExecuteOnGroup(this, key);
                            if (!enable)
                            {
                                break;
                            }
                        }
                    }
                }
                return enable;
            }
        }

        /// <summary>
        /// Gets or sets the Show instructions dialog property.
        /// </summary>
        public Boolean ShowInstructionsDialog
        {
            // Consulted only when dates are not prompted; the prompting path never shows the
            // instructions dialog.
            get
            {
                return _bShowInstructionsDialog;
            }
            set
            {
                _bShowInstructionsDialog = value;
            }
        }

        /// <summary>
        /// Gets a value that specifies if the manual action should be placed in a menu with a separator.
        /// </summary>
        public bool Separator
        {
            get { return _separator; }
        }

        /// <summary>
        /// Gets a value that specifies if an ellipsis (...) should be added 
        /// to the display name in context menus.
        /// </summary>
        public bool ShowElipsis
        {
            // Reports whether choosing the entry opens a further form, which happens exactly when
            // dates are prompted.
            get { return _promptforDates; }
        }

        #endregion

        /// <summary>
        /// Verify object state for controller sever and controller
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool CheckParentEnabled(ObjectKey key)
        {
            // The object is looked up with FindObject(key, false). A missing object fails
            // silently. An object whose Controller property holds a disabled data-service object
            // fails after an error box. Objects without a controller, or whose controller is of
            // another type, pass.
            IDataServiceObject obj = ClientServerConnection.Instance.FindObject(key, false) as IDataServiceObject;
            if (obj != null)
            {
                if (obj.Property.Contains("Controller"))
                {
                    IDataServiceObject controller = obj.Property["Controller"] as IDataServiceObject;
                    if (controller != null && controller.ObjectKey.EnabledState == ObjectEnabledState.Disabled)
                    {
                        MessageBox.Show(Resources.ObjectDisabled, ClientResources.ResourceMgr.GetStringFromResourceId("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        #region InstructionsDialog

        /// <summary>
        /// Instructions dialog specifically for manual action confirmtation.
        /// </summary>
        public class InstructionsDialog : Form
        {
            #region Private Fields
            private ToolStrip toolStrip;
            private ToolStripButton toolStripButtonSaveAndClose;
            private System.Windows.Forms.TextBox textBoxInstructions;
            #endregion

            /// <summary>
            /// Initializes a new instance of the <see cref="InstructionsDialog">Instructions dialog</see> class.
            /// </summary>
            public InstructionsDialog()
            {
                // The layout is fixed in InitializeComponent; Instructions stays null until the
                // dialog is saved.
                this.InitializeComponent();
            }

            #region Component Designer generated

            /// <summary>
            /// Save and Close starts disabled and is enabled by the text-changed handler, so an
            /// empty text cannot be saved.
            /// </summary>
            private void InitializeComponent()
            {
                this.toolStrip = new System.Windows.Forms.ToolStrip();
                this.toolStripButtonSaveAndClose = new System.Windows.Forms.ToolStripButton();
                this.textBoxInstructions = new System.Windows.Forms.TextBox();
                this.toolStrip.SuspendLayout();
                this.SuspendLayout();
                // 
                // toolStrip
                // 
                this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
                this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSaveAndClose});
                this.toolStrip.Location = new System.Drawing.Point(0, 0);
                this.toolStrip.Name = "toolStrip";
                this.toolStrip.Size = new System.Drawing.Size(403, 25);
                this.toolStrip.TabIndex = 0;
                this.toolStrip.Text = "toolStrip";
                // 
                // toolStripButtonSaveAndClose
                // 
                this.toolStripButtonSaveAndClose.Enabled = false;
                System.Resources.ResourceManager resources = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.ResourceManager;
                this.toolStripButtonSaveAndClose.Image = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.SaveAndClose.ToBitmap();  
                this.toolStripButtonSaveAndClose.ImageTransparentColor = System.Drawing.Color.Magenta;
                this.toolStripButtonSaveAndClose.Name = "toolStripButtonSaveAndClose";
                this.toolStripButtonSaveAndClose.Size = new System.Drawing.Size(106, 22);
                this.toolStripButtonSaveAndClose.Text = "Save and Close";
                this.toolStripButtonSaveAndClose.Click += new System.EventHandler(this.toolStripButtonSaveAndClose_Click);
                // 
                // textBoxInstructions
                // 
                this.textBoxInstructions.Location = new System.Drawing.Point(13, 29);
                this.textBoxInstructions.Multiline = true;
                this.textBoxInstructions.Name = "textBoxInstructions";
                this.textBoxInstructions.Size = new System.Drawing.Size(469, 165);
                this.textBoxInstructions.TabIndex = 1;
                this.textBoxInstructions.TextChanged += new System.EventHandler(this.textBoxInstructions_TextChanged);
                // 
                // InstructionsDialog
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(494, 206);
                this.Controls.Add(this.textBoxInstructions);
                this.Controls.Add(this.toolStrip);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "InstructionsDialog";
                this.ShowIcon = false;
                this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = global::LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.Instructions; 
                this.TopMost = true;
                this.toolStrip.ResumeLayout(false);
                this.toolStrip.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

            }
            #endregion

            /// <summary>
            /// Gets or sets the instructions for the manual action.
            /// </summary>
            public String Instructions
            {
                // Set only by the save handler; cancelling leaves it null.
                get;
                set;
            }

            #region Private Event Handlers

            private void textBoxInstructions_TextChanged(object sender, EventArgs e)
            {
                // Any nonempty text, including whitespace only, enables saving.
                this.toolStripButtonSaveAndClose.Enabled = textBoxInstructions.Text.Length > 0;
            }

            private void toolStripButtonSaveAndClose_Click(object sender, EventArgs e)
            {
                // The typed text is stored and the result is set to OK; Execute accepts the
                // instructions only when ShowDialog reports OK, and any other result aborts the
                // run.
                this.Instructions = textBoxInstructions.Text;
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            #endregion
        }

        #endregion
    }
}
