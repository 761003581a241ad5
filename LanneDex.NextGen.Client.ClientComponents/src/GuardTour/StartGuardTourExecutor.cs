/*
 * Implements IExecutor directly to start a guard tour for one selected tour. Execute builds a
 * where clause from the tour's guards, lets the operator pick one Personnel record, and optionally
 * records a journal entry. It then saves a ManualAction whose action item carries a
 * StartGuardTourCommand for that person and tour. GetGuardTour fetches the selected tour from the
 * server and is used both by Execute and by ShowOnContextMenu. ClientComponent must be set before
 * either is used, because both read its DataObjectKeys.
 */
using System;
using LanneDex.CrossFire.Client.Core;
using System.Drawing;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents.Event;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.ServiceModel;



namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    using GuardTour = LanneDex.NextGen.Common.SecurityObjects.GuardTour;

    /// <summary>
    /// Unlike the resume and suspend executors, this one builds and saves its manual action itself
    /// rather than through a base class.
    /// </summary>
    public class StartGuardTourExecutor : IExecutor
    {
        /// <summary>
        /// Backs ClientComponent. GetGuardTour also writes it, copying the property back into
        /// itself.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// The display name of the executor.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return ClientComponents.Properties.Resources.StartGuardTourVerb;
            }
        }

        /// <summary>
        /// Property that returns an icon for this executor.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return ClientComponents.Properties.Resources.GuardTourStartIcon;
            }
        }

        /// <summary>
        /// Indicates whether a separator appears on the context menu above this menu item.
        /// </summary>
        public bool Separator
        {
            get
            {
                // The start verb is always preceded by a separator on the context menu.
                return true;
            }
        }

        /// <summary>
        /// The client component instance that owns this executor.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                // The value is stored before the null test, so assigning null leaves the field
                // null and then throws ArgumentException.
                _component = value;

                if (_component == null)
                    throw new ArgumentException("ClientComponent");
            }
        }

        public object Execute(EventArgs eArgs)
        {
            // The parent form is looked up here but not passed to the selection dialog below.
            Form parentForm = null;
            if (Application.OpenForms.Count > 0)
            {
                parentForm = Application.OpenForms[0];
            }

            // Execute does not check the result for null before reading ObjectID from it.
            GuardTour theTour = GetGuardTour();

            SelectionControl selctionControl = new SelectionControl();
            // This is the Personnel filter when no guard qualifies; the loop below replaces it as
            // soon as one does.
            string where = "ObjectID < 0";

            // A positional "?" parameter, filled from args; the same array is reused for the
            // per-guard queries.
            string filter = "GuardTourID = ?";
            object[] args = new object[1];

            args[0] = theTour.ObjectID;

            // Loads the GuardTourGuards rows linked to this tour.
            IDataServiceCollection guardCollection = ClientServerConnection.Instance.FindCollection(typeof(GuardTourGuards), filter, args) as IDataServiceCollection;

            if (guardCollection != null && guardCollection.Count > 0)
            {
                int guardCount = 0;

                GuardTourGuards guard = null;

                // The filter switches to personnel for the per-guard tour-count queries; args[0]
                // is overwritten for each guard.
                filter = "PersonnelID = ?";

                // The foreach holds the enumerator it took at the start, so assigning
                // guardCollection inside the loop does not change which rows are visited.
                foreach (IDataServiceObject obj in guardCollection)
                {
                    // Rows of any other type are skipped.
                    if (obj is GuardTourGuards)
                    {
                        guard = (GuardTourGuards)obj;

                        // Now See if this person has any tours that can be started

                        args[0] = guard.PersonnelID;


                        // NoPaging with Count asks for a count of GuardTour rows matching this
                        // personnel ID.
                        guardCollection = ClientServerConnection.Instance.FindCollection(typeof(GuardTour), filter, args, null,
                            CollectionOptions.NoPaging | CollectionOptions.Count) as IDataServiceCollection;

                        // Only guards whose tour query counts zero are added to the where clause.
                        if (guardCollection != null && guardCollection.Count == 0)
                        {
                            // The post-increment tests the old value, so the first qualifying
                            // guard starts the clause and each later one is OR-ed on. Example:
                            // guards 7 and 12 qualify, giving "ObjectID = 7 OR ObjectID = 12".
                            if (guardCount++ == 0)
                            {
                                where = "ObjectID = " + guard.PersonnelID.ToString();
                            }
                            else
                            {
                                where = where + " OR ObjectID = " + guard.PersonnelID.ToString();
                            }

                        }
                    }
                }
            }

            // Configures a single-select Personnel picker limited by the where clause; groups and
            // objects buttons are hidden.
            selctionControl.ObjectsShown = true;
            selctionControl.EnableToolbar = true;
            selctionControl.EnableGroupButton = false;
            selctionControl.EnableObjectsButton = false;
            selctionControl.FormHelpProvider = new HelpProvider();
            selctionControl.FormErrorProvider = new ErrorProvider();
            selctionControl.MultiSelect = false;
            selctionControl.SetCollectionArgs(null);
            selctionControl.WhereClause = where;

            // Blocks until the operator closes the picker; anything other than OK ends Execute
            // with no changes.
            DialogResult result = selctionControl.DoSelectionControl(typeof(Personnel));

            ObjectKey personnelKey = null;

            if (result == DialogResult.OK)
            {
                // MultiSelect is false, so index 0 is the single chosen row.
                ListViewItem item = selctionControl[0];

                // The row's Tag holds the Personnel key.
                personnelKey = item.Tag as ObjectKey;

                // The first key value is unboxed to the person's ID, which requires it to be a
                // boxed int.
                int personId = (int)personnelKey.Values[0];


                // Create journal log entry if required

                if (theTour.LogOnAction)
                {
                    // The tour's key is the object against which the operator's right to write a
                    // journal entry is checked.
                    ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;

                    bool hasOperatorRightsToCreateJournal = ClientComponentsManager.TheCurrentOperator.CanDo(
                        ClientComponent.GetType().ToString(),
                        "LanneDex.NextGen.Client.ClientComponents.GuardTour.GuardTourLogMessage",
                        key);
                    // Without that right no dialog is shown and the tour still starts.
                    if (hasOperatorRightsToCreateJournal)
                    {
                        // Null here means the operator cancelled or entered nothing.
                        IJournalLog journalLog = CreateLogMessage(theTour);

                        if (journalLog != null)
                        {
                            // Marks the entry as a newly created JournalLog with a fresh Guid and
                            // an empty string.
                            ObjectCreatedEventArgs createdArgs =
                                new ObjectCreatedEventArgs(typeof(JournalLog),
                                    Guid.NewGuid(), string.Empty);

                            // Sends the entry, the event arguments and true to the client
                            // interface engine's Notify method. The returned result is not
                            // examined.
                            LanneDex.CrossFire.Common.Core.ServerResult serverResult = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.ServiceRequest(
                                          typeof(IClientInterfaceEngine).FullName,
                                          "Notify",
                                          new object[] { journalLog, createdArgs, true });


                        }
                    }
                }

                // Create the manual action

                StartGuardTourCommand clo = new StartGuardTourCommand();
                // The command records who takes the tour and which tour, and names its own type as
                // TargetType.
                clo.PersonID = personId;
                clo.TargetId = theTour.ObjectID;
                clo.TargetType = typeof(LanneDex.NextGen.Common.Actions.StartGuardTourCommand).FullName;

                // Called only after a person was picked, so no action is saved on cancel.
                CreateManualAction(ClientComponentsManager.TheCurrentOperator, theTour, clo);
            }

            return null;
        }

        /// <summary>
        /// Builds and saves one ManualAction holding one ActionItem that carries startAction.
        /// </summary>
        private void CreateManualAction(CurrentOperator currentOperator, GuardTour tour, StartGuardTourCommand startAction)
        {
            ManualAction manualAction = ClientServerConnection.Instance.CreateObject(typeof(ManualAction)) as ManualAction;
            // Start and end are the same UTC instant, so the action has no duration.
            manualAction.StartTime = DateTime.Now.ToUniversalTime();
            manualAction.EndTime = manualAction.StartTime;
            // Priority is a fixed value.
            manualAction.Priority = 75;
            // The current operator is recorded as the originator by ID, type and name.
            manualAction.OperatorID = currentOperator.DataServiceObject.ObjectID;
            manualAction.OperatorType = typeof(Operator);
            manualAction.OperatorName = currentOperator.DataServiceObject.Name;
            // The action is created as Initial; the item below moves it to Active, which
            // carries the start command.
            manualAction.Status = ManualActionStatus.Initial;

            // A PartitionID of zero leaves the action's partition at whatever CreateObject set.
            if (tour.PartitionID != 0)
            {
                // The manual action needs to be in the same partition as the guard tour
                manualAction.PartitionID = tour.PartitionID;
            }

            IActionItem actionItem = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;

            // Together with PropertyValue, this names the Status change the item applies.
            actionItem.PropertyName = "Status";
            // Parsing the name and converting it yields the integer behind
            // ManualActionStatus.Active, which is stored as a decimal string.
            int activeStatusValue = Convert.ToInt32(Enum.Parse(typeof(ManualActionStatus), ManualActionStatus.Active.ToString()));
            actionItem.PropertyValue = activeStatusValue.ToString();
            // The start command travels with the item, targeting the tour by ID and type.
            actionItem.ActionObject = startAction;
            actionItem.SourceType = typeof(ManualAction);
            actionItem.TargetID = tour.ObjectID;
            actionItem.TargetType = typeof(GuardTour);

            // Add the action item to the manual action's action container.
            manualAction.Container.Add(actionItem);

            // A single persist call saves the action together with its contained item; the result
            // is not checked.
            ServerResult result = ClientServerConnection.Instance.PersistObject(manualAction, null);
        }

        /// <summary>
        /// Executes the Start Guard Tour verb
        /// </summary>
        /// <param name="sender">The component that initiated the verb.</param>
        /// <param name="args">Arguments needed by the method</param>
        public void Execute(object sender, EventArgs args)
        {
            // Event-handler form of Execute; the sender is ignored and the arguments are passed
            // on.
            this.Execute(args);
        }

        /// <summary>
        /// Property that indicates if the Start Verb can be executed
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // A single selection is required; otherwise the tour is not loaded.
                if (this.ClientComponent.DataObjectKeys.Count == 1)
                {
                    GuardTour theObject = this.GetGuardTour();

                    // The verb shows only for an enabled tour that TourCanBeStarted accepts. A
                    // null lookup result hides it.
                    if (theObject != null
                        && theObject.Enabled
                        && theObject.TourCanBeStarted())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Helper function that returns the Guard Tour object for this Executor.
        /// </summary>
        /// <returns>The Guard Tour object for this Executor, if available.</returns>
        private GuardTour GetGuardTour()
        {
            // Assigning through the property setter is not involved here; the field is set
            // directly, so no null exception is raised.
            this._component = this.ClientComponent;
            if (this._component != null)
            {
                try
                {
                    // Reads the first data key; an entry that is not an ObjectKey becomes null.
                    ObjectKey objectKey = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                    // The as cast turns any non-GuardTour result into null.
                    return (ClientServerConnection.Instance.FindObject(objectKey, false)) as GuardTour;
                }
                catch (CommunicationException)
                {
                    // Only communication failures reach the operator. The argument exceptions fall
                    // through silently, and every failure returns null.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage,
                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (ArgumentNullException)
                {
                }
                catch (ArgumentException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Create the log message if required
        /// </summary>
        private IJournalLog CreateLogMessage(GuardTour gTour)
        {

            // A null return tells Execute to skip the Notify call.
            IJournalLog journalLog = null;

            LogMessageForm logMessageForm = new LogMessageForm(gTour.Name, ((IDataServiceObject)gTour).ObjectKey, gTour.PartitionID, LanneDex.CrossFire.Client.ClientComponents.EventUtilities.EventLogMessageReason.Normal);


            Form parentForm = null;
            if (Application.OpenForms.Count > 0)
            {
                // With no open form the dialog is shown without an owner.
                parentForm = Application.OpenForms[0];
            }

            DialogResult answer = logMessageForm.ShowDialog(parentForm);

            if (answer == DialogResult.OK)
            {
                string message = string.Empty;

                try
                {
                    // Cuts a trailing newline only. Without one, the full text is kept.
                    message = logMessageForm.Message.EndsWith("\n") ? logMessageForm.Message.Remove(logMessageForm.Message.Length - 1) : logMessageForm.Message;
                }
                catch
                {
                    message = logMessageForm.Message;
                }


                // The emptiness test uses the form's untrimmed Message.
                if (logMessageForm.Message.Length != 0)
                {
                    // The fields below make the tour the primary object and the current operator
                    // the secondary object, with the executor's namespace as AppName.
                    journalLog = ClientServerConnection.Instance.CreateObject(typeof(LanneDex.CrossFire.Common.Objects.JournalLog)) as IJournalLog;


                    journalLog.AppName = this.GetType().Namespace;
                    journalLog.MessageType = JournalLogMessageTypes.Event.ToString();
                    journalLog.MessageTypeId = (int)JournalLogMessageTypes.Event;
                    // UTC and local times come from two separate clock reads.
                    journalLog.MessageUTC = DateTime.UtcNow;
                    journalLog.MessageDateTime = DateTime.Now;
                    journalLog.PrimaryObjectName = gTour.Name;
                    journalLog.PrimaryObjectKey = gTour.ObjectKey;
                    journalLog.SecondaryObjectName = ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name;
                    journalLog.SecondaryObjectKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;

                    // The trimmed text is added as a NormalMessage item.
                    journalLog.AddMessageItem(JournalXmlTagLogMessage.NormalMessage.ToString(), message);

                    journalLog.FormatType = FormatType.TransactionalEvents;
                }
            }

            return journalLog;
        }

    }
}
