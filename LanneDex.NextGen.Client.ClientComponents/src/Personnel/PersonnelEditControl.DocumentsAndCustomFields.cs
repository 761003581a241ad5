/*
 * Validates the custom door and elevator clearance grids, checks numeric and unique text fields,
 * runs the documents tab, and builds journal queries for the doors a person has recently passed.
 * On the documents tab, the add handlers create a document pair object and add an empty grid row.
 * FillGridFromDocument then stores the pair in the row's Tag, and the pair is added to the
 * personnel object's Container. Every later handler reads the pair back from row.Tag. The
 * _countDocuments field is shared state: add, remove and initialize keep it in step with the grid
 * rows, and UpdateDocumentTabButtons reads it to enable or disable the buttons. The previous-doors
 * methods build two forms of the same journal query: a collection fetched right away, and a
 * DynamicView that carries a query expression.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel

{
    /// <summary>
    /// Personnel Edit User Control
    /// Implements IClientComponentControlBuilder for the Client Component Framework
    /// Implements IClientComponentControlEvents for the Client Component Framework
    /// Implements ICrossfireUserControl to allow execution in the Crossfire WinForms Client
    /// </summary>
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        #region custom clearance methods

        /// <summary>
        /// Compares every row with every other row, so the work grows with the square of the row
        /// count. Two rows are duplicates when the keys tagged on cells 1, 3 and 4 all match. On
        /// the first match it shows the elevator sub-tab, focuses the grid and puts the error on
        /// the inner-loop row. For example, if rows 0 and 2 match, row 2 gets the error text when
        /// the outer loop is at row 0, and the method returns false.
        /// </summary>
        private bool ValidateDuplicateCustomElevatorRows()
        {
            DataGridViewRow currentRow = null;
            DataGridViewRow compareRow = null;

            DataGridViewRowCollection allRows = dataGridViewCustomElevators.Rows;
            foreach (DataGridViewRow row in allRows)
            {
                ObjectKey objectKey = row.Cells[1].Tag as ObjectKey;
                ObjectKey personnelWorkTemplateKey = row.Cells[3].Tag as ObjectKey;
                ObjectKey ourElevatorTimetemplateKey = row.Cells[4].Tag as ObjectKey;

                currentRow = row;

                foreach (DataGridViewRow gridRow in allRows)
                {
                    if (!gridRow.Equals(currentRow))
                    {
                        ObjectKey compareObjectKey = gridRow.Cells[1].Tag as ObjectKey;
                        ObjectKey comparePersonnelWorkTemplateKey = gridRow.Cells[3].Tag as ObjectKey;
                        ObjectKey compareOurElevatorTimetemplateKey = gridRow.Cells[4].Tag as ObjectKey;

                        compareRow = gridRow;
                        // Rows whose compared key cells carry no ObjectKey tag are skipped, so
                        // incomplete rows are never reported as duplicates.
                        if (compareObjectKey != null && comparePersonnelWorkTemplateKey != null && compareOurElevatorTimetemplateKey != null)
                        {
                            if (compareObjectKey.Equals(objectKey) && comparePersonnelWorkTemplateKey.Equals(personnelWorkTemplateKey) && compareOurElevatorTimetemplateKey.Equals(ourElevatorTimetemplateKey))
                            {
                                this.personnelTabControl.SelectedTab = this.tabPageCustomClearance;
                                this.tabControlCustomClearance.SelectedTab = this.tabPageCustomElevators;
                                this.dataGridViewCustomElevators.Focus();
                                compareRow.ErrorText = Resources.ClearanceItemDuplicated;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        private bool ValidateCustomDoorDateTime()
        {
            DataGridViewRowCollection allRows = dataGridViewCustomDoors.Rows;
            foreach (DataGridViewRow row in allRows)
            {
                // Each row must hold bools in cells 3 and 5. The dates are compared only when both
                // flags are true, so a row with either date disabled always passes.
                if ((bool)row.Cells[3].Value &&  (bool)row.Cells[5].Value )
                {
                    DateTime activationDateTime = (DateTime)row.Cells[4].Value;
                    DateTime expirationDateTime = (DateTime)row.Cells[6].Value;
                    // Only a strictly later activation fails: activation 10:00 with expiration
                    // 09:00 sets the row error, while equal times pass.
                    if (activationDateTime > expirationDateTime )
                    {
                        this.personnelTabControl.SelectedTab = this.tabPageCustomClearance;
                        this.tabControlCustomClearance.SelectedTab = this.tabPageCustomDoors;
                        row.ErrorText = Resources.ClearanceExpirationEarlyThanActivation;
                        return false;
                    }
                }
            }
            return true;
        }

        private bool ValidateCustomElevatorDateTime()
        {
            DataGridViewRowCollection allRows = dataGridViewCustomElevators.Rows;
            foreach (DataGridViewRow row in allRows)
            {
                // The elevator grid uses the same rule as the door grid, shifted two columns
                // right: flags in cells 5 and 7, dates in cells 6 and 8.
                if ((bool)row.Cells[5].Value && (bool)row.Cells[7].Value)
                {
                    DateTime activationDateTime = (DateTime)row.Cells[6].Value;
                    DateTime expirationDateTime = (DateTime)row.Cells[8].Value;
                    if (activationDateTime > expirationDateTime)
                    {
                        this.personnelTabControl.SelectedTab = this.tabPageCustomClearance;
                        this.tabControlCustomClearance.SelectedTab = this.tabPageCustomElevators;
                        row.ErrorText = Resources.ClearanceExpirationEarlyThanActivation;
                        return false;
                    }
                }
            }
            return true;
        }
       
        #endregion

        #region Int6/Int5/Int

        /// <summary>
        /// The Int64 format check runs first. If it fails, the event is cancelled and the duplicate
        /// check is skipped. The result of validateInt6 is not used to cancel the event, so a
        /// duplicate is reported only through the error provider.
        /// </summary>
        private void textBoxInt6_OnLocalValidation(object sender, CancelEventArgs e)
        {
            if (!ValidateInt64TextBox(textBoxInt6))
            {
                e.Cancel = true;
                return;
            }
            this.validateInt6();
        }

        // the default value of Int6 will be updated when being validated if it's blank
        // also the duplicate check will be done
        private bool validateInt6()
        {
            // A blank box is turned into strZero before the uniqueness check, so the check always
            // runs on a number, and the blank text is replaced in the box itself.
            if (this.textBoxInt6.Text.Equals(strEmpty))
            {
                this.textBoxInt6.Text = strZero;
            }
            
            // check duplicate
            if (_ourPersonnelObject != null && !this._ourPersonnelObject.ValidateInt6UniqueValue(this.textBoxInt6.Text, this._ourPersonnelObject.ObjectID, this._ourPersonnelObject.PartitionID))
            {
                string errMsg = strEmpty;
                // string.Format gets no arguments, so the resource text is used as it stands,
                // apart from brace escapes.
                errMsg = string.Format(CultureInfo.CurrentCulture, Resources.DuplicateInt6Value);
                this.textBoxInt6.FormErrorProvider.SetError(this.textBoxInt6, errMsg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Int5 gets only the format check; unlike Int6 it has no uniqueness rule and no default
        /// for blank text.
        /// </summary>
        private void textBoxInt5_OnLocalValidation(object sender, CancelEventArgs e)
        {
            if (!ValidateInt64TextBox(textBoxInt5))
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The sender is cast to the framework TextBox, so this single handler can serve any such
        /// box wired to it.
        /// </summary>
        private void textBoxInt_OnLocalValidation(object sender, CancelEventArgs e)
        {
            if (!ValidateInt64TextBox(sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox))
            {
                e.Cancel = true;
                return;
            }
        }

        #endregion

        #region Text12/Text13

        /// <summary>
        /// The event is never cancelled here; a duplicate Text12 value is shown only through the
        /// error provider.
        /// </summary>
        private void textBoxText12_OnLocalValidation(object sender, CancelEventArgs e)
        {
            this.validateText12();
        }

        private bool validateText12()
        {
            // There is no null check on _ourPersonnelObject here, unlike validateInt6, so the
            // personnel object must be set before this validation runs.
            if (!this._ourPersonnelObject.ValidateText12UniqueValue(this.textBoxText12.Text, this._ourPersonnelObject.ObjectID, this._ourPersonnelObject.PartitionID))
            {
                string errMsg = strEmpty;
                errMsg = string.Format(CultureInfo.CurrentCulture, Resources.DuplicateText12Value);
                this.textBoxText12.FormErrorProvider.SetError(this.textBoxText12, errMsg);
                return false;
            }
            return true;
        }

        #endregion

        #region BtnAddDocument_Click/BtnAddSharedDocument_Click/OnAddDocument/dgvDocuments_CellContentClick/BtnRemoveDocument_Click/BtnViewDocuments_Click/dgvDocuments_SelectionChanged/dgvDocuments_CellValueChanged/GetDocumentScope/UpdateDocumentTabButtons/SetupDocumentDataGridView/ImportContentFromFile/InitializeDocuments/UpdateDocumentsFromGrid/FillGridFromDocument/importDocumentFile_FileOk

        /// <summary>
        /// handles the add document button
        /// we support private document and reference document now
        /// add a private document
        /// </summary>
        /// <param name="sender">Contains a reference to the BtnAddDocument Object</param>
        /// <param name="e">EventArgs object</param>
        private void BtnAddDocument_Click(object sender, EventArgs e)
        {
            // PersonnelDocument is the type that GetDocumentScope treats as a private document.
            OnAddDocument(typeof(PersonnelDocument));
        }

        /// <summary>
        /// handles the add shared document button
        /// we support private document and reference document now
        /// add a shared document (reference)
        /// </summary>
        /// <param name="sender">Contains a reference to the BtnAddDocument Object</param>
        /// <param name="e">EventArgs object</param>
        private void BtnAddSharedDocument_Click(object sender, EventArgs e)
        {
            // Any type other than PersonnelDocument counts as shared, so this adds a row whose
            // document is picked from existing objects.
            OnAddDocument(typeof(PersonnelDocumentPair));
        }

        /// <summary>
        /// The limit is checked against the grid's row count. With a maximum of 5 and 5 rows
        /// present, the click does nothing. The grid row is added before the object is created;
        /// FillGridFromDocument then links the two through row.Tag.
        /// </summary>
        private void OnAddDocument(Type documentPairType)
        {
            if (this.dgvDocuments.Rows.Count < _maxDocumentsPerPersonnelRecord)
            {
                int rowIndex = this.dgvDocuments.Rows.Add();
                IPersonnelDocumentPair addedRow = ClientServerConnection.Instance.CreateObject(documentPairType) as IPersonnelDocumentPair;
                if (addedRow != null)
                {
                    // Filling the row sets its Tag and selection caption, which the click, remove
                    // and view handlers depend on.
                    FillGridFromDocument(this.dgvDocuments.Rows[rowIndex], addedRow);

                    //Add the document to the collection
                    _ourPersonnelObject.Container.Add(addedRow);

                    //Track the number of documents
                    _countDocuments++;

                    UpdateDocumentTabButtons();
                }
            }
        }

        /// <summary>
        /// A click on the selection column opens a file import for a private document or a
        /// selection form for a shared one. The row is refilled only when success stays true. The
        /// shared path never changes success, so its row is refilled even when the form was
        /// cancelled.
        /// </summary>
        private void dgvDocuments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // if its related to selection column then do selection 
            if (this.dgvDocuments.Columns[e.ColumnIndex].Name.Equals(DOCUMENT_COLUMN_SELECTION))
            {
                IPersonnelDocumentPair document = this.dgvDocuments.Rows[e.RowIndex].Tag as IPersonnelDocumentPair;
                if (document == null)
                {
                    // Rows whose Tag was cleared, such as rows shown without privilege, are
                    // ignored.
                    return;
                }
                bool success = true;
                
                DocumentScope documentScope = GetDocumentScope(this.dgvDocuments.Rows[e.RowIndex]);
                switch (documentScope)
                {
                    case DocumentScope.DocumentPrivate:
                        // This returns false only when the chosen file is over the size limit; a
                        // cancelled file dialog still returns true.
                        success = ImportContentFromFile (document);
                        break; 
                    case DocumentScope.DocumentShared:
                        SelectSharedDocument(document);
                        break;
                }

               
                if (success == true)
                {
                    FillGridFromDocument(this.dgvDocuments.Rows[e.RowIndex], document);
                    UpdateDocumentTabButtons();
                }
            }

        }

        /// <summary>
        /// Removed pairs stay in the personnel object's Container with MarkForDeletion set.
        /// InitializeDocuments skips flagged pairs when it rebuilds the grid. The count drops only
        /// for rows that actually held a pair.
        /// </summary>
        private void BtnRemoveDocument_Click(object sender, EventArgs e)
        {
            // nothing selected then return
            if (this.dgvDocuments.SelectedRows.Count == 0)
            {
                return;
            }

            // foreach selection then remove from list and mark for deletion
            foreach (DataGridViewRow row in this.dgvDocuments.SelectedRows)
            {
                IPersonnelDocumentPair document = row.Tag as IPersonnelDocumentPair;
                if (document != null)
                {
                    document.MarkForDeletion = true;
                    this.dgvDocuments.Rows.Remove(row);
                    _countDocuments--;
                }
            }

            UpdateDocumentTabButtons();
        }

        /// <summary>
        /// Only the first selected row is used, which matches the grid's single-row selection set
        /// in SetupDocumentDataGridView.
        /// </summary>
        private void BtnViewDocuments_Click(object sender, EventArgs e)
        {
            if (this.dgvDocuments.SelectedRows.Count > 0)
            {
                IPersonnelDocumentPair document = this.dgvDocuments.SelectedRows[0].Tag as IPersonnelDocumentPair;
                if (document != null)
                {
                    // A pair without a Document, as happens for rows filled without privilege,
                    // opens nothing.
                    if (document.Document != null)
                    {
                        // navigate to the document url
                        this.webBrowser.NavigateToUri(document.Document.CreateBrowsableURL(), true);
                    }
                }
            }
        }

        private void dgvDocuments_SelectionChanged(object sender, EventArgs e)
        {
            // The browser is navigated with null before the button states are recomputed for the
            // new selection.
            this.webBrowser.NavigateToUri(null);
            UpdateDocumentTabButtons();
        }

        /// <summary>
        /// Only edits to the description column are copied, and only when the text differs.
        /// string.Compare accepts null on either side, so clearing a description also counts as a
        /// change.
        /// </summary>
        private void dgvDocuments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvDocuments.Columns[e.ColumnIndex].Name.Equals(DOCUMENT_COLUMN_DESCRIPTION))
            {
                IPersonnelDocumentPair document = this.dgvDocuments.Rows[e.RowIndex].Tag as IPersonnelDocumentPair;
                if (document != null)
                {
                    IDocuments doc = null;
                    doc = document.Document;
                    //If the value for document description has changed. Save the new description to the global document.
                    if (doc != null && string.Compare(doc.Description, (string)this.dgvDocuments.Rows[e.RowIndex].Cells[DOCUMENT_COLUMN_DESCRIPTION].Value) != 0)
                    {
                        doc.Description = (string)this.dgvDocuments.Rows[e.RowIndex].Cells[DOCUMENT_COLUMN_DESCRIPTION].Value; ;
                    }
                }
            }
            
        }

        /// <summary>
        /// Determines whether document is private or shared
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private DocumentScope GetDocumentScope(DataGridViewRow row)
        {
            // This overload reads the pair from row.Tag, so FillGridFromDocument must have set the
            // Tag before this is called.
            return GetDocumentScope(row.Tag as IPersonnelDocumentPair);
        }


        /// <summary>
        /// Determines whether document is private or shared
        /// </summary>
        /// <param name="documentLink"></param>
        /// <returns></returns>
        private DocumentScope GetDocumentScope(IPersonnelDocumentPair documentLink)
        {
            // Only a PersonnelDocument instance is private; every other value, null included, is
            // treated as shared.
            if (documentLink is PersonnelDocument)
                return DocumentScope.DocumentPrivate;
            else
                return DocumentScope.DocumentShared;
        }

        /// <summary>
        /// This updates the viability of buttons on Documents Tab
        /// </summary>
        private void UpdateDocumentTabButtons()
        {
            // Current template status is needed to keep some document buttons disabled
            bool templateStatus = _ourPersonnelObject.Template;

            // Set add\remove button availability
            if (_countDocuments >= _maxDocumentsPerPersonnelRecord)
            {
                // At the limit both add buttons are off, and remove follows the attach privilege
                // alone.
                this.BtnAddSharedDocument.Enabled = false;
                this.BtnAddDocument.Enabled = false;
                this.BtnRemoveDocument.Enabled = _hasPrivAttachDocuments;
            }
            else if (_countDocuments <= 0)
            {
                // With no documents there is nothing to remove. Adding a private document also
                // needs the record not to be a template; adding a shared one does not.
                this.BtnRemoveDocument.Enabled = false;
                this.BtnAddDocument.Enabled = _hasPrivAttachDocuments && !templateStatus;
                this.BtnAddSharedDocument.Enabled = _hasPrivAttachDocuments;
            }
            else if (_countDocuments > 0 && _countDocuments < _maxDocumentsPerPersonnelRecord)
            {
                // Example: maximum 5, count 3, attach privilege, template record. Add private is
                // disabled, while add shared and remove are enabled.
                this.BtnAddDocument.Enabled = _hasPrivAttachDocuments && !templateStatus;
                this.BtnAddSharedDocument.Enabled = _hasPrivAttachDocuments;
                this.BtnRemoveDocument.Enabled = _hasPrivAttachDocuments;
            }

            // view button needs a selected row with a document name
            this.BtnViewDocuments.Enabled = _hasPrivViewDocuments && this.dgvDocuments.SelectedRows.Count > 0 && !string.IsNullOrEmpty((string)this.dgvDocuments.SelectedRows[0].Cells[DOCUMENT_COLUMN_NAME].Value);
        }

        /// <summary>
        /// sets the properties of the document datagrid
        /// </summary>
        private void SetupDocumentDataGridView()
        {
            // With EditOnEnter the editable description cell goes into edit mode as soon as it
            // gets focus.
            this.dgvDocuments.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvDocuments.AllowUserToResizeColumns = false;
            this.dgvDocuments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDocuments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // With single selection, SelectedRows holds at most one row, which the view handler's
            // use of index 0 relies on.
            this.dgvDocuments.MultiSelect = false;
        }


        /// <summary>
        /// The selection form is built for the pair's DocumentType. Only OK with a non-null
        /// selection changes the pair's DocumentKey; any other outcome leaves the pair untouched.
        /// </summary>
        private void SelectSharedDocument(IPersonnelDocumentPair documentPair)
        {
            using (ObjectSelectionControlForm form = new ObjectSelectionControlForm(documentPair.DocumentType, false))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.SelectedObject != null)
                    {
                        //Set the key 
                        documentPair.DocumentKey = form.SelectedObject;

                        webBrowser.NavigateToUri(null);
                    }
                }
            }
        }

        /// <summary>
        /// documentPair.Document must not be null, because its State is read first. A New document
        /// reuses the last filter the user confirmed; an existing one gets a filter chosen from its
        /// current file extension.
        /// </summary>
        private bool ImportContentFromFile(IPersonnelDocumentPair documentPair)
        {
            bool result = true;

            // get the file name cue
            if (documentPair.Document.State == ObjectState.New)
            {
                // if new use the index from the control object
                importDocumentFile.FilterIndex = FilterIndex;
            }
            else
            {
                importDocumentFile.FilterIndex = GetFilterIndexFromFileName(documentPair.Document);
            }

            // import the document now
            if (importDocumentFile.ShowDialog() == DialogResult.OK)
            {
                // read the doc
                FileInfo documentFile = new FileInfo(importDocumentFile.FileName);
                if (documentFile != null)
                {
                    // 512000 bytes is 500 × 1024, matching the 500 passed into the message. A
                    // 600,000-byte file is rejected, the method returns false, and the caller
                    // leaves the row as it was.
                    if (documentFile.Length > 512000L)
                    {
                        MessageBox.Show(this, string.Format(Resources.DocumentTooBig, importDocumentFile.FileName, 500), Resources.DocumentNotImported, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false;
                    }
                    else
                    {
                        //Add the file
                        documentPair.Document.ImportDocumentContent(importDocumentFile.FileName);

                        // The browser is cleared after the new content is imported.
                        webBrowser.NavigateToUri(null);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The extension is upper-cased before matching, so ".pdf" and ".PDF" are treated alike.
        /// The values are 1-based positions in the dialog's filter list. For example, "badge.png"
        /// gives ".PNG" and index 2, an unlisted ".docx" gives 3, and a file with no extension
        /// keeps the stored FilterIndex.
        /// </summary>
        private int GetFilterIndexFromFileName(IDocuments iDocuments)
        {
            int index = FilterIndex;
            string fileExtension = string.Empty;

            fileExtension = Path.GetExtension(iDocuments.DocumentFile).ToUpper();
            if (!string.IsNullOrEmpty(fileExtension))
            {
                switch (fileExtension)
                {
                    case ".PDF":
                    case ".TXT":
                        index = 1;
                        break;
                    case ".JPG":
                    case ".BMP":
                    case ".GIF":
                    case ".PNG":
                        index = 2;
                        break;
                    default:
                        index = 3;
                        break;
                }
            }
            return index;
        }

        /// <summary>
        /// initialize the documents tab control using the handle to the 
        /// datagridview as a parameter
        /// </summary>
        private void InitializeDocuments()
        {

            // The count and rows are reset first, so calling this again rebuilds the grid instead
            // of appending to it.
            _countDocuments = 0;
            this.dgvDocuments.Rows.Clear();
            
            // Without the attach or view privilege the grid stays empty, and the button states are
            // not recomputed here.
            if (_hasPrivAttachDocuments || _hasPrivViewDocuments)
            {
                foreach (IDataServiceObject dataObj in _ourPersonnelObject.Container)
                {
                    // Only document pairs not marked for deletion are shown, so rows removed
                    // earlier stay hidden after a reload.
                    if (dataObj is IPersonnelDocumentPair && !dataObj.MarkForDeletion)
                    {
                        IPersonnelDocumentPair documentLink = (IPersonnelDocumentPair)dataObj;

                        int rowIndex = this.dgvDocuments.Rows.Add();
                        DataGridViewRow row = this.dgvDocuments.Rows[rowIndex];

                        FillGridFromDocument(row, documentLink);
                        _countDocuments++;
                    }
                }
                UpdateDocumentTabButtons();
            }
            // Filling the rows changes grid cells, so the change flag is reset after loading and
            // only later user edits mark the grid as changed.
            dgvDocuments.ControlChanged = false;
            _DocumentsLoaded = true;
        }

        /// <summary>
        /// Update the source document data with data in grid
        /// </summary>
        private void UpdateDocumentsFromGrid()
        {
           // Only private documents take their description from the grid; shared rows have a
           // read-only description cell. Rows whose document was missing have a null Tag and are
           // skipped.
           if (_hasPrivAttachDocuments)
           {
              foreach (DataGridViewRow row in this.dgvDocuments.Rows)
              {
                 IPersonnelDocumentPair documentLink = row.Tag as IPersonnelDocumentPair;
                 if (documentLink != null)
                 {
                    if (GetDocumentScope(documentLink) == DocumentScope.DocumentPrivate)
                    {
                       IDocuments document = documentLink.Document;
                       document.Description = (string)row.Cells[DOCUMENT_COLUMN_DESCRIPTION].Value;
                    }
                 }
              }
           }
        }

        /// <summary>
        /// This knows how to set the correct values for all
        /// the docuemnt columns in the grid
        /// </summary>
        /// <param name="row">grid row we are preparing</param>
        /// <param name="pair">source document object</param>
        private void FillGridFromDocument(DataGridViewRow row, IPersonnelDocumentPair pair)
        {
            // The Tag is set first because the GetDocumentScope(row) overload reads the pair back
            // from it.
            IDocuments document = null;
            try
            {
                //Set the grid to use the personnel document pair
                row.Tag = pair;

                //Get the type of this document pair        
                DocumentScope docType = GetDocumentScope(row);

                //Attempt to get the document for this pair
                switch (docType)
                {
                    // Private rows offer file import and let the user edit the description.
                    case DocumentScope.DocumentPrivate:
                        row.Cells[DOCUMENT_COLUMN_SELECTION].Value = Resources.PersonnelDocumentImportFile;
                        row.Cells[DOCUMENT_COLUMN_DESCRIPTION].ReadOnly = false;
                        break;
                    case DocumentScope.DocumentShared:
                        row.Cells[DOCUMENT_COLUMN_SELECTION].Value = Resources.PersonnelDocumentSelect;
                        row.Cells[DOCUMENT_COLUMN_DESCRIPTION].ReadOnly = true;
                        break;
                }

                document = pair.Document;
                if (document != null)
                {
                    string docName = document.Name;
                    // In a partitioned system a named shared document gets its partition name
                    // appended, for example "Handbook" becomes "Handbook [North]".
                    if (!string.IsNullOrEmpty(document.Name) && docType == DocumentScope.DocumentShared && Utility.IsPartitionedSystem())
                    {
                        string partitionName = Utility.GetPartitionName(document.PartitionID);
                        docName = string.Format("{0} [{1}]", docName, partitionName);
                    }
                    if(document.State == ObjectState.New)
                    {
                        // A document still in the New state shows an empty name, which also keeps
                        // the View button disabled for that row.
                        docName = "";
                    }
                    row.Cells[DOCUMENT_COLUMN_NAME].Value = docName;
                    row.Cells[DOCUMENT_COLUMN_ORIGIN].Value = document.ContentOrigin;
                    row.Cells[DOCUMENT_COLUMN_DESCRIPTION].Value = document.Description;
                }
                else
                {
                    // The placeholder text is looked up under the resource id NoPrivilege using
                    // typeof(AlertPriority).
                    string docname = CoreUtilities.GetTranslatedStringFromResourceId(typeof(AlertPriority), "NoPrivilege");
                    row.Cells[DOCUMENT_COLUMN_NAME].Value = docname;
                    // Clearing the Tag makes the click, remove, view and description handlers
                    // ignore this row.
                    row.Tag = null;
                }
            }
            catch (Exception)
            {
            } //need to catch this exception because we might be removing privilege and saving .Doc data
        }

        /// <summary>
        /// stores the last filter index used since it is not being 
        /// set on dialog completion for us to use later
        /// </summary>
        /// <param name="sender">Contains a reference to the contol that raised the event</param>
        /// <param name="e">Event args</param>
        private void importDocumentFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // FileOk fires only when the user confirms a file, so a cancelled dialog keeps the
            // previous value.
            FilterIndex = importDocumentFile.FilterIndex;
        }

        #endregion

        #region Extended Tab

        private void InitializeExtendedTab()
        {
          //do nothing
        }

        /// <summary>
        /// Text13 Validation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxText13_OnLocalValidation(object sender, CancelEventArgs e)
        {
            
            // As with Text12, the result is not used to cancel the event; a duplicate is reported
            // only through the error provider.
            this.validateText13();
        }

        /// <summary>
        /// used to check if Text13 is already used or not
        /// </summary>
        /// <returns></returns>
        private bool validateText13()
        {
           // This reads _ourPersonnelObject without a null check, so the personnel object must be
           // set first.
           if (!this._ourPersonnelObject.ValidateText13UniqueValue(this.textBoxText13.Text, this._ourPersonnelObject.ObjectID, this._ourPersonnelObject.PartitionID))
           {
              string errMsg = strEmpty;
              errMsg = string.Format(CultureInfo.CurrentCulture, Resources.DuplicateText13Value);
              this.textBoxText13.FormErrorProvider.SetError(this.textBoxText13, errMsg);
              return false;
           }
           return true;
        } 

        #endregion

        #region Previous Doors

        /// <summary>
        ///get the list of the previous used doors
        /// </summary>
        ///<param name="lastUsed">client will get all the previous used</param>
        ///<param name="startDate">the search date </param> 
        /// <returns> </returns>
        private IDataServiceCollection getDataCollection(bool lastUsed, DateTime startDate)
        {
            IDataServiceCollection ourCollection; 
            string positiveID = JournalLogMessageTypes.AccessGranted.ToString();
            string personPassedNegAccess = JournalLogMessageTypes.PersonPassedNegativeAccess.ToString();
            string objKey = _ourPersonnelObject.ObjectKey.ToString();
            // The four ? placeholders are filled in order from args: granted type, passed-negative
            // type, the person's GUID, then startDate. The date test is a strict greater-than.
            string whereClause = "(MessageType = ? or MessageType = ?) and (PrimaryObjectIdentity = ?) and (MessageUTC > ?)";
            object[] args = { positiveID, personPassedNegAccess, _ourPersonnelObject.GUID, startDate };


            List<string> props = new List<string>();
            Type journalType = TypeManager.Instance[typeof(JournalLogBase).FullName];
            if (journalType == null)
            {
                return null;
            }
            // Every journal property carrying a UserSelectable attribute that is not set to False
            // is requested. Names are added once even if a property has several such attributes.
            foreach (PropertyInfo propInfoOuter in journalType.GetProperties())
            {
                foreach (Attribute attr in propInfoOuter.GetCustomAttributes(false))
                {
                    UserSelectableAttribute usAttr = attr as UserSelectableAttribute;
                    if (usAttr != null && usAttr.UserSelectableParam != UserSelectableParams.False)
                    {
                        if(!props.Contains(propInfoOuter.Name))
                            props.Add(propInfoOuter.Name);
                    }
                }
            }
            // IncidentGUID is always requested, whether or not it is user selectable.
            if (!props.Contains("IncidentGUID"))
                props.Add("IncidentGUID");

            Dictionary<System.Type, System.Type> propertyReplacement = new Dictionary<Type, Type>();
            propertyReplacement.Add(typeof(Enum), typeof(string));
            
            CollectionOptions co = CollectionOptions.AttachChildren | CollectionOptions.AttachMasters |
                                  CollectionOptions.NotifyClients |  CollectionOptions.AttachHost;
            // Turn on wait cursor while the search runs
            Cursor.Current = Cursors.WaitCursor;

            var criteria = new CollectionCriteria();
            criteria.TypeFullName = journalType.FullName;
            criteria.WhereClause = whereClause;
            criteria.Arguments = args;

            // For the last-used mode the results are sorted newest first and limited to
            // _prevDoorsReplayNum rows on page 1; otherwise every match after startDate is
            // fetched.
            if (lastUsed)
            {
                criteria.Sort = "MessageUTC DESC";
                criteria.ReturnRowLimit = _prevDoorsReplayNum;
                criteria.PageSize = _prevDoorsReplayNum;
                criteria.PageNumber = 1 ;
            }
            // QueryHeadRow is cleared from the options after the other flags are set, so it is off
            // whatever the options above contain.
            co = co & ~CollectionOptions.QueryHeadRow;
            // Add all the extra properties.
            criteria.CollectionOptions = co;
            criteria.Properties = props.ToArray();
            ourCollection = ClientServerConnection.Instance.FindCollection(criteria, propertyReplacement) as IDataServiceCollection;
            int rc = ourCollection.Count;
            // If more than the limit comes back, the first rc − limit rows are deleted. With rc =
            // 12 and limit 10, delIndex starts at 1 and the loop deletes rows 1 then 0. Working
            // downward means a deletion never shifts a row still waiting to be deleted.
            // AcceptChanges then commits the deletions.
            if (lastUsed && rc > _prevDoorsReplayNum)
            {
                DataTable ourTable = ourCollection.DataTable;
                int delIndex = rc - _prevDoorsReplayNum-1;
                for (int ii = 0; ii < rc - _prevDoorsReplayNum; ii++)
                {
                    if (delIndex >= 0 && delIndex < rc)
                        ourTable.Rows[delIndex--].Delete();
                }

                ourTable.AcceptChanges();
            }
                

            // The wait cursor set before the search is restored once the collection is ready.
            Cursor.Current = Cursors.Default;


            return ourCollection;
        }

        /// <summary>
        /// get our dataObject  
        /// </summary>
        /// <param name="startDate"></param>
        /// <returns></returns>
        private DynamicView getDataObject(DateTime startDate)
        {
           
            // create data object 
            DynamicView ourDataObject = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
            // If CreateObject does not return a DynamicView, null is returned without any query
            // set.
            if (ourDataObject != null)
            {
                ourDataObject.ViewObjectType = typeof(JournalLogBase).FullName;
                ourDataObject.Name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(PersonnelEditControl), "PreviousDoors");

                string positiveAccessType = JournalLogMessageTypes.AccessGranted.ToString();
                string personPassedNegAccessType = JournalLogMessageTypes.PersonPassedNegativeAccess.ToString();
                // The true and false entries bracket the two Or terms as one group, matching the
                // where clause in getDataCollection. Unlike that clause, the time test here is
                // MessageUTC greater than or equal to startDate.
                QueryExpression query = new QueryExpression()
                {
                    Criteria = new CriteriaExpression[] { 
                        // Can't use the framework here as we can't create sub groups
                        new CriteriaExpression(true), 
                        new CriteriaExpression(CriteriaOperator.Or, typeof(JournalLogBase), "MessageType", QueryOperator.Equals, positiveAccessType), 
                        new CriteriaExpression(CriteriaOperator.Or, typeof(JournalLogBase), "MessageType", QueryOperator.Equals, personPassedNegAccessType),
                        new CriteriaExpression(false), 
                        new CriteriaExpression(CriteriaOperator.And, typeof(JournalLogBase), "PrimaryObjectIdentity", QueryOperator.Equals, _ourPersonnelObject.GUID),
                        new CriteriaExpression(CriteriaOperator.And, typeof(JournalLogBase), "MessageUTC", QueryOperator.GreaterThanEqual , startDate)
                    },
                    DataFetcherType = typeof(DataQuery).FullName,
                    PrimaryObjectType = typeof(JournalLogBase).FullName
                };
                ourDataObject.QueryExpression = query;
                // The view's columns come from GetSelectionColumns, separately from the
                // attribute-driven property list that getDataCollection builds.
                ourDataObject.SelectionColumns = GetSelectionColumns();
            }
            return ourDataObject;
        }
        #endregion
    }
}
