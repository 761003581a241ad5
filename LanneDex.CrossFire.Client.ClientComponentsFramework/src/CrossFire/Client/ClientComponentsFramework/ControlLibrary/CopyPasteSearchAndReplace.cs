/*
 * Shows the name of an object being copied and pasted, collects a search string and a replacement
 * string from two text boxes, and returns them to the caller through SearchFor and ReplaceWith.
 * The constructor builds the controls, replaces their designer text with localized resource
 * strings, records the form height, and passes the form's error, help and tooltip providers to
 * each top-level child that implements ICrossfireUserControl. OK accepts the input only when both
 * fields are filled or both are empty; it then copies the text into the properties, sets
 * DialogResult to OK and closes. Cancel closes with DialogResult Cancel and leaves the properties
 * untouched, so callers should read them only after an OK result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Form for providing search and replace behavior for copy and paste objects
    /// </summary>
    public class CopyPasteSearchAndReplace : Form
    {
        /// <summary>
        /// Captured once in the constructor after the resource layout is applied;
        /// RestoreFormToDefaultHeight sets the form back to this value.
        /// </summary>
        private readonly int _defaultFormHeight;
        private string _objectName;
        /// <summary>
        /// Stays null until OK succeeds or a caller assigns SearchFor; the text box is read into it
        /// only in OK_Click.
        /// </summary>
        private string _searchFor;
        private string _replaceWith;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private ErrorProvider errorProviderPropertyValueSelector;
        private ToolTip toolTipPropertyValueSelector;
        private HelpProvider helpProviderPropertyValueSelector;
        private BindingSource bindingSourcePropertyValueSelector;
        private Label lblObjectName;
        private Label lblObjBeingCopied;
        private System.Windows.Forms.TextBox txtReplaceWith;
        private Label lblReplaceWith;
        private Label lblSearchFor;
        private System.Windows.Forms.TextBox txtSearchFor;
        private IContainer components;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="ObjectName">Name of the object that is being copied and pasted</param>
        public CopyPasteSearchAndReplace(string ObjectName)
        {
            // Stored before InitializeComponent, but only shown in the label once the controls
            // exist further down.
            _objectName = ObjectName;
            // Must run before the assignments below, because the labels and buttons are created
            // here; the later assignments then override the text applied from the form's
            // resources.
            InitializeComponent();

            lblObjBeingCopied.Text = Resources.CP_ObjectBeingCopied;
            lblReplaceWith.Text = Resources.CP_Replacewith;
            lblSearchFor.Text = Resources.CP_SearchFor;

            Cancel.Text = Resources.CancelButton;
            OK.Text = Resources.OKButton;

            // Shows the constructor argument only; assigning ObjectName later does not refresh
            // this label.
            lblObjectName.Text = _objectName;

            // Read after InitializeComponent so it holds the height applied from the form's
            // resources.
            _defaultFormHeight = this.Height;

            // Only direct children of the form are visited; controls nested inside container
            // controls are not.
            foreach (Control c in Controls)
            {
                ICrossfireUserControl crossfireUserControl = c as ICrossfireUserControl;
                if (crossfireUserControl != null)
                {
                    crossfireUserControl.FormErrorProvider = errorProviderPropertyValueSelector;
                    crossfireUserControl.FormHelpProvider = helpProviderPropertyValueSelector;
                    crossfireUserControl.FormToolTip = toolTipPropertyValueSelector;
                    // Called after all three providers are assigned, so the control sees them
                    // already set.
                    crossfireUserControl.Initialized();
                }
            }
        }

        /// <summary>
        /// Name of object that is being copied and pasted
        /// </summary>
        [Description("The name of object that is being copied and pasted")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(false)]
        public string ObjectName
        {
            get { return _objectName; }
            // Changes the stored name only; lblObjectName keeps showing the constructor value.
            set { _objectName = value; }
        }

        /// <summary>
        /// Value inserted into To Find field
        /// </summary>
        [Description("The value for Search for")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(false)]
        public string SearchFor
        {
            get { return _searchFor; }
            set { _searchFor = value; }
        }

        /// <summary>
        /// Value inserted into Replace With field
        /// </summary>
        [Description("The value for Replace with")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(false)]
        public string ReplaceWith
        {
            get { return _replaceWith; }
            set { _replaceWith = value; }
        }

        /// <summary>
        /// Event handler for OK button
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Event arguments</param>
        private void OK_Click(object sender, EventArgs e)
        {
            // add check to make sure that one field does not have a value while the other does not
            if ((String.IsNullOrEmpty(txtSearchFor.Text) && !String.IsNullOrEmpty(txtReplaceWith.Text)) ||
                (!String.IsNullOrEmpty(txtSearchFor.Text) && String.IsNullOrEmpty(txtReplaceWith.Text)))
            {
                // Reached when exactly one field is empty, e.g. search "abc" with replace "". Both
                // empty or both filled passes, and a field holding only spaces counts as filled.
                MessageBox.Show(Resources.SearchAndReplaceFieldsBlankMsg, Resources.SearchAndReplaceFieldsBlankTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning leaves the form open with the input kept, so the user can correct it.
                return;
            }
            // With both fields empty, SearchFor and ReplaceWith become empty strings rather than
            // null.
            SearchFor = txtSearchFor.Text;
            ReplaceWith = txtReplaceWith.Text;
            // ShowDialog hands this value back to the caller, which signals that the two
            // properties are valid.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Event handler for Cancel button
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Event arguments</param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // SearchFor and ReplaceWith are not touched here, so they keep any earlier values.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Method restoring the Form to its original height
        /// </summary>
        private void RestoreFormToDefaultHeight()
        {
            // Uses the height recorded in the constructor.
            this.Height = _defaultFormHeight;
        }

        /// <summary>
        /// Method for setting the height for the new control
        /// </summary>
        private void SetNewControlSize()
        {
        }

        /// <summary>
        /// Method resizing this form to accommodate the new control instance
        /// </summary>
        private void ResizeFormForControl()
        {
        }

        /// <summary>
        /// Method checking if new control's height equals to the square grid line size
        /// </summary>
        /// <returns>Always true</returns>
        private bool IsNewControlDefaultHeight()
        {
            return true;
        }

        /// <summary>
        /// Handler for the form's Load event
        /// </summary>
        private void PropertyValueSelector_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the error provider, tooltip and binding source created with it;
            // the help provider is not added to it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyPasteSearchAndReplace));
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.errorProviderPropertyValueSelector = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipPropertyValueSelector = new System.Windows.Forms.ToolTip(this.components);
            this.helpProviderPropertyValueSelector = new System.Windows.Forms.HelpProvider();
            this.lblObjBeingCopied = new System.Windows.Forms.Label();
            this.lblObjectName = new System.Windows.Forms.Label();
            this.lblSearchFor = new System.Windows.Forms.Label();
            this.lblReplaceWith = new System.Windows.Forms.Label();
            this.txtReplaceWith = new System.Windows.Forms.TextBox();
            this.txtSearchFor = new System.Windows.Forms.TextBox();
            this.bindingSourcePropertyValueSelector = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPropertyValueSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePropertyValueSelector)).BeginInit();
            this.SuspendLayout();
            // 
            // OK
            // 
            resources.ApplyResources(this.OK, "OK");
            this.OK.Name = "OK";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.OK, ((bool)(resources.GetObject("OK.ShowHelp"))));
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.Cancel, ((bool)(resources.GetObject("Cancel.ShowHelp"))));
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // errorProviderPropertyValueSelector
            // 
            this.errorProviderPropertyValueSelector.ContainerControl = this;
            // 
            // lblObjBeingCopied
            // 
            resources.ApplyResources(this.lblObjBeingCopied, "lblObjBeingCopied");
            this.lblObjBeingCopied.Name = "lblObjBeingCopied";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.lblObjBeingCopied, ((bool)(resources.GetObject("lblObjBeingCopied.ShowHelp"))));
            // 
            // lblObjectName
            // 
            resources.ApplyResources(this.lblObjectName, "lblObjectName");
            this.lblObjectName.Name = "lblObjectName";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.lblObjectName, ((bool)(resources.GetObject("lblObjectName.ShowHelp"))));
            // 
            // lblSearchFor
            // 
            resources.ApplyResources(this.lblSearchFor, "lblSearchFor");
            this.lblSearchFor.Name = "lblSearchFor";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.lblSearchFor, ((bool)(resources.GetObject("lblSearchFor.ShowHelp"))));
            // 
            // lblReplaceWith
            // 
            resources.ApplyResources(this.lblReplaceWith, "lblReplaceWith");
            this.lblReplaceWith.Name = "lblReplaceWith";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.lblReplaceWith, ((bool)(resources.GetObject("lblReplaceWith.ShowHelp"))));
            // 
            // txtReplaceWith
            // 
            resources.ApplyResources(this.txtReplaceWith, "txtReplaceWith");
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.txtReplaceWith, ((bool)(resources.GetObject("txtReplaceWith.ShowHelp"))));
            // 
            // txtSearchFor
            // 
            resources.ApplyResources(this.txtSearchFor, "txtSearchFor");
            this.txtSearchFor.Name = "txtSearchFor";
            this.helpProviderPropertyValueSelector.SetShowHelp(this.txtSearchFor, ((bool)(resources.GetObject("txtSearchFor.ShowHelp"))));
            // 
            // CopyPasteSearchAndReplace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtReplaceWith);
            this.Controls.Add(this.lblReplaceWith);
            this.Controls.Add(this.lblSearchFor);
            this.Controls.Add(this.txtSearchFor);
            this.Controls.Add(this.lblObjectName);
            this.Controls.Add(this.lblObjBeingCopied);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CopyPasteSearchAndReplace";
            this.helpProviderPropertyValueSelector.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PropertyValueSelector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPropertyValueSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePropertyValueSelector)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
