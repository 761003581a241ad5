namespace LanneDex.NextGen.Client.ClientComponents.CarpoolGroupComponent
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.ClientComponents.Groups;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Editor to be shown when a Carpool Group is added or selected.
    /// </summary>
    public class CarpoolGroupEditControl : GroupsEditControl, IClientComponentControlBuilder
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the CarpoolGroupEditControl class.
        /// </summary>
        public CarpoolGroupEditControl()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Updates the error provider based on the visible state of the control.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            //If an issue with types of a template group being used for operating groups is known then it is set here.
            if (((CarpoolGroup)this.DataObject).Template && base.Visible)
            {
                // Visibility can change while the control is being torn down, so the error is set
                // only when a provider exists and the control is not disposing.
                if (this.SelectionControlGroupType.FormErrorProvider != null && !this.Disposing)
                {
                    this.SelectionControlGroupType.FormErrorProvider.SetError(this.SelectionControlGroupType, CoreUtilities.GetTranslatedStringFromResourceId(typeof(CarpoolGroup), "CarpoolGroupCannotBeTemplate"));
                }
            }

            base.OnVisibleChanged(e);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>The data object.</value>
        public override IDataServiceObject DataObject
        {
            get
            {
                return base.DataObject;
            }

            set
            {
                base.DataObject = value;

                // ClientMisc.SetupTypeSelectionControl moved here as the field does not allow the control to be selected if the control is not visible or enabled.
                base.SelectionControlGroupType.Value = ((CarpoolGroup)value).GroupType;
                // The type is assigned before the control is disabled, because a disabled control
                // does not accept the selection. The type is then shown but cannot be changed.
                base.SelectionControlGroupType.Enabled = false;
            }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Handles the save event.
        /// </summary>
        /// <remarks>
        /// This provides any specific save processing, before call save at the base level.
        /// </remarks>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">The event arguments.</param>
        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            // Template carpool groups are never saved. The error is shown on the group type
            // control, and the save is cancelled without running the base save processing.
            if (((CarpoolGroup)this.DataObject).Template)
            {
                this.SelectionControlGroupType.FormErrorProvider.SetError(this.SelectionControlGroupType, CoreUtilities.GetTranslatedStringFromResourceId(typeof(CarpoolGroup), "CarpoolGroupCannotBeTemplate"));

                args.CancelArgs.Cancel = true;
            }
            else
            {
                base.Saving(sender, args);
            }
        }

        #endregion Events

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Gets the help key word.
        /// </summary>
        /// <value>The help key word.</value>
        public string HelpKeyWord
        {
            get
            {
                return "AreaZones.chm::/Carpool_Group_Editor.htm";
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
