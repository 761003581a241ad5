/*
 * Edits one handheld device record through a Windows Forms control hosted by the client component
 * framework. The host assigns the record through DataObject, which puts it in a BindingSource so
 * the bound check boxes, pickers and selectors write straight into it. The setter then fixes the
 * reload time's kind. Load, which reads the record and so needs DataObject assigned first, fills
 * the unbound combo boxes and radio buttons and wires the parent form's maintenance-mode check box
 * according to the operator's rights. Change handlers keep unbound values and paired options in
 * step, and Saving checks the required combinations and cancels the save through its args when one
 * fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.LORMEZA_HandheldComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    /// <summary>
    /// Acts as the framework's control builder, handing the host the bound object, providers and
    /// form behavior, and as its event sink, receiving Saving, Saved and Canceled around each save.
    /// </summary>
    public class LORMEZA_HandheldEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Static, so every instance shares one switch; the constructor, the DataObject setter and
        /// Dispose log verbose messages through it.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("LORMEZA_HandheldComponent", "LORMEZA_HandheldEdit Trace Switch");

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by the DataObject setter; most handlers use it without a null check, so they
        /// assume the setter has already run.
        /// </summary>
        private LORMEZA_Handheld _LORMEZA_Handheld;
        /// <summary>
        /// Not created in InitializeComponent: Load looks it up by name on the parent form, so it
        /// is null until Load runs and stays null if the form has no such control. It is not in
        /// components, so Dispose here does not release it.
        /// </summary>
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;

        public LORMEZA_HandheldEditControl()
        {
            Utilities.XFTrace(LORMEZA_HandheldEditControl._traceSwitch, TraceLevel.Verbose, "In LORMEZA_Handheld EditControl constructor");

            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Subscribed after InitializeComponent; the handler reads _LORMEZA_Handheld, so the
            // host must assign DataObject before the control is loaded.
            this.Load += new System.EventHandler(LORMEZA_HandheldEditControl_Load);
        }

        #region IClientComponentControlBuilder Members

		/// <summary>
		/// Gets the name space for the help file.
		/// </summary>
		/// <value>The name space of the help file.</value>
		public string HelpNameSpace
		{
			get
			{
				// The relative help file path is passed to Utility, which builds the namespace
				// from it.
				return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
			}
		}

		/// <summary>
		/// Gets the index keyword to use when invoking help.
		/// </summary>
		/// <value>The name of the keyword used to invoke help.</value>
		public string HelpKeyWord
		{
			get
			{
                // The keyword names the compiled help file and the topic page inside it, joined by
                // "::/".
                return @"LORMEZA_Handheld.chm::/LORMEZA_Handheld.htm";
			}
		}

		/// <summary>
		/// The getter returns the typed field, so after a value that is not a LORMEZA_Handheld it
		/// returns null even though the binding source holds that value.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get 
			{
				return this._LORMEZA_Handheld;
			}
			set 
			{
                Utilities.XFTrace(LORMEZA_HandheldEditControl._traceSwitch, TraceLevel.Verbose, "New LORMEZA_Handheld DataObject Set");

				// When an object is being replaced, its FolderID is carried over to the new one
				// before the swap. On the first assignment there is nothing to copy. A null value,
				// or one that is not an ISWH_Handheld, fails on this cast.
				if(this._LORMEZA_Handheld != null)
				{
					((ISWH_Handheld)value).FolderID = this._LORMEZA_Handheld.FolderID;
				}

                // If value is not a LORMEZA_Handheld, the field becomes null while the binding source
                // still holds value. The ReloadTime read below then throws.
                this._LORMEZA_Handheld = value as LORMEZA_Handheld;
				// Replacing the design-time type with the instance makes the bound controls pull
				// their values now, which can raise their CheckedChanged handlers; those write to
				// _LORMEZA_Handheld, so the field is assigned first. For example, a bound
				// AutoAccept of true runs chkAutoAccept_CheckedChanged, which writes WarnIgnore
				// false.
				this.LORMEZA_HandheldBindingSource.DataSource = value;

                // This runs after the binding source is set, so the visibility and enabled states
                // are worked out from the newly bound check values.
                this.InitializeLORMEZA_Handheld();

                //to avoid UTC issues.
                DateTime convertedTime = this._LORMEZA_Handheld.ReloadTime;
                // Rebuilds the same wall-clock fields with Kind set to Utc, so no local-to-UTC
                // shift is applied; the clock time is kept as entered. For example, 02:30 stays
                // 02:30 whatever the machine's zone is.
                DateTime utcTime = new DateTime(convertedTime.Year, convertedTime.Month, convertedTime.Day,
                    convertedTime.Hour, convertedTime.Minute, convertedTime.Second, convertedTime.Millisecond, DateTimeKind.Utc);

                // The record gets the Utc-kind value before the picker does, so both hold the same
                // value once the picker's ValueChanged has run.
                this._LORMEZA_Handheld.ReloadTime = utcTime;

                // Setting the picker raises ValueChanged, which writes the same Utc-kind value
                // back to the object again. That write does no harm, but _LORMEZA_Handheld must
                // already be assigned when it happens.
                this.dtpReloadTime.Value = utcTime;
			}
		}

        /// <summary>
        /// The host reads this provider; its ContainerControl is this control, set in
        /// InitializeComponent.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
		{
			get 
			{
                return this.LORMEZA_HandheldErrorProvider;
			}
		}

        /// <summary>
        /// Property BindingSource
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.LORMEZA_HandheldBindingSource;
            }
        }

		public HelpProvider ComponentHelpProvider
		{
			get 
			{
                return this.LORMEZA_HandheldHelpProvider;
			}
		}

		public ToolTip ComponentToolTip
		{
			get
			{
                return this.LORMEZA_HandheldToolTip;
			}
		}

        /// <summary>
        /// Each read builds a new behavior object, so changes a caller makes to one result are not
        /// seen by the next read.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                // Partition selection and the maintenance-mode check box are shown on the host
                // form for this component.
                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;
                return behavior;
            }
        }
		#endregion

        #region IClientComponentControlEvents Members
        /// <summary>
        /// Save event for control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

		/// <summary>
		/// Save event for control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
            // Errors from an earlier save attempt are cleared first, so only the failures from
            // this pass stay shown.
            this.smartKeySelection.FormErrorProvider.SetError(this.smartKeySelection, "");
            this.cardFormatSelection.FormErrorProvider.SetError(this.cardFormatSelection, "");
            this.chkAutoAccept.FormErrorProvider.SetError(this.chkAutoAccept, "");

            // The maintenance flag comes from the parent form's check box, which has no data
            // binding, so it is copied by hand. If Load found no such check box, this line throws.
            this._LORMEZA_Handheld.MaintenanceMode = this.maintenanceModeCheckBox.Checked;
            
            // At least one of AutoAccept or WarnIgnore must be set. The two check handlers keep
            // them mutually exclusive, so exactly one is expected.
            if (!this.chkAutoAccept.Checked && !this.chkWarnIgnore.Checked)
            {
                // The message is set on the AutoAccept check box only, although the rule covers
                // both boxes. Setting Cancel does not return, so the card checks below still run.
                this.chkAutoAccept.FormErrorProvider.SetError(this.chkAutoAccept,Resources.MinLORMEZAHandHeldConfig);
                args.CancelArgs.Cancel = true;
            }

            // A card format and a smart-card key are required only while the card-sector option is
            // enabled. Every failure is flagged before the save is cancelled, so the operator sees
            // all of them at once.
            if (this.chb_enableMifare.Checked)
            {
                // The selector's displayed Text is tested here, while its binding writes Value to
                // CardFormatKey.
                if (String.IsNullOrEmpty(this.cardFormatSelection.Text))
                {
                    this.cardFormatSelection.FormErrorProvider.SetError(this.cardFormatSelection, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EmptyCardFormatNotAllowed);
                    args.CancelArgs.Cancel = true;
                }

                if (String.IsNullOrEmpty(this.smartKeySelection.Text))
                {
                    // This selector's Text is what is bound to SmartMelvaNor, so the test matches
                    // the stored value.
                    this.smartKeySelection.FormErrorProvider.SetError(this.smartKeySelection, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EmptySmartMelvaNorNotAllowed);
                    args.CancelArgs.Cancel = true;
                }
            }
            else
            {
                // With the card-sector option off, an empty card format is stored as null rather
                // than left as whatever the binding holds.
                if (String.IsNullOrEmpty(this.cardFormatSelection.Text))
                {
                    // The property is named by string, so this text must match the record's
                    // property name.
                    this._LORMEZA_Handheld.SetNull("CardFormat");
                }
            }
		}

		/// <summary>
		/// Cancel event for control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
        public void Canceled(object sender, EventArgs args)
		{
		}
        #endregion

        /// <summary>
        /// Initialize Data
        /// </summary>
		private void InitializeLORMEZA_Handheld()
		{
            // This limits the personnel query picker to queries whose target type is Personnel.
            // Card formats are limited to non-template records.
            this.slcPersonnel.WhereClause = "QueryTargetType = '" + typeof(Personnel).ToString() + "'";
            // Same filter as set in InitializeComponent; it is applied again each time a record is
            // assigned.
            this.cardFormatSelection.WhereClause = "Template = 0";
            // The handlers are called directly, so the group visibility and the picker state match
            // the bound values without waiting for a change event.
            this.chb_enableCardSector_CheckedChanged(null, null);
            // Null sender and args are passed, which works because neither handler reads them.
            this.chb_download_db_CheckedChanged(null, null);
		}

        private void LORMEZA_HandheldEditControl_Load(object sender, EventArgs e)
        {
            //initialize values
            this.comboBoxSelectBlock.SelectedIndex = this._LORMEZA_Handheld.CardBlockNo;
            // The sector list holds 15 entries, and index 0 maps to sector 1. A SectorNo outside
            // 1..15 gives an index the combo box rejects. SectorNo 0, for example, gives -1, which
            // clears the selection.
            this.comboBoxSelectSector.SelectedIndex = this._LORMEZA_Handheld.SectorNo - 1;

            // EnrollMultipleFingerPrintsPerCard true selects the three-finger option, and false
            // selects one finger. The two-finger option has no handler, so checking it leaves the
            // flag as the other buttons set it.
            if (this._LORMEZA_Handheld.EnrollMultipleFingerPrintsPerCard)
            {
                OneFingersRB.Checked = false;
                ThreeFingersRB.Checked = true;
            }
            else
            {
                OneFingersRB.Checked = true;
                ThreeFingersRB.Checked = false;
            }

            chb_authenticateFP_CheckedChanged(null, null);

            // The component's type name is the key for both rights checks below. The check box is
            // enabled only when the operator holds both the on and the off right for this object;
            // lacking either one leads to the disable path.
            IClientComponent component = ClientComponentsManager.GetComponent(this._LORMEZA_Handheld.ClassType);

            // get the client component assembly name.
            string assemblyClientComponentName = component.GetType().ToString();

            // check the operator is authorized to Enable Maintenance Mode of LORMEZA Handheld component.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, this._LORMEZA_Handheld.ObjectKey) &&
                    ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, this._LORMEZA_Handheld.ObjectKey))
            {
                // as menu found in assembly, return check box control to enable.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                // The parent form may not contain this check box, so the null check stops the
                // enable path from failing.
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    // The parent form's check box gets its tooltip from this control's ToolTip
                    // component.
                    this.LORMEZA_HandheldToolTip.SetToolTip(maintenanceModeCheckBox, Resources.LORMEZAHandheldMaintenanceModeToolTipText);
                    // Shows the stored flag; Saving copies the box back to the record, so an
                    // untouched box saves the same value.
                    maintenanceModeCheckBox.Checked = this._LORMEZA_Handheld.MaintenanceMode;
                }
            }
            else
            {
                // Looked up on this path too, so the box still shows the record's flag while the
                // operator cannot change it.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                // Disable the checkbox as menu not available.
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                if (maintenanceModeCheckBox != null)
                {
                    maintenanceModeCheckBox.Checked = this._LORMEZA_Handheld.MaintenanceMode;
                }
            }
        }

        /// <summary>
        /// If WarnIgnore was checked, clearing it below raises chkWarnIgnore_CheckedChanged, whose
        /// else branch re-enables AutoAccept; AutoAccept stays usable and checked.
        /// </summary>
        private void chkAutoAccept_CheckedChanged(object sender, EventArgs e)
        {
            // Checking AutoAccept clears and locks WarnIgnore, on both the object and the control.
            // This keeps the pair mutually exclusive.
            if (this.chkAutoAccept.Checked)
            {
                this.chkWarnIgnore.Enabled = false;
                _LORMEZA_Handheld.WarnIgnore = false;
                this.chkWarnIgnore.Checked = false;
            }
            else
            {
                this.chkWarnIgnore.Enabled = true;
            }
        }

        private void chkEnableSchedule_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void slcPersonnel_AcceptHandler(object sender, EventArgs e)
        {
        }

        private void dtpReloadTime_ValueChanged(object sender, EventArgs e)
        {
            // The picker shows only the time, but its date part is carried into the stored value
            // as well.
            DateTime convertedTime = this.dtpReloadTime.Value;

            // This mirrors the setter: it stamps the picker's fields as UTC without converting
            // them, so the stored time matches what the operator sees.
            DateTime utcTime = new DateTime(convertedTime.Year, convertedTime.Month, convertedTime.Day,
                convertedTime.Hour, convertedTime.Minute, convertedTime.Second, convertedTime.Millisecond, DateTimeKind.Utc);

            this._LORMEZA_Handheld.ReloadTime = utcTime;
        }

        private void comboBoxSelectSector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the inverse of the Load mapping: index 0 is stored as SectorNo 1, and index
            // 14 as SectorNo 15.
            this._LORMEZA_Handheld.SectorNo = this.comboBoxSelectSector.SelectedIndex + 1;
        }

        private void comboBoxSelectBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored unchanged, so the block number is zero-based. This differs from
            // the sector number, which is one-based.
            this._LORMEZA_Handheld.CardBlockNo = this.comboBoxSelectBlock.SelectedIndex;
        }

        /// <summary>
        /// Also raised when the binding fills the text from ApplicationID, so the sector box's
        /// enabled state follows the stored value after DataObject is assigned.
        /// </summary>
        private void aidValue_TextChanged(object sender, EventArgs e)
        {
            // While an application ID is present, the sector cannot be chosen. Clearing the text
            // stores -1 and re-enables the sector choice.
            if (this.aidValue.Text.Length > 0)
            {
                this.comboBoxSelectSector.Enabled = false;
            }
            else
            {
                this._LORMEZA_Handheld.ApplicationID = -1;
                this.comboBoxSelectSector.Enabled = true;
            }
        }

        /// <summary>
        /// Also called directly from InitializeLORMEZA_Handheld. Saving tests the same check box,
        /// so the card format and key are required only while this group is shown.
        /// </summary>
        private void chb_enableCardSector_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chb_enableMifare.Checked)
            {
                this.groupBox1.Visible = true;
            }
            else
            {
                this.groupBox1.Visible = false;
            }
        }

        /// <summary>
        /// The personnel query picker is usable only while database download is checked; its bound
        /// QueryKey keeps its value while the picker is disabled.
        /// </summary>
        private void chb_download_db_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chb_download_db.Checked)
            {
                this.slcPersonnel.Enabled = true;
            }
            else
            {
                this.slcPersonnel.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the error set by Saving as soon as a selection is accepted, before the next save.
        /// </summary>
        private void cardFormatSelection_AcceptHandler(object sender, EventArgs e)
        {
            this.cardFormatSelection.FormErrorProvider.SetError(this.cardFormatSelection, "");
        }

        /// <summary>
        /// Same as the card format handler: an accepted key clears the error Saving set on this
        /// selector.
        /// </summary>
        private void smartKeySelection_AcceptHandler(object sender, EventArgs e)
        {
            this.smartKeySelection.FormErrorProvider.SetError(this.smartKeySelection, "");
        }

        private void chkWarnIgnore_CheckedChanged(object sender, EventArgs e)
        {
            // This is the mirror of chkAutoAccept_CheckedChanged: checking WarnIgnore clears and
            // locks AutoAccept.
            if (this.chkWarnIgnore.Checked)
            {
                this.chkAutoAccept.Enabled = false;
                _LORMEZA_Handheld.AutoAccept = false;
                this.chkAutoAccept.Checked = false;
            }
            else
            {
                this.chkAutoAccept.Enabled = true;
            }
        }

        private void chb_authenticateFP_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void OneFingersRB_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons in one group fire CheckedChanged on both the button being cleared and
            // the button being set. Both handlers write consistent values for the one-finger and
            // three-finger pair.
            if (OneFingersRB.Checked)
            {
                _LORMEZA_Handheld.EnrollMultipleFingerPrintsPerCard = false;
            }
            else
            {
                _LORMEZA_Handheld.EnrollMultipleFingerPrintsPerCard = true;
            }
            }

        /// <summary>
        /// When TwoFingersRB takes the check from this button, the else branch runs and writes
        /// false; from OneFingersRB, that handler's else branch writes true.
        /// </summary>
        private void ThreeFingersRB_CheckedChanged(object sender, EventArgs e)
            {
            if (ThreeFingersRB.Checked)
            {
                _LORMEZA_Handheld.EnrollMultipleFingerPrintsPerCard = true;
            }
            else
            {
                _LORMEZA_Handheld.EnrollMultipleFingerPrintsPerCard = false;
            }
            }

		/// <summary>
		/// components holds the ErrorProvider, BindingSource and ToolTip created with it; child
		/// controls are released by base.Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            Utilities.XFTrace(LORMEZA_HandheldEditControl._traceSwitch, TraceLevel.Verbose, "In LORMEZA_HandheldEditControl Dispose");

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORMEZA_HandheldEditControl));
            this.LORMEZA_HandheldErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.LORMEZA_HandheldHelpProvider = new System.Windows.Forms.HelpProvider();
            this.gbxConfiguration = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.chb_authenticateFP = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.LORMEZA_HandheldBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chb_download_db = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chb_enableMifare = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.dtpReloadTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.chkEnableSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkScaleImage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkRunLive = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkWarnIgnore = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkAutoAccept = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.lblTagName = new System.Windows.Forms.Label();
            this.tabControlHandheld = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ThreeFingersRB = new System.Windows.Forms.RadioButton();
            this.TwoFingersRB = new System.Windows.Forms.RadioButton();
            this.OneFingersRB = new System.Windows.Forms.RadioButton();
            this.FingerPrintLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxSelectBlock = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.comboBoxSelectSector = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.aidValue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.cardFormatSelection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.smartKeySelection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxQuery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.slcPersonnel = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.LORMEZA_HandheldToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LORMEZA_HandheldErrorProvider)).BeginInit();
            this.gbxConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LORMEZA_HandheldBindingSource)).BeginInit();
            this.tabControlHandheld.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // LORMEZA_HandheldErrorProvider
            // 
            this.LORMEZA_HandheldErrorProvider.ContainerControl = this;
            // 
            // gbxConfiguration
            // 
            resources.ApplyResources(this.gbxConfiguration, "gbxConfiguration");
            this.gbxConfiguration.Controls.Add(this.chb_authenticateFP);
            this.gbxConfiguration.Controls.Add(this.chb_download_db);
            this.gbxConfiguration.Controls.Add(this.chb_enableMifare);
            this.gbxConfiguration.Controls.Add(this.dtpReloadTime);
            this.gbxConfiguration.Controls.Add(this.chkEnableSchedule);
            this.gbxConfiguration.Controls.Add(this.chkScaleImage);
            this.gbxConfiguration.Controls.Add(this.chkRunLive);
            this.gbxConfiguration.Controls.Add(this.chkWarnIgnore);
            this.gbxConfiguration.Controls.Add(this.chkAutoAccept);
            this.gbxConfiguration.ExtValue = 0;
            this.gbxConfiguration.Name = "gbxConfiguration";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.gbxConfiguration, ((bool)(resources.GetObject("gbxConfiguration.ShowHelp"))));
            this.gbxConfiguration.TabStop = false;
            // 
            // chb_authenticateFP
            // 
            resources.ApplyResources(this.chb_authenticateFP, "chb_authenticateFP");
            this.chb_authenticateFP.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "EnableFingerPrint", true));
            this.chb_authenticateFP.Name = "chb_authenticateFP";
            this.chb_authenticateFP.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chb_authenticateFP, ((bool)(resources.GetObject("chb_authenticateFP.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chb_authenticateFP, resources.GetString("chb_authenticateFP.ToolTip"));
            this.chb_authenticateFP.UseVisualStyleBackColor = true;
            this.chb_authenticateFP.CheckedChanged += new System.EventHandler(this.chb_authenticateFP_CheckedChanged);
            // 
            // LORMEZA_HandheldBindingSource
            // 
            this.LORMEZA_HandheldBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.LORMEZA_Handheld);
            // 
            // chb_download_db
            // 
            resources.ApplyResources(this.chb_download_db, "chb_download_db");
            this.chb_download_db.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "EnableDataBaseDownload", true));
            this.chb_download_db.Name = "chb_download_db";
            this.chb_download_db.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chb_download_db, ((bool)(resources.GetObject("chb_download_db.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chb_download_db, resources.GetString("chb_download_db.ToolTip"));
            this.chb_download_db.UseVisualStyleBackColor = true;
            this.chb_download_db.CheckedChanged += new System.EventHandler(this.chb_download_db_CheckedChanged);
            // 
            // chb_enableMifare
            // 
            resources.ApplyResources(this.chb_enableMifare, "chb_enableMifare");
            this.chb_enableMifare.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "EnableMiFareCardSector", true));
            this.chb_enableMifare.Name = "chb_enableMifare";
            this.chb_enableMifare.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chb_enableMifare, ((bool)(resources.GetObject("chb_enableMifare.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chb_enableMifare, resources.GetString("chb_enableMifare.ToolTip"));
            this.chb_enableMifare.UseVisualStyleBackColor = true;
            this.chb_enableMifare.CheckedChanged += new System.EventHandler(this.chb_enableCardSector_CheckedChanged);
            // 
            // dtpReloadTime
            // 
            resources.ApplyResources(this.dtpReloadTime, "dtpReloadTime");
            this.dtpReloadTime.CustomFormatNonNullDate = null;
            this.dtpReloadTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.TypeUserDateTime;
            this.dtpReloadTime.EditingControlDataGridView = null;
            this.dtpReloadTime.EditingControlRowIndex = 0;
            this.dtpReloadTime.EditingControlValueChanged = false;
            this.dtpReloadTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpReloadTime.Name = "dtpReloadTime";
            this.dtpReloadTime.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dtpReloadTime.ReturnFormat = "MMMM dd, yyyy h:mm:ss";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.dtpReloadTime, ((bool)(resources.GetObject("dtpReloadTime.ShowHelp"))));
            this.dtpReloadTime.ShowUpDown = true;
            this.LORMEZA_HandheldToolTip.SetToolTip(this.dtpReloadTime, resources.GetString("dtpReloadTime.ToolTip"));
            this.dtpReloadTime.ValueChanged += new System.EventHandler(this.dtpReloadTime_ValueChanged);
            // 
            // chkEnableSchedule
            // 
            resources.ApplyResources(this.chkEnableSchedule, "chkEnableSchedule");
            this.chkEnableSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "EnableSchedule", true));
            this.chkEnableSchedule.Name = "chkEnableSchedule";
            this.chkEnableSchedule.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chkEnableSchedule, ((bool)(resources.GetObject("chkEnableSchedule.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chkEnableSchedule, resources.GetString("chkEnableSchedule.ToolTip"));
            this.chkEnableSchedule.UseVisualStyleBackColor = true;
            this.chkEnableSchedule.CheckedChanged += new System.EventHandler(this.chkEnableSchedule_CheckedChanged);
            // 
            // chkScaleImage
            // 
            resources.ApplyResources(this.chkScaleImage, "chkScaleImage");
            this.chkScaleImage.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "ScaleImage", true));
            this.chkScaleImage.Name = "chkScaleImage";
            this.chkScaleImage.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chkScaleImage, ((bool)(resources.GetObject("chkScaleImage.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chkScaleImage, resources.GetString("chkScaleImage.ToolTip"));
            this.chkScaleImage.UseVisualStyleBackColor = true;
            // 
            // chkRunLive
            // 
            resources.ApplyResources(this.chkRunLive, "chkRunLive");
            this.chkRunLive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "RunLive", true));
            this.chkRunLive.Name = "chkRunLive";
            this.chkRunLive.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chkRunLive, ((bool)(resources.GetObject("chkRunLive.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chkRunLive, resources.GetString("chkRunLive.ToolTip"));
            this.chkRunLive.UseVisualStyleBackColor = true;
            // 
            // chkWarnIgnore
            // 
            resources.ApplyResources(this.chkWarnIgnore, "chkWarnIgnore");
            this.chkWarnIgnore.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "WarnIgnore", true));
            this.chkWarnIgnore.Name = "chkWarnIgnore";
            this.chkWarnIgnore.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chkWarnIgnore, ((bool)(resources.GetObject("chkWarnIgnore.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chkWarnIgnore, resources.GetString("chkWarnIgnore.ToolTip"));
            this.chkWarnIgnore.UseVisualStyleBackColor = true;
            this.chkWarnIgnore.CheckedChanged += new System.EventHandler(this.chkWarnIgnore_CheckedChanged);
            // 
            // chkAutoAccept
            // 
            resources.ApplyResources(this.chkAutoAccept, "chkAutoAccept");
            this.chkAutoAccept.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.LORMEZA_HandheldBindingSource, "AutoAccept", true));
            this.chkAutoAccept.Name = "chkAutoAccept";
            this.chkAutoAccept.ReadOnlyProperty = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.chkAutoAccept, ((bool)(resources.GetObject("chkAutoAccept.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.chkAutoAccept, resources.GetString("chkAutoAccept.ToolTip"));
            this.chkAutoAccept.UseVisualStyleBackColor = true;
            this.chkAutoAccept.CheckedChanged += new System.EventHandler(this.chkAutoAccept_CheckedChanged);
            // 
            // lblTagName
            // 
            resources.ApplyResources(this.lblTagName, "lblTagName");
            this.lblTagName.Name = "lblTagName";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.lblTagName, ((bool)(resources.GetObject("lblTagName.ShowHelp"))));
            // 
            // tabControlHandheld
            // 
            resources.ApplyResources(this.tabControlHandheld, "tabControlHandheld");
            this.tabControlHandheld.Controls.Add(this.tabPageGeneral);
            this.tabControlHandheld.Name = "tabControlHandheld";
            this.tabControlHandheld.SelectedIndex = 0;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.tabControlHandheld, ((bool)(resources.GetObject("tabControlHandheld.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox2);
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.gbxQuery);
            this.tabPageGeneral.Controls.Add(this.gbxConfiguration);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.ThreeFingersRB);
            this.groupBox2.Controls.Add(this.TwoFingersRB);
            this.groupBox2.Controls.Add(this.OneFingersRB);
            this.groupBox2.Controls.Add(this.FingerPrintLabel);
            this.groupBox2.Name = "groupBox2";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ThreeFingersRB
            // 
            resources.ApplyResources(this.ThreeFingersRB, "ThreeFingersRB");
            this.ThreeFingersRB.Name = "ThreeFingersRB";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.ThreeFingersRB, ((bool)(resources.GetObject("ThreeFingersRB.ShowHelp"))));
            this.ThreeFingersRB.TabStop = true;
            this.ThreeFingersRB.UseVisualStyleBackColor = true;
            this.ThreeFingersRB.CheckedChanged += new System.EventHandler(this.ThreeFingersRB_CheckedChanged);
            // 
            // TwoFingersRB
            // 
            resources.ApplyResources(this.TwoFingersRB, "TwoFingersRB");
            this.TwoFingersRB.Name = "TwoFingersRB";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.TwoFingersRB, ((bool)(resources.GetObject("TwoFingersRB.ShowHelp"))));
            this.TwoFingersRB.TabStop = true;
            this.TwoFingersRB.UseVisualStyleBackColor = true;
            // 
            // OneFingersRB
            // 
            resources.ApplyResources(this.OneFingersRB, "OneFingersRB");
            this.OneFingersRB.Name = "OneFingersRB";
            this.OneFingersRB.TabStop = true;
            this.OneFingersRB.UseVisualStyleBackColor = true;
            this.OneFingersRB.CheckedChanged += new System.EventHandler(this.OneFingersRB_CheckedChanged);
            // 
            // FingerPrintLabel
            // 
            resources.ApplyResources(this.FingerPrintLabel, "FingerPrintLabel");
            this.FingerPrintLabel.Name = "FingerPrintLabel";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.comboBoxSelectBlock);
            this.groupBox1.Controls.Add(this.comboBoxSelectSector);
            this.groupBox1.Controls.Add(this.aidValue);
            this.groupBox1.Controls.Add(this.cardFormatSelection);
            this.groupBox1.Controls.Add(this.smartKeySelection);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // comboBoxSelectBlock
            // 
            this.comboBoxSelectBlock.AutoSetDropDownWidth = true;
            this.comboBoxSelectBlock.DeferLoadofEnumeratedTypes = false;
            this.comboBoxSelectBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectBlock.FormattingEnabled = true;
            this.comboBoxSelectBlock.Items.AddRange(new object[] {
            resources.GetString("comboBoxSelectBlock.Items"),
            resources.GetString("comboBoxSelectBlock.Items1"),
            resources.GetString("comboBoxSelectBlock.Items2")});
            resources.ApplyResources(this.comboBoxSelectBlock, "comboBoxSelectBlock");
            this.comboBoxSelectBlock.Name = "comboBoxSelectBlock";
            this.comboBoxSelectBlock.ProgressiveType = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.comboBoxSelectBlock, ((bool)(resources.GetObject("comboBoxSelectBlock.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.comboBoxSelectBlock, resources.GetString("comboBoxSelectBlock.ToolTip"));
            this.comboBoxSelectBlock.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectBlock_SelectedIndexChanged);
            // 
            // comboBoxSelectSector
            // 
            this.comboBoxSelectSector.AutoSetDropDownWidth = true;
            this.comboBoxSelectSector.DeferLoadofEnumeratedTypes = false;
            this.comboBoxSelectSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectSector.FormattingEnabled = true;
            this.comboBoxSelectSector.Items.AddRange(new object[] {
            resources.GetString("comboBoxSelectSector.Items"),
            resources.GetString("comboBoxSelectSector.Items1"),
            resources.GetString("comboBoxSelectSector.Items2"),
            resources.GetString("comboBoxSelectSector.Items3"),
            resources.GetString("comboBoxSelectSector.Items4"),
            resources.GetString("comboBoxSelectSector.Items5"),
            resources.GetString("comboBoxSelectSector.Items6"),
            resources.GetString("comboBoxSelectSector.Items7"),
            resources.GetString("comboBoxSelectSector.Items8"),
            resources.GetString("comboBoxSelectSector.Items9"),
            resources.GetString("comboBoxSelectSector.Items10"),
            resources.GetString("comboBoxSelectSector.Items11"),
            resources.GetString("comboBoxSelectSector.Items12"),
            resources.GetString("comboBoxSelectSector.Items13"),
            resources.GetString("comboBoxSelectSector.Items14")});
            resources.ApplyResources(this.comboBoxSelectSector, "comboBoxSelectSector");
            this.comboBoxSelectSector.Name = "comboBoxSelectSector";
            this.comboBoxSelectSector.ProgressiveType = false;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.comboBoxSelectSector, ((bool)(resources.GetObject("comboBoxSelectSector.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.comboBoxSelectSector, resources.GetString("comboBoxSelectSector.ToolTip"));
            this.comboBoxSelectSector.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectSector_SelectedIndexChanged);
            // 
            // aidValue
            // 
            resources.ApplyResources(this.aidValue, "aidValue");
            this.aidValue.CausesValidation = false;
            this.aidValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.LORMEZA_HandheldBindingSource, "ApplicationID", true));
            this.aidValue.Name = "aidValue";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.aidValue, ((bool)(resources.GetObject("aidValue.ShowHelp"))));
            this.LORMEZA_HandheldToolTip.SetToolTip(this.aidValue, resources.GetString("aidValue.ToolTip"));
            this.aidValue.TextChanged += new System.EventHandler(this.aidValue_TextChanged);
            // 
            // cardFormatSelection
            // 
            this.cardFormatSelection.ClientComp = null;
            this.cardFormatSelection.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LORMEZA_HandheldBindingSource, "CardFormatKey", true));
            this.cardFormatSelection.DisableNewOption = false;
            this.cardFormatSelection.EnableGroupToolbar = true;
            this.cardFormatSelection.GlobalOnlyOverride = false;
            this.cardFormatSelection.GroupsEnabled = false;
            this.cardFormatSelection.Info = null;
            resources.ApplyResources(this.cardFormatSelection, "cardFormatSelection");
            this.cardFormatSelection.Name = "cardFormatSelection";
            this.cardFormatSelection.ObjectCountThreshold = 2500;
            this.cardFormatSelection.ObjectsEnabled = true;
            this.cardFormatSelection.ReadOnly = false;
            this.cardFormatSelection.SelectionColumns = null;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.cardFormatSelection, ((bool)(resources.GetObject("cardFormatSelection.ShowHelp"))));
            this.cardFormatSelection.StaticDisplayList = null;
            this.cardFormatSelection.ValidPropertyList = new string[0];
            this.cardFormatSelection.WhereClause = "Template = 0";
            this.cardFormatSelection.AcceptHandler += new System.EventHandler(this.cardFormatSelection_AcceptHandler);
            // 
            // smartKeySelection
            // 
            this.smartKeySelection.ClientComp = null;
            this.smartKeySelection.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.LORMEZA_HandheldBindingSource, "SmartMelvaNor", true));
            this.smartKeySelection.DisableNewOption = false;
            this.smartKeySelection.EnableGroupToolbar = true;
            this.smartKeySelection.GlobalOnlyOverride = false;
            this.smartKeySelection.GroupsEnabled = false;
            this.smartKeySelection.Info = null;
            resources.ApplyResources(this.smartKeySelection, "smartKeySelection");
            this.smartKeySelection.Name = "smartKeySelection";
            this.smartKeySelection.ObjectCountThreshold = 2500;
            this.smartKeySelection.ObjectsEnabled = true;
            this.smartKeySelection.ReadOnly = false;
            this.smartKeySelection.SelectionColumns = null;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.smartKeySelection, ((bool)(resources.GetObject("smartKeySelection.ShowHelp"))));
            this.smartKeySelection.StaticDisplayList = null;
            this.LORMEZA_HandheldToolTip.SetToolTip(this.smartKeySelection, resources.GetString("smartKeySelection.ToolTip"));
            this.smartKeySelection.ValidPropertyList = new string[0];
            this.smartKeySelection.AcceptHandler += new System.EventHandler(this.smartKeySelection_AcceptHandler);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // gbxQuery
            // 
            resources.ApplyResources(this.gbxQuery, "gbxQuery");
            this.gbxQuery.Controls.Add(this.label2);
            this.gbxQuery.Controls.Add(this.slcPersonnel);
            this.gbxQuery.Controls.Add(this.lblTagName);
            this.gbxQuery.ExtValue = 0;
            this.gbxQuery.Name = "gbxQuery";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.gbxQuery, ((bool)(resources.GetObject("gbxQuery.ShowHelp"))));
            this.gbxQuery.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // slcPersonnel
            // 
            this.slcPersonnel.ClientComp = null;
            this.slcPersonnel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.LORMEZA_HandheldBindingSource, "QueryKey", true));
            this.slcPersonnel.DisableNewOption = false;
            this.slcPersonnel.EnableGroupToolbar = true;
            this.slcPersonnel.GlobalOnlyOverride = false;
            this.slcPersonnel.GroupsEnabled = false;
            this.slcPersonnel.Info = null;
            resources.ApplyResources(this.slcPersonnel, "slcPersonnel");
            this.slcPersonnel.Name = "slcPersonnel";
            this.slcPersonnel.ObjectCountThreshold = 2500;
            this.slcPersonnel.ObjectsEnabled = true;
            this.slcPersonnel.ReadOnly = false;
            this.slcPersonnel.SelectionColumns = null;
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this.slcPersonnel, ((bool)(resources.GetObject("slcPersonnel.ShowHelp"))));
            this.slcPersonnel.StaticDisplayList = null;
            this.slcPersonnel.ValidPropertyList = new string[0];
            this.slcPersonnel.AcceptHandler += new System.EventHandler(this.slcPersonnel_AcceptHandler);
            // 
            // LORMEZA_HandheldEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlHandheld);
            this.Name = "LORMEZA_HandheldEditControl";
            this.LORMEZA_HandheldHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.LORMEZA_HandheldErrorProvider)).EndInit();
            this.gbxConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LORMEZA_HandheldBindingSource)).EndInit();
            this.tabControlHandheld.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxQuery.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private System.Windows.Forms.ErrorProvider LORMEZA_HandheldErrorProvider;
        private System.Windows.Forms.HelpProvider LORMEZA_HandheldHelpProvider;
        /// <summary>
        /// Starts with the LORMEZA_Handheld type as DataSource so bindings can be declared before
        /// any record exists; DataObject swaps in the instance.
        /// </summary>
        private System.Windows.Forms.BindingSource LORMEZA_HandheldBindingSource;
        private System.Windows.Forms.ToolTip LORMEZA_HandheldToolTip;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbxConfiguration;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chb_authenticateFP;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chb_download_db;
        /// <summary>
        /// Checked is bound to EnableMiFareCardSector; its change handler is
        /// chb_enableCardSector_CheckedChanged and controls groupBox1's visibility.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chb_enableMifare;
        /// <summary>
        /// Shows time only with an up-down spinner; its value is written to ReloadTime by
        /// dtpReloadTime_ValueChanged rather than by a binding.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dtpReloadTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkEnableSchedule;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkScaleImage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkRunLive;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkWarnIgnore;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkAutoAccept;
        private System.Windows.Forms.Label lblTagName;
        private System.Windows.Forms.TabControl tabControlHandheld;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// The three finger-count buttons share groupBox2, so checking one clears the others; only
        /// this button and OneFingersRB have handlers.
        /// </summary>
        private System.Windows.Forms.RadioButton ThreeFingersRB;
        private System.Windows.Forms.RadioButton TwoFingersRB;
        private System.Windows.Forms.RadioButton OneFingersRB;
        private System.Windows.Forms.Label FingerPrintLabel;
        /// <summary>
        /// Holds the block, sector, application ID, card format and smart key controls, and is
        /// visible only while chb_enableMifare is checked.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSelectBlock;
        /// <summary>
        /// Fifteen items; Load and its change handler map index 0 to SectorNo 1.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSelectSector;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox aidValue;
        /// <summary>
        /// Value is bound to CardFormatKey, while Saving validates the displayed Text.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl cardFormatSelection;
        /// <summary>
        /// Text, not Value, is bound here, to SmartMelvaNor.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl smartKeySelection;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbxQuery;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Value is bound to QueryKey; InitializeLORMEZA_Handheld limits its choices to personnel
        /// queries.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl slcPersonnel;
	}
}
