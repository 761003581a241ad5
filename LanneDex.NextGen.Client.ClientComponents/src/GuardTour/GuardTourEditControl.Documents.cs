/*
 * Runs the documentation tab of the guard tour editor: a grid in which each row carries an
 * IGuardTourDocumentPair in its Tag, backed by the link objects held in
 * _guardTourObject.Container. InitializeDocuments rebuilds the grid from the container. The add
 * paths create a new link through ClientServerConnection, fill a row from it and put it in the
 * container. Removal flags the link for deletion and drops its row. _countDocuments,
 * _maxDocumentsPerParentRecord and the privilege flags together decide which toolstrip buttons are
 * enabled in UpdateDocumentTabAddRemoveButtons. SetupDocumentDataGridView attaches the grid and
 * button handlers. ComboBoxItem pairs display text with an arbitrary value.
 */
namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// Summary description for GuardTourEditControl.
    /// </summary>
    public partial class GuardTourEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl, ISupportedCommonTabs
    {
        enum GuardTourTabPages
        {
            stopsTab,
            generalTab,
            notificationTab,
            guardsTab,
            messagesTab,
            documentationTab,
            stateTab
        };

        /// <summary>
        /// Decides how a row's selection cell behaves: private rows import file content into the
        /// document, and shared rows pick an existing document through a selection dialog.
        /// </summary>
        private enum DocumentScope
        {
            DocumentPrivate,
            DocumentShared
        }

        #region protected Variables

        private delegate void FinishLoadingDelegate();

        private static string _baseMessageWhereClause = "Template = 0";
        /// <summary>
        /// Built once at type initialisation. It restricts rows to Template = 0 and to the
        /// GroupType equal to the full type name of PredefinedMessage.
        /// </summary>
        private static string _baseMessageGroupWhereClause = string.Format("Template = 0 and GroupType =  '{0}'", typeof(PredefinedMessage).FullName);
        #endregion protected Variables

        /// <summary>
        /// Named "GuardTourEditor", so its level can be set from the application configuration like
        /// any TraceSwitch.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("GuardTourEditor", "GuardTourEdit Trace Switch");

        #region Documentation Tab Data Members
        /// <summary>
        /// A 1-based OpenFileDialog filter index, used for new documents and as the fallback in
        /// GetFilterIndexFromFileName. It is public and static, so one value is shared by every
        /// editor instance.
        /// </summary>
        public static int FilterIndex = 1;

        #endregion

        #region Document control event handlers
        private void BtnRemoveDocument_Click(object sender, EventArgs e)
        {
            //
            // Nothing selected, don't do anything.
            
            if (this.dgvDocuments.SelectedRows.Count == 0)
            {
                return;
            }
            //
            // Mark the selected documents for deletion.
            foreach (DataGridViewRow row in this.dgvDocuments.SelectedRows)
            {
                // Read-only rows are skipped, including rows whose link yielded no document (see
                // FillGridFromDocument), so they cannot be removed here.
                IGuardTourDocumentPair documentPair = row.Tag as IGuardTourDocumentPair;
                if (documentPair != null && row.ReadOnly == false)
                {
                    // The link stays in the container with only a deletion flag.
                    // InitializeDocuments skips flagged links, so the row does not reappear on a
                    // rebuild.
                    documentPair.MarkForDeletion = true;
                    this.dgvDocuments.Rows.Remove(row);
                    this._countDocuments -= 1;
                }
            }
            // Called after the count changes so the Add button can come back once the list drops
            // below the maximum.
            this.UpdateDocumentTabAddRemoveButtons();
        }

        private void BtnViewDocuments_Click(object sender, EventArgs e)
        {
            if (this.dgvDocuments.SelectedRows.Count > 0)
            {
                IGuardTourDocumentPair documentPair = this.dgvDocuments.SelectedRows[0].Tag as IGuardTourDocumentPair;

                if (documentPair != null)
                {
                    if (documentPair.Document != null)
                    {    
                        if (documentPair != null)
                        {
                            if (documentPair.Document != null)
                            {
                                // The URL comes from the document itself, and the document is
                                // shown in the embedded browser on this tab.
                                this.webBrowser.NavigateToUri(documentPair.Document.CreateBrowsableURL(), true);
                            }
                        }
                    }
                }
            }
        }

        private void BtnViewPopupDocuments_Click(object sender, EventArgs e)
        {
            if (this.dgvDocuments.SelectedRows.Count > 0)
            {
                IGuardTourDocumentPair documentPair = this.dgvDocuments.SelectedRows[0].Tag as IGuardTourDocumentPair;

                if (documentPair != null)
                {
                    // DocumentID > 0 limits the popup to a document that already has an
                    // identifier. A freshly added, unsaved link is not shown.
                    if (documentPair.Document != null && documentPair.DocumentID > 0)
                    {
                        // The popup is addressed by type and ID through an ObjectKey rather than
                        // by the in-memory document object.
                        ObjectKey documentKey = new ObjectKey(typeof(Documents), documentPair.DocumentID);
                        EventUtilities.DisplayDocument(documentKey);
                    }
                }
            }
        }

        #region Add
        /// <summary>
        /// Called when the user clicks the Add button in the toolstrip
        /// </summary>
        /// <param name="sender">the object that raised the event</param>
        /// <param name="e">event arguments</param>
        private void BtnAddDocument_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when the user clicks the AddShared button in the toolstrip
        /// </summary>
        /// <param name="sender">the object that raised the event</param>
        /// <param name="e">event arguments</param>
        private void BtnAddSharedDocument_Click(object sender, EventArgs e)
        {
            // The shared toolstrip always creates the concrete GuardTourDocumentPair link type.
            this.DoAddDocument(typeof(GuardTourDocumentPair));
        }

        /// <summary>
        /// Handles adding a document link from either the private or shared toolstrip
        /// </summary>
        /// <param name="documentPairType">the type of document pair link to create</param>
        private void DoAddDocument(Type documentPairType)
        {
            //
            // Add new sharedDocument link to the end of the grid.
            if (this.dgvDocuments.Rows.Count < this._maxDocumentsPerParentRecord)
            {
                // The limit is checked against grid rows, not _countDocuments. With a maximum of
                // 5, a grid holding 4 rows accepts one more and a grid holding 5 rows ignores the
                // click. The row is added, selected and scrolled into view before the link exists.
                int addedRow = this.dgvDocuments.Rows.Add();
                this.dgvDocuments.Rows[addedRow].Selected = true;
                this.dgvDocuments.FirstDisplayedScrollingRowIndex = addedRow;
                // The new row is already selected, so Remove is enabled at once, before
                // UpdateDocumentTabAddRemoveButtons runs.
                this.BtnRemoveDocument.Enabled = true;
                //
                // Create a new document link object.
                IGuardTourDocumentPair documentLink = ClientServerConnection.Instance.CreateObject(documentPairType) as IGuardTourDocumentPair;
                if (documentLink != null)
                {
                    //
                    // Load it with values from the grid and add it to the object container.
                    FillGridFromDocument(this.dgvDocuments.Rows[addedRow], documentLink);
                    // Putting the link into the guard tour's container is what makes
                    // InitializeDocuments list it again on a later rebuild.
                    this._guardTourObject.Container.Add(documentLink);
                    ++this._countDocuments;
                    this.UpdateDocumentTabAddRemoveButtons();
                }
            }
        }

        /// <summary>
        /// Called when the user clicks twice on the first cell of an empty row
        /// </summary>
        private void OnAddDocument()
        {
            //
            // Add new Document link to the end of the grid.
            if (this.dgvDocuments.Rows.Count < this._maxDocumentsPerParentRecord)
            {
                // Follows the same steps as DoAddDocument, but it does not select or scroll to the
                // row or enable Remove, and it always uses GuardTourDocumentPair.
                int addedRow = this.dgvDocuments.Rows.Add();
                Type docType = typeof(GuardTourDocumentPair);
                IGuardTourDocumentPair documentLink = ClientServerConnection.Instance.CreateObject(docType) as IGuardTourDocumentPair;
                if (documentLink != null)
                {
                    //
                    // Load it with values from the grid and add it to the object container.
                    FillGridFromDocument(this.dgvDocuments.Rows[addedRow], documentLink);
                    this._guardTourObject.Container.Add(documentLink);
                    ++this._countDocuments;
                    this.UpdateDocumentTabAddRemoveButtons();
                }
            }
        }
        #endregion Add
        #endregion Document control event handlers

        /// <summary>
        /// Fills a row in Document Row with the values in a Document object
        /// </summary>
        /// <param name="row">the datagridview row to fill </param>
        /// <param name="pair">Document link</param>
        private void FillGridFromDocument(DataGridViewRow row, IGuardTourDocumentPair pair)
        {
            IDocuments sourceDocument = null;
            try
            {
                // The Tag must be set first, because GetDocumentScope(row) reads the link from it.
                row.Tag = pair;

                //
                // Setup the Document Selection cell as a button.
                GuardTourEditControl.DocumentScope rowScope = this.GetDocumentScope(row);
                // GetDocumentScope always returns DocumentShared, so in practice the selection
                // cell shows the select image and the description cell is read-only.
                switch (rowScope)
                {
                    case DocumentScope.DocumentPrivate:
                        row.Cells[DOCUMENT_COLUMN_SELECTION].Value = Resources.PersonnelDocumentImportFile;
                        row.Cells[DOCUMENT_COLUMN_DESCRIPTION].ReadOnly = false;
                        break;
                    case DocumentScope.DocumentShared:
                        row.Cells[DOCUMENT_COLUMN_SELECTION].Value = Resources.PersonnelDocumentSelect;
                        row.Cells[DOCUMENT_COLUMN_DESCRIPTION].ReadOnly = true;
                        break;
                }

                //
                // Fill in the Document Name & Description form the Document object.
                //
                sourceDocument = pair.Document;
                // This is the text shown when the link yields no document. In that case the row
                // also becomes read-only, which blocks removal and selection.
                string documentName = Resources.NoPrivilege;
                if (sourceDocument != null)
                {
                    documentName = sourceDocument.Name;
                    //
                    // Add Partition information in the grid if system is an Multiple Domain env.
                    if (!string.IsNullOrEmpty(sourceDocument.Name) && rowScope == DocumentScope.DocumentShared && Utility.IsPartitionedSystem())
                    {
                        string partitionName = Utility.GetPartitionName(sourceDocument.PartitionID);
                        documentName = string.Format("{0} [{1}]", documentName, partitionName);
                    }
                    // A new document has no stored record yet, so the name is blanked even if the
                    // partition suffix was added above.
                    if (sourceDocument.State == ObjectState.New)
                    {
                        //
                        // there is no document in DB so the Name is garbage.
                        documentName = "";
                    }

                    row.Cells[DOCUMENT_COLUMN_NAME].Value = documentName;
                    row.Cells[DOCUMENT_COLUMN_ORIGIN].Value = sourceDocument.ContentOrigin;
                    row.Cells[DOCUMENT_COLUMN_DESCRIPTION].Value = sourceDocument.Description;
                }
                else
                {
                    row.Cells[DOCUMENT_COLUMN_NAME].Value = documentName;
                    // A row without a document can't be edited. BtnRemoveDocument_Click and
                    // dgvDocuments_SelectionChanged both check this flag.
                    row.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure is only written to debug output. The row may be left partly filled
                // while its Tag is already set.
                Debug.WriteLine("Failed to call FillGridFromDocument()" + ex.ToString());
            }
        }

        /// <summary>
        /// Updates the enabled and visible state of the Document tab toolstrip buttons
        /// </summary>
        private void UpdateDocumentTabAddRemoveButtons()
        {
            // Only the shared Add button is used on this tab, so the plain Add button is always
            // hidden.
            this.BtnAddDocument.Visible = false;

            bool templateMode = this._guardTourObject.Template;
            
            //
            // Document Tab - if we already have maximum links don't display the "Add" button
            if (this._countDocuments >= this._maxDocumentsPerParentRecord)
            {
                this.BtnAddSharedDocument.Enabled = false;
            }
            //
            // Document Tab - if we have no document selected, diable the remove document button
            else if (this._countDocuments <= 0)
            {
                this.BtnRemoveDocument.Enabled = false;
                this.BtnAddSharedDocument.Enabled = this._hasPrivAttachDocuments;
                this.BtnViewDocuments.Enabled = false;
                this.BtnViewPopupDocument.Enabled = false;
            }
            else if (this._countDocuments > 0 && this._countDocuments < this._maxDocumentsPerParentRecord)
            {
                this.BtnAddSharedDocument.Enabled = this._hasPrivAttachDocuments;
                this.columnDocumentSelection.ReadOnly = !this._hasPrivEdit;
            }

            // Enable buttons if something is selected.
            if (this.dgvDocuments.SelectedRows.Count > 0)
            {
                if (this._hasPrivAttachDocuments)
                    this.BtnRemoveDocument.Enabled = true;

                if (this._hasPrivViewDocuments)
                {
                    this.BtnViewDocuments.Enabled = true;
                    this.BtnViewPopupDocument.Enabled = true;
                }
            }
        }

        private DocumentScope GetDocumentScope(DataGridViewRow row)
        {
            IGuardTourDocumentPair documentLink = row.Tag as IGuardTourDocumentPair;
            // Resolves the scope from the link stored in the row's Tag, which may be null.
            return this.GetDocumentScope(documentLink);
        }

        private DocumentScope GetDocumentScope(IGuardTourDocumentPair documentLink)
        {
            // Every link resolves to DocumentShared. The documentLink argument is not consulted.
            return DocumentScope.DocumentShared;
        }
        
        #region Document control event handlers
        /// <summary>
        /// Called when content in a cell in the Document data grid is clicked.
        /// In the Document tab the cell is a button link 
        /// to import an Document file.
        /// </summary>
        /// <param name="sender">the datagridview</param>
        /// <param name="e">event args</param>
        private void dgvDocuments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header. Only clicks on data rows in the selection column
            // are handled.
            if (e.RowIndex >= 0 && this.dgvDocuments.Columns[e.ColumnIndex].Name.Equals(DOCUMENT_COLUMN_SELECTION))
            {
                IGuardTourDocumentPair documentLink = this.dgvDocuments.Rows[e.RowIndex].Tag as IGuardTourDocumentPair;
                // Starts as true, so a scope matched by neither case would still refresh the row.
                bool dataChanged = true;
                GuardTourEditControl.DocumentScope rowScope = this.GetDocumentScope(this.dgvDocuments.Rows[e.RowIndex]);
                switch (rowScope)
                {
                    case DocumentScope.DocumentPrivate:
                        //
                        // Import content from file.
                        dataChanged = this.ImportContentFromFile(documentLink);
                        break;
                    case DocumentScope.DocumentShared:
                        //
                        // Select an Document.
                        dataChanged = this.SelectSharedDocument(documentLink);
                        break;
                }
                if (dataChanged)
                {
                    // Redraws the row from the link so the newly chosen document's name and
                    // description appear.
                    this.FillGridFromDocument(this.dgvDocuments.Rows[e.RowIndex], documentLink);
                    if (this._hasPrivViewDocuments)
                    {
                        this.BtnViewPopupDocument.Enabled = true;
                        this.BtnViewDocuments.Enabled = true;
                    }
                }
             }
        }

        /// <summary>
        /// Called when the selection is changed in the Document data grid
        /// </summary>
        /// <param name="sender">the object that raised the event</param>
        /// <param name="e">event arguments</param>
        private void dgvDocuments_SelectionChanged(object sender, EventArgs e)
        {
            //
            // Clear the display.
            this.webBrowser.NavigateToUri(null, false);
            //
            // Update the buttons.
            this.UpdateDocumentTabAddRemoveButtons();
            // UpdateDocumentTabAddRemoveButtons may have enabled Remove. It is forced off here and
            // turned back on only for a selected row that is tagged and editable.
            this.BtnRemoveDocument.Enabled = false;

            //
            // Update the view by selecting a row.
            foreach (DataGridViewRow row in this.dgvDocuments.SelectedRows)
            {
                //
                // Have to check row.ReadOnly. The view buttons are set there.
                if (row.Tag != null && row.ReadOnly == false)
                {
                    this.BtnRemoveDocument.Enabled = true;
                }
                // The View buttons are reset for each row and then re-enabled only for a row with
                // a document identifier, and only if the operator may view documents in that
                // document's partition.
                this.BtnViewDocuments.Enabled = false;
                this.BtnViewPopupDocument.Enabled = false;
                if (row.Tag != null)
                {
                    // This casts to the concrete GuardTourDocumentPair class rather than the
                    // interface, so other IGuardTourDocumentPair implementations never enable
                    // viewing.
                    GuardTourDocumentPair documentPair = row.Tag as GuardTourDocumentPair;
                    if (documentPair != null)
                    {
                        if (documentPair.DocumentID > 0)
                        {
                            IDocuments document = documentPair.Document;
                            // Recomputes _hasPrivViewDocuments for this particular document before
                            // the View buttons read it.
                            this.UpdateDocumentViewPrivs(document);
                            this.BtnViewDocuments.Enabled = this._hasPrivViewDocuments;
                            this.BtnViewPopupDocument.Enabled = this._hasPrivViewDocuments;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called before data in a cell within the Document datagrid is changed
        /// </summary>
        /// <param name="sender">the object that raised the event</param>
        /// <param name="e">event arguments</param>
        private void dgvDocuments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only description edits are pushed back. Other columns are filled from the document
            // and are not written back here.
            if (this.dgvDocuments.Columns[e.ColumnIndex].Name.Equals(DOCUMENT_COLUMN_DESCRIPTION))
            {
                IGuardTourDocumentPair documentPair = this.dgvDocuments.Rows[e.RowIndex].Tag as IGuardTourDocumentPair;
                if (documentPair != null)
                {
                    IDocuments document = null;
                    document = documentPair.Document;
                    if (document != null)
                    {
                        // The description is assigned only when the text differs. string.Compare
                        // treats two nulls as equal, so clearing an already empty description does
                        // not write anything.
                        if (string.Compare(document.Description, (string)this.dgvDocuments.Rows[e.RowIndex].Cells[DOCUMENT_COLUMN_DESCRIPTION].Value) != 0)
                            document.Description = (string)this.dgvDocuments.Rows[e.RowIndex].Cells[DOCUMENT_COLUMN_DESCRIPTION].Value;
                    }
                }
            }
        }

        #endregion Document control event handlers
        /// <summary>
        /// Fills the data grid with the documents that were loaded with the Guard Tour
        /// </summary>
        private void InitializeDocuments()
        {
            //
            // Setup Document Tab.
            // Fill in grid backed with the Documents the Guard Tour has.
            this._countDocuments = 0;
            // The count is reset and the grid cleared so repeated calls rebuild the list from the
            // container instead of appending to it.
            this.dgvDocuments.Rows.Clear();    
            
            // Without the attach privilege, the grid stays empty and the toolstrip buttons are not
            // updated here.
            if (this._hasPrivAttachDocuments)
            {
                foreach (IDataServiceObject linkedDocument in this._guardTourObject.Container)
                {
                    //
                    // Checking for possibility the row may be null.
                    if (linkedDocument is IGuardTourDocumentPair && !linkedDocument.MarkForDeletion)
                    {
                        IGuardTourDocumentPair documentLink = (IGuardTourDocumentPair)linkedDocument;
                        int row = this.dgvDocuments.Rows.Add();
                        DataGridViewRow gridRow = this.dgvDocuments.Rows[row];
                        FillGridFromDocument(gridRow, documentLink);
                        ++this._countDocuments;
                    }
                }

                this.UpdateDocumentTabAddRemoveButtons();
            }
            // This is reset after the rebuild, whether or not rows were added.
            this.dgvDocuments.ControlChanged = false;
        }

        private void SetupDocumentDataGridView()
        {
            // With EditOnEnter, a cell enters edit mode as soon as it gets focus, so the
            // description can be typed into directly.
            this.dgvDocuments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDocuments.AllowUserToResizeColumns = true;
            this.dgvDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDocuments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With multi-select off, at most one row is selected, so the loops over SelectedRows
            // handle at most one row.
            this.dgvDocuments.MultiSelect = false;
            // This method should run once per control. Each call adds another subscription, and
            // the handlers would then fire once for every subscription.
            this.dgvDocuments.CellContentClick += new DataGridViewCellEventHandler(dgvDocuments_CellContentClick);
            this.dgvDocuments.CellValueChanged += new DataGridViewCellEventHandler(dgvDocuments_CellValueChanged);
            this.dgvDocuments.SelectionChanged += new EventHandler(dgvDocuments_SelectionChanged);
            this.BtnAddSharedDocument.Click += new EventHandler(BtnAddSharedDocument_Click);
            this.BtnViewDocuments.Click += new System.EventHandler(this.BtnViewDocuments_Click);
            this.BtnViewPopupDocument.Click += new System.EventHandler(this.BtnViewPopupDocuments_Click);
            this.BtnRemoveDocument.Click += new System.EventHandler(this.BtnRemoveDocument_Click);
        }

        private void UpdateDocumentViewPrivs(IDocuments doc)
        {
            // The flag is cleared first, so a null document leaves viewing disabled.
            this._hasPrivViewDocuments = false;
            if (doc != null)
            {
                Int32 partition = doc.PartitionID;

                CurrentOperator theOperator = ClientComponentsManager.TheCurrentOperator;

                IClientComponent component = ClientComponentsManager.GetComponent(typeof(LanneDex.CrossFire.Common.Objects.Documents));
                // The runtime type name of the Documents client component is the key under which
                // the operator's view rights are checked.
                string clientComponentType = component.GetType().ToString();

                // The operator may view the document if they may run either the View or the
                // PopupView executor of the Documents component within the document's own
                // partition.
                this._hasPrivViewDocuments = theOperator.CanDoType(clientComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", partition);
                this._hasPrivViewDocuments = this._hasPrivViewDocuments || theOperator.CanDoType(clientComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", partition);
            }
        }

        private bool SelectSharedDocument(IGuardTourDocumentPair documentPair)
        {
            bool dataChanged = false;
            // Both the edit privilege and a writable editor are required. Otherwise no dialog
            // opens and false is returned.
            if (this._hasPrivEdit && !this._isReadOnly)
            {
                // The dialog is limited to the link's DocumentType, and "using" disposes of it
                // after it closes.
                using (ObjectSelectionControlForm documentSelect = new ObjectSelectionControlForm(documentPair.DocumentType, false))
                {
                    if (documentSelect.ShowDialog() == DialogResult.OK)
                    {
                        if (documentSelect.SelectedObject != null)
                        {
                            // Re-pointing the link to the chosen document. The browser is cleared
                            // so the previous document's content is not left on show.
                            documentPair.DocumentKey = documentSelect.SelectedObject;
                            this.webBrowser.NavigateToUri(null, false);
                            dataChanged = true;
                        }
                    }
                }
            }
            return dataChanged;
        }

        private bool ImportContentFromFile(IGuardTourDocumentPair documentPair)
        {
            bool dataChanged = true;
            // A new document starts with the shared default filter. An existing one gets its
            // filter from the extension of its stored file.
            if ((documentPair.Document).State == ObjectState.New)
            {
                this.importDocumentFile.FilterIndex = GuardTourEditControl.FilterIndex;
            }
            else
            {
                this.importDocumentFile.FilterIndex = this.GetFilterIndexFromFileName(documentPair.Document);
            }

            if (this.importDocumentFile.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(this.importDocumentFile.FileName);
                if (fileInfo != null)
                {
                    //
                    // Check if file content is too big (limit is 500 KB).
                    if (fileInfo.Length > 512000L)
                    {
                        MessageBox.Show(this, string.Format(Resources.DocumentTooBig, importDocumentFile.FileName, 500), Resources.DocumentNotImported, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dataChanged = false;
                    }
                    else
                    {
                        // The content is read into the document object. The browser is cleared
                        // because it may still show the old content.
                        documentPair.Document.ImportDocumentContent(this.importDocumentFile.FileName);
                        this.webBrowser.NavigateToUri(null, false);
                    }
                    fileInfo = null;
                }
            }
            return dataChanged;
        }

        private int GetFilterIndexFromFileName(IDocuments iDocuments)
        {
            int extIndex = GuardTourEditControl.FilterIndex;
            string fileTypeMask = "";
            // The extension is upper-cased so the match ignores case, and a null result becomes
            // empty.
            fileTypeMask = (Path.GetExtension(iDocuments.DocumentFile) ?? string.Empty).ToUpper();   
            if (!string.IsNullOrEmpty(fileTypeMask))
            {
                // "plan.pdf" gives ".PDF", which maps to 1. "map.png" maps to 2. "notes.docx" maps
                // to 3. A file with no extension keeps FilterIndex. These indexes select entries
                // in importDocumentFile's filter list, so they must stay in step with it.
                switch (fileTypeMask)
                {
                    case ".PDF":
                    case ".TXT":
                        extIndex = 1;
                        break;
                    case ".JPG":
                    case ".BMP":
                    case ".GIF":
                    case ".PNG":
                        extIndex = 2;
                        break;
                    default:
                        extIndex = 3;
                        break;
                }
            }
            return extIndex;
        }
    }

    /// <summary>
    /// Holds a display string together with an arbitrary value for use as a list item.
    /// </summary>
    public class ComboBoxItem
    {
        protected string m_Text;
        protected object m_Value;

        public ComboBoxItem(string text, object value)
        {
            this.m_Text = text;
            this.m_Value = value;
        }

        public string Text
        {
            get
            {
                return this.m_Text;
            }

            set
            {
                this.m_Text = value;
            }
        }

        public object Value
        {
            get
            {
                return this.m_Value;
            }

            set
            {
                this.m_Value = value;
            }
        }

        /// <summary>
        /// List controls that show items through ToString display Text, while Value stays available
        /// to the code.
        /// </summary>
        public override string ToString()
        {
            return this.m_Text;
        }
    }
}
