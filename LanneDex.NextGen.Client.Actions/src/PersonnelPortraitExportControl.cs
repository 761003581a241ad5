/*
 * A WinForms user control that edits one PersonnelPortraitExportCommand through a single
 * BindingSource. The file-name pattern, output folder, query key, operator name and existing-file
 * option are each bound to a field of that command. The constructor extends the list of Personnel
 * properties that the property picker offers. Accepting a property there inserts it as a {Name}
 * token into the pattern text. Value swaps the bound command, and OnLeave commits pending edits so
 * that a caller reading Value afterwards sees the latest input.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Linq;
using System.Text;
using GroupBox = System.Windows.Forms.GroupBox;

namespace LanneDex.NextGen.Client.Actions
{
	/// <summary>
	/// Control for the Personnel Portrait Export parameters.
	/// </summary>
    public class PersonnelPortraitExportControl : UserControl
    {
        /// <summary>
        /// Constructs a new <see cref="PersonnelPortraitExportControl"/> instance.
        /// </summary>
        public PersonnelPortraitExportControl()
        {
            // This must run first because it creates selectionProperty, helpProvider and
            // bindingSource, which the rest of this constructor and the command constructor use.
            // It also seeds ValidPropertyList with the designer's fixed names.
            InitializeComponent();

            // set webhelp for selection controls..
            selectionProperty.FormHelpProvider = helpProvider;

            // Add the valid udf properties for selection
            List<string> validProperties = selectionProperty.ValidProperties;
            // Extends the offered token properties beyond the designer list. Both UDF and writable
            // non-UDF properties qualify only as int or string. Strings also need a persistent
            // size of 1–200, so Size 50 is added while 0 or 500 are skipped. Ints are added
            // whatever their size.
            foreach (FieldDescriptor fieldDescription in DataTypeService.Instance.GetTypeDescription("LanneDex.NextGen.Common.SecurityObjects.Personnel"))
            {
                // UDF fields are judged by the descriptor's own FieldType and attribute list.
                // Non-UDF fields are instead looked up as real properties on
                // selectionProperty.ObjectType.
                if (fieldDescription.IsUdf)
                {
                    if (!validProperties.Contains(fieldDescription.FieldName)
                        && (fieldDescription.FieldType == typeof(int) || fieldDescription.FieldType == typeof(string)))
                    {
                        // Matches the exact attribute type, so derived attribute types are not
                        // picked up.
                        PersistentPropertyAttribute persistentProperty = fieldDescription.Attributes.FirstOrDefault(attr => attr.GetType() == typeof(PersistentPropertyAttribute)) as PersistentPropertyAttribute;
                        // A UDF without this exact attribute is skipped entirely, int-typed ones
                        // included.
                        if (persistentProperty != null)
                        {
                            if (fieldDescription.FieldType == typeof(string) && persistentProperty.Size > 0 && persistentProperty.Size <= 200)
                            {
                                // For a UDF, the name added is the attribute's PropertyName rather
                                // than the descriptor's FieldName.
                                validProperties.Add(persistentProperty.PropertyName);
                            }
                            // This check and the string check above are exclusive, because
                            // FieldType is one type or the other.
                            if (fieldDescription.FieldType == typeof(int))
                            {
                                validProperties.Add(persistentProperty.PropertyName);
                            }
                        }
                    }
                }
                else
                {
                    // Non-udf properties may be included depending upon data type
                    PropertyDescriptor property = TypeDescriptor.GetProperties(selectionProperty.ObjectType)[fieldDescription.FieldName];
                    // Read-only fields, names missing from ObjectType and names already listed are
                    // skipped, which keeps the list free of duplicates.
                    if(!fieldDescription.IsReadOnly && property != null && !validProperties.Contains(property.Name))
                    {
                        if (property.PropertyType == typeof(int) || property.PropertyType == typeof(string))
                        {
                            // Unlike ints, strings without a PersistentPropertyAttribute are never
                            // added here.
                            if (property.PropertyType == typeof(string))
                            {
                                PersistentPropertyAttribute persistentProperty = property.Attributes[typeof(PersistentPropertyAttribute)] as PersistentPropertyAttribute;
                                if (persistentProperty != null && persistentProperty.Size > 0 && persistentProperty.Size <= 200)
                                {
                                    validProperties.Add(property.Name);
                                }
                            }
                            if (property.PropertyType == typeof(int))
                            {
                                // Ints need no attribute and no size limit.
                                validProperties.Add(property.Name);
                            }
                        }
                    }
                }
            }
            // Written back only after every addition, so the selection control gets the complete
            // list.
            selectionProperty.ValidProperties = validProperties;
        }

        /// <summary>
        /// Constructs a new <see cref="PersonnelPortraitExportControl"/> instance.
        /// </summary>
        /// <param name="command">A command used for initialization.</param>
        public PersonnelPortraitExportControl(PersonnelPortraitExportCommand command)
            : this()
        {
            // Binds all fields to the command: pattern, folder, query key, operator name and
            // existing-file option.
            bindingSource.DataSource = command;
        }

        /// <summary>
        /// Gets of sets a value of the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PersonnelPortraitExportCommand Value
        {
            // This returns null while DataSource is still the Type assigned in
            // InitializeComponent, which is the case when the parameterless constructor was used
            // and no command has been set yet.
            get { return bindingSource.DataSource as PersonnelPortraitExportCommand; }
            set
            {
                bindingSource.DataSource = value;
                // Refreshes bound controls to the new command's values; false means the property
                // schema is unchanged.
                bindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the query panel is shown.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowQueryControl
        {
            // The Visible getter reports false whenever a parent is hidden, even after true was
            // set.
            get { return panelQuery.Visible; }
            set { panelQuery.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the folder button is enabled.
        /// </summary>
        [DefaultValue(false)]
        public bool EnableFolderBrowser
        {
            // Only the button is toggled; the folder text box stays editable either way.
            get { return buttonSelectFolder.Enabled; }
            set { buttonSelectFolder.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets the label of the folder control.
        /// </summary>
        [Localizable(true)]
        public string FolderControlLabel
        {
            // The resource file sets the initial text; a value assigned here replaces it for this
            // instance.
            get { return labelFolderName.Text; }
            set { labelFolderName.Text = value; }
        }

        /// <summary>
        /// Event handler for the Leave event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnLeave(System.EventArgs e)
        {
            // Pushes pending edits into the command when focus leaves, so Value read afterwards
            // holds the latest text.
            bindingSource.EndEdit();
            // The base call comes after EndEdit so that Leave subscribers read committed command
            // values.
            base.OnLeave(e);
        }

        private void buttonSelectFolder_Click(object sender, System.EventArgs e)
        {
            // Opens at the typed folder if there is one. Cancelling leaves the text as it was.
            if (!string.IsNullOrEmpty(textBoxFolderName.Text))
            {
                // Seeding SelectedPath makes the dialog open at the folder already typed.
                folderBrowserDialog.SelectedPath = textBoxFolderName.Text;
            }
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path replaces the box text, which is bound to the command's
                // OutputFolder.
                textBoxFolderName.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void selectionProperty_AcceptHandler(object sender, System.EventArgs e)
        {
            // A Value that is not a ListViewItem becomes null, so the handler does nothing.
            ListViewItem selectedItem = selectionProperty.Value as ListViewItem;
            // Only items whose Tag is a non-empty string add a token; other selections leave the
            // pattern unchanged.
            string udfIndex = selectedItem == null ? null : selectedItem.Tag as string;
            if (!string.IsNullOrEmpty(udfIndex))
            {
                StringBuilder newFilePattern = new StringBuilder(textBoxFilePattern.Text);
                // The token goes before the last '.', so the extension stays last. For example,
                // "photo.jpg" plus LastName gives "photo{LastName}.jpg", "a.b.jpg" gives
                // "a.b{LastName}.jpg", and "photo" with no dot gives "photo{LastName}".
                int insertIndex = textBoxFilePattern.Text.LastIndexOf('.');
                // The braces mark the property name as a token within the pattern.
                udfIndex = "{" + udfIndex + "}";
                if (insertIndex < 0)
                {
                    // With no dot, the token is appended at the end of the pattern.
                    insertIndex = newFilePattern.Length;
                }
                newFilePattern.Insert(insertIndex, udfIndex);
                // The pattern box is bound to FileNamePattern, so the edited text travels with the
                // command.
                textBoxFilePattern.Text = newFilePattern.ToString();
            }
        }

        #region Wizard component generated code
        /// <summary>
        /// This container owns bindingSource and toolTip, so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelQuery;
        private System.Windows.Forms.Label labelQuery;
        private System.Windows.Forms.Panel panelPattern;
        /// <summary>
        /// This picker is bound to TargetQueryKey, and its WhereClause limits it to queries whose
        /// target type is Personnel.
        /// </summary>
        private SelectionControl selectionQuery;
        private System.Windows.Forms.Label labelFilePattern;
        private System.Windows.Forms.Label labelFolderName;
        /// <summary>
        /// Both radio buttons bind Value to HandlingExistingFileOption and differ only by Tag,
        /// "Backup" or "Overwrite".
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton buttonRename;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton buttonOverwrite;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonSelectFolder;
        /// <summary>
        /// This box is bound to FileNamePattern and receives the tokens that
        /// selectionProperty_AcceptHandler inserts.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxFilePattern;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxFolderName;
        private SplitContainer container;
        private GroupBox groupBoxOptions;
        /// <summary>
        /// This is the only link between the controls and the command. All five bindings go through
        /// it, so replacing its DataSource rebinds every field at once.
        /// </summary>
        private BindingSource bindingSource;
        /// <summary>
        /// The dialog's root is My Computer, so browsing can reach any drive.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// This picker is not data-bound; its only output is the token inserted into the pattern
        /// when a property is accepted.
        /// </summary>
        private SelectionControl selectionProperty;
        private ToolTip toolTip;
        private HelpProvider helpProvider;
        /// <summary>
        /// This label is bound to OperatorName, so it displays the command's value rather than
        /// taking input.
        /// </summary>
        private System.Windows.Forms.Label labelOperator;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only the base class cleanup runs and the container is left
            // alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are built and resumed at the end. The BeginInit and
        /// EndInit calls bracket the BindingSource setup so that its bindings initialise together.
        /// Sizes, positions and texts come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelPortraitExportControl));
            this.container = new System.Windows.Forms.SplitContainer();
            this.panelPattern = new System.Windows.Forms.Panel();
            this.selectionProperty = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.buttonSelectFolder = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.textBoxFilePattern = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxFolderName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelFilePattern = new System.Windows.Forms.Label();
            this.labelFolderName = new System.Windows.Forms.Label();
            this.panelQuery = new System.Windows.Forms.Panel();
            this.labelOperator = new System.Windows.Forms.Label();
            this.selectionQuery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelQuery = new System.Windows.Forms.Label();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.buttonRename = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.buttonOverwrite = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.container.Panel1.SuspendLayout();
            this.container.Panel2.SuspendLayout();
            this.container.SuspendLayout();
            this.panelPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.panelQuery.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            resources.ApplyResources(this.container, "container");
            this.container.Name = "container";
            // 
            // container.Panel1
            // 
            this.container.Panel1.Controls.Add(this.panelPattern);
            this.container.Panel1.Controls.Add(this.panelQuery);
            // 
            // container.Panel2
            // 
            this.container.Panel2.Controls.Add(this.groupBoxOptions);
            resources.ApplyResources(this.container.Panel2, "container.Panel2");
            // 
            // panelPattern
            // 
            this.panelPattern.Controls.Add(this.selectionProperty);
            this.panelPattern.Controls.Add(this.buttonSelectFolder);
            this.panelPattern.Controls.Add(this.textBoxFilePattern);
            this.panelPattern.Controls.Add(this.textBoxFolderName);
            this.panelPattern.Controls.Add(this.labelFilePattern);
            this.panelPattern.Controls.Add(this.labelFolderName);
            resources.ApplyResources(this.panelPattern, "panelPattern");
            this.panelPattern.Name = "panelPattern";
            // 
            // selectionProperty
            // 
            resources.ApplyResources(this.selectionProperty, "selectionProperty");
            this.selectionProperty.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.PropertySelection;
            this.selectionProperty.EnableGroupButton = false;
            this.selectionProperty.EnableToolbar = false;
            this.selectionProperty.Name = "selectionProperty";
            this.selectionProperty.ObjectTypeText = "LanneDex.NextGen.Common.SecurityObjects.Personnel";
            this.selectionProperty.ReadOnly = false;
            this.selectionProperty.SelectionColumns = null;
            this.toolTip.SetToolTip(this.selectionProperty, resources.GetString("selectionProperty.ToolTip"));
            this.selectionProperty.ValidPropertyList = new[] {
        "PartitionKey",
         "LastName",
         "FirstName",
         "MiddleName",
         "Name",
         "Text1",
         "Text2",
         "Text12",
         "Int1",
         "Int2",
         "Int6",
         "ObjectID",
         "PartitionID",
         "GUID"};
            this.selectionProperty.AcceptHandler += new System.EventHandler(this.selectionProperty_AcceptHandler);
            // 
            // buttonSelectFolder
            // 
            resources.ApplyResources(this.buttonSelectFolder, "buttonSelectFolder");
            this.buttonSelectFolder.Name = "buttonSelectFolder";
            this.toolTip.SetToolTip(this.buttonSelectFolder, resources.GetString("buttonSelectFolder.ToolTip"));
            this.buttonSelectFolder.UseVisualStyleBackColor = true;
            this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
            // 
            // textBoxFilePattern
            // 
            resources.ApplyResources(this.textBoxFilePattern, "textBoxFilePattern");
            this.textBoxFilePattern.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "FileNamePattern", true));
            this.textBoxFilePattern.Name = "textBoxFilePattern";
            this.toolTip.SetToolTip(this.textBoxFilePattern, resources.GetString("textBoxFilePattern.ToolTip"));
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(LanneDex.NextGen.Common.Actions.PersonnelPortraitExportCommand);
            // 
            // textBoxFolderName
            // 
            resources.ApplyResources(this.textBoxFolderName, "textBoxFolderName");
            this.textBoxFolderName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OutputFolder", true));
            this.textBoxFolderName.Name = "textBoxFolderName";
            this.toolTip.SetToolTip(this.textBoxFolderName, resources.GetString("textBoxFolderName.ToolTip"));
            // 
            // labelFilePattern
            // 
            resources.ApplyResources(this.labelFilePattern, "labelFilePattern");
            this.labelFilePattern.Name = "labelFilePattern";
            // 
            // labelFolderName
            // 
            resources.ApplyResources(this.labelFolderName, "labelFolderName");
            this.labelFolderName.Name = "labelFolderName";
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.labelOperator);
            this.panelQuery.Controls.Add(this.selectionQuery);
            this.panelQuery.Controls.Add(this.labelQuery);
            resources.ApplyResources(this.panelQuery, "panelQuery");
            this.panelQuery.Name = "panelQuery";
            // 
            // labelOperator
            // 
            resources.ApplyResources(this.labelOperator, "labelOperator");
            this.labelOperator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OperatorName", true));
            this.labelOperator.Name = "labelOperator";
            // 
            // selectionQuery
            // 
            resources.ApplyResources(this.selectionQuery, "selectionQuery");
            this.selectionQuery.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "TargetQueryKey", true));
            this.selectionQuery.Name = "selectionQuery";
            this.selectionQuery.ReadOnly = false;
            this.selectionQuery.SelectionColumns = null;
            this.toolTip.SetToolTip(this.selectionQuery, resources.GetString("selectionQuery.ToolTip"));
            this.selectionQuery.ValidPropertyList = new string[0];
            this.selectionQuery.WhereClause = "QueryTargetType=\'LanneDex.NextGen.Common.SecurityObjects.Personnel\'";
            // 
            // labelQuery
            // 
            resources.ApplyResources(this.labelQuery, "labelQuery");
            this.labelQuery.Name = "labelQuery";
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.buttonRename);
            this.groupBoxOptions.Controls.Add(this.buttonOverwrite);
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            // 
            // buttonRename
            // 
            resources.ApplyResources(this.buttonRename, "buttonRename");
            this.buttonRename.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "HandlingExistingFileOption", true));
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.TabStop = true;
            this.buttonRename.Tag = "Backup";
            this.toolTip.SetToolTip(this.buttonRename, resources.GetString("buttonRename.ToolTip"));
            this.buttonRename.UseVisualStyleBackColor = true;
            // 
            // buttonOverwrite
            // 
            resources.ApplyResources(this.buttonOverwrite, "buttonOverwrite");
            this.buttonOverwrite.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "HandlingExistingFileOption", true));
            this.buttonOverwrite.Name = "buttonOverwrite";
            this.buttonOverwrite.TabStop = true;
            this.buttonOverwrite.Tag = "Overwrite";
            this.toolTip.SetToolTip(this.buttonOverwrite, resources.GetString("buttonOverwrite.ToolTip"));
            this.buttonOverwrite.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // PersonnelPortraitExportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.container);
            this.Name = "PersonnelPortraitExportControl";
            this.container.Panel1.ResumeLayout(false);
            this.container.Panel2.ResumeLayout(false);
            this.container.ResumeLayout(false);
            this.panelPattern.ResumeLayout(false);
            this.panelPattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.panelQuery.ResumeLayout(false);
            this.panelQuery.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
