/*
 * Shows the documents linked to one record in a grid, with a browser pane that previews the
 * selected document. Rows are filled from the IDocumentOwnerPair items in DataObject.Container by
 * Reset. The add buttons create a new pair, put it in that container and add its row. Removing a
 * row only flags its pair with MarkForDeletion. A pair that is a DocumentBase counts as private:
 * its name and description can be edited and its content comes from a local file. Any other pair
 * is shared, read-only, and points at an existing document chosen in a picker.
 * UpdateDocumentsFromGrid copies grid edits back into the documents before imports, popups and
 * saving.
 */
namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class DocumentListControl : UserControl, ICrossfireUserControl
    {
        #region Members

        /// <summary>
        /// Filter index for the import file dialog, shared by every instance of this control.
        /// importDocumentFile_FileOk stores the user's last choice here, and new documents start
        /// from it.
        /// </summary>
        public static int FilterIndex = 1;

        /// <summary>
        /// These four names must match the Name values given to the grid columns in
        /// InitializeComponent, because cells and columns are looked up by these strings.
        /// </summary>
        private const string DOCUMENT_COLUMN_NAME = "columnDocumentName";
        private const string DOCUMENT_COLUMN_ORIGIN = "columnDocumentOrigin";
        private const string DOCUMENT_COLUMN_SELECTION = "columnDocumentSelection";
        private const string DOCUMENT_COLUMN_DESCRIPTION = "columnDocumentDescription";
        /// <summary>
        /// Limits how many rows Reset loads: rows are added only while the grid has at most 4, so
        /// at most 5 appear.
        /// </summary>
        private int _maxRowCount = 5;

        #endregion

        #region Constructor

        public DocumentListControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        private string _privateDocumentTypeName;
        private string _sharedDocumentTypeName;
        /// <summary>
        /// Number of rows that hold documents, kept by hand: OnAddDocument and Reset add to it and
        /// buttonRemoveDocument_Click takes from it. MaxDocCount is checked against this value, and
        /// so are the view and popup guards.
        /// </summary>
        private int _countDocuments;

        /// <summary>
        /// Set the maximum number of documents (both private and public) that
        /// can be attached to a single record that is managed by this control.
        /// (value=0 disables this maximum). Affects Add and Remove buttons.
        /// </summary>
        [Browsable(true)]
        public int MaxDocCount { get; set; }

        /// <summary>
        /// Separated viewable attribute.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowPrivateDocuments
        {
            get
            {
                // True only when PrivateDocumentTypeName resolved to a type. UpdateState uses this
                // to show or hide the private add button.
                return this.PrivateDocumentType != null;
            }
        }

        /// <summary>
        /// Separated viewable attribute.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowSharedDocuments
        {
            get
            {
                return this.SharedDocumentType != null;
            }
        }

        /// <summary>
        /// Set the type, by name, of documents that can be created and managed.
        /// </summary>
        [Browsable(true)]
        public string PrivateDocumentTypeName
        {
            get { return _privateDocumentTypeName; }
            set
            {
                _privateDocumentTypeName = value;
                // The type is looked up again each time the name is set, so the name and
                // PrivateDocumentType always change together.
                PrivateDocumentType = DataUtilities.FindTypeByName(value);
            }
        }

        /// <summary>
        /// Gets the type of the private documents.
        /// </summary>
        /// <value>
        /// The type of the private documents.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type PrivateDocumentType { get; private set; }

        /// <summary>
        /// Set the shared type, by name, of documents that can be selected.
        /// </summary>
        [Browsable(true)]
        public string SharedDocumentTypeName
        {
            get { return _sharedDocumentTypeName; }
            set
            {
                _sharedDocumentTypeName = value;
                // Works like PrivateDocumentTypeName; AllowSharedDocuments depends on this lookup
                // returning a type.
                SharedDocumentType = DataUtilities.FindTypeByName(value);
            }
        }

        /// <summary>
        /// Gets the type of the shared documents.
        /// </summary>
        /// <value>
        /// The type of the shared documents.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type SharedDocumentType { get; private set; }
        #endregion

        #region Event Handlers

        private void buttonAddPrivateDocument_Click(object sender, System.EventArgs e)
        {
            // The pair type passed here decides the row's scope: a DocumentBase instance becomes a
            // private row.
            this.OnAddDocument(this.PrivateDocumentType);
        }

        private void buttonAddSharedDocument_Click(object sender, System.EventArgs e)
        {
            this.OnAddDocument(this.SharedDocumentType);
        }

        private void gridDocuments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on a data row (RowIndex >= 0) in the selection button column count.
            // Given the column order set in InitializeComponent, that is column index 2.
            if (e.ColumnIndex > 0 && gridDocuments.Columns[e.ColumnIndex].Name.Equals(DOCUMENT_COLUMN_SELECTION) && e.RowIndex >= 0)
            {
                IDocumentOwnerPair documentPair = gridDocuments.Rows[e.RowIndex].Tag as IDocumentOwnerPair;

                bool success = true;
                // Commits pending edits before the row is refilled at the end.
                // FillGridFromDocument overwrites the name and description cells, so uncommitted
                // text would otherwise be lost.
                UpdateDocumentsFromGrid();

                switch (GetDocumentScope(gridDocuments.Rows[e.RowIndex]))
                {
                    case DocumentScope.DocumentPrivate:
                        success = ImportContentFromFile(documentPair);
                        break;
                    case DocumentScope.DocumntShared:
                        // A shared row whose Tag was cleared, such as a document the user may not
                        // read, gives a null pair. It is skipped and not refilled.
                        success = documentPair != null;
                        if (success)
                        {
                            SelectSharedDocument(documentPair);
                        }
                        break;
                    default:
                        break;
                }

                // Import returns false when the chosen file is too large. The row then keeps its
                // old content. A cancelled dialog still counts as success, and the row is refilled
                // without change.
                if (success)
                {
                    FillGridFromDocument(gridDocuments.Rows[e.RowIndex], documentPair);
                }
            }
            UpdateState();
        }

        private void buttonRemoveDocument_Click(object sender, EventArgs e)
        {
            // Collects rows that are fully selected and rows that hold selected cells, and Union
            // removes the duplicates. The indices are turned into row objects by ToArray before
            // any row is removed, so the removals cannot move an index that is still waiting to be
            // resolved.
            DataGridViewRow[] selectedRows = gridDocuments.SelectedRows.OfType<DataGridViewRow>().Select(row => row.Index)
                .Union(gridDocuments.SelectedCells.OfType<DataGridViewCell>().Select(cell => cell.RowIndex)).OrderByDescending(rowIndex => rowIndex).Select(index => gridDocuments.Rows[index]).ToArray();

            foreach (DataGridViewRow row in selectedRows)
            {
                IDocumentOwnerPair pair = row.Tag as IDocumentOwnerPair;

                // Rows without a pair, such as those for documents the user may not read, stay in
                // the grid and are not counted down.
                if (pair != null)
                {
                    // The pair stays in the container and is only flagged. Reset skips flagged
                    // items, so the document disappears from the list on the next reload.
                    pair.MarkForDeletion = true;
                    gridDocuments.Rows.Remove(row);
                    _countDocuments--;
                    ClearViewer();
                }
            }
            UpdateState();
        }

        private void buttonViewDocument_Click(object sender, EventArgs e)
        {
            // Loads the selected row's document into the preview pane, using the URL the document
            // object builds for itself.
            if (_countDocuments > 0)
            {

                IDocumentOwnerPair documentPair = gridDocuments.SelectedCells[0].OwningRow.Tag as IDocumentOwnerPair;

                if (documentPair != null && documentPair.Document != null)
                {
                    webBrowser.NavigateToUri(documentPair.Document.CreateBrowsableURL(), true);
                }
            }
        }

        private void buttonPopupDocument_Click(object sender, EventArgs e)
        {
            // Grid edits are copied into the documents first, so the copy sent to the popup has
            // the current name and description.
            UpdateDocumentsFromGrid();

            if (_countDocuments > 0)
            {
                IDocumentOwnerPair documentPair = GetSelectedDocument();
                if (documentPair is null || documentPair.Document is null)
                {
                    return;
                }

                ObjectKey documentKey = new ObjectKey(documentPair.GetType(), documentPair.DocumentID);

                // The popup works through the registered Documents component. A new Documents
                // object is created on the server connection, and the selected document is copied
                // into it. That copy is added to the component's DataObjects, and then the popup
                // verb runs. If no such component is registered, nothing happens.
                IClientComponent documentsListControlComponent = ClientComponentsManager.GetComponent(typeof(Documents));

                if (documentsListControlComponent != null)
                {
                    IDocuments document = ClientServerConnection.Instance.CreateObject(typeof(Documents)) as IDocuments;

                    GetSelectedDocument().Document.CopyTo(document);
                    document.Name = GetSelectedDocument().Document.Name;
                    documentsListControlComponent.DataObjects.Add(document);
                    documentsListControlComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
                }
            }
        }

        /// <summary>
        /// Update the state in response to a selection change event.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void gridDocuments_SelectionChanged(object sender, EventArgs e)
        {
            // Empties the preview so it never shows a document from the previous selection.
            ClearViewer();
            UpdateState();
        }

        private void gridDocuments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only description edits are written through at once. Name edits reach the document
            // later, through UpdateDocumentsFromGrid.
            if (gridDocuments.Columns[e.ColumnIndex].Name.Equals(DOCUMENT_COLUMN_DESCRIPTION))
            {
                IDocumentOwnerPair documentPair = gridDocuments.Rows[e.RowIndex].Tag as IDocumentOwnerPair;

                if (documentPair != null)
                {
                    IDocuments document = null;

                    document = documentPair.Document;

                    if (document != null)
                    {
                        // The description is assigned only when the text really differs.
                        // string.Compare treats two nulls as equal, so clearing an already empty
                        // description changes nothing.
                        if (string.Compare(document.Description, (string)gridDocuments.Rows[e.RowIndex].Cells[DOCUMENT_COLUMN_DESCRIPTION].Value) != 0)
                        {
                            document.Description = (string)gridDocuments.Rows[e.RowIndex].Cells[DOCUMENT_COLUMN_DESCRIPTION].Value;
                        }
                    }
                }
            }
        }

        private void gridDocuments_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            UpdateState();
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Return the currently selected document in the control.
        /// </summary>
        /// <returns>The selected document or null.</returns>
        private IDocumentOwnerPair GetSelectedDocument()
        {
            // Returns the pair of the row that holds the first selected cell. It is null when
            // nothing is selected or when that row's Tag holds no pair.
            if (gridDocuments.SelectedCells.Count < 1)
            {
                return null;
            }
            return gridDocuments.SelectedCells[0].OwningRow.Tag as IDocumentOwnerPair;
        }

        /// <summary>
        /// Add a new document, either public or private.
        /// </summary>
        /// <param name="documentPairType">The type of document to add (see PrivateDocumentType and
        /// SharedDocumentType properties).</param>
        private void OnAddDocument(Type documentPairType)
        {
            // A MaxDocCount of 0 means no limit. With MaxDocCount 3 and three rows, 3 < 3 is false
            // and nothing is added.
            if (this.MaxDocCount == 0 || this._countDocuments < this.MaxDocCount)
            {
                // The row is added first and filled only if the server returns an
                // IDocumentOwnerPair.
                int newRowIndex = gridDocuments.Rows.Add();
                IDocumentOwnerPair newDocumentPair = ClientServerConnection.Instance.CreateObject(documentPairType) as IDocumentOwnerPair;

                if (newDocumentPair != null)
                {
                    FillGridFromDocument(gridDocuments.Rows[newRowIndex], newDocumentPair);
                    // Adding the pair to the owner's container lets Reset and the save path see
                    // the new document.
                    this.DataObject.Container.Add(newDocumentPair);
                    _countDocuments++;
                    UpdateState();
                }
            }
        }

        private DocumentScope GetDocumentScope(DataGridViewRow row)
        {
            return GetDocumentScope(row.Tag as IDocumentOwnerPair);
        }

        private DocumentScope GetDocumentScope(IDocumentOwnerPair documentLink)
        {
            // Only DocumentBase instances are private. Every other value, null included, is
            // treated as shared.
            if (documentLink is DocumentBase)
            {
                return DocumentScope.DocumentPrivate;
            }
            return DocumentScope.DocumntShared;
        }
        
        
        /// <summary>
        /// Update the state of the complete control.  The state is affected by three criteria: the
        /// state of associated record (owner), the total available documents, and the current
        /// selection.  Changes to any affects the overall state and must be addressed by this method.
        /// </summary>
        private void UpdateState()
        {
            // Reads the owner's Template property, so DataObject must be set with that property
            // before this runs.
            bool isOwnerTemplate = (bool)this.DataObject.Property["Template"]; // Cannot create new private documentManager for templates.
            // Same capacity rule as OnAddDocument: with MaxDocCount 0 this is always true.
            bool isCapacity = (this.MaxDocCount == 0 || this._countDocuments < this.MaxDocCount); // Documents within capacity.
            this.buttonRemoveDocument.Enabled = (this._countDocuments > 0);
            this.buttonAddSharedDocument.Visible = this.AllowSharedDocuments;
            this.buttonPrivateAddDocument.Visible = this.AllowPrivateDocuments;
            this.buttonPrivateAddDocument.Enabled = !isOwnerTemplate && isCapacity;
            this.buttonAddSharedDocument.Enabled = isCapacity;

            // The view, popup and remove buttons follow the current selection, so they are
            // disabled when no row with a readable document is selected.
            IDocumentOwnerPair documentPair = GetSelectedDocument();
            this.buttonViewDocument.Enabled = documentPair != null;
            this.buttonPopupDocument.Enabled = documentPair != null;
            this.buttonRemoveDocument.Enabled = documentPair != null;
        }

        /// <summary>
        /// Remove the viewer's content.
        /// </summary>
        private void ClearViewer()
        {
            // Clears the preview pane. It runs after every change to content or selection, so old
            // content is never left on view.
            this.webBrowser.NavigateToUri(null, false);
        }

        /// <summary>
        /// Sets up the grid for full-row, single selection, and starts editing as soon as a cell is
        /// entered.
        /// </summary>
        private void SetupDocumentDataGridView()
        {
            gridDocuments.EditMode = DataGridViewEditMode.EditOnEnter;
            gridDocuments.AllowUserToResizeColumns = false;
            gridDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridDocuments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDocuments.MultiSelect = false;
        }

        /// <summary>
        /// Ask the user to choose a shared document.
        /// </summary>
        /// <param name="documentPair">The document-owner pair whose shared document is chosen.</param>
        private void SelectSharedDocument(IDocumentOwnerPair documentPair)
        {
            // The picker is limited to the pair's DocumentType. Only an OK with a chosen object
            // changes DocumentKey; a cancel leaves the pair unchanged.
            using (ObjectSelectionControlForm picker = new ObjectSelectionControlForm(documentPair.DocumentType, false))
            {
                if (picker.ShowDialog() == DialogResult.OK && picker.SelectedObject != null)
                {
                    documentPair.DocumentKey = picker.SelectedObject;
                    ClearViewer();
                }
            }
        }

        /// <summary>
        /// Ask the user to select the source of the document content.
        /// </summary>
        /// <param name="documentPair">The private document-owner pair to resolve.</param>
        private bool ImportContentFromFile(IDocumentOwnerPair documentPair)
        {
            bool importSuccessfull = true;
            // New documents open the dialog on the last filter used. Existing ones open on the
            // filter that matches their current file's extension.
            if (documentPair.Document.State == ObjectState.New)
            {
                importDocumentFile.FilterIndex = FilterIndex;
            }
            else
            {
                importDocumentFile.FilterIndex = GetFilterIndexFromFileName(documentPair.Document);
            }
            if (importDocumentFile.ShowDialog() == DialogResult.OK)
            {
                FileInfo finfo = new FileInfo(importDocumentFile.FileName);
                if (finfo != null)
                {
                    // Files over 500 * 1024 = 512000 bytes are refused. A 600 KB file shows the
                    // error and returns false, so the caller does not refill the row.
                    if (finfo.Length > 500 * 1024)
                    {
                        MessageBox.Show(this, String.Format(Resources.DocumentTooBig, importDocumentFile.FileName, 500), Resources.DocumentNotImported, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        importSuccessfull = false;
                    }
                    else
                    {
                        // Checked before the import, so it compares against the origin the
                        // document had before this file. A name that was blank, or that only
                        // copied the old origin, is replaced by the new origin. A name the user
                        // typed is kept.
                        bool documentNameEqualsOrign = documentPair.Document.Name == documentPair.Document.ContentOrigin || String.IsNullOrWhiteSpace(documentPair.Document.Name);                        
                        documentPair.Document.ImportDocumentContent(importDocumentFile.FileName);
                        if (documentNameEqualsOrign)
                        {
                            documentPair.Document.Name = documentPair.Document.ContentOrigin;
                        }

                        this.ClearViewer();
                    }
                    finfo = null;
                }
            }
            return importSuccessfull;
        }

        private int GetFilterIndexFromFileName(IDocuments iDocuments)
        {
            // Maps the current file's extension to a dialog filter, ignoring case. "report.pdf"
            // gives ".PDF" and filter 1, "scan.png" gives filter 2, "notes.docx" goes to default
            // 3. A file with no extension keeps the shared FilterIndex.
            int returnValue = FilterIndex;
            string myExtension = "";
            myExtension = Path.GetExtension(iDocuments.DocumentFile).ToUpper();
            if (!String.IsNullOrEmpty(myExtension))
            {
                switch (myExtension)
                {
                    case ".PDF":
                    case ".TXT":
                        returnValue = 1;
                        break;
                    case ".JPG":
                    case ".BMP":
                    case ".GIF":
                    case ".PNG":
                        returnValue = 2;
                        break;
                    default:
                        returnValue = 3;
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Copy the current contents of the grid's description cells to the document's cache.
        /// </summary>
        private void UpdateDocumentsFromGrid()
        {
            // EndEdit commits the cell being edited, so the loop below reads its latest text.
            gridDocuments.EndEdit();

            foreach (DataGridViewRow row in gridDocuments.Rows)
            {
                IDocumentOwnerPair pair = row.Tag as IDocumentOwnerPair;

                // Only private documents are written back. Shared rows are read-only and their
                // documents are not changed here.
                if (pair != null && GetDocumentScope(pair) == DocumentScope.DocumentPrivate)
                {
                    IDocuments document = pair.Document;

                    document.Description = (string)row.Cells[DOCUMENT_COLUMN_DESCRIPTION].Value;
                    document.Name = (string)row.Cells[DOCUMENT_COLUMN_NAME].Value;

                    // A blank name falls back to the content origin, so a saved private document
                    // always carries the origin's name at least.
                    if (String.IsNullOrWhiteSpace(document.Name))
                    {
                        document.Name = document.ContentOrigin;
                    }
                }
            }
        }

        /// <summary>
        /// Fill columns with the contents of a document.
        /// </summary>
        /// <param name="row">The row on which to fill the columns.</param>
        /// <param name="pair">The document-owner pair to populate.</param>
        private void FillGridFromDocument(DataGridViewRow row, IDocumentOwnerPair pair)
        {
            IDocuments documentReference = null;
            try
            {
                // The Tag must be set first: GetDocumentScope(row) reads the pair from it.
                row.Tag = pair;

                DocumentScope scope = GetDocumentScope(row);

                switch (scope)
                {
                    case DocumentScope.DocumentPrivate:
                        row.Cells[DOCUMENT_COLUMN_SELECTION].Value = Resources.DocumentImportFile;
                        row.Cells[DOCUMENT_COLUMN_NAME].ReadOnly = false;
                        row.Cells[DOCUMENT_COLUMN_DESCRIPTION].ReadOnly = false;
                        break;
                    case DocumentScope.DocumntShared:
                        row.Cells[DOCUMENT_COLUMN_SELECTION].Value = Resources.DocumentSelect;
                        row.Cells[DOCUMENT_COLUMN_NAME].ReadOnly = true;
                        row.Cells[DOCUMENT_COLUMN_DESCRIPTION].ReadOnly = true;
                        break;
                    default:
                        break;
                }

                documentReference = pair.Document;

                if (documentReference != null)
                {
                    string docName = documentReference.Name;

                    // Shared documents on a partitioned system show the partition name after the
                    // document name. For example, "Manual" in partition "North" becomes "Manual
                    // [North]".
                    if (!String.IsNullOrEmpty(documentReference.Name) && scope == DocumentScope.DocumntShared)
                    {
                        if (Utility.IsPartitionedSystem())
                        {
                            string partitionName = Utility.GetPartitionName(documentReference.PartitionID);
                            docName = String.Format("{0} [{1}]", docName, partitionName);
                        }
                    }
                    else if (documentReference.State == ObjectState.New && String.IsNullOrEmpty(docName))
                    {
                        docName = documentReference.ContentOrigin;
                    }

                    row.Cells[DOCUMENT_COLUMN_NAME].Value = docName;
                    row.Cells[DOCUMENT_COLUMN_ORIGIN].Value = documentReference.ContentOrigin;
                    row.Cells[DOCUMENT_COLUMN_DESCRIPTION].Value = documentReference.Description;
                }
                else
                {
                    string noDocumentPrivilegeString = CoreUtilities.GetTranslatedStringFromResourceId(typeof(AlertPriority), "NoPrivilege");

                    // User does not have the privilege to view the document === treat it as not found.
                    row.Cells[DOCUMENT_COLUMN_NAME].Value = noDocumentPrivilegeString;
                    // With the Tag cleared, later handlers find no pair, so this row cannot be
                    // removed, viewed or written back.
                    row.Tag = null;
                }
            }
            catch (Exception)
            {
            }
        }

        private void importDocumentFile_FileOk(object sender, CancelEventArgs e)
        {
            // Runs when the user confirms a file. It saves the chosen filter for later imports in
            // every instance.
            DocumentListControl.FilterIndex = importDocumentFile.FilterIndex;
        }

        #endregion

        #region ICrossfireUserControl
        /// <summary>
        /// Copies grid edits into the documents before the owner saves, and always allows the save
        /// to go on.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            UpdateDocumentsFromGrid();
            return true;
        }

        /// <summary>
        /// Reloads the grid from DataObject, so DataObject must be assigned before this is called.
        /// </summary>
        void ICrossfireUserControl.Initialized()
        {
            this.Reset();
        }

        ErrorProvider ICrossfireUserControl.FormErrorProvider { get; set; }
        void ICrossfireUserControl.Cancel()
        {
        }

        HelpProvider ICrossfireUserControl.FormHelpProvider { get; set; }
        ToolTip ICrossfireUserControl.FormToolTip { get; set; }
        #endregion

        #region IClientUserControl
        public IDataServiceObject DataObject { get; set; }
        public bool IsChanged { get; private set; }

        /// <summary>
        /// Rebuilds the grid from the owner's container. The count starts again at 0, flagged items
        /// are skipped, and no more than _maxRowCount rows are loaded. The first row is then
        /// selected and the button states are refreshed.
        /// </summary>
        public void Reset()
        {
            this._countDocuments = 0;
            this.gridDocuments.Rows.Clear();
            this.ClearViewer();

            foreach (IDataServiceObject item in DataObject.Container)
            {
                // The row limit is checked before the other conditions. Once 5 rows exist, no
                // later item is loaded or counted, even one that is not flagged.
                if ((this.gridDocuments.Rows.Count <= this._maxRowCount - 1) && (item is IDocumentOwnerPair) && !item.MarkForDeletion)
                {
                    IDocumentOwnerPair pair = (IDocumentOwnerPair)item;
                    int index = this.gridDocuments.Rows.Add();
                    DataGridViewRow row = this.gridDocuments.Rows[index];
                    this.FillGridFromDocument(row, pair);
                    this._countDocuments++; // Don't use this.ListDocuments.Items.Count; includes hidden rows that are invalidated.
                }
            }

            if (_countDocuments > 0)
            {
                this.gridDocuments.Rows[0].Selected = true;
            }
            this.UpdateState();

            // reset flags for Incremental save
            this.gridDocuments.ControlChanged = false;
            // The flags are cleared last, so filling the grid is not recorded as a user change.
            this.IsChanged = false;
        }
        #endregion

        #region Windows Forms Designer generated code

        private IContainer components;
        private SplitContainer splitContainer;
        private ToolStrip toolStripDocuments;
        private ToolStripButton buttonPrivateAddDocument;
        private ToolStripButton buttonAddSharedDocument;
        private ToolStripButton buttonRemoveDocument;
        private ToolStripButton buttonViewDocument;
        private DataGridView gridDocuments;
        private WebBrowser webBrowser;
        private OpenFileDialog importDocumentFile;
        private ToolStripButton buttonPopupDocument;
        private DataGridViewTextBoxColumn columnDocumentName;
        private DataGridViewTextBoxColumn columnDocumentOrigin;
        private DataGridViewButtonColumn columnDocumentSelection;
        private DataGridViewTextBoxColumn columnDocumentDescription;

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code		

        /// <summary>
        /// Builds the layout: the toolbar and grid go in the top panel and the browser in the
        /// bottom one. The columns are added in the order name, origin, selection, description.
        /// This wires each button's Click and the grid's CellContentClick, CellEnter and
        /// CellValueChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DocumentListControl));
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            this.splitContainer = new SplitContainer();
            this.toolStripDocuments = new ToolStrip();
            this.buttonPrivateAddDocument = new ToolStripButton();
            this.buttonAddSharedDocument = new ToolStripButton();
            this.buttonRemoveDocument = new ToolStripButton();
            this.buttonViewDocument = new ToolStripButton();
            this.buttonPopupDocument = new ToolStripButton();
            this.gridDocuments = new DataGridView();
            this.webBrowser = new WebBrowser();
            this.importDocumentFile = new OpenFileDialog();
            this.columnDocumentName = new DataGridViewTextBoxColumn();
            this.columnDocumentOrigin = new DataGridViewTextBoxColumn();
            this.columnDocumentSelection = new DataGridViewButtonColumn();
            this.columnDocumentDescription = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStripDocuments.SuspendLayout();
            ((ISupportInitialize)(this.gridDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.toolStripDocuments);
            this.splitContainer.Panel1.Controls.Add(this.gridDocuments);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.webBrowser);
            // 
            // toolStripDocuments
            // 
            this.toolStripDocuments.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripDocuments.Items.AddRange(new ToolStripItem[] {
                this.buttonPrivateAddDocument,
                this.buttonAddSharedDocument,
                this.buttonRemoveDocument,
                this.buttonViewDocument,
                this.buttonPopupDocument});
            resources.ApplyResources(this.toolStripDocuments, "toolStripDocuments");
            this.toolStripDocuments.Name = "toolStripDocuments";
            // 
            // buttonPrivateAddDocument
            // 
            this.buttonPrivateAddDocument.Image = Resources.Add;
            resources.ApplyResources(this.buttonPrivateAddDocument, "buttonPrivateAddDocument");
            this.buttonPrivateAddDocument.Name = "buttonPrivateAddDocument";
            this.buttonPrivateAddDocument.Click += new EventHandler(this.buttonAddPrivateDocument_Click);
            // 
            // buttonAddSharedDocument
            // 
            this.buttonAddSharedDocument.Image = Resources.Add;
            resources.ApplyResources(this.buttonAddSharedDocument, "buttonAddSharedDocument");
            this.buttonAddSharedDocument.Name = "buttonAddSharedDocument";
            this.buttonAddSharedDocument.Click += new EventHandler(this.buttonAddSharedDocument_Click);
            // 
            // buttonRemoveDocument
            // 
            this.buttonRemoveDocument.Image = Resources.Remove;
            resources.ApplyResources(this.buttonRemoveDocument, "buttonRemoveDocument");
            this.buttonRemoveDocument.Name = "buttonRemoveDocument";
            this.buttonRemoveDocument.Click += new EventHandler(this.buttonRemoveDocument_Click);
            // 
            // buttonViewDocument
            // 
            resources.ApplyResources(this.buttonViewDocument, "buttonViewDocument");
            this.buttonViewDocument.Name = "buttonViewDocument";
            this.buttonViewDocument.Click += new EventHandler(this.buttonViewDocument_Click);
            // 
            // buttonPopupDocument
            // 
            resources.ApplyResources(this.buttonPopupDocument, "buttonPopupDocument");
            this.buttonPopupDocument.Name = "buttonPopupDocument";
            this.buttonPopupDocument.Click += new EventHandler(this.buttonPopupDocument_Click);
            // 
            // gridDocuments
            // 
            this.gridDocuments.AllowUserToAddRows = false;
            this.gridDocuments.AllowUserToCleanCell = false;
            this.gridDocuments.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.gridDocuments, "gridDocuments");
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.gridDocuments.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.gridDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridDocuments.Columns.AddRange(new DataGridViewColumn[] {
                this.columnDocumentName,
                this.columnDocumentOrigin,
                this.columnDocumentSelection,
                this.columnDocumentDescription});
            this.gridDocuments.ControlChanged = true;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.gridDocuments.DefaultCellStyle = defaultCellStyle;
            this.gridDocuments.MultiSelect = false;
            this.gridDocuments.Name = "gridDocuments";
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersCellStyle.BackColor = SystemColors.Control;
            rowHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowHeadersCellStyle.ForeColor = SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.gridDocuments.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.gridDocuments.CellContentClick += new DataGridViewCellEventHandler(this.gridDocuments_CellContentClick);
            this.gridDocuments.CellEnter += new DataGridViewCellEventHandler(this.gridDocuments_CellEnter);
            this.gridDocuments.CellValueChanged += new DataGridViewCellEventHandler(this.gridDocuments_CellValueChanged);
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // importDocumentFile
            // 
            this.importDocumentFile.DefaultExt = "pdf";
            resources.ApplyResources(this.importDocumentFile, "importDocumentFile");
            // 
            // columnDocumentName
            // 
            resources.ApplyResources(this.columnDocumentName, "columnDocumentName");
            this.columnDocumentName.MaxInputLength = 100;
            this.columnDocumentName.Name = "columnDocumentName";
            this.columnDocumentName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // columnDocumentOrigin
            // 
            resources.ApplyResources(this.columnDocumentOrigin, "columnDocumentOrigin");
            this.columnDocumentOrigin.Name = "columnDocumentOrigin";
            this.columnDocumentOrigin.ReadOnly = true;
            this.columnDocumentOrigin.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // columnDocumentSelection
            // 
            resources.ApplyResources(this.columnDocumentSelection, "columnDocumentSelection");
            this.columnDocumentSelection.Name = "columnDocumentSelection";
            this.columnDocumentSelection.Resizable = DataGridViewTriState.True;
            this.columnDocumentSelection.Text = "";
            // 
            // columnDocumentDescription
            // 
            resources.ApplyResources(this.columnDocumentDescription, "columnDocumentDescription");
            this.columnDocumentDescription.MaxInputLength = 500;
            this.columnDocumentDescription.Name = "columnDocumentDescription";
            this.columnDocumentDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // DocumentListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "DocumentListControl";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.toolStripDocuments.ResumeLayout(false);
            this.toolStripDocuments.PerformLayout();
            ((ISupportInitialize)(this.gridDocuments)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Scope of a row, taken from its pair: DocumentBase pairs are private, and all other pairs
        /// are shared.
        /// </summary>
        private enum DocumentScope
        {
            DocumentPrivate,
            DocumntShared
        }

        #endregion
        #endregion
    }
}
