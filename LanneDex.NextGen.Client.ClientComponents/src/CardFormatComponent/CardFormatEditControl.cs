namespace LanneDex.NextGen.Client.ClientComponents.CardFormatComponent
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Card format edit control
    /// </summary>
    public partial class CardFormatEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Constructor / Destructor
        /// <summary>
        /// Initializes the trace switch.
        /// </summary>
        static CardFormatEditControl()
        {
            _traceSwitch = new System.Diagnostics.TraceSwitch("CardFormatComponent", "CardFormatEdit Trace Switch");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardFormatEditControl" /> class.
        /// </summary>
#pragma warning disable CS0419 // Ambiguous reference in cref attribute
        public CardFormatEditControl()
#pragma warning restore CS0419 // Ambiguous reference in cref attribute
        {
            Utilities.XFTrace(
                _traceSwitch, 
                System.Diagnostics.TraceLevel.Verbose, 
                "In CardFormatEditControl constructor");

            this.InitializeComponent();
            // In the designer, runtime layout and the Load hook are skipped.
            if (this.DesignMode)
            {
                return;
            }

            this.LayoutControl();
            // Data-dependent setup runs on Load rather than here, because DataObject is set after
            // construction.
            this.Load += new System.EventHandler(this.CardFormatEditControl_Load);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets Help Name Space
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets HelpKeyWord
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return @"MelvaNors.chm::/Card_Format_Editor.htm";
            }
        }

        /// <summary>
        /// Gets or sets the data object to present and edit
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _cardFormat;
            }

            set
            {
                Utilities.XFTrace(
                    _traceSwitch,
                    System.Diagnostics.TraceLevel.Verbose,
                    "New CardFormat DataObject Set");
                _cardFormat = value as ICardFormat;
                // The binding source must hold the new object before ResetDataObject runs, because
                // the length box is bound to it.
                this.CardFormatBindingSource.DataSource = value;

                this.ResetDataObject();
            }
        }

        /// <summary>
        /// Gets ComponentErrorProvider
        /// </summary>
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider 
        {
            get
            { 
                return this.CardFormatErrorProvider;
            }
        }

        /// <summary>
        /// Gets ComponentBindingSource
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource 
        { 
            get 
            { 
                return this.CardFormatBindingSource;
            }
        }

        /// <summary>
        /// Gets ComponentHelpProvider
        /// </summary>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.CardFormatHelpProvider;
            }
        }

        /// <summary>
        /// Gets ComponentToolTip
        /// </summary>
        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return this.CardFormatToolTip;
            }
        }
        /// <summary>
        /// Gets Behavior
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }
        #endregion

        /// <summary>
        /// Save events
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="args">The args</param>
        public void Saved(object sender, SaveObjectEventArgs args)            
        {
			// Local card format data is regenerated only for non-template formats that are Wiegand
			// by technology or by data format.
			if (!_cardFormat.Template)
			{
				if((_cardFormat.CardTechnology == CardTechnologyType.Wiegand) || (_cardFormat.CardDataFormat == CardFormatType.WIEGAND))
				{
					String originalAsString = string.Empty;
					String cHash = string.Empty;
					// server acknowledged the save. Update the card format data locally
					global::IniFileLib.CardFmtDat.CreateCardFmtData(true, ref originalAsString, ref cHash);
				}
			}
        }

        /// <summary>
        /// Save event
        /// </summary>
        /// <param name="sender">Object that invoked the save event</param>
        /// <param name="args">Save object arguments</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            try
            {
                if (args == null)
                {
                    throw new ArgumentNullException(@"args");
                }

                // Make sure the CHUID is selected.
                if (_cardFormat.CHUIDFormatID <= 0)
                {
                    // A CHUID format is required. Zero or a negative ID means none is selected;
                    // ResetDataObject stores both as 0.
                    this.selectionControlChuid.FormErrorProvider.SetError(this.selectionControlChuid, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ChuidFormatRequired);
                    this.tabControlCardFormat.SelectedTab = this.tabPageGeneral;
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Make sure the fields are populated.
                if (!(_cardFormat.State == ObjectState.New) && this.dataGridViewFields.Rows.Count == 0)
                {
                    this.LoadCardFormatFieldData();
                }               

                // Save anything left in the grid
                this.dataGridViewFields.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
                this.dataGridViewFields.EndEdit();
                this.dataGridViewFields.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;

                // Get the length so we can validate.
                _cardFormat.Length = int.Parse(this.textBoxLength.Text);

                // Make sure that all the fields have a type.
                if (!this.ValidateFieldTypes())
                {
                    this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Make sure the APC and iStar Location and Facility Code Fields are okay.
                if (!this.ValidateApcAndIstarOffsets())
                {
                    this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                    args.CancelArgs.Cancel = true;
                    return;
                }
                
                // Update the offset.
                if (!this.UpdateOffset())
                {
                    this.tabControlCardFormat.SelectedTab = this.tabPageGeneral;
                    this.selectionControlChuid.FormErrorProvider.SetError(this.selectionControlChuid, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
                    this.dataGridViewFields.Rows[0].ErrorText =
                        string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Validate the length
                CancelEventArgs cancel = new CancelEventArgs();
                this.textBoxLength_Validating("Saving", cancel);
                if (cancel.Cancel == true)
                {
                    this.tabControlCardFormat.SelectedTab = this.tabPageGeneral;
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Make sure format length is correct for HMAC if using HMAC
                if (!this.ValidateHmac())
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Make sure the fields don't overlap or overrun.
                if (!this.ValidateFieldStart())
                {
                    this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                    args.CancelArgs.Cancel = true;
                    return;
                }                
                if (!this.ValidateFieldEnd())
                {
                    this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                    args.CancelArgs.Cancel = true;
                    return;
                }
                
                // anything not template should be validated
                if (_cardFormat.Template == false)
                {
                    if (!this.ValidateFieldData())
                    {
                        this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }

                // not applicable to proprietary formats
                if ((_cardFormat.Proprietary == false) && 
                    (_cardFormat.CardTechnology == CardTechnologyType.Wiegand))
                {
                    // Save any parity fields
                    if (this.SaveParityFields() == false)
                    {
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }

                // make sure the reader type isn't drifting toward iStar if there's also an APC involved
                if (!this.ValidateUnknownControllerType())
                {
                    this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                    args.CancelArgs.Cancel = true;
                }
            }
            catch (Exception)
            {
                // Any exception during validation cancels the save and is shown as a misconfigured
                // format on the CHUID selector.
                this.tabControlCardFormat.SelectedTab = this.tabPageGeneral;
                this.selectionControlChuid.FormErrorProvider.SetError(this.selectionControlChuid, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        /// This is called by Saving to determine if the reader configuration can be committed.
        /// </summary>
        /// <returns>true if the conditions allow saving, false if it is not</returns>
        public bool ValidateUnknownControllerType()
        {

            bool hasApcMatchByType = false;
            bool hasiStarMatchByType = false;

            foreach (DataGridViewRow gridRow in dataGridViewFields.Rows)
            {
                // Every row is assumed to carry a card format field in its tag.
                var tag = gridRow.Tag as ICardFormatField;
                if (tag.FieldType == CardFormatFieldType.Ssa7BitAsciiWithParity)
                {
                    hasApcMatchByType = true;
                }
                if (tag.FieldType == CardFormatFieldType.iStarNumeric)
                {
                    hasiStarMatchByType = true;
                }

                // Fails as soon as both an SSA 7-bit field and an iStar numeric field have been
                // seen in any rows. The error is placed on the row where the second one appeared.
                if (hasApcMatchByType & hasiStarMatchByType)
                {
                    gridRow.ErrorText = string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.UnknownControllerType);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Cancel event
        /// </summary>
        /// <param name="sender">Object that invoked the cancel</param>
        /// <param name="args">Save object arguments</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Overrides the system OnInvalidate event.
        /// </summary>
        /// <param name="args">Invalidate arguments</param>
        protected override void OnInvalidated(InvalidateEventArgs args)
        {
        }

        /// <summary>
        /// Layout the form
        /// </summary>
        private void LayoutControl()
        {
            // Set the appropriate edit mode for the datagridview.
            this.dataGridViewFields.EditMode = DataGridViewEditMode.EditOnEnter;

            // Set the height for Fields Tab and Parity Tab to show 6 rows.
            this.dataGridViewFields.Height = this.dataGridViewFields.ColumnHeadersHeight + ((6 * this.dataGridViewFields.RowTemplate.Height) + this.dataGridViewFields.Margin.Bottom + this.dataGridViewFields.Margin.Top);
            this.dataGridViewParity.Height = this.dataGridViewParity.ColumnHeadersHeight + ((6 * this.dataGridViewParity.RowTemplate.Height) + this.dataGridViewParity.Margin.Bottom + this.dataGridViewParity.Margin.Top);

            // Store the values in the radio button tags.
            this.radioButtonNotAllowed.Tag = ReverseReadType.ReverseReadBad;
            this.radioButtonDuress.Tag = ReverseReadType.ReverseReadDuress;
            this.radioButtonIgnore.Tag = ReverseReadType.ReverseReadIgnored;
            this.radioButtonMustUse.Tag = ReverseReadType.ReverseReadMustUse;
            this.radioButtonNormal.Tag = ReverseReadType.ReverseReadGood;

            // Create a data source list of possible encodings.
            this.SetupEncodingComboBoxColumn();

            // Setup the parity fields
            this.selectionColumnValues.DialogType = CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.CardFormatValue;
            this.dataGridViewParity.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.columnParityType.Items.Add(CoreUtilities.GetTranslatedStringFromResourceId(typeof(CardFormat), string.Format("CardFormatFieldType_{0}", CardFormatFieldType.EvenParity.ToString())));
            this.columnParityType.Items.Add(CoreUtilities.GetTranslatedStringFromResourceId(typeof(CardFormat), string.Format("CardFormatFieldType_{0}", CardFormatFieldType.OddParity.ToString())));
        }

        /// <summary>
        /// Setup the encoding drop down combo box
        /// </summary>
        private void SetupEncodingComboBoxColumn()
        {
            ArrayList enumList = new ArrayList();

            // Create a data source list of possible encodings.
            foreach (TransformType type in Enum.GetValues(typeof(TransformType)))
            {
                // Each encoding's display text comes from a resource key named "TransformType_"
                // plus the value name.
                enumList.Add(new ComboBoxEnum(type, CoreUtilities.GetTranslatedStringFromResourceId(typeof(CardFormat), string.Format("{0}_{1}", typeof(TransformType).Name, type.ToString()))));
            }

            // Connect the Encoding Combo Box with the Source List.
            ((DataGridViewComboBoxColumn)this.dataGridViewFields.Columns["columnEncoding"]).DataSource = enumList;
            ((DataGridViewComboBoxColumn)this.dataGridViewFields.Columns["columnEncoding"]).DisplayMember = "DisplayObject";
            ((DataGridViewComboBoxColumn)this.dataGridViewFields.Columns["columnEncoding"]).ValueMember = "ValueObject";
        }

        /// <summary>
        /// Resets all the controls in the edit control by using the properties in the data object.
        /// </summary>
        private void ResetDataObject()
        {
            this.tabControlCardFormat.SelectedTab = this.tabPageGeneral;

            // Check the reverse read style, the specific card format type,
            // and clear an unused chuid format.
            if ((_cardFormat.CardTechnology == CardTechnologyType.Magnetic) ||
                (_cardFormat.CardTechnology == CardTechnologyType.AWClassicUsingMagValues))
            {
                this.radioButtonMagnetic.Checked = true;
            }
            else
            {
                this.radioButtonBinary.Checked = true;
            }

            
            switch (_cardFormat.ReversibleRead) 
            {
                case ReverseReadType.ReverseReadBad:
                    this.radioButtonNotAllowed.Checked = true;
                    break;
                case ReverseReadType.ReverseReadDuress:
                    this.radioButtonDuress.Checked = true;
                    break;
                case ReverseReadType.ReverseReadGood:
                    this.radioButtonNormal.Checked = true;
                    break;
                case ReverseReadType.ReverseReadIgnored:
                    this.radioButtonIgnore.Checked = true;
                    break;
                case ReverseReadType.ReverseReadMustUse:
                    this.radioButtonMustUse.Checked = true;
                    break;
                default:
                    break;
            }

            // Normalizes "no CHUID" to 0 so the selector and the save check agree.
            if (_cardFormat.CHUIDFormatID <= 0)
            {
                _cardFormat.CHUIDFormatID = 0;
            }

            // Update the CHUID control widget to show the currently selected CHUID format
            this.selectionControlChuid.Value = new ObjectKey(typeof(CHUIDFormat), _cardFormat.CHUIDFormatID);

            // Templates with an object ID from 1 to 4999 are treated as predefined and made
            // read-only. The flag is never cleared, so once a predefined template is shown, later
            // data objects stay locked as well.
            if (_cardFormat.Template && _cardFormat.ObjectID > 0 && _cardFormat.ObjectID < 5000)
            {
                _predefinedTemplate = true;
            }

            // Proprietary formats and predefined templates cannot change technology, length, or
            // the field list. The CHUID selector's read-only state is only set in the else branch.
            if (_cardFormat.Proprietary || _predefinedTemplate)
            {
                this.radioButtonBinary.Enabled = false;
                this.radioButtonMagnetic.Enabled = false;
                this.textBoxLength.ReadOnly = true;
                this.toolStripButtonFieldAdd.Enabled = false;
                this.toolStripButtonFieldRemove.Enabled = false;
            }
            else
            {
                this.selectionControlChuid.ReadOnly = false;
                this.radioButtonBinary.Enabled = true;
                this.radioButtonMagnetic.Enabled = true;
                this.textBoxLength.ReadOnly = false;
                this.toolStripButtonFieldAdd.Enabled = true;
                this.toolStripButtonFieldRemove.Enabled = true;
            }

            // Handle Template
            if (_predefinedTemplate)
            {
                this.dataGridViewFields.ReadOnly = true;
                this.dataGridViewParity.ReadOnly = true;
                this.radioButtonDuress.Enabled = false;
                this.radioButtonIgnore.Enabled = false;
                this.radioButtonMustUse.Enabled = false;
                this.radioButtonNormal.Enabled = false;
                this.radioButtonNotAllowed.Enabled = false;
                this.toolStripButtonParityAdd.Enabled = false;
                this.toolStripButtonParityRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Adjust the parity columns as the length changes.
        /// </summary>
        /// <param name="newLength">The new length</param>
        private void AdjustParityColumns(int newLength)
        {
            if (_cardFormat.CardTechnology != CardTechnologyType.Wiegand)
            {
                return;
            }

            // Make sure we have a valid number for the new length.
            if (newLength <= 0)
            {
                return;
            }

            // Can't have more than MAX_BINARY_LENGTH bits in a binary card
            if (newLength > CardFormatEditControl.MAX_BINARY_LENGTH)
            {
                // Lengths above MAX_BINARY_LENGTH are clamped here. Only the Validating handler
                // rejects them.
                newLength = CardFormatEditControl.MAX_BINARY_LENGTH;
            }

            // Figure out how much the parity fields need to change
            int difference = this.dataGridViewParity.ColumnCount - 1;
            if (newLength > difference)
            {
                // Add the correct number of columns if the new length is bigger
                for (int index = difference + 1; index <= newLength; index++)
                {
                    DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
                    newColumn.Width = CardFormatEditControl.PARITY_COLUMN_WIDTH;

                    // The header is a number starting with one
                    newColumn.HeaderText = index.ToString();
                    this.dataGridViewParity.Columns.Add(newColumn);
                }
            }
            else if (newLength < difference)
            {
                // Remove the right number of fields if the new length is smaller
                for (int index = difference; index > newLength; index--)
                {
                    DataGridViewColumn newColumn = this.dataGridViewParity.Columns[this.dataGridViewParity.ColumnCount - 1];
                    this.dataGridViewParity.Columns.Remove(newColumn);
                }
            }
        }

        /// <summary>
        /// Load the card format field data.
        /// </summary>
        private void LoadCardFormatFieldData()
        {
            // First clear the rows
            this.dataGridViewFields.Rows.Clear();
            this.dataGridViewParity.Rows.Clear();

            // Clear the parity group box and make sure it's hidden.
            groupBoxParity.Hide();
            positionOffset.Visible = false;
            
            // This only applies to non-proprietary format
            if (_cardFormat.Proprietary == false && _cardFormat.CardTechnology == CardTechnologyType.Wiegand)
            {
                // The parity columns must exist before parity rows are added, or their mask cells
                // have nowhere to go.
                this.AdjustParityColumns(_cardFormat.Length);
                groupBoxParity.Visible = true;
            }
            else
            {
                groupBoxParity.Visible = false;
            }

            // Load the rows, based on type.
            foreach (var cardFormatField in _cardFormat.Container.OfType<ICardFormatField>())
            {
                if (cardFormatField != null && !cardFormatField.MarkForDeletion)
                {
                    if (cardFormatField.FieldType == CardFormatFieldType.OddParity ||
                        cardFormatField.FieldType == CardFormatFieldType.EvenParity)
                    {
                        // Parity fields go to the parity grid only for non-proprietary Wiegand
                        // formats; otherwise they are not shown at all.
                        if ((!_cardFormat.Proprietary) && (_cardFormat.CardTechnology == CardTechnologyType.Wiegand))
                        {
                            this.AddParityFieldToGrid(cardFormatField);
                        }
                    }
                    else
                    {
                        // Proprietary formats show only their card number, integer and extended
                        // ASCII fields. Non-proprietary formats show every non-parity field.
                        if ((_cardFormat.Proprietary) &&
                            ((cardFormatField.FieldType == CardFormatFieldType.ExtendedAsciiString) ||
                             (cardFormatField.FieldType == CardFormatFieldType.IntegerDecimal) ||
                             (cardFormatField.CredentialFieldType == CredentialFieldId.CHUIDCardNumber)))
                        {
                            this.AddDataFieldToGrid(cardFormatField);
                            continue;
                        }
                        if (!_cardFormat.Proprietary)
                        {
                            this.AddDataFieldToGrid(cardFormatField);
                        }
                    }
                }
            }
            // The offset check box is decided after the rows are loaded, because it inspects the
            // offset cells.
            Set_chkShowPositionOffsets_Visibility();
            // Sort the items base on the start position.
            this.SortDataFields();
        }

        private void Set_chkShowPositionOffsets_Visibility()
        {
            if (CardFormatIsForCardOnly())
            {
                chkShowPositionOffsets.Visible = true;
                // Offsets count as present only if some offset cell is non-blank and not "0". A
                // non-numeric cell would make int.Parse throw here.
                var offsetsExistOnLoad = dataGridViewFields.Rows.Cast<DataGridViewRow>().Any(row =>
                    row != null &&
                    !string.IsNullOrWhiteSpace((string)row.Cells[FieldPositionOffsetColumnIndex].Value) &&
                    int.Parse((string)row.Cells[FieldPositionOffsetColumnIndex].Value) != 0);
                // The box is set to match the data only on the first call, or while it is
                // unchecked. A box the user has checked stays checked on later calls.
                if (!_offsetsHaveBeenShownAtLeastOnce || !chkShowPositionOffsets.Checked)
                {
                    chkShowPositionOffsets.Checked = offsetsExistOnLoad;
                    _offsetsHaveBeenShownAtLeastOnce = true;
                }
                // Offsets cannot be edited while any reader that is neither APC nor iStar uses
                // this format.
                chkShowPositionOffsets.Enabled = !NonApcOrIstarReaderHasCardFormatLoaded();
                if (chkShowPositionOffsets.Enabled)
                {
                    OffsetValidationForReverseReadSetting();
                }
            }
            else
                chkShowPositionOffsets.Visible = false;
        }

        private bool ChuidFormatIsCardOnly(int chuidFormatId)
        {
            if (chuidFormatId == 0)
            {
                return false;
            }

            CHUIDFormat chuidFormat;
            // The server is queried again unless a cached CHUID format is available and judged
            // current; otherwise the cached one is reused.
            if (_lastKnownChuidFormat == null || _lastKnownChuidFormat.CHUIDFormatType == ChuidFormatType.None || (int)_lastKnownChuidFormat.CHUIDFormatType != _cardFormat.CHUIDFormatID)
            {
                // First() throws if no CHUID format has this ID.
                chuidFormat = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), @"ObjectId=?", new Object[] { chuidFormatId }, new string[] { "CHUIDFormatType" })).Cast<CHUIDFormat>()
                    .First();
                _lastKnownChuidFormat = chuidFormat;
            }
            else
                chuidFormat = _lastKnownChuidFormat;

            // A CHUID format counts as card-only only if its single field is the CHUID format
            // flag.
            return chuidFormat.ChuidFields.Count().Equals(1) && chuidFormat.ChuidFields[0].FieldNumber == CredentialFieldId.CHUIDFormatFlag;
        }

        /// <summary>
        /// The NonApcOrIstarReaderHasCardFormatLoaded method returns true if there is at least one item in ReaderFormatPair
        /// that references this card format AND a non APC nor iStar Reader.
        /// In other words, get all Readers where Reader are not of type ApcReader or iStarReader and ReaderId exists
        /// in CardFormatId for ReaderFormatPair.
        /// </summary>
        /// <returns>True if such a reader uses this card format</returns>
        private bool NonApcOrIstarReaderHasCardFormatLoaded()
        {
            var whereQuery = "ClassType!=? AND ClassType!=?";
            var whereParams = new Object[] {typeof(ApcReader).FullName, typeof(iStarReader).FullName};
            var readers =
                DataUtilities.Downcast<IDataServiceCollection>(
                    ClientServerConnection.Instance.FindCollection(typeof (Reader), whereQuery,
                                                                   whereParams, new[] {"ObjectID"}));
            if (readers == null)
            {
                return false;
            }
            // IDs of every reader that is neither APC nor iStar. The result is true only if one of
            // them is paired with this format.
            var readerIds = readers.DataTable.Rows.Cast<DataRow>().Select(c => (int)c["ObjectId"]).Distinct().ToArray();
            whereQuery = "CardFormatId=?";
            whereParams = new Object[] {_cardFormat.ObjectID};
            var pairs = ClientServerConnection.Instance.FindCollection(typeof(ReaderFormatPair), whereQuery,
                                                                       whereParams, new[] { "ReaderID" }) as
                        IDataServiceCollection;

            // we may return false when the readers exist, but are not
            // associated with this card format
            bool readerIdsContainsReadersAssociatedWithCardFormat;
            // With no pairing rows, no reader uses this format, so the answer is false.
            if (pairs == null)
            {
                readerIdsContainsReadersAssociatedWithCardFormat = false;
            }
            else
            {
                var readerIdsInReaderFormatPairs = new int[pairs.Count];
                if (pairs != null)
                {
                    int index = 0;
                    foreach (DataRow row in pairs.DataTable.Rows)
                    {
                        readerIdsInReaderFormatPairs[index++] = (int)row["ReaderID"];
                    }
                }
                readerIdsContainsReadersAssociatedWithCardFormat = readerIds.Intersect(readerIdsInReaderFormatPairs).Any();
            }
            return readerIdsContainsReadersAssociatedWithCardFormat;
        }

        /// <summary>
        /// Check to see if the currently selected CHUID format is card only.
        /// </summary>
        /// <returns>True: Card format is for card only; False: No</returns>
        private Boolean CardFormatIsForCardOnly()
        {
            if (_cardFormat.CHUIDFormatID == 0)
            {
                // Get the id for the CHUID that was selected via the widget
                int chuidFormatId = (int)(((ObjectKey)this.selectionControlChuid.Value).Values)[0];
                return ChuidFormatIsCardOnly(chuidFormatId);
            }
            return ChuidFormatIsCardOnly(_cardFormat.CHUIDFormatID);
        }

        /// <summary>
        /// Sort the datagridview by the start position of the fields
        /// </summary>
        private void SortDataFields()
        {
            // Sort as Int first.
            foreach (DataGridViewRow newRow in this.dataGridViewFields.Rows)
            {
                // Start cells hold strings. They are converted to int for the sort so that 10
                // sorts after 9 and not before it, then turned back to strings below.
                newRow.Cells[FieldStartColumnIndex].Value = int.Parse((string)newRow.Cells[FieldStartColumnIndex].Value);
            }

            // Sorts in the correct ascending order based on the number data type.
            this.dataGridViewFields.Sort(this.columnStart, System.ComponentModel.ListSortDirection.Ascending);
            
            // Convert back to the string type
            foreach (DataGridViewRow newRow in this.dataGridViewFields.Rows)
            {
                newRow.Cells[FieldStartColumnIndex].Value = newRow.Cells[FieldStartColumnIndex].Value.ToString();
            }
        }

        /// <summary>
        /// Add a data parsed from the card format to the datagridview.
        /// The parity fields are considered data fields in this method.
        /// </summary>
        /// <param name="cardFormatField">The card format field to add to te datagrid</param>
        private void AddDataFieldToGrid(ICardFormatField cardFormatField)
        {
            int rowIndex = this.dataGridViewFields.Rows.Add();
            DataGridViewRow newRow = this.dataGridViewFields.Rows[rowIndex];

            newRow.Tag = cardFormatField;
            this.dataGridViewFields.FirstDisplayedScrollingRowIndex = rowIndex;
            this.dataGridViewFields.ClearSelection();

            // Create new objcts for every row
            newRow.Cells[FieldTypeColumnIndex].Value = cardFormatField.ToString();
            newRow.Cells[FieldTypeColumnIndex].Selected = true;
            newRow.Cells[FieldStartColumnIndex].Value = cardFormatField.StartPosition.ToString();
            newRow.Cells[FieldLengthColumnIndex].Value = cardFormatField.FieldLength.ToString();
            // The end position is inclusive. Example: start 2 and length 5 gives an end of 6.
            newRow.Cells[FieldEndColumnIndex].Value = Convert.ToString(cardFormatField.StartPosition + cardFormatField.FieldLength - 1);
            newRow.Cells[FieldComplementColumnIndex].Value = cardFormatField.Complement;
            newRow.Cells[FieldEncodingColumnIndex].Value = cardFormatField.Transform;            

            // Only value-bearing types get an editable values cell.
            switch (cardFormatField.FieldType)
            {
                case CardFormatFieldType.ExtendedAsciiString:
                case CardFormatFieldType.IntegerDecimal:
                case CardFormatFieldType.iStarNumeric:
                case CardFormatFieldType.Ssa7BitAsciiWithParity:
                    // Turn Data Value Editing On
                    newRow.Cells[FieldValuesColumnIndex].ReadOnly = false;

                    // Get the data as string
                    this.SetValuesText(newRow);
                    break;
                default:
                    newRow.Cells[FieldValuesColumnIndex].ReadOnly = true;
                    break;
            }

            // SSA 7-bit fields may change encoding but never complement.
            switch (cardFormatField.FieldType)
            {
                case CardFormatFieldType.ExtendedAsciiString:
                case CardFormatFieldType.IntegerDecimal:
                case CardFormatFieldType.iStarFacilityCode:
                case CardFormatFieldType.IntegerHexadecimal:
                case CardFormatFieldType.iStarNumeric:
                    // only allow encoding changes for text fields.
                    newRow.Cells[FieldEncodingColumnIndex].ReadOnly = false;
                    newRow.Cells[FieldComplementColumnIndex].ReadOnly = false;
                    break;
                case CardFormatFieldType.Ssa7BitAsciiWithParity:
                    newRow.Cells[FieldEncodingColumnIndex].ReadOnly = false;
                    newRow.Cells[FieldComplementColumnIndex].ReadOnly = true;
                    break;
                default:
                    newRow.Cells[FieldEncodingColumnIndex].ReadOnly = true;
                    newRow.Cells[FieldComplementColumnIndex].ReadOnly = true;
                    break;
            }

            //set position offset
            switch (cardFormatField.FieldType)
            {
                case CardFormatFieldType.ExtendedAsciiString:
                case CardFormatFieldType.IntegerDecimal:
                    newRow.Cells[FieldPositionOffsetColumnIndex].ReadOnly = false;
                    if (cardFormatField.Offset == 0)
                        newRow.Cells[this.FieldPositionOffsetColumnIndex].Value = cardFormatField.Offset.ToString();
                    else
                        newRow.Cells[this.FieldPositionOffsetColumnIndex].Value = (cardFormatField.Offset + 2).ToString();

                    break;
                case CardFormatFieldType.iStarFacilityCode:
                    newRow.Cells[FieldPositionOffsetColumnIndex].ReadOnly = false;
                    newRow.Cells[this.FieldPositionOffsetColumnIndex].Value = cardFormatField.Offset.ToString();
                    break;
                default:
                    newRow.Cells[FieldPositionOffsetColumnIndex].ReadOnly = true;
                    newRow.Cells[FieldPositionOffsetColumnIndex].Value = "";
                    break;
            }

            // Turn off editing for proprietary formats (these are different from HID "standard" formats).
            if (_cardFormat.Proprietary == true)
            {
                newRow.Cells[FieldTypeColumnIndex].ReadOnly = true;
                newRow.Cells[FieldStartColumnIndex].ReadOnly = true;
                newRow.Cells[FieldLengthColumnIndex].ReadOnly = true;
                newRow.Cells[FieldEncodingColumnIndex].ReadOnly = true;
                newRow.Cells[FieldComplementColumnIndex].ReadOnly = true;               
            }
        }

        /// <summary>
        /// Set the values text in a GridView row
        /// </summary>
        /// <param name="row">The row to set the value text</param>
        private void SetValuesText(DataGridViewRow row)
        {
            CardFormatField cardFormat = (CardFormatField)row.Tag;
            System.Text.StringBuilder editedText = new System.Text.StringBuilder(string.Empty);

            // fields that are flagged as containing data, but don't actually contain any (erroneous condition)
            if (cardFormat.FieldData == null)
            {
                row.Cells[FieldValuesColumnIndex].Value = editedText.ToString();
                return;
            }

            try
            {
                // Only available to ssa 7-bit formats with parity
                if (cardFormat.FieldType == CardFormatFieldType.Ssa7BitAsciiWithParity)
                {
                    // For SSA 7-bit fields the values are shown as a bit string of FieldLength
                    // characters, not as integers. Reading past the stored bits throws
                    // ArgumentOutOfRangeException, which is caught below.
                    var parityData = new BitArray(cardFormat.FieldData);
                    
                    // Get out of here if there are no parity bits in the format
                    if (parityData.Count == 0)
                    {
                        return;
                    }
                    
                    // Map to the number of bits in the field, as this is a capped datum
                    for (int bitIndex = 0; bitIndex < cardFormat.FieldLength; bitIndex++)
                    {
                        if (parityData.Get(bitIndex)) 
                        {
                            editedText.Append("1");
                        }
                        else
                        {
                            editedText.Append("0");
                        }
                    }
                    row.Cells[FieldValuesColumnIndex].Value = editedText.ToString();
                    return;
                }

                // Set the actual text.
                row.Cells[FieldValuesColumnIndex].Value = ValuesToText(cardFormat);
            }
            catch (ArgumentOutOfRangeException)
            {
                row.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadFieldDataValue;
            }
            catch (ArgumentException)
            {
                row.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadFieldDataValue;
            }
        }

        /// <summary>
        /// Converts the values stored in the field data member into a string.
        /// </summary>
        /// <param name="field">The card format field data to retrieve text for</param>
        /// <returns>Value Text to display to user</returns>
        private string ValuesToText(CardFormatField field)
        {
            var displayString = new System.Text.StringBuilder(string.Empty);
            for (int index = 0; index < field.FieldData.Length; index += 4)
            {
                // FieldData is read as consecutive 4-byte unsigned integers. Example: 8 bytes
                // display as "a, b". A length that is not a multiple of 4 makes BitConverter throw
                // ArgumentException, which SetValuesText turns into a row error.
                var value = BitConverter.ToUInt32(field.FieldData, index);
                if (index > 0)
                {
                    displayString.Append(", ");
                }

                displayString.Append(Convert.ToString(value));
            }
            return displayString.ToString();
        }

        /// <summary>
        /// Add a parity field to the card format grid view.
        /// </summary>
        /// <param name="nextField">The next card format field</param>
        private void AddParityFieldToGrid(ICardFormatField nextField)
        {
            int rowIndex = this.dataGridViewParity.Rows.Add();
            DataGridViewRow newRow = this.dataGridViewParity.Rows[rowIndex];
            newRow.Tag = nextField;
            this.dataGridViewParity.FirstDisplayedScrollingRowIndex = rowIndex;
            this.dataGridViewParity.ClearSelection();

            // Create new objcts for every row
            newRow.Cells[ParityTypeColumnIndex].Value = nextField.ToString();
            newRow.Cells[ParityTypeColumnIndex].Selected = true;

            // if no data is available, just leave; we've added the card fmt already
            if (nextField.FieldData == null)
            {
                return;
            }

            string replacementCharacter = string.Empty;
            if (nextField.FieldType == CardFormatFieldType.EvenParity)
            {
                replacementCharacter = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EvenMaskCharacter;
            }
            else if (nextField.FieldType == CardFormatFieldType.OddParity)
            {
                replacementCharacter = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.OddMaskCharacter;
            }

            // Create a bit array to hold the mask bits.
            BitArray maskBits = new BitArray(nextField.FieldData);
            // Bit i of the mask goes to the column just after the type column plus i. Example: bit
            // 0 lands in the column headed "1".
            int cellIndex = this.ParityTypeColumnIndex + 1;
            // Bits beyond either the format length or the stored mask are not shown. A mask
            // shorter than the format leaves the trailing cells blank.
            for (int bitIndex = 0; bitIndex <  _cardFormat.Length && bitIndex < maskBits.Length; bitIndex++)
            {
                // Set the card format value.
                if (maskBits.Get(bitIndex) == true)
                {
                    newRow.Cells[cellIndex].Value = replacementCharacter;
                }                              

                cellIndex++;
            }

            // Set the start parity bit position
            if (nextField.ParityStart > 0 && 
                nextField.ParityStart <= nextField.FieldLength)
            {
                // ParityStart is 1-based and the type column is 0, so ParityStart maps straight to
                // a column index. The bound check guards a start beyond the current column count.
                if ((this.ParityTypeColumnIndex + nextField.ParityStart) < this.dataGridViewParity.ColumnCount)
                {
                    newRow.Cells[this.ParityTypeColumnIndex + nextField.ParityStart].Value = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityCharacterUpper;
                }
            }
        }

        /// <summary>
        /// Reset the list of possible data fields based on the CHUID format and some internal rules    
        /// </summary>
        private void ResetValidDataFieldsList()
        {
            try
            {
                Boolean facilityCodeInCHUID = false;
                Boolean cardNumberInCHUID = false;

                // Clear the list.
                if (_dataFieldChoices == null)
                {
                    _dataFieldChoices = new Dictionary<string, CardFormatFieldInfo>();
                }
                else
                {
                    _dataFieldChoices.Clear();
                }

                this.columnFieldType.Items.Clear();

                CardFormatFieldInfo newFieldInfo;

                // Get all the CHUID Fields for the selected CHUID Format.
                string where = "CHUIDFormatID = ?";
                object[] queryParameters = new object[1];
                queryParameters[0] = _cardFormat.CHUIDFormatID;
                var chuidFields =
                    DataUtilities.Downcast<IDataServiceCollection>(
                        ClientServerConnection.Instance.FindCollection(typeof(CHUIDField), where, queryParameters));
                
                foreach (var currField in chuidFields)
                {
                    newFieldInfo = new CardFormatFieldInfo(((CHUIDField)currField).FieldNumber);
                    // CHUID field positions are 1-based, and offsets are stored 0-based. Example:
                    // position 3 gives offset 2.
                    newFieldInfo.Offset = ((CHUIDField)currField).FieldPosition - 1;

                    // Choices are keyed by display string. A duplicate name throws, and the catch
                    // below swallows it, leaving the list partly built.
                    this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                    this.columnFieldType.Items.Add(newFieldInfo.DisplayString);
                    if (((CHUIDField)currField).FieldNumber == CredentialFieldId.CHUIDFacilityCode)
                    {
                        facilityCodeInCHUID = true;
                    }
                    if (((CHUIDField)currField).FieldNumber == CredentialFieldId.CHUIDCardNumber)
                    {
                        cardNumberInCHUID = true;
                    }
                    // we'll need to set here because the location where HMAC is set is only necessary upon save.
                    // That's the wrong moment, as the grid doesn't handle the updates automatically; if we move it before
                    // this loop, then we'll have NPE everywhere due to data not being available
                    if ((((CHUIDField)currField).FieldNumber == CredentialFieldId.Authentication) &&
                        (_cardFormat.State == ObjectState.New) &&
                        (_cardFormat.Container.Count == 0) &&
                        (_cardFormat.CardTechnology == CardTechnologyType.Magnetic))
                    {
                        // setup the HMAC here
                        var field = (CardFormatField)ClientServerConnection.Instance.CreateObject(typeof (CardFormatField));
                        _cardFormat.Container.Add(field);
                        field.FieldType = newFieldInfo.FormatFieldType;
                        field.CredentialFieldType = newFieldInfo.CredentialFieldType;
                        field.StartPosition = CardFormatEditControl.HMAC_START_POSITION;
                        // The HMAC field is always 10 bits long.
                        field.FieldLength = 10; // that's the HMAC length; it'll always be 10 bits
                        field.Offset = newFieldInfo.Offset;
                        this.AddDataFieldToGrid(field);
                    }
                }

                // Fields not in CHUID.
                newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.None);
                this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                this.columnFieldType.Items.Add(newFieldInfo.DisplayString);

                newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.IntegerDecimal);
                this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                this.columnFieldType.Items.Add(newFieldInfo.DisplayString);

                newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.iStarNumeric);
                this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                this.columnFieldType.Items.Add(newFieldInfo.DisplayString);

                // SSA 7-bit ASCII fields are only offered for Wiegand formats.
                if (_cardFormat.CardTechnology == CardTechnologyType.Wiegand)
                {
                    newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.Ssa7BitAsciiWithParity);
                    this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                    this.columnFieldType.Items.Add(newFieldInfo.DisplayString);
                }

                newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.iStarManufacturers);
                this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                this.columnFieldType.Items.Add(newFieldInfo.DisplayString);

                newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.UnusedBits);
                this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                this.columnFieldType.Items.Add(newFieldInfo.DisplayString);

                // Facility code and card number are offered separately only when the CHUID does
                // not already supply them.
                if (!facilityCodeInCHUID)
                {
                    // Add Facility Code
                    newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.IntegerHexadecimal);
                    this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                    this.columnFieldType.Items.Add(newFieldInfo.DisplayString);
                }

                if (!cardNumberInCHUID)
                {
                    // Add Card Number
                    newFieldInfo = new CardFormatFieldInfo(CardFormatFieldType.ExtendedAsciiString);
                    this._dataFieldChoices.Add(newFieldInfo.DisplayString, newFieldInfo);
                    this.columnFieldType.Items.Add(newFieldInfo.DisplayString);
                }

                // With Sorted set, Items[0] is the alphabetically first choice. Adding a field
                // uses that choice as the default type.
                this.columnFieldType.Sorted = true;
            }
            catch
            {
                // Eat exception
            }
        }

        /// <summary>
        /// Make sure all the field's starts are logical
        /// </summary>
        /// <returns>True: No problems; False: The fields don't make sense</returns>
        private Boolean ValidateFieldStart()
        {
            // Check to make sure that the start fields are logical.
            foreach (DataGridViewRow newRow in this.dataGridViewFields.Rows)
            {
                newRow.ErrorText = string.Empty;
                var field = newRow.Tag as ICardFormatField;

                // Make sure we can cast the grid row member to card format
                // this is the only place this can be determined; field should never be null anywhere up-stream
                if (field == null)
                {
                    newRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFormatField;
                    return false;
                }
                
                // MAG: 1-2 start positions are technically allowed, but they're containing bogus data almost all the time
                // because the first two bits in a mag format are synch characters, so the data contained in the format
                // should not even touch the protected range
                if ((_cardFormat.CardTechnology == CardTechnologyType.Magnetic) ||
                    (_cardFormat.CardTechnology ==  CardTechnologyType.AWClassicUsingMagValues))
                {
                    // Magnetic fields must start at position 2 or later so they never cover the
                    // sync characters.
                    if (field.StartPosition < 2)
                    {
                        newRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.StartPositionMag;
                        return false;
                    }
                }

                // WIE: the fields are actually stored on the card and can't be bogus like those from magnetic format
                if (_cardFormat.CardTechnology == CardTechnologyType.Wiegand)
                {
                    if (field.StartPosition < 1)
                    {
                        newRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.StartPositionWiegand;
                        return false;
                    }
                }

                // make sure the field being validated isn't somehow overlapping other fields...
                for (int index = this.dataGridViewFields.Rows.Count - 1; index > newRow.Index; index--)
                {
                    var otherField = this.dataGridViewFields.Rows[index].Tag as ICardFormatField;
                    if ((field.StartPosition >= otherField.StartPosition) && 
                        (field.StartPosition < otherField.StartPosition + otherField.FieldLength) ||
                        (otherField.StartPosition >= field.StartPosition) &&
                        (otherField.StartPosition < field.StartPosition + field.FieldLength))
                    {
                        DialogResult answer = MessageBox.Show(global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AllowOverlappingFields, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatOverlapWarning, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (answer == System.Windows.Forms.DialogResult.No)
                        {
                            // The error goes on the row the user is editing, if that row is one of
                            // the pair; otherwise it goes on the later row.
                            if ((this.dataGridViewFields.CurrentRow != null) && (this.dataGridViewFields.CurrentRow.Index == newRow.Index))
                            {
                                newRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.OverlappingFields;
                            }
                            else
                            {
                                this.dataGridViewFields.Rows[index].ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.OverlappingFields;
                            }

                            return false;
                        }

                        // Once the user accepts an overlap, the method returns true at once. Any
                        // further rows are not checked for start position or overlap.
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Validate the fields do not overrun the format
        /// </summary>
        /// <returns>True: Everything is fine; False: A field overruns the format</returns>
        private Boolean ValidateFieldEnd()
        {
            int maxEndPosition = 0;

            // Determine what the actual full length of the format should be
            if (_cardFormat.CardTechnology == CardTechnologyType.Wiegand)
            {
                maxEndPosition = _cardFormat.Length;
            }
            else if (_cardFormat.CardTechnology == CardTechnologyType.Magnetic ||_cardFormat.CardTechnology == CardTechnologyType.AWClassicUsingMagValues)
            {
                if (this.UsingHMAC())
                {
                    // With HMAC the data limit is fixed at 39, independent of the entered length.
                    maxEndPosition = 39;
                }
                else
                {
                    // We'll need to deduct 2 for the magnetic stripe length because of the SS and ES.
                    maxEndPosition = _cardFormat.Length - 2;
                }
            }

            // Loop through the rows and make sure the end position is less than the maxEndPosition.
            foreach (DataGridViewRow newRow in this.dataGridViewFields.Rows)
            {
                newRow.ErrorText = string.Empty;
                var field = newRow.Tag as ICardFormatField;

                // Make sure - again - that we can access the member for this field. If not, the data is bad!!
                if (field == null)
                {
                    newRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFormatField;
                    return false;
                }

                // Make sure the field length is not zero
                if (field.FieldLength == 0)
                {
                    // A zero length would give an end before the start, so it is rejected before
                    // the overrun check.
                    newRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.FieldLengthZero;
                    return false;
                }

                // Make sure the field does not exceed the max. bounds
                if (field.CredentialFieldType == CredentialFieldId.Authentication && _cardFormat.CardTechnology == CardTechnologyType.Magnetic)
				{
					// HMAC Fields are special because they have to go at the far end of the format.
					if (field.StartPosition != CardFormatEditControl.HMAC_START_POSITION)
					{
						// A misplaced HMAC field is flagged but does not stop validation.
						// ValidateHmac, run earlier in Saving, is what actually blocks the save.
						newRow.ErrorText = string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HmacPosition, HMAC_START_POSITION);
					}
				}
				else
				{
				   	// See if the end position is too big.
	                int endPosition = (field.StartPosition + field.FieldLength) - 1;
	                // The end is inclusive. Example: on a 40-character magnetic format without
	                // HMAC the limit is 38, so start 30 with length 9 (end 38) passes and length
	                // 10 fails.
	                if (endPosition > maxEndPosition)
	                {
	                    newRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatFieldsTooLong;
	                    return false;
	                }
				}
            }

            return true;
        }

        /// <summary>
        /// Ensure all fields have a type, or hold an error condition and bail if not all types exist
        /// </summary>
        /// <returns>True: All fields have types; False: Some fields have no type</returns>
        private Boolean ValidateFieldTypes()
        {
            bool validate = true;

            foreach (DataGridViewRow newRow in this.dataGridViewFields.Rows)
            {
                var field = newRow.Tag as ICardFormatField;
                // Column 0 is the type column. If the shown type differs from the field's type,
                // the user picked a new type that was never committed, so the field is treated as
                // untyped.
                bool isNewField = !field.ToString().Equals((string)newRow.Cells[0].EditedFormattedValue);
                if (isNewField)
                {
                    field.FieldType = CardFormatFieldType.None;
                }

                if (field.FieldType == CardFormatFieldType.None)
                {
                    newRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFormatField;
                    validate = false;
                }
            }
            return validate;
        }

        /// <summary>
        /// Make sure the data fields are valid
        /// </summary>
        /// <returns>True: All data fields are valid for the format; False: Some are not acceptable</returns>
        private Boolean ValidateFieldData()
        {
            foreach (DataGridViewRow newRow in this.dataGridViewFields.Rows)
            {
                var field = newRow.Tag as ICardFormatField;
                switch (field.FieldType)
                {
                    case CardFormatFieldType.ExtendedAsciiString:
                    case CardFormatFieldType.IntegerDecimal:
                    case CardFormatFieldType.iStarNumeric:
                    case CardFormatFieldType.Ssa7BitAsciiWithParity:
                        // Value-bearing field types must carry data before a non-template format
                        // can be saved. Other types are skipped.
                        if (field.FieldData == null || field.FieldData.Length == 0)
                        {
                            newRow.Cells[@"selectionColumnValues"].ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadFieldDataValue;
                            return false;
                        }

                        break;
                    default:
                        continue;
                }
            }

            return true;
        }

        /// <summary>
        /// Parity fields saved as parity mask 
        /// Make sure only one parity start positions is set on the card format field
        /// Save anything we left in the grid
        /// </summary>
        /// <returns>True: No Problems Detected Saving Parity Fields; False: Something Went Wrong</returns>
        private bool SaveParityFields()
        {
            this.dataGridViewParity.EndEdit();
            foreach (DataGridViewRow newRow in this.dataGridViewParity.Rows)
            {
                CardFormatField field = (CardFormatField)newRow.Tag;

                // Create a bit array and set all bits to false.
                System.Collections.BitArray fieldBits = new System.Collections.BitArray(_cardFormat.Length);
                fieldBits.SetAll(false);
                int index = 0;
                bool startPositionSet = false;
                foreach (DataGridViewCell cell in newRow.Cells)
                {
                    // Check for the even or odd mask in the grid
                    if (cell.ColumnIndex > this.ParityTypeColumnIndex)
                    {
                        // Any non-blank cell, whether an even/odd mask character or the start
                        // marker, counts as a set bit in the mask.
                        if (cell.Value != null && ((string)cell.Value).Trim() != string.Empty)
                        {
                            fieldBits.Set(index, true);
                            if (((string)cell.Value).Trim().Equals(global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityCharacterUpper))
                            {
                                // Only one start marker is allowed per parity row. A second marker
                                // aborts the whole save, leaving rows already processed rebuilt
                                // and later rows untouched.
                                if (startPositionSet == true)
                                {
                                    this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                                    this.dataGridViewParity.CurrentRow.ErrorText =
                                        string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityBitError);
                                    return false;
                                }

                                // ParityStart is 1-based, so the first bit column is stored as 1
                                // and 0 can mean "not set".
                                field.ParityStart = index + 1;
                                startPositionSet = true;
                            }
                        }

                        index++;
                    }
                }

                // The divide by 8 eliminates rounding
                // The modulo thing protects against when the cardformat length is not divisible by 8
                 int fieldBitsSize = _cardFormat.Length % 8 == 0 ? _cardFormat.Length / 8 : (_cardFormat.Length / 8) + 1;
                 field.FieldData = new byte[fieldBitsSize];
                if (field.FieldLength != _cardFormat.Length)
                {
                    field.FieldLength = _cardFormat.Length;
                }
                // Make sure the parity start value has not gotten out of sync with length.
                if (field.ParityStart > _cardFormat.Length)
                {
                    field.ParityStart = 0;
                    field.ParityLength = 0;
                }

                // BitArray.CopyTo packs the bits little-end first into the bytes. Bit 0 (grid
                // column 1) is the low bit of byte 0, matching how AddParityFieldToGrid reads the
                // mask back.
                fieldBits.CopyTo(field.FieldData, 0);
            }
            return true;
        }

        /// <summary>
        /// If this is an APC card format, only allow 5, 6, or 7 offsets for Location and Facility Code.
        /// This method will set all the error rows' messages and return false if the problem is found.
        /// </summary>
        /// <returns>
        /// True if nothing is invalid.
        /// False if any row's Location or Facility Code is invalid.
        /// </returns>
        private Boolean ValidateApcAndIstarOffsets()
        {
            // Proxy readers don't have location or facility codes so don't bother checking for valid ones on those types of formats.
            if (!CardFormatIsForCardOnly())
            {
                // Without a card-only CHUID there are no location or facility codes to check, so
                // this validation always passes.
                return true;
            }

            bool retVal = true;
            var allRows = this.dataGridViewFields.Rows.Cast<DataGridViewRow>().ToArray();
            var tags = allRows.Select(c => c.Tag as ICardFormatField).Where(c => c != null).ToArray();
            var locationFields = tags.Where(c => c.FieldType == CardFormatFieldType.ExtendedAsciiString);
            var facilityCodes = tags.Where(c => c.FieldType == CardFormatFieldType.IntegerDecimal);
            var iStarNumerics = tags.Where(c => c.FieldType == CardFormatFieldType.iStarFacilityCode);
            var locationFieldsHaveFacilityCodes = locationFields.Any(c => c.Offset > 0);
            var facilityCodeFieldsHaveLocationFields = facilityCodes.Any(c => c.Offset > 0);
            var iStarNumericFieldsHaveLocationFields = iStarNumerics.Any(c => c.Offset > 0);
            // Offsets on two different kinds of field at once (location, facility code, iStar
            // facility code) are rejected. Every offending row is flagged, not just the first.
            if ((locationFieldsHaveFacilityCodes && facilityCodeFieldsHaveLocationFields) ||
                (locationFieldsHaveFacilityCodes && iStarNumericFieldsHaveLocationFields) ||
                (facilityCodeFieldsHaveLocationFields && iStarNumericFieldsHaveLocationFields))
            {
                var apcRowsWithOffsets =
                    allRows.Where(c => c.Tag is ICardFormatField).Where(
                        c => ((ICardFormatField)c.Tag).Offset > 0).Where(
                            c =>
                            ((ICardFormatField)c.Tag).FieldType == CardFormatFieldType.ExtendedAsciiString ||
                            ((ICardFormatField)c.Tag).FieldType == CardFormatFieldType.IntegerDecimal||
                            ((ICardFormatField)c.Tag).FieldType == CardFormatFieldType.iStarFacilityCode).ToArray();
                foreach (DataGridViewRow row in apcRowsWithOffsets)
                {
                    row.ErrorText =
                        string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatOffsetHasFacilityAndSite);
                }
                retVal = false;
            }

            //now we will validate Location, Facility Code, and Reader-Ids for valid reverse-read value and valid offset range minimums
            foreach (DataGridViewRow row in this.dataGridViewFields.Rows)
            {
                var field = row.Tag as ICardFormatField;
                if (field == null || field.MarkForDeletion)
                {
                    continue;
                }
                // The type cell may have been edited without CellEndEdit running. A mismatch
                // between the row's field and its shown type resets the type to None so the offset
                // checks below skip the row.
                if (field.ToString().Equals((string) row.Cells[0].EditedFormattedValue) == false)
                {
                    field.FieldType = CardFormatFieldType.None;
                }
                if (field.Offset != 0)
                {
                    switch (field.FieldType)
                    {
                        case CardFormatFieldType.ExtendedAsciiString:
                        case CardFormatFieldType.IntegerDecimal:
                            // Offsets here are stored values, already reduced by 2 from what the
                            // user typed. Example: a displayed 5 arrives as 3 and passes, and a
                            // displayed 10 arrives as 8 and fails.
                            if (field.Offset >= 3 && field.Offset <= 7) 
                            {
                                continue;
                            }
                            // The message quotes the range as the user sees it (stored range plus
                            // 2), not the stored range checked above.
                            row.ErrorText = SetCardFormatOffsetRangeInvalidMessage(5,9);
                            retVal = false;
                            break;
                        case CardFormatFieldType.iStarFacilityCode:
                            // iStar facility-code offsets are stored exactly as typed, so their
                            // stored and displayed ranges are both 1..9.
                            if (field.Offset >= 1 && field.Offset <= 9)
                            {
                                continue;
                            }
                            row.ErrorText = SetCardFormatOffsetRangeInvalidMessage(1, 9);
                            retVal = false;
                            break;
                    }
                    continue;
                }
                switch (field.FieldType)
                {
                    case CardFormatFieldType.ExtendedAsciiString:
                    case CardFormatFieldType.IntegerDecimal:
                    case CardFormatFieldType.iStarFacilityCode:
                        // A zero stored offset is only accepted when the cell holds text. A blank
                        // cell means the user never gave an offset for a field type that needs
                        // one.
                        if (string.IsNullOrWhiteSpace(row.Cells[FieldPositionOffsetColumnIndex].Value as string))
                        {
                            row.ErrorText = string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatOffsetNoNullValueAllowed);
                            retVal = false;
                        }
                        break;
                }
            }
            // Stored offsets and displayed offsets differ by 2 for location and facility-code
            // fields. AddDataFieldToGrid shows a stored value of 3 as 5, and the cell-edit handler
            // stores a typed 7 as 5. So the accepted stored range 3..7 is reported to the user as
            // the displayed range 5..9.
            return retVal;
        }

        private String SetCardFormatOffsetRangeInvalidMessage(int lowRangeValue, int highRangeValue)
        {
            return string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatOffsetRangeInvalid,
                lowRangeValue, highRangeValue);
        }

        /// <summary>
        /// Save the offsets to the data objects.
        /// We cannot do this when they change because it would really screw up the search repository for card formats.
        /// </summary>
        /// <returns>True: No Problems Detected, so offset can be updated; False: Something Went Wrong</returns>
        private Boolean UpdateOffset()
        {
            if (_cardFormat.Proprietary)
            {
                return true;
            }

            if (this._dataFieldChoices == null)
            {
                this.ResetValidDataFieldsList();
            }

            bool retVal = true;
            // Parity fields keep their own offsets; only data fields are updated here.
            foreach (var component in _cardFormat.Container.OfType<ICardFormatField>())
            {
                var cardFormatFieldInfo = new CardFormatFieldInfo();
                if (component != null && !component.MarkForDeletion &&
                    component.FieldType != CardFormatFieldType.OddParity &&
                    component.FieldType != CardFormatFieldType.EvenParity)
                {
                    try
                    {
                        cardFormatFieldInfo = this._dataFieldChoices[component.ToString()];
                    }
                    catch (KeyNotFoundException)
                    {
                        Utilities.XFTrace(
                            _traceSwitch,
                            System.Diagnostics.TraceLevel.Error,
                            "Key not found in UpdateOffset");
                        // A field whose type is not among the current choices fails the update.
                        // Processing goes on with a default info object.
                        retVal = false;
                    }

                    // For formats that are not card-only, all offsets are forced: iStar facility
                    // codes take the CHUID-derived offset, everything else gets 0. Card-only
                    // formats keep their user-entered offsets.
                    if (!(this.CardFormatIsForCardOnly()))
                    {
                        if (component.FieldType == CardFormatFieldType.iStarFacilityCode)
                        {
                            component.Offset = cardFormatFieldInfo.Offset;
                        }
                        else
                        {
                            component.Offset = 0;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Read the grid view contents and determine if the card format has HMAC fields
        /// </summary>
        /// <returns>True: Fields are using HMAC; False: Maybe not...</returns>
        private Boolean UsingHMAC()
        {
            foreach (DataServiceObject currentObject in _cardFormat.Container)
            {
                var currentField = currentObject as ICardFormatField;
                if (currentField != null && !currentField.MarkForDeletion)
                {
                    if (currentField.CredentialFieldType == CredentialFieldId.Authentication)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Validate the format size and start position if it is using HMAC
        /// </summary>
        /// <returns>True: HMAC settings are valid or not used; False: HMAC settings are invalid</returns>
        private Boolean ValidateHmac()
        {
            if (_cardFormat.CardTechnology == CardTechnologyType.Wiegand)
            {
                return true;
            }

            foreach (DataServiceObject currentObject in _cardFormat.Container)
            {
                var currentField = currentObject as ICardFormatField;
                if (currentField != null && !currentField.MarkForDeletion)
                {
                    if (currentField.CredentialFieldType == CredentialFieldId.Authentication)
                    {
                        // With HMAC the format length must equal MAX_MAGNETIC_LENGTH_HMAC exactly,
                        // not just stay within it.
                        if (_cardFormat.Length != MAX_MAGNETIC_LENGTH_HMAC)
                        {
                            this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, String.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.WhenHMACLength, MAX_MAGNETIC_LENGTH_HMAC));
                            this.tabControlCardFormat.SelectedTab = this.tabPageGeneral;
                            return false;
                        }

                        if (currentField.StartPosition != CardFormatEditControl.HMAC_START_POSITION)
                        {
                            this.tabControlCardFormat.SelectedTab = this.tabPageFields;
                            this.dataGridViewFields.Rows[0].ErrorText = string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HmacPosition, HMAC_START_POSITION);
                            return false;
                        }
                        // Only the first authentication field found is checked.
                        return true;
                    }
                }
            }

            return true;
        }

        #region Event Handlers
        /// <summary>
        /// Occurs when the selection control is changed.
        /// </summary>
        private void selectionControlChuid_OnValueChanged()
        {
            Set_chkShowPositionOffsets_Visibility();
        }
        /// <summary>
        /// Handles the card format edit control load event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The load event arguments</param>
        private void CardFormatEditControl_Load(object sender, EventArgs e)
        {
            Utilities.XFTrace(
                _traceSwitch,
                System.Diagnostics.TraceLevel.Verbose,
                "In .CardFormatEditControl_Load");

            // Pop the dataGridViewParity in ReadOnlyMode.
            FormTemplate formTemplate = this.Parent as FormTemplate;
            if (formTemplate != null)
            {
                if (formTemplate.ShouldControlsBeDisabled)
                {
                    // When the hosting template disables controls, everything becomes read-only
                    // except grids of this library type, which are passed as the exemption list.
                    formTemplate.MakeReadOnly(this.ParentForm, new Type[] { typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView) });
                }
            }

            // Event handler for card format field array exceptions.
            this.dataGridViewFields.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);

            // Check for predefined template card format edit control.
            PredefinedTemplateEditControlLoad();

            // Required for displaying the data fields.
            this.ResetValidDataFieldsList();
            // Handlers are attached only after this initial load, so the load itself does not
            // trigger them.
            this.LoadCardFormatFieldData();

            // Don't show inactive or template chuid formats down in the selection control since that doesn't make any sense right now.
            this.selectionControlChuid.WhereClause = "ENABLED = 1 AND TEMPLATE = 0";
            this.toolStripButtonFieldRemove.Enabled = false;
            this.toolStripButtonParityRemove.Enabled = false;

            // Event handler for the tab control choice between general settings and fields.
            this.tabPageFields.Enter += new EventHandler(this.tabPageFields_Enter);

            // Button list event handler
            this.toolStripButtonFieldAdd.Click += new EventHandler(this.toolStripButtonFieldAdd_Click);
            this.toolStripButtonFieldRemove.Click += new EventHandler(this.toolStripButtonFieldRemove_Click);
            this.toolStripButtonParityAdd.Click += new EventHandler(this.toolStripButtonParityAdd_Click);
            this.toolStripButtonParityRemove.Click += new EventHandler(this.toolStripButtonParityRemove_Click);

            // Event handler for the length so we can resize the parity tab if necessary.
            this.textBoxLength.Validated += new EventHandler(this.textBoxLength_Validated);

            // Event handler for the tab control choice between general settings and fields (validation)
            this.tabPageGeneral.Leave += new EventHandler(this.tabPageGeneral_Leave);

            // Event handler for the card format to change when user selects a chuid.
            this.selectionControlChuid.AcceptHandler += new EventHandler(this.selectionControlChuid_AcceptHandler);

            // Event handler to make sure the data grid view cell values are correct.
            this.dataGridViewFields.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewFields_EditingControlShowing);

            // Event handler for setting the field type and offset.
            this.dataGridViewFields.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewFields_CellEndEdit);

            // Event handler for the remove button.
            this.dataGridViewFields.SelectionChanged += new EventHandler(this.dataGridViewFields_SelectionChanged);

            // Event handler for the parity grid.
            this.dataGridViewParity.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewParity_CellEndEdit);
            this.dataGridViewParity.KeyPress += new KeyPressEventHandler(this.dataGridViewParity_KeyPress);
            this.dataGridViewParity.CellEnter += new DataGridViewCellEventHandler(this.dataGridViewParity_CellEnter);
            this.dataGridViewParity.CellClick += new DataGridViewCellEventHandler(this.dataGridViewParity_CellClick);

            // Event handler for the remove button (parity tab).
            this.dataGridViewParity.SelectionChanged += new EventHandler(this.dataGridViewParity_SelectionChanged);

            // Event handler for changing the value of the reverse read radio buttons.
            this.radioButtonNormal.Click += new EventHandler(this.radioButtonReverse_Click);
            this.radioButtonDuress.Click += new EventHandler(this.radioButtonReverse_Click);
            this.radioButtonIgnore.Click += new EventHandler(this.radioButtonReverse_Click);
            this.radioButtonNotAllowed.Click += new EventHandler(this.radioButtonReverse_Click);
            this.radioButtonMustUse.Click += new EventHandler(this.radioButtonReverse_Click);

            selectionControlChuid.OnValueChanged += new SelectionControl.ValueChangedDelegate(selectionControlChuid_OnValueChanged);
        }

        /// <summary>
        /// Predefined templates are read-only.
        /// </summary>
        private void PredefinedTemplateEditControlLoad()
        {
            if (this._predefinedTemplate)
            {
                // Since this is a template, the name and description are set to read-only.
                foreach (Control control in this.Parent.Controls)
                {
                    switch (control.Name)
                    {
                        case "nameTextBox":
                            {
                                if (control is System.Windows.Forms.TextBox)
                                {
                                    (control as System.Windows.Forms.TextBox).ReadOnly = true;
                                }
                                break;
                            }
                        case "descriptionTextBox":
                            {
                                if (control is System.Windows.Forms.TextBox)
                                {
                                    (control as System.Windows.Forms.TextBox).ReadOnly = true;
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the card format edit control tab page general leave event.
        /// To give the user a chance to add some fields.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The gridview click event arguments</param>
        private void tabPageGeneral_Leave(object sender, EventArgs e)
        {
            System.ComponentModel.CancelEventArgs cancelArgs = new System.ComponentModel.CancelEventArgs();
            // Only shows length errors as the tab is left; leaving is never blocked.
            this.textBoxLength_Validating("LeaveGeneralTab", cancelArgs);
        }

        /// <summary>
        /// Handles the card format edit control parity grid view cell click event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The gridview click event arguments</param>
        private void dataGridViewParity_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewParity.CurrentRow != null)
            {
                this.dataGridViewParity.CurrentRow.ErrorText = string.Empty;
            }
            
            // If this is fixed field, we want to set it's color on click.
            if (this._predefinedTemplate == false && e.ColumnIndex > this.ParityTypeColumnIndex)
            {
                if (e.RowIndex >= 0)
                {
                    var field = this.dataGridViewParity.Rows[e.RowIndex].Tag as ICardFormatField;
                    if (field == null)
                    {
                        return;
                    }

                    this.ToggleParityCellValue(field.FieldType);
                }
            }
        }

        /// <summary>
        /// Handles the card format edit control parity grid view cell enter event.
        /// Two modes are switched depending on what column the cell is in.
        /// 1. Allows a datagridview combo box to drop down.
        /// 2. Restricts the drop down from activating when the input cell is not the combo box column.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The gridview cell event arguments</param>
        private void dataGridViewParity_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the type combo opens on entry. Bit cells are changed through clicks and keys,
            // never by direct typing.
            if (this.dataGridViewParity.CurrentCell.ColumnIndex == this.ParityTypeColumnIndex)
            {
                this.dataGridViewParity.EditMode = DataGridViewEditMode.EditOnEnter;
            }
            else
            {
                this.dataGridViewParity.EditMode = DataGridViewEditMode.EditProgrammatically;
            }
        }

        /// <summary>
        /// Handles the card format edit control keypress event for the parity grid view.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The gridview key press event arguments</param>
        private void dataGridViewParity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_predefinedTemplate == true)
            {
                return;
            }

            if (this.dataGridViewParity.CurrentCell == null ||
                this.dataGridViewParity.CurrentRow.Tag == null ||
                this.dataGridViewParity.CurrentCell.ColumnIndex <= this.ParityTypeColumnIndex)
            {
                return;
            }

            var field = this.dataGridViewParity.CurrentRow.Tag as ICardFormatField;
            if (field == null)
            {
                return;
            }

            char upperEnabled = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityCharacterUpper[0];
            char lowerEnabled = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityCharacterLower[0];
            char lowerEven = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityFieldEvenLower[0];
            char upperEven = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityFieldEvenUpper[0];
            char lowerOdd = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityFieldOddLower[0];
            char upperOdd = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityFieldOddUpper[0];

            // Spacebar toggles the state - Space bar is 32, delete is backspace (8), period (.) also used for delete
            switch (e.KeyChar)
            {
                case (char)8: // Backspace
                case '.': // Period
                    {
                        // Clear the fixed bit
                        this.dataGridViewParity.CurrentCell.Value = string.Empty;
                        break;
                    }
                case ' ': // Spacebar
                    {
                        this.ToggleParityCellValue(field.FieldType);
                        break;
                    }
            }

            // Allow the user to input even / odd bits
            if (field.FieldType == CardFormatFieldType.OddParity)
            {
                // Odd
                if (e.KeyChar == upperOdd || e.KeyChar == lowerOdd)
                {
                    this.dataGridViewParity.CurrentCell.Value = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityFieldOddUpper;
                    return;
                }
            }
            else if (field.FieldType == CardFormatFieldType.EvenParity)
            {
                // Even
                if (e.KeyChar == upperEven || e.KeyChar == lowerEven)
                {
                    this.dataGridViewParity.CurrentCell.Value = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityFieldEvenUpper;
                    return;
                }
            }

            // Make Fixed
            if (e.KeyChar == lowerEnabled || e.KeyChar == upperEnabled)
            {
                this.dataGridViewParity.CurrentCell.Value = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityCharacterUpper;
                return;
            }
        }

        /// <summary>
        /// Toggles the parity cell (mask) character.
        /// </summary>
        /// <param name="fieldType">The field type of the current parity cell (mask).</param>
        private void ToggleParityCellValue(CardFormatFieldType fieldType)
        {
            // Setup the odd / even replacement value.
            string replacementCharacter = string.Empty;
            if (fieldType == CardFormatFieldType.EvenParity)
            {
                replacementCharacter = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EvenMaskCharacter;
            }
            else if (fieldType == CardFormatFieldType.OddParity)
            {
                replacementCharacter = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.OddMaskCharacter;
            }

            // Toggle all the selected cells.
            foreach (DataGridViewCell cell in this.dataGridViewParity.SelectedCells)
            {
                if (cell.ColumnIndex != this.ParityTypeColumnIndex)
                {
                    // Empty cells get the mask character and any other value is cleared. The start
                    // marker counts as non-empty, so toggling removes it.
                    if (cell.Value == null || ((string)cell.Value).Trim().Equals(string.Empty))
                    {
                        cell.Value = replacementCharacter;
                    }
                    else
                    {
                        cell.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the card format edit control radio buttons reverse read event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The event arguments</param>
        private void radioButtonReverse_Click(object sender, EventArgs e)
        {
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton button = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton;
            _cardFormat.ReversibleRead = (ReverseReadType)button.Tag;

            // Offset rules are re-applied only while the offset box is visible and usable.
            if (chkShowPositionOffsets.Visible && chkShowPositionOffsets.Enabled)
                this.OffsetValidationForReverseReadSetting();
        }

        /// <summary>
        /// The OffsetValidationForReverseReadSetting forces the chkShowPositionOffsets to be unchecked if the reverse
        /// read type is set to ReverseReadType.ReverseReadIgnored.
        /// Note that this method assumes that chkShowPositionOffsets IS enabled and visible.
        /// </summary>
        private void OffsetValidationForReverseReadSetting()
        {
            // With Ignore, offsets are unavailable and forced off. Unchecking the box resets every
            // offset to 0 through its CheckedChanged handler.
            if (_cardFormat.ReversibleRead == ReverseReadType.ReverseReadIgnored)
            {
                chkShowPositionOffsets.Enabled = false;
            }
            else
                chkShowPositionOffsets.Enabled = true;
            // force chkShowPositionOffsets to be unchecked
            if (chkShowPositionOffsets.Enabled == false)
            {
                chkShowPositionOffsets.Checked = false;
            }
        }

        /// <summary>
        /// Handles the card format edit control text box length validated event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The event arguments</param>
        private void textBoxLength_Validated(object sender, EventArgs e)
        {
            try
            {
                // Parse errors are ignored here; Validating reports them.
                _cardFormat.Length = int.Parse(this.textBoxLength.Text);

                // Only change the parity columns if we're talking about a wiegand card format.
                if (_cardFormat.CardTechnology == CardTechnologyType.Wiegand)
                {
                    this.AdjustParityColumns(_cardFormat.Length);
                }
            }
            catch (Exception)
            {
                // Ignore the exceptions here because we are catching them again in the validating event (which is more reliable).
            }
        }

        /// <summary>
        /// Adds a toolstrip button field to card format edit control.
        /// </summary>
        /// <param name="sender">The object that invoked the event.</param>
        /// <param name="e">The toolstrip click event arguments.</param>
        private void toolStripButtonFieldAdd_Click(object sender, EventArgs e)
        {
            this.dataGridViewFields.EndEdit();
            var cardFormatField = (CardFormatField)ClientServerConnection.Instance.CreateObject(typeof(CardFormatField));

            _cardFormat.Container.Add(cardFormatField);

            // Guess what the correct start position is for the field.
            if (this.dataGridViewFields.Rows.Count == 0)
            {
                if (_cardFormat.CardTechnology == CardTechnologyType.Magnetic)
                {
                    // First add defaults to start position. Why 2? Because SS and ES are 1 and 2.
                    cardFormatField.StartPosition = 2;
                }
            }
            else
            {
                // The last row is the last one in the grid, which is sorted by start only on load.
                // Its end cell must hold numeric text.
                int locationExtValue = int.Parse((string)this.dataGridViewFields[FieldEndColumnIndex, this.dataGridViewFields.Rows.Count - 1].Value);
                cardFormatField.StartPosition = locationExtValue + 1;
            }

            if( _cardFormat.CardTechnology == CardTechnologyType.Wiegand )
            {
                cardFormatField.Transform = TransformType.Binary;
            }
              

            cardFormatField.FieldType = _dataFieldChoices[(string)this.columnFieldType.Items[0]].FormatFieldType;
            this.AddDataFieldToGrid(cardFormatField);
        }

        /// <summary>
        /// Handles the card format edit control parity add event.
        /// </summary>
        /// <param name="sender">The object that invoked the event.</param>
        /// <param name="e">The toolstrip click event arguments.</param>
        private void toolStripButtonParityAdd_Click(object sender, EventArgs e)
        {
            CardFormatField cardFormatField = (CardFormatField)ClientServerConnection.Instance.CreateObject(typeof(CardFormatField));
            cardFormatField.FieldType = CardFormatFieldType.EvenParity;
            // A new parity mask covers the whole format, with all bits clear.
            cardFormatField.FieldLength = _cardFormat.Length;
            cardFormatField.FieldData = new byte[_cardFormat.Length];
            _cardFormat.Container.Add(cardFormatField);
            this.AddParityFieldToGrid(cardFormatField);
        }

        /// <summary>
        /// Handles the card format edit control remove button event.
        /// </summary>
        /// <param name="sender">The object that invoked the toolstrip button event</param>
        /// <param name="e">The event arguments</param>
        private void toolStripButtonFieldRemove_Click(object sender, EventArgs e)
        {
            this.dataGridViewFields.Rows[0].ErrorText = string.Empty;
            selectionControlChuid.FormErrorProvider.SetError(selectionControlChuid, String.Empty);

            // Rows are walked from the end, so removing one does not shift rows still to be
            // visited.
            for (int index = this.dataGridViewFields.Rows.Count - 1; index >= 0; index--)
            {
                DataGridViewRow row = this.dataGridViewFields.Rows[index];
                if (row.Selected)
                {
                    // Clear the row errors
                    row.ErrorText = string.Empty;

                    // Remove the field from the card format
                    var dataServiceObject = row.Tag as DataServiceObject;
                    if (dataServiceObject != null)
                    {
                        var currentObject = dataServiceObject as CardFormatField;
                        if (currentObject != null)
                        {
                            // A protected field stops the whole removal. Rows already removed stay
                            // removed.
                            if (currentObject.Protected)
                            {
                                row.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RowCantBeDeleted;
                                return;
                            }
                        }

                        // New fields are dropped from the container. Saved fields are only marked
                        // for deletion, so the server can delete them.
                        if (dataServiceObject.State == ObjectState.New)
                        {
                            _cardFormat.Container.Remove(dataServiceObject);
                        }
                        else
                        {
                            try
                            {
                                (row.Tag as DataServiceObject).MarkForDeletion = true;
                            }
                            catch
                            {
                                row.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RowCantBeDeleted;
                                break;
                            }
                        }
                    }

                    // Remove the row from the grid
                    this.dataGridViewFields.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// Handles the card format edit control parity remove event.
        /// </summary>
        /// <param name="sender">The object that invoked the toolstrip button event</param>
        /// <param name="e">The event arguments</param>
        private void toolStripButtonParityRemove_Click(object sender, EventArgs e)
        {
            // If the user is messing around with rows, the objects will be marked for deletion.
            for (int index = this.dataGridViewParity.Rows.Count - 1; index >= 0; index--)
            {
                DataGridViewRow row = this.dataGridViewParity.Rows[index];
                if (row.Selected)
                {
                    // Remove the field from the card format
                    var dataServiceObject = row.Tag as DataServiceObject;
                    if (dataServiceObject != null)
                    {
                        if (dataServiceObject.State == ObjectState.New)
                        {
                            _cardFormat.Container.Remove(dataServiceObject);
                        }
                        else
                        {
                            try
                            {
                                (row.Tag as DataServiceObject).MarkForDeletion = true;
                            }
                            catch
                            {
                                row.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ParityRowCantBeDeleted;
                            }
                        }
                    }

                    this.dataGridViewParity.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// Handles the card format edit control data error on the data grid view event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The data error arguments</param>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (selectionControlChuid.FormErrorProvider != null)
            {
                selectionControlChuid.FormErrorProvider.SetError(selectionControlChuid, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
            }

            // Grid data errors are suppressed after the CHUID error is set.
            e.ThrowException = false;
        }

        /// <summary>
        /// Handles the card format edit control text box length validatng event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The event arguments</param>
        private void textBoxLength_Validating(object sender, CancelEventArgs e)
        {
            if (this.textBoxLength.FormErrorProvider == null)
            {
                return;
            }

            this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, string.Empty);

            try
            {
                int newLength = int.Parse(this.textBoxLength.Text);

                // Must not be negative
                if (newLength < 0)
                {
                    this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DataLengthPositive);
                    e.Cancel = true;
                    return;
                }

                // Wiegand must not exceed max length
                if (_cardFormat.CardTechnology == CardTechnologyType.Wiegand)
                {
                    if (newLength > CardFormatEditControl.MAX_BINARY_LENGTH)
                    {
                        this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFormatLength, MAX_BINARY_LENGTH));
                        e.Cancel = true;
                        return;
                    }

                    // Wiegand lengths only need to be 0..MAX_BINARY_LENGTH; the magnetic limits
                    // below do not apply.
                    return;
                }

                // Calculate the max length for magnetic...
                if (UsingHMAC())
                {
                    if (newLength > CardFormatEditControl.MAX_MAGNETIC_LENGTH_HMAC)
                    {
                        this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFormatLength, MAX_MAGNETIC_LENGTH_HMAC));
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (newLength > CardFormatEditControl.MAX_MAGNETIC_LENGTH)
                    {
                        this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, string.Format(CultureInfo.CurrentCulture, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFormatLength, MAX_MAGNETIC_LENGTH));
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (FormatException)
            {
                this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
                e.Cancel = true;
            }
            catch (ArgumentNullException)
            {
                this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
                e.Cancel = true;
            }
            catch (OverflowException)
            {
                this.textBoxLength.FormErrorProvider.SetError(this.textBoxLength, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles the card format edit control selection control accept event.
        /// </summary>
        /// <param name="sender">The object that invoked the event.</param>
        /// <param name="e">The event argumens.</param>
        private void selectionControlChuid_AcceptHandler(object sender, EventArgs e)
        {
            try
            {
                selectionControlChuid.FormErrorProvider.SetError(selectionControlChuid, String.Empty);

                // If the user selected a new Chuid then update the card format and reload the rows.
                if (_cardFormat.CHUIDFormatID != (int)(((ObjectKey)this.selectionControlChuid.Value).Values)[0])
                {
                    // Update for new card format fields
                    _cardFormat.CHUIDFormatID = (int)(((ObjectKey)this.selectionControlChuid.Value).Values)[0];                    

                    // Required for displaying the data fields.
                    this.ResetValidDataFieldsList();
                    this.LoadCardFormatFieldData();
                }
            }
            catch (Exception)
            {
                if (selectionControlChuid.FormErrorProvider != null)
                {
                    selectionControlChuid.FormErrorProvider.SetError(selectionControlChuid, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured);
                }
            }           
        }

        /// <summary>
        /// Hooks the values selection control when the values cell starts editing.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The editing control showing event arguments</param>
        private void dataGridViewFields_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.dataGridViewFields.CurrentCell.ColumnIndex == this.FieldValuesColumnIndex)
            {
                var field = this.dataGridViewFields.CurrentRow.Tag as ICardFormatField;
                if (field == null)
                {
                    return;
                }

                // Values cannot be edited until the field has a positive length.
                if (field.FieldLength <= 0)
                {
                    this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFieldLength;
                    return;
                }
                    
                // Get the text to display.
                if (this.dataGridViewFields.CurrentCell.Value != null)
                {
                    this.dataGridViewFields.EditingControl.Text = this.dataGridViewFields.CurrentCell.Value.ToString();
                }

                // Link the edit control back to the card format field so we get some context.
                this.dataGridViewFields.EditingControl.Tag = this.dataGridViewFields.CurrentRow.Tag;

                // Enable the selection control
                ((SelectionControl)this.dataGridViewFields.EditingControl).SelectionPressedHandler -= new SelectionControl.SelectionControlPressed(this.selectionControlValues_SelectionPressedHandler);
                ((SelectionControl)this.dataGridViewFields.EditingControl).SelectionPressedHandler += new SelectionControl.SelectionControlPressed(this.selectionControlValues_SelectionPressedHandler);
            }
        }

        /// <summary>
        /// A delegate that is attached to selection control pressed event. This brings up a dialog to enter card format values.
        /// </summary>
        private bool selectionControlValues_SelectionPressedHandler()
        {
            // Check to see if we have a form for editing values yet.
            if (_valuesForm == null)
            {
                _valuesForm = new CardFormatValuesForm();
            }

            // Initialize the values dialog.
            SelectionControl selectionControl = (SelectionControl)this.dataGridViewFields.EditingControl;
            if (selectionControl == null)
            {
                return false;
            }

            selectionControl.Text = (string)this.dataGridViewFields.CurrentCell.Value;
            _valuesForm.Initialize(selectionControl);

            // The form is a tool window, so we'll use the position of the form location relative to the cell position (screen).
            _valuesForm.StartPosition = FormStartPosition.Manual;

            _valuesForm.Location = this.dataGridViewFields.CurrentCell.ContentBounds.Location;
            // The dialog opens at the mouse pointer. This overrides the cell-based location set
            // just before.
            _valuesForm.Location = Cursor.Position;

            // Set the context for the values form.
            _valuesForm.Tag = this.dataGridViewFields.CurrentRow.Tag;
            
            // Show the form without a parent so the taskbar doesn't go away.
            _valuesForm.ShowDialog();

            // Set the text on the current row.
            SetValuesText(this.dataGridViewFields.CurrentRow);

            // Disable the selection control handler
            selectionControl.SelectionPressedHandler -= new SelectionControl.SelectionControlPressed(this.selectionControlValues_SelectionPressedHandler);

            // Hide the widget
            this.dataGridViewFields.EditingControl.Visible = false;

            // Return and notify WidgetBase that this is from a button press
            return _valuesForm.DialogResult == DialogResult.OK;
        }        

        /// <summary>
        /// Handles the card format edit control data grid view cell end edit event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The data grid view cell event arguments</param>
        private void dataGridViewFields_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Reset the error line first.
            try
            {
                this.dataGridViewFields.CurrentRow.ErrorText = string.Empty;
                this.dataGridViewFields.CurrentRow.Cells[@"selectionColumnValues"].ErrorText = string.Empty;
                selectionControlChuid.FormErrorProvider.SetError(selectionControlChuid, String.Empty);
            }
            catch (Exception)
            {
                // Just eat it. We ARE NOT waiting for this to work.
            }

            // Setup the column information.
            try
            {
                DataGridViewRow newRow = this.dataGridViewFields.Rows[e.RowIndex];
                var field = newRow.Tag as ICardFormatField;
                if (field == null)
                {
                    return;
                }

                if (e.ColumnIndex == FieldTypeColumnIndex)
                {
                    // An unknown type name throws KeyNotFoundException, which is reported as
                    // misconfigured.
                    CardFormatFieldInfo selectedField = _dataFieldChoices[(string)newRow.Cells[e.ColumnIndex].Value];

                    // Make sure we reset the values if they change the type from one - string to numeric or something.
                    if ((field.FieldType == CardFormatFieldType.iStarNumeric ||
                         field.FieldType == CardFormatFieldType.Ssa7BitAsciiWithParity) &&
                        field.FieldType != selectedField.FormatFieldType)
                    {
                        field.FieldData = null;
                        newRow.Cells[FieldValuesColumnIndex].Value = string.Empty;
                    }

                    field.FieldType = selectedField.FormatFieldType;
                    field.CredentialFieldType = selectedField.CredentialFieldType;
                    // While offsets are shown, the user's offset is kept instead of the CHUID
                    // default.
                    if (!chkShowPositionOffsets.Checked)
                    {
                        field.Offset = selectedField.Offset;
                    }

                    switch (selectedField.FormatFieldType)
                    {
                        case CardFormatFieldType.ExtendedAsciiString: 
                        case CardFormatFieldType.IntegerDecimal: 
                        case CardFormatFieldType.iStarNumeric: 
                        case CardFormatFieldType.Ssa7BitAsciiWithParity:
                            newRow.Cells[FieldValuesColumnIndex].ReadOnly = false;
                            break;
                        default:
                            newRow.Cells[FieldValuesColumnIndex].ReadOnly = true;
                            break;
                    }

                    // turn on the Encodings and Complements for TEXT fields.
                    switch (selectedField.FormatFieldType)
                    {
                        case CardFormatFieldType.ExtendedAsciiString: 
                        case CardFormatFieldType.IntegerDecimal:
                        case CardFormatFieldType.iStarFacilityCode:
                        case CardFormatFieldType.IntegerHexadecimal:
                        case CardFormatFieldType.iStarNumeric:
                        case CardFormatFieldType.Ssa7BitAsciiWithParity:
                            newRow.Cells[FieldEncodingColumnIndex].ReadOnly = false;
                            newRow.Cells[FieldComplementColumnIndex].ReadOnly = false;
                            break;
                        default:
                            newRow.Cells[FieldEncodingColumnIndex].ReadOnly = true;
                            newRow.Cells[FieldComplementColumnIndex].ReadOnly = true;
                            break;
                    }

                    switch (selectedField.FormatFieldType)
                    {
                        case CardFormatFieldType.ExtendedAsciiString:
                        case CardFormatFieldType.IntegerDecimal:
                        case CardFormatFieldType.iStarFacilityCode:
                            newRow.Cells[FieldPositionOffsetColumnIndex].ReadOnly = false;
                            //allow invalid-value-to-show indicating user shouldn't configure Offset column yet
                            if (string.IsNullOrWhiteSpace(newRow.Cells[FieldPositionOffsetColumnIndex].Value as string))
                            {
                                newRow.Cells[FieldPositionOffsetColumnIndex].Value = "0";
                            }
                            break;
                        default:
                            newRow.Cells[FieldPositionOffsetColumnIndex].ReadOnly = true;
                            newRow.Cells[FieldPositionOffsetColumnIndex].Value = "";
                            break;
                    }

                    // New unused-bit fields get a default length of 6.
                    if (selectedField.FormatFieldType == CardFormatFieldType.UnusedBits && field.FieldLength == 0)
                    {
                        // Create new objcts for every row
                        newRow.Cells[FieldLengthColumnIndex].Value = "6";
                        int fieldEnd = int.Parse((string)newRow.Cells[FieldStartColumnIndex].Value, CultureInfo.CurrentCulture);
                        fieldEnd = fieldEnd + 6;
                        newRow.Cells[FieldEndColumnIndex].Value = string.Format(CultureInfo.CurrentCulture, @"{0}", fieldEnd);
                        field.FieldLength = 6;
                        this.ValidateFieldEnd();
                    }
                }
                else if (e.ColumnIndex == FieldStartColumnIndex)
                {
                    try
                    {
                        field.StartPosition = int.Parse((string)newRow.Cells[e.ColumnIndex].Value, CultureInfo.CurrentCulture);
                        // Results are shown as row errors only; the edit itself is not rolled
                        // back.
                        this.ValidateFieldStart();
                        newRow.Cells[FieldEndColumnIndex].Value = Convert.ToString(field.StartPosition + field.FieldLength - 1);
                    }
                    catch (FormatException)
                    {
                        this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadStartPosition;
                    }
                    catch (ArgumentNullException)
                    {
                        this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadStartPosition;
                    }
                    catch (OverflowException)
                    {
                        this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadStartPosition;
                    }
                }
                else if (e.ColumnIndex == FieldLengthColumnIndex)
                {
                    try
                    {
                        field.FieldLength = int.Parse((string)newRow.Cells[e.ColumnIndex].Value, CultureInfo.CurrentCulture);
                        this.ValidateFieldEnd();
                        newRow.Cells[FieldEndColumnIndex].Value = Convert.ToString(field.StartPosition + field.FieldLength - 1);
                    }
                    catch (FormatException)
                    {
                        this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFieldLength;
                    }
                    catch (ArgumentNullException)
                    {
                        this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFieldLength;
                    }
                    catch (OverflowException)
                    {
                        this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFieldLength;
                    }
                }
                else if (e.ColumnIndex == FieldComplementColumnIndex)
                {
                    field.Complement = (bool)newRow.Cells[e.ColumnIndex].Value;
                }
                else if (e.ColumnIndex == FieldEncodingColumnIndex)
                {
                    // None is rejected as an encoding, and the field keeps its previous transform.
                    if ((TransformType)newRow.Cells[e.ColumnIndex].Value == TransformType.None)
                    {
                        this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncodingValueUnknown;
                    }
                    else
                    {
                        field.Transform = (TransformType)newRow.Cells[e.ColumnIndex].Value;
                    }
                }
                else if (e.ColumnIndex == FieldPositionOffsetColumnIndex)
                {
                    // An empty offset cell reaches here as null and is treated as 0. Non-numeric
                    // text throws FormatException, which the outer catch reports.
                    var xs = (string)newRow.Cells[e.ColumnIndex].Value ?? "0";
                    field.Offset = int.Parse(xs , CultureInfo.CurrentCulture);
                    //since user sees the values off of format start, we must deduct 2 to compensate for synchronous characters

                    if (field.Offset > 0 && field.FieldType != CardFormatFieldType.iStarFacilityCode)
                        field.Offset = field.Offset - 2;
                    ValidateApcAndIstarOffsets();
                }
            }
            catch (FormatException)
            {
                this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatNeedInt;
                this.dataGridViewFields.CurrentCell.Selected = true;
            }
            catch (KeyNotFoundException)
            {
                    this.dataGridViewFields.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardFormatMisconfigured;
                this.dataGridViewFields.CurrentCell.Selected = true;
            }
        }

        /// <summary>
        /// Handles the card format edit control fields selection changed event.
        /// </summary>
        /// <param name="sender">The object that invoked the event argument</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewFields_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewFields.SelectedRows.Count > 0)
            {
                this.toolStripButtonFieldRemove.Enabled = true;
            }
            else
            {
                this.toolStripButtonFieldRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the card format edit control parity fields selection changed event.
        /// </summary>
        /// <param name="sender">The object that invoked the event argument</param>
        /// <param name="e">The event arguments</param>
        private void dataGridViewParity_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewParity.SelectedRows.Count > 0)
            {
                this.toolStripButtonParityRemove.Enabled = true;
            }
            else
            {
                this.toolStripButtonParityRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the card format edit control data grid view parity cell end edit event.
        /// </summary>
        /// <param name="sender">The object that invoked the event argument</param>
        /// <param name="e">The data grid view cell event arguments</param>
        private void dataGridViewParity_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The order is important, so clear the error before anything else.
            this.dataGridViewParity.Rows[e.RowIndex].ErrorText = string.Empty;

            if (e.ColumnIndex == this.ParityTypeColumnIndex)
            {
                // Set the parity field.
                var field = this.dataGridViewParity.Rows[e.RowIndex].Tag as ICardFormatField;
                if (field == null)
                {
                    this.dataGridViewParity.CurrentRow.ErrorText = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadCardFormatField;
                    return;
                }

                if (((string)this.dataGridViewParity.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Equals(CoreUtilities.GetTranslatedStringFromResourceId(typeof(CardFormat), string.Format("CardFormatFieldType_{0}", CardFormatFieldType.EvenParity.ToString()))))
                {
                    field.FieldType = CardFormatFieldType.EvenParity;
                }
                else
                {
                    field.FieldType = CardFormatFieldType.OddParity;
                }
            }
        }

        /// <summary>
        /// Handles the card format edit control tab page fields enter event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The event arguments</param>
        private void tabPageFields_Enter(object sender, EventArgs e)
        {
            // Don't do anything if the tab is already visible
            if (this.tabPageFields.Visible)
            {
                return;
            }

            // The fields tab needs a CHUID format, since the field choices come from it.
            if (_cardFormat.CHUIDFormatID <= 0)
            {
                this.tabControlCardFormat.SelectedTab = this.tabPageGeneral;
                this.selectionControlChuid.FormErrorProvider.SetError(this.selectionControlChuid, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ChuidFormatRequired);
                return;
            }

            this.selectionControlChuid.FormErrorProvider.Clear();

            // Show columns that only appear for binary formats.
            if (_cardFormat.CardTechnology == CardTechnologyType.Magnetic ||
                _cardFormat.CardTechnology == CardTechnologyType.AWClassicUsingMagValues )
            {
                this.columnComplement.Visible = false;
                this.columnEncoding.Visible = false;
            }
            else
            {
                this.columnComplement.Visible = true;
                this.columnEncoding.Visible = true;
            }

            // Clear the datagridview control changed property.
            this.dataGridViewFields.ControlChanged = false;
            this.dataGridViewParity.ControlChanged = false;
        }

        /// <summary>
        /// Handles the card format edit control radio button o the data card changed event.
        /// </summary>
        /// <param name="sender">The object that invoked the event.</param>
        /// <param name="e">The event arguments</param>
        private void radioButtonMagnetic_CheckedChanged(object sender, EventArgs e)
        {
            // The Radio button no longer uses the error provider.
            if (this.radioButtonMagnetic.FormErrorProvider != null)
            {
                this.radioButtonMagnetic.FormErrorProvider.SetError(radioButtonMagnetic, string.Empty);
            }

            if (this.radioButtonMagnetic.Checked)
            {
                if (groupBoxParity.Visible == true)
                {
                    groupBoxParity.Visible = false;
                }

                // The AW classic technology is kept, because it is also shown as magnetic.
                if (_cardFormat.CardTechnology != CardTechnologyType.AWClassicUsingMagValues)
                {
                    _cardFormat.CardTechnology = CardTechnologyType.Magnetic;
                }
                this.ResetValidDataFieldsList();
                // Must-use reverse read is unavailable for magnetic formats;
                // radioButtonMustUse_CheckedChanged enforces the reverse direction.
                this.radioButtonMustUse.Enabled = false;
            }
            else
            {
                this.radioButtonMustUse.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the card format edit control radio button binary card changed event.
        /// </summary>
        /// <param name="sender">The object that invoked the event.</param>
        /// <param name="e">The event arguments</param>
        private void radioButtonBinary_CheckedChanged(object sender, EventArgs e)
        {
            // The Radio button no longer uses the error provider.
            if (this.radioButtonBinary.FormErrorProvider != null)
            {
                this.radioButtonBinary.FormErrorProvider.SetError(radioButtonBinary, string.Empty);
            }

            if (this.radioButtonBinary.Checked)
            {
                _cardFormat.CardTechnology = CardTechnologyType.Wiegand;

                if (_cardFormat.Proprietary)
                {
                    groupBoxParity.Visible = false;
                }
                else
                {
                    groupBoxParity.Visible = true;
                }

                this.ResetValidDataFieldsList();
            }
        }

        /// <summary>
        /// Handles the card format edit control radio buttons must use checked event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The event arguments</param>
        private void radioButtonMustUse_CheckedChanged(object sender, EventArgs e)
        {
            this.radioButtonMagnetic.Enabled = !this.radioButtonMustUse.Checked;
        }

        /// <summary>
        /// Handles the card form edit control fields grid view begin edit event.
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">Data grid view cell cancel event arguments</param>
        private void dataGridViewFields_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.dataGridViewFields.CurrentRow.ErrorText = string.Empty;
            this.dataGridViewFields.CurrentRow.Cells[@"selectionColumnValues"].ErrorText = string.Empty;
            selectionControlChuid.FormErrorProvider.SetError(selectionControlChuid, string.Empty);

            // Keeps the combobox at the right width
            if (e.ColumnIndex != FieldTypeColumnIndex && e.ColumnIndex != FieldEncodingColumnIndex)
            {
                return;
            }

            if (this.columnFieldType != null)
            {
                Graphics graphics = this.dataGridViewFields.CreateGraphics();
                if (graphics == null)
                {
                    return;
                }

                foreach (var item in this.columnFieldType.Items)
                {
                    if (this.dataGridViewFields.Font != null &&
                        Convert.ToInt32(graphics.MeasureString(item.ToString(), this.dataGridViewFields.Font).Width + 0.9) + SystemInformation.VerticalScrollBarWidth + 35 > this.columnFieldType.DropDownWidth)
                    {
                        this.columnFieldType.DropDownWidth = Convert.ToInt32(graphics.MeasureString(item.ToString(),
                                                                                                    this.
                                                                                                        dataGridViewFields
                                                                                                        .Font).Width + 0.9) + SystemInformation.VerticalScrollBarWidth + 35;
                    }
                }
            }

            if (this.columnEncoding != null)
            {
                Graphics graphics = this.dataGridViewFields.CreateGraphics();
                if (graphics == null)
                {
                    return;
                }

                foreach (ComboBoxEnum item in ((ArrayList)this.columnEncoding.DataSource).Cast<ComboBoxEnum>())
                {
                    if (this.dataGridViewFields.Font != null &&
                        Convert.ToInt32(graphics.MeasureString(item.DisplayObject, this.dataGridViewFields.Font).Width + 0.9) + SystemInformation.VerticalScrollBarWidth + 35 > this.columnEncoding.DropDownWidth)
                    {
                        this.columnEncoding.DropDownWidth = Convert.ToInt32(graphics.MeasureString(item.DisplayObject, this.dataGridViewFields.Font).Width + 0.9) + SystemInformation.VerticalScrollBarWidth + 35;
                    }
                }
            }
        }

        /// <summary>
        /// show or hide position of offset column
        /// </summary>
        /// <param name="sender">The object that invoked the event</param>
        /// <param name="e">The event arguments</param>
        private void chkShowPositionOffsets_CheckedChanged(object sender, EventArgs e)
        {
            this.dataGridViewFields.Columns[this.FieldPositionOffsetColumnIndex].Visible = this.chkShowPositionOffsets.Checked;
            if (chkShowPositionOffsets.Checked == false)
            {
                // Hiding offsets resets every offset to 0, both in the grid and on the fields.
                foreach (DataGridViewRow rw in this.dataGridViewFields.Rows)
                {
                    rw.Cells[this.FieldPositionOffsetColumnIndex].Value = "0";
                    var field = rw.Tag as ICardFormatField;
                    field.Offset = 0;
                }
            }
        }


        /// <summary>
        /// Determines if there are any changes made to a card format.
        /// </summary>
        /// <param name="oldcard">The card format to compare against</param>
        /// <returns>True if the fields differ, false otherwise</returns>
        private bool CardFormatFieldChange(CardFormat oldcard)
        {
            bool changed = false;
            ICardFormatField[] oldFields = oldcard.CardFormatFields;
            ICardFormatField[] newFields = _cardFormat.CardFormatFields;

            try
            {
                // Missing or empty field lists on either side count as unchanged.
                if (oldFields == null || newFields == null || oldFields.Length == 0 || newFields.Length == 0)
                {
                    return false;
                }

                if (newFields.Length != oldFields.Length)
                {
                    return true;
                }

                for (int i = 0; i < oldFields.Length; i++)
                {
                    bool found = false;
                    CardFormatField oldField = (CardFormatField)oldFields[i];
                    for (int j = 0; j < newFields.Length && !found; j++)
                    {
                        CardFormatField newField = (CardFormatField)newFields[j];
                        // Each old field is matched with the first new field of the same type
                        // only. Repeated types are compared against that one field.
                        if (oldField.FieldType == newField.FieldType)
                        {
                            found = true;

                            // Compare parity and non parity
                            if (oldField.FieldType != CardFormatFieldType.EvenParity && oldField.FieldType != CardFormatFieldType.OddParity)
                            {
                                if (oldField.StartPosition != newField.StartPosition || 
                                    oldField.FieldLength != newField.FieldLength || 
                                    oldField.Complement != newField.Complement ||
                                    oldField.Transform != newField.Transform ||
                                    oldField.Offset != newField.Offset)
                                {
                                    return true;
                                }

                                if (oldField.FieldType != CardFormatFieldType.ExtendedAsciiString &&
                                    oldField.FieldType != CardFormatFieldType.IntegerDecimal &&
                                    oldField.FieldType != CardFormatFieldType.iStarNumeric &&
                                    oldField.FieldType != CardFormatFieldType.Ssa7BitAsciiWithParity)
                                {
                                    continue;
                                }

                                // Check when it is data
                                // If we found a difference break
                                changed = this.CompareFieldData(oldField, newField);
                                if (changed)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (oldField.ParityStart != newField.ParityStart ||
                                    (oldField.StartPosition != newField.StartPosition || oldField.FieldLength != newField.FieldLength))
                                {
                                    // changed
                                    return true;
                                }

                                // Do the data fields.
                                changed = this.CompareBinaryFieldData(oldField, newField);
                                if (changed)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// Compare the card format fields.
        /// </summary>
        /// <param name="field1">The first card format field to compare</param>
        /// <param name="field2">The second card format field to compare</param>
        /// <returns>True if the fields are not the same, false otherwise</returns>
        private Boolean CompareFieldData(CardFormatField field1, CardFormatField field2)
        {
            bool retVal = false;

            if (field1.FieldData == null && field2.FieldData == null)
            {
                return false;
            }

            // Compare the bits
            try
            {
                if (field1.FieldType != CardFormatFieldType.Ssa7BitAsciiWithParity &&
                    field1.FieldType != CardFormatFieldType.EvenParity &&
                    field1.FieldType != CardFormatFieldType.OddParity)
                {
                    if (this.ValuesToText(field1) != this.ValuesToText(field2))
                    {
                        return true;
                    }
                }
                else
                {
                    if (this.CompareBinaryFieldData(field1, field2))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Compares the binary field data.
        /// </summary>
        /// <param name="field1">The first card format field to compare</param>
        /// <param name="field2">The second card format field to compare</param>
        /// <returns>True if the fields are not the same, false otherwise</returns>
        private Boolean CompareBinaryFieldData(CardFormatField field1, CardFormatField field2)
        {
            Boolean retVal = false;
            if (field1.FieldLength != field2.FieldLength)
            {
                return true;
            }

            // We'll compare one byte at a time.
            int maxCompareLength = field1.FieldLength;
            if (field1.FieldType != CardFormatFieldType.Ssa7BitAsciiWithParity)
            {
                // Non-SSA fields compare the bytes holding FieldLength bits. Example: 26 bits
                // compares 4 bytes. SSA 7-bit fields compare FieldLength bytes.
                maxCompareLength = (maxCompareLength / 8) + (maxCompareLength % 8 == 0 ? 0 : 1);
            }

            for (int index = 0; index < maxCompareLength; index++)
            {
                if (field1.FieldData[index] != field2.FieldData[index])
                {
                    return true;
                }
            }

            return retVal;
        }
        #endregion

        #region Accessors
        private int FieldTypeColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.columnFieldType);
            }
        }

        private int FieldPositionOffsetColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.positionOffset);
            }
        }

        private int FieldEncodingColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.columnEncoding);
            }
        }

        private int FieldStartColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.columnStart);
            }
        }

        private int FieldLengthColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.columnLength);
            }
        }

        private int FieldEndColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.columnEndPosition);
            }
        }

        private int FieldComplementColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.columnComplement);
            }
        }

        private int FieldValuesColumnIndex
        {
            get
            {
                return this.dataGridViewFields.Columns.IndexOf(this.selectionColumnValues);
            }
        }

        private int ParityTypeColumnIndex
        {
            get
            {
                return this.dataGridViewParity.Columns.IndexOf(this.columnParityType);
            }
        }
        #endregion
    }
}
