/*
 * Shows live details of one guard tour in a form: a header with guard, status, type, percent
 * complete, last stop and running, error and duress indicators, a tab listing the tour's stops, a
 * tab listing its linked documents, and a button that logs an operator message against the tour.
 * The tour constructor checks the operator's privileges, registers a server callback for eight
 * tour properties and the static lost and restored communication events, fills the header and
 * builds the stops grid. Server callbacks copy changed values into the held tour object and then
 * run UpdateHeaderData on the form's thread through a stored delegate. Each tab switch reloads
 * stops or documents from the server, and FormClosing removes the subscriptions and disposes the
 * stops grid.
 */
#region Imports

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.ClientComponents.Event;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;

#endregion // Imports


namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    /// <summary>
    /// Displays the GuardTour details such as the status of the current check-in run, the name of the last 
    /// check-in point checked and the name of the guard. Also provide the facility to log messages.
    /// </summary>
    public partial class GuardTourDetails : ContextForm
    {
        #region Constant and Enum

        /// <summary>
        /// Cells are looked up by column name, so these must equal the Name values the designer
        /// gives the grid columns; a mismatch makes the lookup fail inside FillGridFromDocument's
        /// catch and leaves rows unfilled.
        /// </summary>
        private const string DOCUMENT_COLUMN_NAME = "DocumentName";
        private const string DOCUMENT_COLUMN_ORIGIN = "Origin";
        private const string DOCUMENT_COLUMN_DESCRIPTION = "Description";

        /// <summary>
        /// Values are compared with TabControl.SelectedIndex, so their order (0 stops, 1 documents)
        /// must follow the order the tab pages are added to tabControl1.
        /// </summary>
        private enum GuardTourDetailTabPages
        {
            stopsTab,
            DocumentsTab
        }

        /// <summary>
        /// Parameterless signature lets UpdateHeaderData be handed to Control.Invoke, so header
        /// refreshes from server callbacks run on the form's thread.
        /// </summary>
        private delegate void UpdateHeaderDataDelegate();

        #endregion // Constant and Enum


        #region Members

        /// <summary>
        /// Created once in InitializeHeaderData and reused by every Invoke call from the change and
        /// communication handlers.
        /// </summary>
        private UpdateHeaderDataDelegate _updateHeaderDataRoutine;
        /// <summary>
        /// Set when server communication is lost and cleared after the tour is refetched on
        /// restore, so a restore without a prior loss does nothing.
        /// </summary>
        private bool _lostComm;
        /// <summary>
        /// The stops grid; owned by this form, replaced on every DisplayTourStops call and disposed
        /// on closing.
        /// </summary>
        private DynamicViewControl _dynamicViewControl;
        /// <summary>
        /// Both privileges start true and are overwritten by InitializesPrivs only in the tour
        /// constructor.
        /// </summary>
        private bool _hasPrivDocuments = true;
        private bool _hasPrivLogMessage = true;
        /// <summary>
        /// The tour being shown; OnTourChanged updates its properties in place and the whole object
        /// is replaced after communication is restored. Stays null with the parameterless
        /// constructor.
        /// </summary>
        private IGuardTour _guardTour;

        #endregion // Members


        #region Constructor
        /// <summary>
        /// Constructor for GuardTourDetails
        /// </summary>
        public GuardTourDetails()
        {
            // Leaves the form without a tour: no privilege check, no server subscriptions and no
            // data.
            InitializeComponent();
            InitializeHelp(this);
        }

        /// <summary>
        /// Builds the form for one tour; tour must not be null because its Name is read straight
        /// away.
        /// </summary>
        public GuardTourDetails(IGuardTour tour)
        {
            InitializeComponent();

            this.InitializeHelp(this);
            _guardTour = tour;
            this.Text = this.Text + "  (" + tour.Name + ")";

            // Must run after _guardTour is assigned, because both privilege checks use the tour's
            // ObjectKey.
            this.InitializesPrivs();
            this.btnLogMessage.Enabled = this._hasPrivLogMessage;
            this.btnDisplayDoc.Enabled = this._hasPrivDocuments;
          
            // Subscribes and paints the header before the stops grid is built; any exception from
            // DisplayTourStops is discarded so the form still opens, possibly with an empty stops
            // tab.
            InitializeHeaderData();
            try
            {
                DisplayTourStops();
            }
            catch
            {
            }
        }
        #endregion // Constructor

        #region Methods


        /// <summary>
        /// Walks every control under container depth first, giving each the same help file, keyword
        /// and Topic navigator and turning help on, which overrides the ShowHelp values the
        /// designer read from resources. Controls added later, such as the stops grid, are not
        /// reached by the constructor's call.
        /// </summary>
        private void InitializeHelp(Control container)
        {
            string helpFileName = Utility.GetHelpNameSpace("help\\MainHelp.chm");
            string helpKeyword = "GuardTour.chm::/Viewing_GuardTourDetails.htm";

            foreach (Control c in container.Controls)
            {
                if (this.GuardTourDetailsHelpProvider != null)
                {
                    this.GuardTourDetailsHelpProvider.HelpNamespace = helpFileName;
                    this.GuardTourDetailsHelpProvider.SetHelpKeyword(c, helpKeyword);
                    this.GuardTourDetailsHelpProvider.SetHelpNavigator(c, HelpNavigator.Topic);
                    this.GuardTourDetailsHelpProvider.SetShowHelp(c, true);
                }

                // Recursion only descends into controls that have children, so leaf controls end
                // each branch of the walk.
                if (c.Controls.Count > 0)
                {
                    this.InitializeHelp(c);
                }
            }
        }

        private void InitializesPrivs()
        {
            // Each check passes the guard tour component's type name, an action type name and this
            // tour's key to CanDo, so privileges are decided per tour.
            this._hasPrivLogMessage = ClientComponentsManager.TheCurrentOperator.CanDo(typeof(GuardTourClientComponent).FullName, typeof(GuardTourLogMessage).FullName, this._guardTour.ObjectKey);
            this._hasPrivDocuments = ClientComponentsManager.TheCurrentOperator.CanDo(typeof(GuardTourClientComponent).FullName, typeof(GuardTourViewDocuments).FullName, this._guardTour.ObjectKey);
        }

        private void InitializeHeaderData()
        {
            // Only changes to these property names are requested for this tour; they are exactly
            // the fields UpdateHeaderData reads.
            string[] properties = new string[] {
				"PersonnelID",
				"TourStatus",
				"TourRunning",
				"ErrorOccurred",
				"PercentComplete",
				"InDuress",
				"TourType",
				"LastStopID"};
            // The callback and both event subscriptions below are removed again in FormClosing.
            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _guardTour.ObjectKey, OnTourChanged, NotificationReturn.NotificationObject, properties);
            ClientServerConnection.LostServerCommunication += ClientServerConnection_LostServerCommunication;
            ClientServerConnection.ServerCommunicationRestored += ClientServerConnection_ServerCommunicationRestored;

            // The first paint is a direct call on the constructor's thread; the delegate used by
            // later callbacks is created right after it.
            UpdateHeaderData();

            _updateHeaderDataRoutine = new UpdateHeaderDataDelegate(UpdateHeaderData);
        }

        private void OnTourChanged(object sender, EventArgs e)
        {
            // Any other argument type is ignored without touching the header.
            ObjectChangedEventArgs ev = e as ObjectChangedEventArgs;
            if (ev == null)
            {
                return;
            }

            // apply the changes to our local copy of this object
            foreach (PropertyChangedEventArgs pe in ev.ChangedProperties)
            {
                // Writes each new value into the local tour through its property-name indexer, so
                // the header reflects server state without refetching the tour.
                _guardTour.Property[pe.Property] = pe.NewValue;
            }

            // Invoke runs the refresh on the thread that owns the form and blocks the caller until
            // it returns.
            this.Invoke(_updateHeaderDataRoutine);
        }

        private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            // The communication events are static and only removed in FormClosing, so this check
            // keeps a disposed form from being invoked.
            if (!this.IsDisposed)
            {
                // set our flag so we know to refresh on communications restore
                _lostComm = true;
                if (_guardTour != null)
                {
                    // indicate unknown status and update
                    _guardTour.TourStatus = GuardTourStatus.Unknown;
                    // The header then shows the translated Unknown status while the other fields
                    // keep their last known values.
                    this.Invoke(_updateHeaderDataRoutine);
                }
            }
        }

        private void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            if (_lostComm && _guardTour != null)
            {
                //Refresh the guard tour
                ObjectKey key = _guardTour.ObjectKey;
                // Replaces the local tour with the server's copy fetched by key, discarding values
                // set while offline such as the Unknown status.
                _guardTour = ClientServerConnection.Instance.FindObject(key, true) as IGuardTour;
                this.Invoke(_updateHeaderDataRoutine);
                _lostComm = false;
            }
        }

        /// <summary>
        /// Reads only the local tour object and looks up display names by ID; called directly once,
        /// afterwards only through Invoke.
        /// </summary>
        private void UpdateHeaderData()
        {
            // update our various display labels
            string tourStatusString = Utilities.GetEnumTranslatedValue(_guardTour.TourStatus, typeof(GuardTourStop));
            string tourTypeString = Utilities.GetEnumTranslatedValue(_guardTour.TourType, typeof(GuardTourStop));
            string personnelName = string.Empty;
            string lastStopName = string.Empty;

            // now we need to look for the personnel name first;  if not defined, it will be blank
            if (_guardTour.PersonnelID > 0)
            {
                ObjectKey key = new ObjectKey(typeof(IPersonnel), _guardTour.PersonnelID);
                IPersonnel person = ClientServerConnection.Instance.FindObject(key, false) as IPersonnel;
                if (person != null)
                {
                    personnelName = person.Name;
                }
            }

            textBoxGuard.Text = personnelName;
            textBoxTourStatus.Text = tourStatusString;
            textBoxTourType.Text = tourTypeString;

            // A negative value is clamped in the tour object itself, e.g. -1 becomes 0 and shows
            // "0"; values above 100 pass through unchanged.
            if (_guardTour.PercentComplete < 0)
                _guardTour.PercentComplete = 0;
            textBoxPercentComplete.Text = _guardTour.PercentComplete.ToString();

            // now we need to get the stop name for the last stop checked;  if none checked, blank
            if (_guardTour.LastStopID > 0)
            {
                ObjectKey key = new ObjectKey(typeof(IGuardTourStop), _guardTour.LastStopID);
                IGuardTourStop stop = ClientServerConnection.Instance.FindObject(key, false) as IGuardTourStop;
                if (stop != null)
                {
                    lastStopName = stop.Name;
                }
            }

            textBoxLastStop.Text = lastStopName;

            // update YES/NO indicators
            labelTourHasErrors.Visible = _guardTour.ErrorOccurred && _guardTour.TourRunning;
            labelTourHadErrors.Visible = _guardTour.ErrorOccurred && !_guardTour.TourRunning;
            labelTourIsRunning.Visible = _guardTour.TourRunning;
            labelTourNotRunning.Visible = !_guardTour.TourRunning;
            labelGuardInDuress.Visible = _guardTour.InDuress;
        }

        /// <summary>
        /// Rebuilds the stops grid from scratch on each call, from the constructor and whenever the
        /// stops tab is selected.
        /// </summary>
        private void DisplayTourStops()
        {
            // If the tour has no key or the stops query returns null, nothing replaces the grid
            // disposed here.
            if (_dynamicViewControl != null)
                _dynamicViewControl.Dispose();
            if (_guardTour != null && _guardTour.ObjectKey != null)
            {
                string tourID = _guardTour.ObjectKey.ToString();
                IDataServiceCollection stops = this.GetStopsCollection();
                if (stops != null)
                {
                    int stopsCount = stops.Count;

                    DynamicView dynamicviewTemporaryMetaData = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
                    if (dynamicviewTemporaryMetaData != null)
                    {
                        dynamicviewTemporaryMetaData.ViewObjectType = typeof(GuardTourStop).FullName;
                        dynamicviewTemporaryMetaData.Name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(GuardTourStop), ResourceIds.Type_GuardTourStop);

                    }
                    this._dynamicViewControl = new DynamicViewControl();
                    this._dynamicViewControl.Columns.Clear();

                    _dynamicViewControl.EnableGroupByButton = false;
                    _dynamicViewControl.EnableRefreshButton = true;
                    _dynamicViewControl.EnableFilterByButton = false;
                    _dynamicViewControl.EnableRowDragDrop = false;


                    _dynamicViewControl.Name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(GuardTourStop), "PreviousDoors");
                    // Five columns are shown; CheckInOrder sorts ascending, and StopStatus is the
                    // only column not explicitly set non-editable.
                    List<SelectionColumn> columns = new List<SelectionColumn>();

                    SelectionColumn column = new SelectionColumn(typeof(GuardTourStop), "Name");
                    column.ColumnTitle = "Name";
                    column.Editable = false;
                    columns.Add(column);


                    column = new SelectionColumn(typeof(GuardTourStop), "CheckInOrder");
                    column.Editable = false;
                    column.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(GuardTourStop), "CheckInOrder");
                    column.SortOrder = SelectionColumnSortOrder.Ascending;
                    columns.Add(column);


                    column = new SelectionColumn(typeof(GuardTourStop), "DeviceKey");
                    column.Editable = false;
                    column.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(GuardTourStop), "DeviceKey");
                    columns.Add(column);

                    column = new SelectionColumn(typeof(GuardTourStop), "DeviceType");
                    column.Editable = false;
                    column.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(GuardTourStop), "DeviceType");
                    columns.Add(column);


                    column = new SelectionColumn(typeof(GuardTourStop), "StopStatus");
                    column.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(GuardTourStop), "StopStatus");
                    columns.Add(column);



                    _dynamicViewControl.Columns.Clear();
                    if (columns.Count > 0)
                    {
                        foreach (SelectionColumn sc in columns)
                        {
                            this._dynamicViewControl.Columns.Add(sc);
                        }
                    }
                    this._dynamicViewControl.DataCollection = stops;
                    // Refresh was enabled above and is turned off here; the last assignment is the
                    // one in effect when the grid is shown.
                    _dynamicViewControl.EnableRefreshButton = false;
                    _dynamicViewControl.EnableRecallQueryButton = false;
                    _dynamicViewControl.EnableCardViewButton = false;
                    _dynamicViewControl.EnableExportToExcel = false;
                    _dynamicViewControl.EnablePrintButton = false;
                    _dynamicViewControl.Dock = DockStyle.Fill;
                    _dynamicViewControl.EnableViewButton = false;
                    // The grid fills groupBox1 on the stops tab.
                    this.groupBox1.Controls.Add(_dynamicViewControl);
                }
            }
        }

        /// <summary>
        /// Asks the server for all stops of this tour, fetching only the properties the stop type
        /// marks as user-selectable.
        /// </summary>
        private IDataServiceCollection GetStopsCollection()
        {
            IDataServiceCollection stopCollection;
            CollectionCriteria stopsCriteria = new CollectionCriteria();
            List<string> stopProperties = new List<string>();

            // Resolves the stop type through TypeManager; a null result makes the caller build no
            // grid.
            Type reportType = TypeManager.Instance[typeof(GuardTourStop).FullName];
            if (reportType == null)
            {
                return null;
            }

            // A property is kept once if any UserSelectableAttribute on it holds a value other
            // than False; the Contains check keeps names unique when several such attributes are
            // present.
            foreach (PropertyInfo p in reportType.GetProperties())
            {
                foreach (Attribute attribute in p.GetCustomAttributes(false))
                {
                    UserSelectableAttribute ua = attribute as UserSelectableAttribute;
                    if (ua != null && ua.UserSelectableParam != UserSelectableParams.False && !stopProperties.Contains(p.Name))
                    {
                        stopProperties.Add(p.Name);
                    }
                }
            }

            // Passed with the criteria to FindCollection as a mapping from Enum to string.
            Dictionary<Type, Type> genericTypes = new Dictionary<Type, Type>();
            genericTypes.Add(typeof(Enum), typeof(string));

            CollectionOptions loadOptions = CollectionOptions.DynamicViewFetch;
            stopsCriteria.TypeFullName = typeof(GuardTourStop).FullName;
            // The ? placeholder is bound to this tour's ObjectID from Arguments.
            stopsCriteria.WhereClause = "TourID = ?";
            stopsCriteria.Arguments = new object[] { _guardTour.ObjectID };
            stopsCriteria.CollectionOptions = loadOptions;
            stopsCriteria.Properties = stopProperties.ToArray();

            stopCollection = ClientServerConnection.Instance.FindCollection(stopsCriteria, genericTypes) as IDataServiceCollection;

            return stopCollection;
        }

        #endregion // Methods

        #region Event

        /// <summary>
        /// Undoes every subscription made in InitializeHeaderData; the two communication events are
        /// static, so without removal they would keep calling this form's handlers after it closes.
        /// </summary>
        private void GuardTourDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), OnTourChanged);
            ClientServerConnection.LostServerCommunication -= ClientServerConnection_LostServerCommunication;
            ClientServerConnection.ServerCommunicationRestored -= ClientServerConnection_ServerCommunicationRestored;

            if (_dynamicViewControl != null)
            {
                _dynamicViewControl.Dispose();
                // Cleared so nothing later touches the disposed grid.
                _dynamicViewControl = null;
            }
        }

        private void btnLogMessage_Click(object sender, EventArgs e)
        {
            // Null when the dialog is cancelled or the text is empty, in which case nothing is
            // sent.
            IJournalLog log = CreateLogMessage();

            if (log != null)
            {
                // The PS Journal does not distribute it's own events so we can't count on
                // that mechanism to alert other clients that there is a new log message.
                // Since the DOM determine the filtering for a suscription, we need to create a 
                // dummy notification for the server to pickup and alert the DOM. The DOM 
                // will use the event ServerCore which will in turn alert clients that there 
                // are new log messages.
                ObjectCreatedEventArgs ea = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");
                // Sends the log, a fresh ObjectCreatedEventArgs for JournalLog with a new Guid,
                // and true to the client interface engine's Notify service.
                ServerResult notifyResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { log, ea, true });
            }
        }

        /// <summary>
        /// Gather user input in order to create a log message object.  This will
        /// create a history log tagged with MessageTypeID = 4 which filterable in
        /// CrossFire History Viewer
        /// </summary>
        /// <returns></returns>
        private IJournalLog CreateLogMessage()
        {
            IJournalLog message = null;

            // The dialog receives the tour's name, key and partition with the Normal reason.
            LogMessageForm formLogMessage = new LogMessageForm(this._guardTour.Name, _guardTour.ObjectKey, this._guardTour.PartitionID, LanneDex.CrossFire.Client.ClientComponents.EventUtilities.EventLogMessageReason.Normal);

            // NOTE: if you want to use CrossFire custom log message dialog, 
            // call this from the form you want to use as an owner
            Form activeForm = null;

            // The owner is the application's first open form, which need not be this one; with no
            // open forms the dialog has no owner.
            if (Application.OpenForms.Count > 0)
            {
                activeForm = Application.OpenForms[0];
            }
            DialogResult answer = formLogMessage.ShowDialog(activeForm);
            if (answer == DialogResult.OK)
            {
                // get rid of NewLine character at end of message before saving to database
                string strMessage = string.Empty;
                try
                {
                    // Cuts a trailing newline only. Without one, the full text is kept.
                    strMessage = formLogMessage.Message.EndsWith("\n") ? formLogMessage.Message.Remove(formLogMessage.Message.Length - 1) : formLogMessage.Message;
                }
                catch
                {
                    strMessage = formLogMessage.Message;
                }

                // Only a non-empty message produces a journal object; otherwise the method returns
                // null.
                if (formLogMessage.Message.Length != 0)
                {
                    // The log is stamped with both UTC and local time, names the tour as primary
                    // object and the current operator as secondary, and stores the trimmed text as
                    // the Original message item in HTML format.
                    message = (IJournalLog)ClientServerConnection.Instance.CreateObject(typeof(JournalLog));
                    message.AppName = this.GetType().Namespace;
                    message.MessageType = JournalLogMessageTypes.LogMessageEvent.ToString();
                    message.MessageTypeId = (int)JournalLogMessageTypes.LogMessageEvent;
                    message.MessageUTC = DateTime.UtcNow;
                    message.MessageDateTime = DateTime.Now;
                    message.PrimaryObjectName = _guardTour.Name;
                    message.PrimaryObjectKey = _guardTour.ObjectKey;
                    message.SecondaryObjectName = ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name;
                    message.SecondaryObjectKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;
                    message.AddMessageItem(JournalXmlTagLogMessage.Original.ToString(), strMessage);
                    message.FormatType = FormatTypes.Html;
                }
            }
            return message;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes sender is a TabControl; the handler is only wired to tabControl1.
            int selectedTabPageIndex = (sender as TabControl).SelectedIndex;
            // Either branch reloads from the server on every selection; other indexes do nothing.
            if (selectedTabPageIndex == (int)GuardTourDetailTabPages.stopsTab)
            {
                DisplayTourStops();
            }
            else if (selectedTabPageIndex == (int)GuardTourDetailTabPages.DocumentsTab)
            {
                LoadDocuments();
            }
        }

        private void LoadDocuments()
        {
            // Cleared first so the grid shows only the latest query; without the documents
            // privilege it stays empty.
            dgvDocuments.Rows.Clear();
            if (this._hasPrivDocuments)
            {
                string whereClause = "TourID = ?";
                object[] whereArgs = new object[] { this._guardTour.ObjectID };
                // Stays disabled unless the query returns at least one item.
                btnDisplayDoc.Enabled = false;
                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(GuardTourDocumentPair), whereClause, whereArgs) as IDataServiceCollection;
                if (collection != null)
                {
                    foreach (DataServiceObject dso in collection)
                    {
                        // Objects that are not pairs or are marked for deletion are skipped,
                        // though collection.Count below still counts them.
                        if (dso is IGuardTourDocumentPair && !dso.MarkForDeletion)
                        {
                            IGuardTourDocumentPair pair = (IGuardTourDocumentPair)dso;
                            int rowIndex = dgvDocuments.Rows.Add();
                            DataGridViewRow row = dgvDocuments.Rows[rowIndex];

                            FillGridFromDocument(row, pair);
                        }
                    }

                    // Select the first row and disable the document view button if there is no documents, else enable it
                    if (collection.Count > 0)
                    {
                        btnDisplayDoc.Enabled = true;
                        dgvDocuments.Rows[0].Selected = true;
                        // The last row is removed only when its index exceeds collection.Count,
                        // that is when the grid holds at least two more rows than the collection
                        // has items.
                        int rowToDelete = dgvDocuments.Rows.Count - 1;
                        if (rowToDelete > collection.Count)
                        {
                            DataGridViewRow row = dgvDocuments.Rows[rowToDelete];
                            dgvDocuments.Rows.Remove(row); //Remove blank last row
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills one row; any exception stops filling and leaves the remaining cells as they are.
        /// </summary>
        private void FillGridFromDocument(DataGridViewRow row, IGuardTourDocumentPair pair)
        {
            IDocuments doc = null;
            try
            {
                // The pair rides on the row so btnDisplayDoc_Click can get back to its document.
                row.Tag = pair;
                row.Cells[DOCUMENT_COLUMN_DESCRIPTION].ReadOnly = true;
                doc = pair.Document;
                // Without a document object the name shows the NoPrivilege resource text and
                // origin and description stay empty.
                string docName = Properties.Resources.NoPrivilege;
                if (doc != null)
                {
                    docName = doc.Name;
                    // On a partitioned system the partition is appended, e.g. "Site map" in
                    // partition "East" shows "Site map [East]".
                    if (!string.IsNullOrEmpty(doc.Name) && Utility.IsPartitionedSystem())
                    {
                        string partitionName = Utility.GetPartitionName(doc.PartitionID);
                        docName = string.Format(@"{0} [{1}]", docName, partitionName);
                    }
                    if (doc.State == ObjectState.MarkedForDeletion)
                    {
                        // A deleted document shows a blank name while its origin and description
                        // are still filled.
                        docName = "";
                    }
                    row.Cells[DOCUMENT_COLUMN_ORIGIN].Value = doc.ContentOrigin;
                    row.Cells[DOCUMENT_COLUMN_DESCRIPTION].Value = doc.Description;
                }
                row.Cells[DOCUMENT_COLUMN_NAME].Value = docName;
            }
            catch (Exception)
            {
            }
        }

        private void btnDisplayDoc_Click(object sender, EventArgs e)
        {
            // Uses the first selected row; MultiSelect is off, so at most one row is selected.
            if (this.dgvDocuments.SelectedRows.Count > 0)
            {
                IGuardTourDocumentPair pair = this.dgvDocuments.SelectedRows[0].Tag as IGuardTourDocumentPair;
                // Needs a loaded document and a positive DocumentID; the key is built from the
                // Documents type and that ID.
                if (pair != null && pair.Document != null && pair.DocumentID > 0)
                {
                    ObjectKey key = new ObjectKey(typeof(Documents), pair.DocumentID);
                    EventUtilities.DisplayDocument(key);
                }
            }
        }

        #endregion // Event
    }
}
