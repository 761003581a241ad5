using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Event Arguments used to contain data to pass to the Event Assess Executor.
    /// </summary>
    public class EventAssessExecutorArgs : BroadcastExecutorEventArgs
    {
        private EventAssessAction _action;
        private IXFEvent _eventObject;

        /// <summary>
        /// A custom constructor that sets the menu ID with the parent event executor ID, and the target to the application layout type.
        /// </summary>
        /// <param name="action">Assigns the action parameter.</param>
        /// <param name="eventObject">Assigns the eventObject parameter.</param>
        public EventAssessExecutorArgs(EventAssessAction action, IXFEvent eventObject)
            : base(EventAssessExecutor.MENU_ID, typeof(ApplicationLayout))
        {
            _action = action;
            _eventObject = eventObject;
        }

        #region Properties

        /// <summary>
        /// Gets and sets the assess action.
        /// </summary>
        public EventAssessAction AssessAction
        {
            get
            {
                return _action;
            }

            set
            {
                _action = value;
            }
        }

        /// <summary>
        /// Gets the event object being assessed.
        /// </summary>
        public IXFEvent EventObject
        {
            get
            {
                return _eventObject;
            }
        }

        #endregion
    }

    /// <summary>
    /// Executor class that sends a broadcast to allow objects to be assessed.
    /// </summary>
    public class EventAssessExecutor : IBroadcastExecutor
    {
        private IClientComponent _component;

        #region Setter/Getters

        /// <summary>
        /// Gets or sets whether this executor may be shown on the context menu.
        /// </summary>
        public static bool AllowContextMenu
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the display name of the executor.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Resources.AssessEventDisplayName;
            }
        }

        /// <summary>
        /// Gets the display icon of the executor.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets whether this executor is allowed in the context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                if (AllowContextMenu)
                {
                    // Only a single selected key that is not a Group can be assessed; a
                    // multi-selection, an empty selection or a Group hides the item.
                    if (ClientComponent.DataObjectKeys != null && ClientComponent.DataObjectKeys.Count == 1 && (ClientComponent.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group))
                    {
                        IDataServiceObject dataService = null;
                        try
                        {
                            // The lookup reaches the server, so this check runs on every menu
                            // build; any failure falls to the catch and hides the item.
                            dataService = ClientServerConnection.Instance.FindObject(ClientComponent.DataObjectKeys[0] as ObjectKey, true) as IDataServiceObject;
                            if (dataService != null)
                            {
                                bool eventParent = false;
                                int numEvents = 0;

                                // loop through all events and check that the parents of the events are Application layouts.
                                foreach (object childObject in dataService.Container)
                                {
                                    // Children that are not EventAssessLink are skipped and do not
                                    // count toward numEvents.
                                    var child = childObject as EventAssessLink;

                                    if (child != null)
                                    {
                                        numEvents++;
                                        if (child.TargetType == typeof(ApplicationLayout))
                                        {
                                            eventParent = true;
                                        }
                                    }
                                }

                                // Both conditions are needed: at least one assess link, and at
                                // least one of them targeting an ApplicationLayout.
                                if (numEvents > 0 && eventParent)
                                {
                                    return true;
                                }

                                return false;
                            }
                            return false;
                        }
                        catch
                        {
                            // If there are any exceptions assume the right hand click menu is not visible.
                            return false;
                        }
                        finally
                        {
                            // The looked-up object is disposed on every path, including the early
                            // returns, because the finally block always runs.
                            if (dataService != null)
                            {
                                dataService.Dispose();
                            }
                        }
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets whether this executor is separator.
        /// </summary>
        public bool Separator
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets and sets the object to being executed.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }

            set
            {
                _component = value;
            }
        }

        #endregion
        
        #region Event Handling

        /// <summary>
        /// Event that gets invoked when the executor is executed.
        /// </summary>
        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;

        #endregion

        #region Methods

        /// <summary>
        /// Unique identifier of the executor.
        /// </summary>
        public static readonly string MENU_ID = typeof(EventAssessExecutor).FullName;

        /// <summary>
        /// Allows the executor to be executed.
        /// </summary>
        /// <param name="sender">The object that invoked the executor.</param>
        /// <param name="args">The event arguments.</param>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Executes, and broadcasts the assessment.
        /// </summary>
        /// <param name="args">The event argument.</param>
        /// <returns>The response regarding if the event has been assessed.</returns>
        public object Execute(EventArgs args)
        {
            object returnValue = null;

            // check if the operator is allowed to execute this executor.
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                // check if there is a event invocation list.
                if (ExecuteInvoked != null)
                {
                    // Get the event object.
                    IXFEvent eventObject = null;

                    // If the object is cached
                    if (ClientComponent.DataObjects.Count > 0)
                    {
                        // A cached object that is not an IXFEvent yields null here, which makes
                        // the code fall through to the server lookup by key.
                        eventObject = ClientComponent.DataObjects[0] as IXFEvent;
                    }

                    // Else if the object is not cached.
                    if (eventObject == null && ClientComponent.DataObjectKeys.Count > 0)
                    {
                        // go to the database to get the event.
                        eventObject = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey, true) as IXFEvent;
                    }

                    // If the event object is not null
                    if (eventObject != null)
                    {
                        // check if args is already set.
                        EventAssessExecutorArgs eaea = args as EventAssessExecutorArgs;

                        // if args is null
                        if (eaea == null)
                        {
                            // set args to the default action.
                            eaea = new EventAssessExecutorArgs(EventAssessAction.EventAssessed, eventObject);
                        }

                        // invoke the delegate passing the event args and component as data.
                        ExecuteInvoked(_component, eaea);

                        // set the return value to the response.
                        returnValue = eaea.Response;

                        // Check if they made an assessment.
                        if (eaea.AssessAction == EventAssessAction.EventAssessed)
                        {
                            // Check that the user confirmed the assessment
                            if (eaea.Response is bool && (bool)eaea.Response)
                            {
                                // The journal entry is written only when the handlers left
                                // AssessAction as EventAssessed and set Response to boolean true;
                                // any other response, including null, writes nothing.
                                JournalEventAssess(eaea.EventObject.Name, (eaea.EventObject).ObjectKey, DateTime.Now, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                            }
                        }
                    }
                }
            }

            // return the return value.
            return returnValue;
        }
        
        /// <summary>
        /// Logs the event assessment.
        /// </summary>
        /// <param name="eventName">The event name being assessed.</param>
        /// <param name="eventKey">The event key being assessed.</param>
        /// <param name="assessTime">The time this assessment happened.</param>
        /// <param name="currentOperator">The current operator responsible for the assessment.</param>
        private static void JournalEventAssess(string eventName, ObjectKey eventKey, DateTime assessTime, IOperator currentOperator)
        {
            try
            {
                // Errors while building or sending the journal are swallowed below, so a journal
                // failure never undoes or blocks the assessment already made.
                Journaling2 journal = new Journaling2(typeof(EventAssessMessage));
                if (journal == null)
                {
                    Debug.WriteLine("Could not create journal.");
                    return;
                }
                journal.MessageDateTime = assessTime;
                // The local and UTC stamps both come from the same assessTime, so the two fields
                // always describe one instant.
                journal.MessageUTC = assessTime.ToUniversalTime();
                journal.PrimaryObjectKey = eventKey;
                journal.PrimaryObjectName = eventName;
                // The operator is stored as the secondary object so the entry names both the event
                // and the person who assessed it.
                journal.SecondaryObjectKey = currentOperator.ObjectKey;
                journal.SecondaryObjectName = currentOperator.Name;

                journal.AddMessageItem("AssessTime", assessTime);
                journal.SetMessageCode("InfoCode", EventAssessFormat.JournalLogEventAssessInfoCode.EventAssessDone.ToString(), 1);

                ServerResult journalResult = journal.Send();
                // A server-side exception only produces a debug line; the result is otherwise
                // ignored and the caller is not told.
                if (journalResult != null && journalResult.Exception != null)
                {
                    Debug.WriteLine("Server Exception ignored while trying to store Journal record.");
                }
            }
            catch
            {
                // Ignore any exceptions. We don't want assessment to fail just because we can't store the journal record
            }
        }

        #endregion
    }
}
