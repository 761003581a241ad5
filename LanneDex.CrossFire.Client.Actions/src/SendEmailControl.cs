/*
 * A Windows Forms user control that edits a SendEmail action across three tabs: the recipient, the
 * message and the attachments. The constructor loads the action's failed event, personnel groups,
 * documents, flags, address and message into the child controls, then wires handlers. Most edits
 * are written straight back to the action by CheckedChanged, TextChanged, Leave and LostFocus
 * handlers. Saving checks that a recipient is given and that the address is valid, then copies the
 * group, document and event selections. When the control is placed in its host, the parent-change
 * handler looks for an ActionControl to narrow event selection or relabel the name checkbox.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Globalization;
using LanneDex.CrossFire.Client.Actions.Properties;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using CheckBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox;
using GroupBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>This class represents the user control for SendEmail action</summary>
    public class SendEmailControl : UserControl
    {
        private IContainer components;
        private TabControl tabControl1;
        private TabPage PageRecipient;
        private TabPage PageMessage;
        private TextBox textBoxMessage;
        private CheckBox checkBoxName;
        private CheckBox checkBoxMessageText;
        private CheckBox checkBoxDate;
        private CheckBox checkBoxTime;
        private SelectionControl selectionControl1;
        private Label label2;
        private TextBox textBoxEmailAddress;
        private Label label1;
        private GroupBox groupBoxEmailAddress;
        private Label label3;
        private TabPage tabPageAttachment;
        private Label label4;
        private ObjectSelectionControl objectSelectionControl1;
        private ObjectSelectionControl objectSelectionControl2;
        private CheckBox checkBoxSendCauseList;
        /// <summary>
        /// Starts as a new action so the parameterless constructor has an object to write to; the
        /// other constructor replaces it with the caller's instance, which Saving and the handlers
        /// then change in place.
        /// </summary>
        private Common.Actions.SendEmail _action = new Common.Actions.SendEmail();
        /// <summary>
        /// Marks textBoxEmailAddress when its address fails validation; ValidateEmailAddress sets
        /// the mark and the LostFocus handler clears it first.
        /// </summary>
        private ErrorProvider _errProv = new ErrorProvider();
        /// <summary>Create object</summary>
        public SendEmailControl()
        {
            InitializeComponent();
        }

        /// <summary>Create object</summary>
        /// <param name="action">SendEmail action.</param>
        public SendEmailControl(Common.Actions.SendEmail action)
            : this()
        {
            // A null action is rejected before any control is set up, so later code can read
            // action members without checks.
            if (action == null)
            {
                throw new ArgumentException("sendEmailAction");
            }

            // Define the action.
            _action = action;

            // Setup Event Selection Control
            if (_action.FailedEvent == null)
            {
                // Default If None
                this.selectionControl1.Value = new ObjectKey(typeof(XFEvent), 0);
            }
            else
            {
                this.selectionControl1.Value = _action.FailedEvent;
            }

            // Prevents selection of a template event.
            this.selectionControl1.WhereClause = "Template != 1";

            // Setup personnel group selection control.
            this.objectSelectionControl2.AllowDeselection = true;
            // Personnel groups are limited to non-template Group objects whose GroupType equals
            // the full name of the type TypeManager returns for the personnel key.
            this.objectSelectionControl2.SetValidTypes(new Type[] { typeof(Group) });
            this.objectSelectionControl2.WhereClause = "Template != 1 and GroupType = ?";
            this.objectSelectionControl2.WhereArgs = new object[] { TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"].FullName };
            // Preselection is gated on PersonnelIds being non-empty, while the keys themselves
            // come from PersonnelGroups.
            if (!string.IsNullOrEmpty(action.PersonnelIds))
            {
                this.objectSelectionControl2.SetDefaultSelectedObjects(action.PersonnelGroups);
            }

            // Keeps GroupName in step with the group selection as soon as focus leaves the
            // selector, not only when Saving runs.
            this.objectSelectionControl2.Leave += new EventHandler(this.objectSelectionPersonnelGroup_Leave);

            // Setup Document Selection Control
            this.objectSelectionControl1.AllowDeselection = true;
            // Attachments are limited to Documents objects, matched by their class type's full
            // name in the ClassType column.
            this.objectSelectionControl1.SetValidTypes(new Type[] { typeof(Documents) });
            this.objectSelectionControl1.WhereClause = "ClassType = ?";
            this.objectSelectionControl1.WhereArgs = new object[] { typeof(Documents).FullName };
            if (!string.IsNullOrEmpty(action.DocumentIds))
            {
                this.objectSelectionControl1.SetDefaultSelectedObjects(action.Documents);
            }

            // ParentChanged is subscribed only here, so a control built without an action never
            // reacts to being placed in a host.
            this.ParentChanged += new EventHandler(this.SendEmailControl_ParentChanged);
            // These values are loaded before the change handlers below are attached, so filling
            // the controls does not write back into the action.
            this.checkBoxDate.Checked = action.DateOfEventActivation;
            this.checkBoxTime.Checked = action.TimeOfEventActivation;
            this.checkBoxMessageText.Checked = action.SendMessageText;
            this.checkBoxName.Checked = action.SendNameOfEvent;
            this.checkBoxSendCauseList.Checked = action.SendCauseList;
            this.textBoxEmailAddress.Text = action.EmailAddress;
            this.textBoxMessage.Text = action.Message;

            this.checkBoxDate.CheckedChanged += new EventHandler(this.checkBoxDate_CheckedChanged);
            this.checkBoxTime.CheckedChanged += new EventHandler(this.checkBoxTime_CheckedChanged);
            this.checkBoxMessageText.CheckedChanged += new EventHandler(this.checkBoxMessageText_CheckedChanged);
            this.checkBoxName.CheckedChanged += new EventHandler(this.checkBoxName_CheckedChanged);
            this.checkBoxSendCauseList.CheckedChanged += new EventHandler(this.checkBoxSendCauseList_CheckedChanged);
            this.textBoxMessage.TextChanged += new EventHandler(this.textBoxMessage_TextChanged);
            // The address is stored only on losing focus, after validation, unlike the message
            // text, which is stored on every keystroke.
            this.textBoxEmailAddress.LostFocus += new EventHandler(this.textBoxEmailAddress_LostFocus);
        }

        /// <summary>Gets selected target object.</summary>
        public IDataServiceObject Target
        {
            get
            {
                // Uses a safe cast, so this returns null when the selection is not an
                // IDataServiceObject.
                return (this.selectionControl1.Value as IDataServiceObject);
            }
        }

        /// <summary>Step to save user control data into the appropriate action object.</summary>
        /// <returns>Saving succeeded (true) or failed (false).</returns>
        public bool Saving()
        {
            // At least one recipient is required, either a typed address or one or more selected
            // personnel groups. For example, empty text with zero groups throws. Failures are
            // reported by exceptions, and the method only returns true.
            if (string.IsNullOrEmpty(textBoxEmailAddress.Text) && objectSelectionControl2.SelectedKeys.Count == 0)
            {
                throw new Exception(Resources.NoEmailAddressSpecified);
            }

            // Validation also stores a valid address in the action, or shows the error mark,
            // before the exception is thrown.
            if (!ValidateEmailAddress())
            {
                throw new Exception(Resources.EmailAddressInvalid);
            }

            // The selected keys are copied into new arrays, so the action holds its own lists.
            List<ObjectKey> setSelected = new List<ObjectKey>(this.objectSelectionControl2.SelectedKeys);
            _action.PersonnelGroups = setSelected.ToArray();
            _action.GroupName = this.objectSelectionControl2.SelectedName;

            List<ObjectKey> setDocuments = new List<ObjectKey>(this.objectSelectionControl1.SelectedKeys);
            _action.Documents = setDocuments.ToArray();

            // A direct cast, so a Value that is not an ObjectKey throws InvalidCastException here,
            // after the groups and documents are already written to the action.
            _action.FailedEvent = (ObjectKey)selectionControl1.Value;

            return true;
        }

        private void objectSelectionPersonnelGroup_Leave(object sender, EventArgs e)
        {
            _action.GroupName = this.objectSelectionControl2.SelectedName;
        }

        /// <summary>Validate the email address in the textbox.</summary>
        private void textBoxEmailAddress_LostFocus(object sender, EventArgs e)
        {
            // Clears the old mark so a corrected address loses it; ValidateEmailAddress sets it
            // again only if the address fails.
            _errProv.SetError(this.textBoxEmailAddress, string.Empty);
            ValidateEmailAddress();
        }

        /// <summary>Validates the email address in the textbox.</summary>
        /// <returns>Whether or not the email address is valid.</returns>
        private bool ValidateEmailAddress()
        {
            // An empty address counts as valid and clears the action's EmailAddress. An invalid
            // address leaves the action's earlier address unchanged and returns false.
            bool bIsValidEmailAddress = true;
            if (string.IsNullOrEmpty(textBoxEmailAddress.Text))
            {
                // assume that blank email is ok otherwise blank entry comes 
                // back with an email validation corrupt error message.
                _action.EmailAddress = string.Empty;
            }
            else
            {
                // check for valid email
                bIsValidEmailAddress = Utilities.ValidateEmailAddress(textBoxEmailAddress.Text);
                if (bIsValidEmailAddress)
                {
                    _action.EmailAddress = textBoxEmailAddress.Text;
                }
                else
                {
                    _errProv.SetError(this.textBoxEmailAddress, Resources.EmailAddressInvalid);
                }
            }

            return bIsValidEmailAddress;
        }

        /// <summary>Handle the message text being changed, so that it is stored in the action.</summary>
        private void textBoxMessage_TextChanged(object sender, EventArgs e)
        {
            _action.Message = this.textBoxMessage.Text;
        }

        /// <summary> Handle the name checkbox being set, so that the setting is stored in the action </summary>
        private void checkBoxName_CheckedChanged(object sender, EventArgs e)
        {
            _action.SendNameOfEvent = this.checkBoxName.Checked;
        }

        /// <summary> Handle the cause list checkbox being set, so that the setting is stored in the action </summary>
        private void checkBoxSendCauseList_CheckedChanged(object sender, EventArgs e)
        {
            _action.SendCauseList = this.checkBoxSendCauseList.Checked;
        }

        /// <summary>Handle the message text checkbox being set, so that the setting is stored in the action.</summary>
        private void checkBoxMessageText_CheckedChanged(object sender, EventArgs e)
        {
            _action.SendMessageText = this.checkBoxMessageText.Checked;
        }

        /// <summary>Handle the time checkbox being set, so that the setting is stored in the action.</summary>
        private void checkBoxTime_CheckedChanged(object sender, EventArgs e)
        {
            _action.TimeOfEventActivation = this.checkBoxTime.Checked;
        }

        /// <summary>Handle the date checkbox being set, so that the setting is stored in the action.</summary>
        private void checkBoxDate_CheckedChanged(object sender, EventArgs e)
        {
            _action.DateOfEventActivation = this.checkBoxDate.Checked;
        }

        private void SendEmailControl_ParentChanged(object sender, EventArgs e)
        {
            // The ActionControl is expected three levels up. Each level is null-checked, so the
            // handler does nothing until the control is fully attached, and it runs again on each
            // reparenting.
            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
            {
                ActionControl ac = this.Parent.Parent.Parent as ActionControl;
                if (ac != null && ac.DataObject != null)
                {
                    if (ac.DataObject is IXFEvent)
                    {
                        if (ac.DataObject.ObjectKey != null)
                        {
                            // The first key value is unboxed as int. Only a positive id, meaning a
                            // saved event, gets the filter. For example, id 42 binds 42 to the
                            // placeholder so the host event cannot be chosen as its own failed
                            // event. This clause replaces the one set in the constructor.
                            int nEventId = (int)ac.DataObject.ObjectKey.Values[0];
                            if (nEventId > 0)
                            {
                                this.selectionControl1.WhereClause = "ObjectID != ?";
                                this.selectionControl1.SetCollectionArgs(new object[] { nEventId });

                                //Setup context sensitive help, so F1 works with controls focused
                                this.selectionControl1.FormHelpProvider = ac.FormHelpProvider;
                                // Borrows the host's help provider and keyword so F1 on the event
                                // selector opens the same topic as the ActionControl.
                                this.selectionControl1.FormHelpProvider.SetHelpKeyword(this.selectionControl1, this.selectionControl1.FormHelpProvider.GetHelpKeyword(ac));
                                this.selectionControl1.FormHelpProvider.SetHelpNavigator(this.selectionControl1, HelpNavigator.Topic);
                                this.selectionControl1.FormHelpProvider.SetShowHelp(this.selectionControl1, true);
                            }
                        }
                    }
                    else
                    {
                        // For a host that is not an event, the checkbox caption names the host
                        // object's runtime type through the resource format string.
                        this.checkBoxName.Text = string.Format(CultureInfo.CurrentCulture, Resources.SendEmailParentName, ac.DataObject.GetType().Name);
                    }
                }
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab layout and controls. The action constructor depends on this running
        /// first, and it overrides the AllowDeselection false set here for both object selectors.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendEmailControl));
            this.tabControl1 = new TabControl();
            this.PageRecipient = new TabPage();
            this.groupBoxEmailAddress = new GroupBox();
            this.objectSelectionControl2 = new ObjectSelectionControl();
            this.label3 = new Label();
            this.textBoxEmailAddress = new TextBox();
            this.label1 = new Label();
            this.selectionControl1 = new SelectionControl();
            this.label2 = new Label();
            this.PageMessage = new TabPage();
            this.checkBoxSendCauseList = new CheckBox();
            this.checkBoxName = new CheckBox();
            this.checkBoxMessageText = new CheckBox();
            this.checkBoxDate = new CheckBox();
            this.checkBoxTime = new CheckBox();
            this.textBoxMessage = new TextBox();
            this.tabPageAttachment = new TabPage();
            this.label4 = new Label();
            this.objectSelectionControl1 = new ObjectSelectionControl();
            this.tabControl1.SuspendLayout();
            this.PageRecipient.SuspendLayout();
            this.groupBoxEmailAddress.SuspendLayout();
            this.PageMessage.SuspendLayout();
            this.tabPageAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PageRecipient);
            this.tabControl1.Controls.Add(this.PageMessage);
            this.tabControl1.Controls.Add(this.tabPageAttachment);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // PageRecipient
            // 
            this.PageRecipient.Controls.Add(this.groupBoxEmailAddress);
            this.PageRecipient.Controls.Add(this.selectionControl1);
            this.PageRecipient.Controls.Add(this.label2);
            resources.ApplyResources(this.PageRecipient, "PageRecipient");
            this.PageRecipient.Name = "PageRecipient";
            this.PageRecipient.UseVisualStyleBackColor = true;
            // 
            // groupBoxEmailAddress
            // 
            resources.ApplyResources(this.groupBoxEmailAddress, "groupBoxEmailAddress");
            this.groupBoxEmailAddress.Controls.Add(this.objectSelectionControl2);
            this.groupBoxEmailAddress.Controls.Add(this.label3);
            this.groupBoxEmailAddress.Controls.Add(this.textBoxEmailAddress);
            this.groupBoxEmailAddress.Controls.Add(this.label1);
            this.groupBoxEmailAddress.Name = "groupBoxEmailAddress";
            this.groupBoxEmailAddress.TabStop = false;
            // 
            // objectSelectionControl2
            // 
            this.objectSelectionControl2.AllowDeselection = false;
            this.objectSelectionControl2.AllowMultiSelect = true;
            resources.ApplyResources(this.objectSelectionControl2, "objectSelectionControl2");
            this.objectSelectionControl2.EnableNameEditing = true;
            this.objectSelectionControl2.EnableNewButton = false;
            this.objectSelectionControl2.Info = null;
            this.objectSelectionControl2.Name = "objectSelectionControl2";
            this.objectSelectionControl2.ObjectCountThreshold = 2500;
            this.objectSelectionControl2.SelectedName = "";
            this.objectSelectionControl2.SelectedTypeName = null;
            this.objectSelectionControl2.Value = "";
            this.objectSelectionControl2.WhereClause = null;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxEmailAddress
            // 
            resources.ApplyResources(this.textBoxEmailAddress, "textBoxEmailAddress");
            this.textBoxEmailAddress.Name = "textBoxEmailAddress";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // selectionControl1
            // 
            resources.ApplyResources(this.selectionControl1, "selectionControl1");
            this.selectionControl1.ClientComp = null;
            this.selectionControl1.DisableNewOption = false;
            this.selectionControl1.GlobalOnlyOverride = false;
            this.selectionControl1.GroupsShown = false;
            this.selectionControl1.Name = "selectionControl1";
            this.selectionControl1.ObjectCountThreshold = 2500;
            this.selectionControl1.ReadOnly = false;
            this.selectionControl1.SelectionColumns = null;
            this.selectionControl1.ValidPropertyList = new string[0];
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // PageMessage
            // 
            this.PageMessage.Controls.Add(this.checkBoxSendCauseList);
            this.PageMessage.Controls.Add(this.checkBoxName);
            this.PageMessage.Controls.Add(this.checkBoxMessageText);
            this.PageMessage.Controls.Add(this.checkBoxDate);
            this.PageMessage.Controls.Add(this.checkBoxTime);
            this.PageMessage.Controls.Add(this.textBoxMessage);
            resources.ApplyResources(this.PageMessage, "PageMessage");
            this.PageMessage.Name = "PageMessage";
            this.PageMessage.UseVisualStyleBackColor = true;
            // 
            // checkBoxSendCauseList
            // 
            resources.ApplyResources(this.checkBoxSendCauseList, "checkBoxSendCauseList");
            this.checkBoxSendCauseList.Name = "checkBoxSendCauseList";
            this.checkBoxSendCauseList.UseVisualStyleBackColor = true;
            // 
            // checkBoxName
            // 
            resources.ApplyResources(this.checkBoxName, "checkBoxName");
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.UseVisualStyleBackColor = true;
            // 
            // checkBoxMessageText
            // 
            resources.ApplyResources(this.checkBoxMessageText, "checkBoxMessageText");
            this.checkBoxMessageText.Name = "checkBoxMessageText";
            this.checkBoxMessageText.UseVisualStyleBackColor = true;
            // 
            // checkBoxDate
            // 
            resources.ApplyResources(this.checkBoxDate, "checkBoxDate");
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxTime
            // 
            resources.ApplyResources(this.checkBoxTime, "checkBoxTime");
            this.checkBoxTime.Name = "checkBoxTime";
            this.checkBoxTime.UseVisualStyleBackColor = true;
            // 
            // textBoxMessage
            // 
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.textBoxMessage.Name = "textBoxMessage";
            // 
            // tabPageAttachment
            // 
            this.tabPageAttachment.Controls.Add(this.label4);
            this.tabPageAttachment.Controls.Add(this.objectSelectionControl1);
            resources.ApplyResources(this.tabPageAttachment, "tabPageAttachment");
            this.tabPageAttachment.Name = "tabPageAttachment";
            this.tabPageAttachment.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // objectSelectionControl1
            // 
            this.objectSelectionControl1.AllowDeselection = false;
            this.objectSelectionControl1.AllowMultiSelect = true;
            resources.ApplyResources(this.objectSelectionControl1, "objectSelectionControl1");
            this.objectSelectionControl1.EnableNameEditing = true;
            this.objectSelectionControl1.EnableNewButton = false;
            this.objectSelectionControl1.Info = null;
            this.objectSelectionControl1.Name = "objectSelectionControl1";
            this.objectSelectionControl1.ObjectCountThreshold = 2500;
            this.objectSelectionControl1.SelectedName = "";
            this.objectSelectionControl1.SelectedTypeName = null;
            this.objectSelectionControl1.Value = "";
            this.objectSelectionControl1.WhereClause = null;
            // 
            // SendEmailControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "SendEmailControl";
            this.tabControl1.ResumeLayout(false);
            this.PageRecipient.ResumeLayout(false);
            this.PageRecipient.PerformLayout();
            this.groupBoxEmailAddress.ResumeLayout(false);
            this.groupBoxEmailAddress.PerformLayout();
            this.PageMessage.ResumeLayout(false);
            this.PageMessage.PerformLayout();
            this.tabPageAttachment.ResumeLayout(false);
            this.tabPageAttachment.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
