/*
 * Builds and wires up the personnel edit user control. Both constructors go through one
 * initializer that creates the designer components and optionally applies custom labels. It then
 * caches grid column indexes, configures the grids, date pickers, validators and license-dependent
 * controls, and registers server callbacks for personnel view changes. The clearances grid edits
 * its start and end dates through one shared date-time picker: the picker is placed over the cell
 * when editing begins, writes formatted text back on each change, and is hidden when editing ends,
 * at which point the date is copied into a modified clearance pair. Custom label text comes from a
 * static, lock-guarded collection cache and is applied by a recursive search over control tags.
 */
using System;
using System.Globalization;
using System.Timers;
using System.Drawing;
using System.Collections.Concurrent;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel {

	public partial class PersonnelEditControl : System.Windows.Forms.UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents, LanneDex.CrossFire.Common.Interfaces.ICrossfireUserControl {

		
		// Methods
		public PersonnelEditControl() {
			// Loads custom labels during initialization.
			PersonnelEditControlInitialize(true);
		}

		/// <summary>
		/// Passing false skips LoadCustomLabels; every other initialization step still runs.
		/// </summary>
		public PersonnelEditControl(bool doLoadCustomLabels) {
			PersonnelEditControlInitialize(doLoadCustomLabels);
		}

		/// <summary>
		/// Cancels the close and shows an error while _bIsCCIDRunning is set. Once closing
		/// proceeds, the handler detaches itself; removal works with a new delegate instance
		/// because delegates compare equal by target and method.
		/// </summary>
		private void ParentForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			if (_bIsCCIDRunning) {
				System.Windows.Forms.MessageBox.Show(Properties.Resources.PrintBadgeIsInProcess, Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				e.Cancel = true;
				return;
			}
			this.ParentForm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(ParentForm_FormClosing);
		}

		/// <summary>
		/// Method PersonnelEditControlInitialize
		/// </summary>
		/// <param name="doLoadCustomLabels">bool</param>
		/// <remarks>
		/// Custom Labels are not loaded when this constructor is called, this is done in the range 
		/// client because they are already loaded when the chuidformat edit control is instantiated
		/// </remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "will suppress messages as they can be misleading and lead to wrong advice - REASON FOR Suppression: I don't want to cause Null Reference exceptions.")]
		
		public void PersonnelEditControlInitialize(bool doLoadCustomLabels) {
			XFTrace(System.Diagnostics.TraceLevel.Verbose, new object[] { "In PersonnelEditControl constructor" });
			// Must run first, because every later step reads or changes designer-created controls
			// and grid columns.
			InitializeComponent();
			if (doLoadCustomLabels) {
				// Runs before the other initializers, so labels are found by Tag on the freshly
				// built control tree.
				LoadCustomLabels();
			}
			InitializeUdfField();
			InitializeCredentialControls();
			InitializePersonnelControls();
			InitializeCustomClearanceControls();
			InitializeCardStatusColors();
			// Column indexes are cached so event handlers can compare e.ColumnIndex with fields;
			// the clearance date handlers below depend on _colClearStartDate and _colClearEndDate
			// being set here.
			_colName = PortraitNameCapView.Index;
			_colCapture = CaptureCapView.Index;
			_colCaptureDate = CaptureDateCapView.Index;
			_colPrimary = PrimaryImageCapView.Index;
			// Starts false so the FormClosing guard does not block closing until a badge print
			// sets it.
			_bIsCCIDRunning = false;
			_colBadgesCredentialId = CardId_Badge.Index;
			_colBadgesBadgeName = BadgeLayout_Badge.Index;
			_colBadgesCardNumber = CardNum_Badge.Index;
			_colBadgePrintDate = BadgePrintDate_Badge.Index;
			_colCardsCardNumber = CardNumber.Index;
			_colCardsAccessType = AccessType.Index;
			_colCardsChuidFormat = this.CHUIDFormat.Index;
			_colCardsCredentialId = CredentialId.Index;
			_colCardsStatus = CardStatus.Index;
			_colCardsGenerateCardNumber = GenerateCardNumber.Index;
			_colClearName = ClearanceName.Index;
			_colClearPartition = ClearancePartition.Index;
			_colClearDescription = ClearDescription.Index;
			_colClearStartDate = ClearStartDate.Index;
			_colClearEndDate = ClearEndDate.Index;
			_colClearNotes = ClearNotes.Index;
			// These member names must match the anonymous type's properties below, so the cell's
			// underlying value is a bool: false for the first option, true for random card number
			// assignment.
			GenerateCardNumber.DisplayMember = "Text";
			GenerateCardNumber.ValueMember = "Value";
			GenerateCardNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			var generateOptions = new[] {
				new { Text = 0.ToString(), Value = false },
				new { Text = Properties.Resources.CredentialAssignRandomCardNumber, Value = true }
			};
			GenerateCardNumber.DataSource = generateOptions;
			// EditOnEnter puts a card cell into edit mode as soon as it becomes current, without a
			// click or key press.
			dgvCards.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			dgvCards.AllowUserToResizeColumns = false;
			dgvCards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Only the clearances grid lets users resize columns; all four grids lock the header
			// height.
			dgvClearances.AllowUserToResizeColumns = true;
			dgvClearances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvPortraits.AllowUserToResizeColumns = false;
			dgvPortraits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgvBadgingCards.AllowUserToResizeColumns = false;
			dgvBadgingCards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.CHUIDFormat.ObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat);
			this.CHUIDFormat.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			// Restricts the format selector to enabled, non-template records whose CHUIDFormatType
			// is not 3.
			this.CHUIDFormat.WhereClause = "Enabled!=0  and Template = 0 and CHUIDFormatType != 3";
			// Removes seconds from the culture's long time pattern, so the pickers show hours and
			// minutes; for example "h:mm:ss tt" becomes "h:mm tt", giving "M/d/yyyy  h:mm tt" with
			// two spaces between date and time.
			string timePattern = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
			timePattern = timePattern.Replace(":ss", "");
			dateTimePickerActivationDateTime.CustomFormat = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + timePattern;
			dateTimePickerExpirationDateTime.CustomFormat = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + timePattern;
			// The non-null-date format is set to the same string as the custom format.
			dateTimePickerActivationDateTime.CustomFormatNonNullDate = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + timePattern;
			dateTimePickerExpirationDateTime.CustomFormatNonNullDate = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + timePattern;
			CaptureCapView.Text = Properties.Resources.Capture;
			CaptureCapView.ToolTipText = Properties.Resources.CapturePortrait;
			// Runs after the captions and formats above are set.
			LayoutControl();
			textBoxFirstName.Focus();
			_resources = new System.Resources.ResourceManager(typeof(PersonnelEditControl));
			// RightToLeftLayout mirrors a picker only when RightToLeft is Yes, so the flag is set
			// only for right-to-left cultures.
			if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes) {
				dateTimePickerActivationDateTime.RightToLeftLayout = true;
				dateTimePickerExpirationDateTime.RightToLeftLayout = true;
				dateTimePickerDate1.RightToLeftLayout = true;
				dateTimePickerDate2.RightToLeftLayout = true;
				dateTimePickerDate3.RightToLeftLayout = true;
				dateTimePickerDate4.RightToLeftLayout = true;
			}
			// All these integer text boxes share one local validation handler.
			textBoxInt1.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			textBoxInt2.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			textBoxInt3.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			textBoxInt4.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			textBoxInt5.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			textBoxInt7.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			textBoxInt8.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			textBoxInt9.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(textBoxInt_OnLocalValidation);
			selectionControlOperator.WhereClause = "Template = 0";
			CorrectOldControls();
			// The checkbox is shown first and then hidden again if CheckGuardTourLicense leaves
			// _guardTourIsLicensed false; the check must run before the flag is read.
			checkBoxCanPerformGuardTour.Enabled = true;
			checkBoxCanPerformGuardTour.Visible = true;
			CheckGuardTourLicense();
			if (!_guardTourIsLicensed) {
				checkBoxCanPerformGuardTour.Enabled = false;
				checkBoxCanPerformGuardTour.Visible = false;
			}
			cbIDType.SelectedIndex = 0;
			// Uses the short time pattern with ":ss" stripped; expiringDateTimePicker_ValueChanged
			// rebuilds the same string, so the picker display and the cell text agree.
			string shortTimePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			shortTimePattern = shortTimePattern.Replace(":ss", "");
			string expiringFormat = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimePattern;
			if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes) {
				expiringDateTimePicker.RightToLeftLayout = true;
			}
			expiringDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			expiringDateTimePicker.CustomFormat = expiringFormat;
			// Wired here because the picker is created in a field initializer, not by the
			// designer.
			expiringDateTimePicker.ValueChanged += new System.EventHandler(expiringDateTimePicker_ValueChanged);
			dgvClearances.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dgvClearances_CellBeginEdit);
			dgvClearances.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgvClearances_CellEndEdit);
			dgvClearances.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvClearances_CellValidating);
			// Index 3 is the one choice for which SetPreviousDoorsButtonText omits the months
			// clause.
			cmbLimitToPrior.SelectedIndex = 1;
			// Reads the replay count with a default of 3. It must be set before the label format
			// and the button text, both of which insert it through a {0}-style placeholder.
			_prevDoorsReplayNum = LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.GetSystemVariableInt("Personnel", "PrevDoorsReplayNum", 3, false);
			lblLimitReplay.Text = string.Format(lblLimitReplay.Text, _prevDoorsReplayNum);
			SetPreviousDoorsButtonText();
			UpdateWatchListControl();
			// Changed and deleted notifications for PersonnelView both route to
			// PersonnelViewChanged; the flag keeps them from being registered again once set.
			if (!_bWiredForPersonnelViewChange) {
				LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelView).FullName }, new System.EventHandler(PersonnelViewChanged));
				LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs), new string[] { typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelView).FullName }, new System.EventHandler(PersonnelViewChanged));
				_bWiredForPersonnelViewChange = true;
			}
			// Counts initialized instances.
			_nReferenceCount++;
		}


		/// <summary>
		/// Builds the button caption from two parts. A checked limit box gives the "top N" text
		/// with _prevDoorsReplayNum, otherwise the "all" text; the past-months clause is then
		/// appended unless index 3 is selected. For example, checked with N=3, months=3 and index 1
		/// gives the top-3 text followed by the 3-months clause.
		/// </summary>
		private void SetPreviousDoorsButtonText() {
			if (cbLimitReplay.Checked) {
				btnPreviousDoorsReplay.Text = string.Format(Properties.Resources.FindTopPreviousDoors + " ", _prevDoorsReplayNum.ToString());
			} else {
				btnPreviousDoorsReplay.Text = Properties.Resources.FindAllPreviousDoors + " ";
			}
			if (cmbLimitToPrior.SelectedIndex != 3) {
				btnPreviousDoorsReplay.Text += string.Format(Properties.Resources.InPastMonths, _previousDoorsMonths);
			}
		}

		/// <summary>
		/// The ID scan group is enabled only when the scanner SDK reports itself installed.
		/// </summary>
		private void displayIDScannerComponent() {
			if (pCIDScanCommon.bIsIDScannerSDKInstalled()) {
				groupBoxIdScan.Enabled = true;
				return;
			}
			groupBoxIdScan.Enabled = false;
		}

		/// <summary>
		/// Applies only to editable start or end date cells on real rows; header cells report a
		/// negative index. The shared picker is added to the grid and laid over the cell's display
		/// rectangle, with cutOverflow true so it is clipped to the visible part. It is seeded from
		/// the cell when the cell text parses, or set to now with empty text when the cell is
		/// empty; a non-empty unparsable cell leaves the picker's previous value in place.
		/// </summary>
		private void dgvClearances_CellBeginEdit(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e) {
			if (dgvClearances.Rows.Count == 0) {
				return;
			}
			if (e.ColumnIndex < 0 || e.RowIndex < 0) {
				return;
			}
			if (e.ColumnIndex != _colClearStartDate && e.ColumnIndex != _colClearEndDate) {
				return;
			}
			if (dgvClearances.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) {
				return;
			}
			dgvClearances.Controls.Add(expiringDateTimePicker);
			Rectangle cellRectangle = dgvClearances.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
			expiringDateTimePicker.Size = new Size(cellRectangle.Width, cellRectangle.Height);
			expiringDateTimePicker.Location = new Point(cellRectangle.X, cellRectangle.Y);
			if (dgvClearances.CurrentCell.Value != null && dgvClearances.CurrentCell.Value.ToString() != string.Empty) {
				DateTime parsedDate;
				if (DateTime.TryParse(dgvClearances.CurrentCell.Value.ToString(), out parsedDate)) {
					expiringDateTimePicker.Text = dgvClearances.CurrentCell.Value.ToString();
					expiringDateTimePicker.Value = Convert.ToDateTime(dgvClearances.CurrentCell.Value);
				}
			} else {
				expiringDateTimePicker.Value = DateTime.Now;
				expiringDateTimePicker.Text = string.Empty;
			}
			expiringDateTimePicker.Visible = true;
			expiringDateTimePicker.Focus();
		}

		/// <summary>
		/// Uses the same row, column and read-only checks as CellBeginEdit. The date is copied back
		/// only when the row's Tag holds a clearance pair in Modified state, and the column decides
		/// whether StartDateTime or EndDateTime is set. The picker is hidden in every case that
		/// gets past the checks.
		/// </summary>
		private void dgvClearances_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			if (dgvClearances.Rows.Count == 0) {
				return;
			}
			if (e.ColumnIndex < 0 || e.RowIndex < 0) {
				return;
			}
			if (e.ColumnIndex != _colClearStartDate && e.ColumnIndex != _colClearEndDate) {
				return;
			}
			if (dgvClearances.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) {
				return;
			}
			LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePairTimed clearancePair = (LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePairTimed)dgvClearances.CurrentRow.Tag;
			if (clearancePair != null && clearancePair.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.Modified) {
				if (dgvClearances.CurrentCell.ColumnIndex == _colClearStartDate) {
					clearancePair.StartDateTime = Convert.ToDateTime(dgvClearances.CurrentCell.Value);
				}
				if (dgvClearances.CurrentCell.ColumnIndex == _colClearEndDate) {
					clearancePair.EndDateTime = Convert.ToDateTime(dgvClearances.CurrentCell.Value);
				}
			}
			// Hides the shared picker so it does not linger over the grid once editing ends.
			if (expiringDateTimePicker != null) {
				expiringDateTimePicker.Visible = false;
			}
		}

		/// <summary>
		/// Sets e.Cancel, which keeps focus in the cell, when the cell currently holds a non-empty
		/// value and the newly formatted text does not parse as a date; for example, "abc" is
		/// rejected. Rows, read-only cells and other columns are skipped as in the edit handlers.
		/// </summary>
		private void dgvClearances_CellValidating(System.Object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e) {
			if (dgvClearances.Rows.Count == 0) {
				return;
			}
			if (e.ColumnIndex < 0 || e.RowIndex < 0) {
				return;
			}
			if (dgvClearances.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) {
				return;
			}
			if (e.ColumnIndex != _colClearStartDate && e.ColumnIndex != _colClearEndDate) {
				return;
			}
			DateTime parsedDate;
			if (dgvClearances.CurrentCell.Value != null && dgvClearances.CurrentCell.Value.ToString() != string.Empty && !DateTime.TryParse(e.FormattedValue.ToString(), out parsedDate)) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Stores the picker value as formatted text, not as a DateTime, so CellEndEdit turns it
		/// back into a date with Convert.ToDateTime under the current culture.
		/// </summary>
		private void expiringDateTimePicker_ValueChanged(object sender, System.EventArgs e) {
			string timePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			timePattern = timePattern.Replace(":ss", "");
			string format = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + timePattern;
			dgvClearances.CurrentCell.Value = expiringDateTimePicker.Value.ToString(format);
		}

		/// <summary>
		/// Reads both status colors as ARGB integers, treating 0 as unset. In that case it stores
		/// white's ARGB value (-1) back as a system variable, so later reads find it and skip
		/// creation.
		/// </summary>
		private void InitializeCardStatusColors() {
			int expiredColor = LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.GetSystemVariableInt("UISettings", "CredentialExpiredStatusColor", 0, false);
			if (expiredColor == 0) {
				expiredColor = Color.White.ToArgb();
				LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.CreateSystemVariable("CredentialExpiredStatusColor", "UISettings", "System Variables", expiredColor, "SysVarDescCredentialExpiredStatusColor");
			}
			int activeColor = LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.GetSystemVariableInt("UISettings", "CredentialActiveStatusColor", 0, false);
			if (activeColor == 0) {
				activeColor = Color.White.ToArgb();
				LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.CreateSystemVariable("CredentialActiveStatusColor", "UISettings", "System Variables", activeColor, "SysVarDescCredentialActiveStatusColor");
			}
			// Color.FromArgb(int) unpacks the stored integer, for example -1 into opaque white.
			_credentialExpiredStatusColor = Color.FromArgb(expiredColor);
			_credentialActiveStatusColor = Color.FromArgb(activeColor);
		}

		/// <summary>
		/// Clears the badge layout, expired flag and card number inputs, and empties the credential
		/// binding source.
		/// </summary>
		private void CleanUsedControls() {
			selectionControlBadgeLayout.Text = "";
			checkBoxExpired.CheckState = System.Windows.Forms.CheckState.Unchecked;
			textBoxCardnum.Text = "";
			CredentialBindingSource.Clear();
		}

		/// <summary>
		/// Depth-first search over a control tree that matches only Label and library CheckBox
		/// controls whose Tag string equals tag. A matched type with a different tag is skipped
		/// without searching its children, while any other control with children is searched
		/// recursively. The first match stops the search; null is returned if nothing matches.
		/// </summary>
		public System.Windows.Forms.Control FindControlByTag(System.Windows.Forms.Control.ControlCollection parent, string tag) {
			System.Windows.Forms.Control found = null;
			foreach (System.Windows.Forms.Control control in parent) {
				if (control is System.Windows.Forms.Label || control is LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox) {
					if (!((string)control.Tag == tag)) {
						continue;
					}
					found = control;
					break;
				}
				if (control.HasChildren) {
					found = FindControlByTag(control.Controls, tag);
					if (found != null) {
						break;
					}
				}
			}
			return found;
		}

		/// <summary>
		/// Fills the static cache on first use, then sets each label's translated text on the
		/// control whose Tag equals the label name; labels with no such control are ignored.
		/// </summary>
		private void LoadCustomLabels() {
			if (_customLabelCache == null) {
				UpdateCache();
			}
			foreach (LanneDex.CrossFire.Common.Objects.CustomerLabels label in _customLabelCache) {
				System.Windows.Forms.Control control = FindControlByTag(this.Controls, label.Name);
				if (control != null) {
					control.Text = label.GetTranslatedLabel();
				}
			}
		}

		/// <summary>
		/// Under _lockObject it disposes any existing collection before fetching all CustomerLabels
		/// with no filters. LiveData is set to true on the new collection.
		/// </summary>
		public static void UpdateCache() {
			lock (_lockObject) {
				if (_customLabelCache != null) {
					_customLabelCache.Dispose();
					_customLabelCache = null;
				}
				_customLabelCache = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.CustomerLabels), null, null) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection;
				_customLabelCache.LiveData = true;
			}
		}

		/// <summary>
		/// Drops the cache only in an authorized multi-server environment, so the next
		/// LoadCustomLabels reloads it through UpdateCache.
		/// </summary>
		public static void ClearCache() {
			if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && _customLabelCache != null) {
				_customLabelCache.Dispose();
				_customLabelCache = null;
			}
		}

		// Fields
		private decimal _selectedCardNum = decimal.MinusOne;
		/// <summary>
		/// Privilege flags start as true.
		/// </summary>
		bool _hasPrivCapture = true;
		bool _hasPrivPrint = true;
		bool _hasPrivEnrollFingerprint = true;
		bool _hasPrivSignatureCapture = true;
		bool _hasPrivPreview = true;
		private readonly string strEmpty = string.Empty;
		private readonly string strZero = "0";
		/// <summary>
		/// Pads a PIN number to at least four digits, so 42 formats as "0042".
		/// </summary>
		private readonly string _PINFormatString = "{0:D4}";
		private DateTime _time = DateTime.Now;
		private DateTime _saveTime = DateTime.Now;
		private string _msg = "";

		/// <summary>
		/// Separate UDF maps are kept for person and credential fields, their no-access variants,
		/// non-UDF fields and the full set.
		/// </summary>
		System.Collections.Generic.List<PersonnelEditControl.UdfMap> _udfMapPerson = new System.Collections.Generic.List<PersonnelEditControl.UdfMap>();
		System.Collections.Generic.List<PersonnelEditControl.UdfMap> _udfMapCreden = new System.Collections.Generic.List<PersonnelEditControl.UdfMap>();
		System.Collections.Generic.List<PersonnelEditControl.UdfMap> _udfMapNoAccessPerson = new System.Collections.Generic.List<PersonnelEditControl.UdfMap>();
		System.Collections.Generic.List<PersonnelEditControl.UdfMap> _udfMapNoAccessCreden = new System.Collections.Generic.List<PersonnelEditControl.UdfMap>();
		System.Collections.Generic.List<PersonnelEditControl.NonUdfMap> _nonUdfMapPerson = new System.Collections.Generic.List<PersonnelEditControl.NonUdfMap>();
		System.Collections.Generic.List<PersonnelEditControl.NonUdfMap> _nonUdfMapCreden = new System.Collections.Generic.List<PersonnelEditControl.NonUdfMap>();
		System.Collections.Generic.List<PersonnelEditControl.UdfMap> _udfMapAll = new System.Collections.Generic.List<PersonnelEditControl.UdfMap>();
		System.Collections.Generic.List<PersonnelEditControl.MapOldResourceToNewResource> _mapOldResourcesToNew = new System.Collections.Generic.List<PersonnelEditControl.MapOldResourceToNewResource>();
		readonly System.Guid ACCESS_MGMT_PORTAL = new System.Guid("4AC6F81C-6C13-4DF0-8375-A03FFC0C6129");
		private System.Windows.Forms.ToolStripComboBox _personnelViews = new System.Windows.Forms.ToolStripComboBox();
		private System.Windows.Forms.ToolStripSeparator _personnelViewsSeparator = new System.Windows.Forms.ToolStripSeparator();
		private System.Windows.Forms.ToolStripLabel _personnelViewsLabel = new System.Windows.Forms.ToolStripLabel(Properties.Resources.CurrentViewLabel);
		private System.Collections.Generic.List<System.Windows.Forms.Control> _removedControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();
		private System.Collections.Concurrent.ConcurrentDictionary<int, LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnelDoorMobileKeyPair> _mobileDoorDictionary = new System.Collections.Concurrent.ConcurrentDictionary<int, LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnelDoorMobileKeyPair>();
		/// <summary>
		/// The per-person limits and PIN length start at -1; _prevDoorsReplayNum is overwritten by
		/// the initializer.
		/// </summary>
		int _maxCardsPerPerson = -1;
		int _maxClearPerPerson = -1;
		int _maxCustomClearPerPerson = -1;
		int _pinLength = -1;
		int _prevDoorsReplayNum = -1;
		System.Collections.Generic.List<PersonnelEditControl.ChuidFormatsInMem> _ourChuidFormats = new System.Collections.Generic.List<PersonnelEditControl.ChuidFormatsInMem>();

		/// <summary>
		/// Fixed lower and upper bounds for activation and expiration times.
		/// </summary>
		readonly DateTime minActivationExpirationTimeValue = new DateTime(1990, 1, 1, 0, 0, 0);
		readonly DateTime maxActivationExpirationTimeValue = new DateTime(2038, 1, 1, 0, 0, 0);

		System.Timers.Timer _loadTimer = new System.Timers.Timer();
		private bool _isStartup = true;
		private bool _applyFirstView = true;
		private string _lastPersonnelTabLabel = "";
		public CIDScanCommonLib.CIDScanCommon pCIDScanCommon = new CIDScanCommonLib.CIDScanCommon();
		/// <summary>
		/// One picker instance is reused for every clearance date cell; the grid edit handlers move
		/// it, show it and hide it.
		/// </summary>
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker expiringDateTimePicker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
		private System.Collections.Generic.Dictionary<string, int> _numCustomClearances = new System.Collections.Generic.Dictionary<string, int>();
		/// <summary>
		/// Read from system variables when the instance is constructed, with a default of 2.
		/// </summary>
		private readonly int _maxDocumentsPerPersonnelRecord = LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxNumDocumentsPerPersonnelRecord", 2);
		/// <summary>
		/// Months inserted into the previous-doors button caption, starting at 3.
		/// </summary>
		private uint _previousDoorsMonths = 3;
		/// <summary>
		/// String-keyed tables of enabled and read-only flags.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, bool> _dictionaryControlsEnabled = new System.Collections.Generic.Dictionary<string, bool>();
		private System.Collections.Generic.Dictionary<string, bool> _dictionaryControlsReadOnly = new System.Collections.Generic.Dictionary<string, bool>();
	}
}
