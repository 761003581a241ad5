/*
 * Shows a dialog that lists predefined log messages, previews the chosen one and lets the user
 * append previews into one built message, which the caller reads through BuiltLogMessage after the
 * dialog closes. The constructor decodes each data row's XML-encoded label and message text for
 * the current UI culture, falling back to the parent culture, and may add a partition name to the
 * label. It adds one combo item per distinct ObjectID. Selecting an item fills the preview, Select
 * appends the preview to the built box up to BUILTBOXCHARLIMIT, and the built box's TextChanged
 * handler enables or disables Select and the combo around that cap.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    ///  Log message selection form.
    /// </summary>
    public class PreDefinedLogMessageSelectionForm : Form
    {
        #region Constants
        /// <summary>
        /// Character cap for the built message box; once its text reaches this length, the Select
        /// button and the message combo are disabled.
        /// </summary>
        private const int BUILTBOXCHARLIMIT = 100000;
        /// <summary>
        /// Free-space threshold in buttonSelect_Click: at or above it, the whole preview plus a
        /// newline is appended; below it, the preview is cut to the remaining space.
        /// </summary>
        private const int PREVIEWBOXLIMIT = 3000;
        #endregion Constants

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox richTextBoxBuiltLogMessage;
        private System.Windows.Forms.Label label1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxAvailableMessages;
        private System.Windows.Forms.Label label2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox richTextBoxPreview;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.ToolTip toolTipSelectPredefinedLogMessage;
        private System.Windows.Forms.ErrorProvider errorProviderSelectPredefinedLogMessage;
        private System.Windows.Forms.HelpProvider helpProvider;

        /// <summary>
        /// Creates the form and fills the list of available messages.
        /// </summary>
        /// <param name="messageCollection">Predefined log messages to offer.</param>
        /// <param name="canDoAllowEditofPredefinedLogMessages">Whether the message texts may be edited.</param>
        public PreDefinedLogMessageSelectionForm(IDataServiceCollection messageCollection, bool canDoAllowEditofPredefinedLogMessages)
        {
            InitializeComponent();

            if (!DesignMode)
            {
                Utilities.HandleRightToLeftLayout(this);
            }

            comboBoxAvailableMessages.Items.Clear();
            // Culture names are the keys passed to GetLabel and GetMessageText; the parent of a
            // specific culture such as "de-DE" is the neutral culture "de".
            String clientCurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            String clientCurrentCultureParent = System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.ToString();
            // Caches partition names by partition id so GetPartitionName runs once per id; blank
            // names are not cached, so they are looked up again for later rows.
            Dictionary<int, string> partitionDictionary = new Dictionary<int, string>();

            if (messageCollection != null)
            {
                if (messageCollection.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in messageCollection.DataTable.Rows)
                    {
                        int partitionIdOfCurrentRow = (int)row["PartitionID"];
                        String labelXMLEncodedFieldValue = (String)row["XmlEncodedLabels"];
                        String messageTextXMLEncodedValue = (String)row["XmlEncodedMessageText"];

                        TranslateableLabel labelCollection = TranslateableLabel.XmlDecode(labelXMLEncodedFieldValue);
                        TranslateableMessageText messageTextCollection = TranslateableMessageText.XmlDecode(messageTextXMLEncodedValue);

                        string labelEC = labelCollection.GetLabel(clientCurrentCulture);
                        string clientMessageText = String.Empty;

                        // Only the label decides the fallback: when the current culture has a
                        // label, the text also comes from the current culture, even if that text
                        // is empty there.
                        if (String.IsNullOrEmpty(labelEC))
                        {
                            // Reading collection using parent culture
                            labelEC = labelCollection.GetLabel(clientCurrentCultureParent);
                            clientMessageText = messageTextCollection.GetMessageText(clientCurrentCultureParent);
                        }
                        else
                        {
                            clientMessageText = messageTextCollection.GetMessageText(clientCurrentCulture);
                        }

                        String name = String.Empty;
                        String itemClientMessageKey = labelEC;

                        if (Utility.IsPartitionedSystem())
                        {
                            string partitionName = string.Empty;
                            if (partitionDictionary.ContainsKey(partitionIdOfCurrentRow))
                            {
                                partitionName = partitionDictionary[partitionIdOfCurrentRow];
                            }
                            else
                            {
                                // Only reached on partitioned systems; the result is used only
                                // when it is not blank, otherwise the bare label is shown.
                                partitionName = Utility.GetPartitionName(partitionIdOfCurrentRow);
                                if (!(string.IsNullOrWhiteSpace(partitionName)))
                                {
                                    partitionDictionary.Add(partitionIdOfCurrentRow, partitionName);
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(partitionName))
                            {
                                // Resources.NameAndPartition is a format string that receives the
                                // label as {0} and the partition name as {1}.
                                name = string.Format(Resources.NameAndPartition, itemClientMessageKey, partitionName);
                            }
                            else
                            {
                                name = itemClientMessageKey;
                            }
                        }
                        else
                        {
                            name = itemClientMessageKey;
                        }

                        // ObjectID becomes the MessageID, which is the key used to drop duplicate
                        // rows.
                        MessageItem msgItem = new MessageItem(clientMessageText, (int)row["ObjectID"]);
                        LabeledItem labelItem = new LabeledItem(
                            name,
                            msgItem);

                        // When several rows share an ObjectID, only the first row's label and text
                        // are kept; each check scans every item already in the combo.
                        if (!IsLabelInComboBox(msgItem.MessageID))
                        {
                            comboBoxAvailableMessages.Items.Add(labelItem);
                        }
                    }
                }
                else
                {
                    // Only shown when the collection exists but has no rows; a null collection
                    // leaves the combo empty without a message.
                    MessageBox.Show(this, "No messages", "No messages in Collection", MessageBoxButtons.OK);
                }
                partitionDictionary.Clear();
            }

            //User can view messages text, but they cannot be changed.
            if (!canDoAllowEditofPredefinedLogMessages)
            {
                // Both boxes stay viewable, and Select can still append to the built box in code.
                richTextBoxBuiltLogMessage.ReadOnly = true;
                richTextBoxPreview.ReadOnly = true;
            }

            // Help
            helpProvider.HelpNamespace = Utility.GetHelpNameSpace("help\\MainHelp.chm");
            // Keyword pointing at the topic inside the help file set as HelpNamespace above,
            // opened with HelpNavigator.Topic.
            helpProvider.SetHelpKeyword(this, "MonitoringStation.chm::/select_predefined.htm");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetShowHelp(this, true);
        }

        /// <summary>
        /// Message string that was built from one or more messages.
        /// </summary>
        public string BuiltLogMessage
        {
            get
            {
                // Returns whatever is in the box, including any text the user typed when editing
                // is allowed.
                return richTextBoxBuiltLogMessage.Text;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it; the caller then
            // checks OK before reading BuiltLogMessage.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void comboBoxAvailableMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as-cast yields null when nothing is selected, which clears the preview below.
            LabeledItem item = comboBoxAvailableMessages.SelectedItem as LabeledItem;
            
            if (item != null)
            {
                // Every item added by the constructor carries a MessageItem as ItemData, so this
                // cast holds for those items.
                MessageItem msg = (MessageItem)item.ItemData;
                richTextBoxPreview.Text = msg.MessageText;
            }
            else
            {
                richTextBoxPreview.Text = String.Empty;
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            int spaceLeftInBuiltMessageBox = 0;

            // Example: with 50,000 characters built, 50,000 remain (at least 3,000), so the full
            // preview plus "\n" is appended. With 98,500 built, 1,500 remain, so only the first
            // 1,500 preview characters are appended, without a newline, bringing the box to
            // exactly 100,000. With no space left, nothing happens.
            spaceLeftInBuiltMessageBox = BUILTBOXCHARLIMIT - richTextBoxBuiltLogMessage.Text.Length;

            if (spaceLeftInBuiltMessageBox >= PREVIEWBOXLIMIT)
            {
                richTextBoxBuiltLogMessage.Text += String.Format("{0}\n", richTextBoxPreview.Text);
            }
            else if (spaceLeftInBuiltMessageBox > 0 && spaceLeftInBuiltMessageBox < PREVIEWBOXLIMIT)
            {
                // Math.Min keeps Substring in range when the preview is shorter than the remaining
                // space.
                richTextBoxBuiltLogMessage.Text += (richTextBoxPreview.Text.Substring(0, Math.Min(spaceLeftInBuiltMessageBox, richTextBoxPreview.Text.Length)));
            }
        }       

        /// <summary>
        /// Runs on every change, whether it comes from Select or from typing, and switches the
        /// input controls only when the state crosses the cap.
        /// </summary>
        private void richTextBoxBuiltLogMessage_TextChanged(object sender, EventArgs e)
        {
            if (!this.buttonSelect.Enabled)
            {
                // Re-enables selection once the text drops back below the cap, for example after
                // the user deletes text.
                if (richTextBoxBuiltLogMessage.Text.Length < BUILTBOXCHARLIMIT)
                {
                    this.buttonSelect.Enabled = true;
                    this.comboBoxAvailableMessages.Enabled = true;
                }
            }
            else
            {
                // Disables Select and the combo at or above the cap, so no further previews can be
                // appended.
                if (richTextBoxBuiltLogMessage.Text.Length >= BUILTBOXCHARLIMIT)
                {
                    this.buttonSelect.Enabled = false;
                    this.comboBoxAvailableMessages.Enabled = false;
                }
            }
        }

        private void richTextBoxPreview_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// This function says if a MessageID is in the ComboBox of Available Messages or not.
        /// 
        /// Remember the ComboBox has LabeledItems. These items have MessageItems.
        /// </summary>
        /// <param name="msgIdToSearch"></param>
        /// <returns></returns>
        private bool IsLabelInComboBox(int msgIdToSearch)
        {

            bool found = false;
            MessageItem msgItemInCollection;

            foreach (LabeledItem item in comboBoxAvailableMessages.Items)
            {
               // Assumes each combo item holds a MessageItem, as the constructor adds them.
               msgItemInCollection =  (MessageItem)item.ItemData;

               if (msgItemInCollection.MessageID == msgIdToSearch)
	                {
		                found = true;
                        break;
	                }
            }

            return found;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Empties the combo's items before the container's components and the base form are
            // disposed.
            comboBoxAvailableMessages.Items.Clear();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized text and layout from the form's resources, and
        /// wires the Click, SelectedIndexChanged and TextChanged handlers above. The combo is
        /// sorted, so items appear ordered by their display text, not by row order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreDefinedLogMessageSelectionForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.richTextBoxBuiltLogMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxAvailableMessages = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBoxPreview = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.toolTipSelectPredefinedLogMessage = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderSelectPredefinedLogMessage = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSelectPredefinedLogMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.toolTipSelectPredefinedLogMessage.SetToolTip(this.buttonOK, resources.GetString("buttonOK.ToolTip"));
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.toolTipSelectPredefinedLogMessage.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // richTextBoxBuiltLogMessage
            // 
            resources.ApplyResources(this.richTextBoxBuiltLogMessage, "richTextBoxBuiltLogMessage");
            this.richTextBoxBuiltLogMessage.Name = "richTextBoxBuiltLogMessage";
            this.toolTipSelectPredefinedLogMessage.SetToolTip(this.richTextBoxBuiltLogMessage, resources.GetString("richTextBoxBuiltLogMessage.ToolTip"));
            this.richTextBoxBuiltLogMessage.TextChanged += new System.EventHandler(this.richTextBoxBuiltLogMessage_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxAvailableMessages
            // 
            this.comboBoxAvailableMessages.AutoSetDropDownWidth = true;
            this.comboBoxAvailableMessages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAvailableMessages.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAvailableMessages, "comboBoxAvailableMessages");
            this.comboBoxAvailableMessages.Name = "comboBoxAvailableMessages";
            this.comboBoxAvailableMessages.Sorted = true;
            this.toolTipSelectPredefinedLogMessage.SetToolTip(this.comboBoxAvailableMessages, resources.GetString("comboBoxAvailableMessages.ToolTip"));
            this.comboBoxAvailableMessages.SelectedIndexChanged += new System.EventHandler(this.comboBoxAvailableMessages_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // richTextBoxPreview
            // 
            resources.ApplyResources(this.richTextBoxPreview, "richTextBoxPreview");
            this.richTextBoxPreview.Name = "richTextBoxPreview";
            this.toolTipSelectPredefinedLogMessage.SetToolTip(this.richTextBoxPreview, resources.GetString("richTextBoxPreview.ToolTip"));
            this.richTextBoxPreview.TextChanged += new System.EventHandler(this.richTextBoxPreview_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Name = "buttonSelect";
            this.toolTipSelectPredefinedLogMessage.SetToolTip(this.buttonSelect, resources.GetString("buttonSelect.ToolTip"));
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // errorProviderSelectPredefinedLogMessage
            // 
            this.errorProviderSelectPredefinedLogMessage.ContainerControl = this;
            // 
            // PreDefinedLogMessageSelectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.richTextBoxPreview);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBoxBuiltLogMessage);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxAvailableMessages);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreDefinedLogMessageSelectionForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSelectPredefinedLogMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
