/*
 * Edits one AssaAbloyClearanceMode record in a form that hosts it as a client component. The
 * DataObject setter binds the record to the binding source and picks the combo position that
 * matches its stored mode type. The host calls Saving before a save: it writes the combo choice
 * back to the record and checks it against other clearance modes and personnel clearance pairs
 * fetched from the server. If any rule is broken, it sets an error and cancels the save. Saved and
 * Canceled do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.AssaAbloyClient 
{
    /// <summary>
    /// Edit control for one clearance mode: it binds the clearance selection and mode type, and on
    /// save rejects a clearance that already has a mode or that conflicts with the modes of other
    /// clearances held by the same person.
    /// </summary>
    public class AssaAbloyClearanceModeEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Used only by the DataObject setter, to write a verbose trace line each time a new record
        /// is bound.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("AssaAbloyServerComponent",
            "AssaAbloyClearanceMode EditControl Trace Switch");
        /// <summary>
        /// Null when DataObject is given anything other than an AssaAbloyClearanceMode. Saving
        /// dereferences it without a check, so a record must be bound before a save.
        /// </summary>
        private AssaAbloyClearanceMode _assaAbloyClearanceMode;

        private IContainer components;
        private TabControl tabControlAccessMode;
        private TabPage tabPageGeneral;
        private GroupBox groupBoxClearanceMode;
        private Label lblClearance;
        /// <summary>
        /// Bound to the record's Clearance property in InitializeComponent. Saving reads its Text
        /// to tell whether a clearance was picked, and hangs every validation error on it.
        /// </summary>
        private ControlLibrary.SelectionControl selectionControlClearance;
        /// <summary>
        /// Its SelectedIndex is the key into _clearanceModeTypes, both when loading a record and
        /// when saving one.
        /// </summary>
        private ControlLibrary.ComboBox comboBoxClearanceModeType;
        private Label lblAccessModeType;
        private ErrorProvider ClearanceModeErrorProvider;
        /// <summary>
        /// Its DataSource is replaced by the DataObject setter, which rebinds the clearance
        /// selector to the new record.
        /// </summary>
        private BindingSource ClearanceModeBindingSource;
        private ToolTip ClearanceModeToolTip;
        private HelpProvider ClearanceModeHelpProvider;

        // The clearance mode that each combo position stands for, as the DSR driver reads it:
        // 0 a comm user, 1 the scheduler's wake-up authorization, 2 the user-activated passage mode.
        private static readonly ClearanceModeType[] _clearanceModeTypes =
            { ClearanceModeType.CommUser, ClearanceModeType.WAKE_UP, ClearanceModeType.UAPM };

        /// <summary>
        /// Items are added in the same order as _clearanceModeTypes, so combo position n always
        /// means _clearanceModeTypes[n].
        /// </summary>
        public AssaAbloyClearanceModeEditControl()
        {
            InitializeComponent();
            // The combo box is filled only at run time, so the designer never sees these items.
            if (DesignMode) return;
            comboBoxClearanceModeType.Items.Clear();
            comboBoxClearanceModeType.Items.Add(_clearanceModeTypes[0]);
            comboBoxClearanceModeType.Items.Add(_clearanceModeTypes[1]);
            // This item is a display string, not the enum value. That does no harm, because both
            // the setter and Saving map by index and never read the item itself.
            comboBoxClearanceModeType.Items.Add(
                $"{_clearanceModeTypes[2]}/ Passage Mode");
            // Position 0 (CommUser) is the default, and it is kept for a record whose type is not
            // in the list.
            comboBoxClearanceModeType.SelectedIndex = 0;
            // Hooked only outside design mode. Dispose removes it again.
            Load += AssaAbloyClearanceModeEditControl_Load;
        }
        /// <summary>
        /// Help file path is resolved by Utility, and HelpKeyWord is the topic inside it.
        /// </summary>
        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\AssaAbloyIntegration.chm");
        public string HelpKeyWord => "/BookElements/ConfigClearanceMode.htm";
        public ErrorProvider ComponentErrorProvider => ClearanceModeErrorProvider;
        public HelpProvider ComponentHelpProvider => ClearanceModeHelpProvider;
        public BindingSource ComponentBindingSource => ClearanceModeBindingSource;
        public ToolTip ComponentToolTip => ClearanceModeToolTip;
        /// <summary>
        /// A new behavior object is built on each read, always with partitions enabled.
        /// </summary>
        public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior { PartitionEnabled = true };

        public IDataServiceObject DataObject
        {
            get => _assaAbloyClearanceMode;
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New AssaAbloyClearanceMode DataObject Set");
                // The binding source still gets the raw value even when this cast gives null.
                _assaAbloyClearanceMode = value as AssaAbloyClearanceMode;
                ClearanceModeBindingSource.DataSource = value;

                // The stored mode type is shown only when it falls inside the combo list,
                // otherwise the default first item stays selected.
                if (_assaAbloyClearanceMode is not null
                    && Array.IndexOf(_clearanceModeTypes, _assaAbloyClearanceMode.ClearanceModeType) >= 0)
                {
                    // Example: a stored type of WAKE_UP is found at index 1, so the second combo
                    // item is selected.
                    comboBoxClearanceModeType.SelectedIndex = Array.IndexOf(_clearanceModeTypes, _assaAbloyClearanceMode.ClearanceModeType);
                }
                // Templates cannot be edited here, so the hosting parent is disposed right after
                // the message.
                if (_assaAbloyClearanceMode is { Template: true })
                {
                    MessageBox.Show(Properties.Resources.TemplateIsNotSupported, Properties.Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Parent.Dispose();
                }
            }
        }
        /// <summary>
        /// No work is done after a successful save.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {

        }

        /// <summary>
        /// Validates before save and cancels the save on the first rule broken, putting the reason
        /// on the clearance selector.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            try
            {
                // Both guards throw into the catch below, which shows the message. It cancels the
                // save only when args is present.
                if (sender is null) throw new ArgumentNullException(nameof(sender));
                if (args is null) throw new ArgumentNullException(nameof(args));
                // The mode type is copied from the combo box before the template check, so
                // templates still save the chosen type.
                _assaAbloyClearanceMode.ClearanceModeType = _clearanceModeTypes[comboBoxClearanceModeType.SelectedIndex];
                // A template returns here without any further check, so its save goes ahead.
                if (_assaAbloyClearanceMode.Template) return;
                // Empty text means no clearance was picked. FormErrorProvider may be null, in
                // which case the save is only cancelled and no error is shown.
                if (string.IsNullOrWhiteSpace(selectionControlClearance.Text))
                {
                    selectionControlClearance.FormErrorProvider?.SetError(selectionControlClearance, Properties.Resources.ClearanceEmpty);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Any other non-template mode for the same clearance blocks the save. A different
                // type gives the invalid-mode error and the same type gives the duplicate error.
                if (ClientServerConnection.Instance.FindCollection(typeof(AssaAbloyClearanceMode),
                    "Template = ? AND ClearanceID = ?", false, _assaAbloyClearanceMode.ClearanceID) is
                    DataServiceCollection clearanceModes)
                {
                    // Example: clearance 7 already has mode object 12 of type WAKE_UP. Re-saving
                    // object 12 passes. A new WAKE_UP mode for clearance 7 gets
                    // DuplicateClearance, and a new CommUser mode for it gets
                    // InvalidClearanceMode.
                    foreach (var clearanceMode in clearanceModes)
                    {
                        if (clearanceMode is AssaAbloyClearanceMode assaAbloyClearanceModeExisting)
                        {
                            // Skipping the record's own ObjectID lets an existing mode be saved
                            // again without matching itself.
                            if (assaAbloyClearanceModeExisting.ObjectID != _assaAbloyClearanceMode.ObjectID)
                            {
                                if (assaAbloyClearanceModeExisting.ClearanceModeType != _assaAbloyClearanceMode.ClearanceModeType)
                                {
                                    selectionControlClearance.FormErrorProvider?.SetError(selectionControlClearance,
                                        Properties.Resources.InvalidClearanceMode);
                                    args.CancelArgs.Cancel = true;
                                    return;
                                }
                                selectionControlClearance.FormErrorProvider?.SetError(selectionControlClearance,
                                    Properties.Resources.DuplicateClearance);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }
                    }
                    // This is reached only when no other mode was found, because the early returns
                    // skip it.
                    clearanceModes.Dispose();
                }

                // Only the pairs for this clearance are checked, but each is compared against
                // every pair loaded.
                var personnelClearancePairsToCheck = new List<PersonnelClearancePair>();
                // With no personnel clearance pairs there is nothing to cross-check, so the save
                // goes ahead.
                if (!(ClientServerConnection.Instance.FindCollection(
                    typeof(PersonnelClearancePair), null, null) is DataServiceCollection personnelClearancePairs)
                    || personnelClearancePairs.Count <= 0) return;

                // Every pair in the result is cast to PersonnelClearancePair. An element of
                // another type throws, and the catch then cancels the save.
                foreach (var personnelClearancePair in personnelClearancePairs.Cast<PersonnelClearancePair>().Where
                    (personnelClearancePair => personnelClearancePair != null
                                               && personnelClearancePair.ClearanceID == _assaAbloyClearanceMode.ClearanceID))
                    personnelClearancePairsToCheck.Add(personnelClearancePair);

                // Each selected pair is one person who holds the clearance being saved.
                foreach (var personnelClearancePair in personnelClearancePairsToCheck)
                {
                    // These are the person's other clearances. Pairs for this same clearance are
                    // left out.
                    var personnelClearancePairsToCompare = personnelClearancePairs.Cast<PersonnelClearancePair>().Where
                        (pcp => pcp.PersonnelID == personnelClearancePair.PersonnelID
                                && !(pcp.ClearanceID == personnelClearancePair.ClearanceID)).ToList();

                    // A person who holds only this clearance has nothing to compare, so the loop
                    // moves on.
                    if (personnelClearancePairsToCompare.Count > 0)
                    {
                        // Looks up a non-template CommUser mode for each other clearance. The
                        // value is null when the lookup yields no AssaAbloyClearanceMode. Example:
                        // person 3 holds clearances 7 and 9. Saving CommUser for 7 needs a
                        // CommUser mode on 9, while saving WAKE_UP for 7 needs 9 to have none.
                        foreach (var commClearanceMode in personnelClearancePairsToCompare.Select(
                            matchingPair => ClientServerConnection.Instance.FindObject
                                (typeof(AssaAbloyClearanceMode), "Template = ? AND ClearanceModeType = ? AND ClearanceID = ?",
                                    new object[] { false, ClearanceModeType.CommUser, matchingPair.ClearanceID }, false) as AssaAbloyClearanceMode))
                        {
                            // A command mode needs each of the person's other clearances to also
                            // have a command mode. Any other type needs none of them to have one.
                            // The first clearance that breaks this cancels the save.
                            if (_assaAbloyClearanceMode.ClearanceModeType == ClearanceModeType.CommUser)
                            {
                                if (commClearanceMode != null) continue;
                                selectionControlClearance.FormErrorProvider?.SetError(selectionControlClearance, Properties.Resources.NoCommClearanceError);
                                args.CancelArgs.Cancel = true;
                                return;
                            }

                            if (commClearanceMode == null) continue;
                            selectionControlClearance.FormErrorProvider?.SetError(selectionControlClearance, Properties.Resources.CommClearanceError);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                        // Clearing and disposing run only on the path where no rule was broken.
                        personnelClearancePairsToCompare.Clear();
                    }
                }
                personnelClearancePairsToCheck.Clear();
                // The full pair collection is disposed here, once every person has passed.
                personnelClearancePairs.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and the save is cancelled.
                if (args != null) args.CancelArgs.Cancel = true;
                // Shows only the exception text, with no caption.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A cancelled edit needs no cleanup here.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// Runs once the control is loaded into its host form.
        /// </summary>
        private void AssaAbloyClearanceModeEditControl_Load(object sender, EventArgs e)
        {
            // With no parent form, nothing is hidden. The lookup by name expects the host form to
            // own a control called enabledCheckBox.
            if (ParentForm != null)
            {
                // The enabled checkbox on the host form is hidden for clearance modes.
                ParentForm.Controls["enabledCheckBox"].Visible = false;
            }
        }
        /// <summary>
        /// The Load handler is removed and the designer components are disposed only on an explicit
        /// dispose, and only when components was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                Load -= AssaAbloyClearanceModeEditControl_Load;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The clearance selector writes into the record's Clearance through the
        /// binding source, and its WhereClause limits the choices to non-template clearances. The
        /// mode combo is a DropDownList, so only listed items can be picked, which keeps
        /// SelectedIndex inside 0 to 2 for Saving.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(AssaAbloyClearanceModeEditControl));
            tabControlAccessMode = new TabControl();
            tabPageGeneral = new TabPage();
            groupBoxClearanceMode = new GroupBox();
            lblClearance = new Label();
            selectionControlClearance = new ControlLibrary.SelectionControl();
            ClearanceModeBindingSource = new BindingSource(components);
            comboBoxClearanceModeType = new ControlLibrary.ComboBox();
            lblAccessModeType = new Label();
            ClearanceModeErrorProvider = new ErrorProvider(components);
            ClearanceModeToolTip = new ToolTip(components);
            ClearanceModeHelpProvider = new HelpProvider();
            tabControlAccessMode.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            groupBoxClearanceMode.SuspendLayout();
            ((ISupportInitialize)ClearanceModeBindingSource).BeginInit();
            ((ISupportInitialize)ClearanceModeErrorProvider).BeginInit();
            SuspendLayout();

            tabControlAccessMode.Controls.Add(tabPageGeneral);
            resources.ApplyResources(tabControlAccessMode, "tabControlAccessMode");
            tabControlAccessMode.Name = "tabControlAccessMode";
            tabControlAccessMode.SelectedIndex = 0;

            tabPageGeneral.Controls.Add(groupBoxClearanceMode);
            resources.ApplyResources(tabPageGeneral, "tabPageGeneral");
            tabPageGeneral.Name = "tabPageGeneral";
            tabPageGeneral.UseVisualStyleBackColor = true;

            groupBoxClearanceMode.Controls.Add(lblClearance);
            groupBoxClearanceMode.Controls.Add(selectionControlClearance);
            groupBoxClearanceMode.Controls.Add(comboBoxClearanceModeType);
            groupBoxClearanceMode.Controls.Add(lblAccessModeType);
            resources.ApplyResources(groupBoxClearanceMode, "groupBoxClearanceMode");
            groupBoxClearanceMode.Name = "groupBoxClearanceMode";
            groupBoxClearanceMode.TabStop = false;

            resources.ApplyResources(lblClearance, "lblClearance");
            lblClearance.Name = "lblClearance";

            selectionControlClearance.ClientComp = null;
            selectionControlClearance.DataBindings.Add(new Binding("Value", ClearanceModeBindingSource, "Clearance", true));
            selectionControlClearance.DisableNewOption = false;
            selectionControlClearance.EnableGroupToolbar = true;
            selectionControlClearance.GlobalOnlyOverride = false;
            selectionControlClearance.GroupsEnabled = false;
            selectionControlClearance.Info = null;
            resources.ApplyResources(selectionControlClearance, "selectionControlClearance");
            selectionControlClearance.Name = "selectionControlClearance";
            selectionControlClearance.ObjectCountThreshold = 2500;
            selectionControlClearance.ObjectsEnabled = true;
            selectionControlClearance.ReadOnly = false;
            selectionControlClearance.SelectionColumns = null;
            selectionControlClearance.StaticDisplayList = null;
            selectionControlClearance.ValidPropertyList = new string[0];
            selectionControlClearance.WhereClause = "Template = 0";

            comboBoxClearanceModeType.AutoSetDropDownWidth = true;
            comboBoxClearanceModeType.DeferLoadofEnumeratedTypes = false;
            comboBoxClearanceModeType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxClearanceModeType.FormattingEnabled = true;
            resources.ApplyResources(comboBoxClearanceModeType, "comboBoxClearanceModeType");
            comboBoxClearanceModeType.Name = "comboBoxClearanceModeType";
            comboBoxClearanceModeType.ProgressiveType = false;

            resources.ApplyResources(lblAccessModeType, "lblAccessModeType");
            lblAccessModeType.Name = "lblAccessModeType";

            ClearanceModeErrorProvider.ContainerControl = this;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControlAccessMode);
            Name = "AssaAbloyClearanceModeEditControl";
            tabControlAccessMode.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            groupBoxClearanceMode.ResumeLayout(false);
            ((ISupportInitialize)ClearanceModeBindingSource).EndInit();
            ((ISupportInitialize)ClearanceModeErrorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
