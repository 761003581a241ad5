/*
 * Edits a stored report in a tabbed WinForms control. The user picks a primary object type and
 * data fetcher sub type, selects schema fields, a layout wizard, a report form and an optional
 * predefined query, then designs and previews the layout. Assigning DataObject rebuilds the
 * generator, schema picker, sub type list and query filter from the report's stored XML. Leaving
 * the data tab, or saving, regenerates the layout when no layout exists yet or the schema changed.
 * The flags _isSchemaModified, _isLayoutCreated, _previousType and _settingWizardIndex are shared
 * by the handlers and decide whether a layout is recreated, updated in place or left alone. Saving
 * checks query requirements through reflection and writes layout, schema, parameters and
 * selections back onto the report object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;
using System.Windows.Forms.Design;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Edit page for report
    /// </summary>
    public class ReportEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Full type names of the two wizards. Stored LayoutWizardType strings are compared against
        /// these, and the free-form name is the fallback when a report has no wizard type stored.
        /// </summary>
        private static string _FREE_FORM_WIZRD_TYPE = typeof(SimpleEmptyWizard).FullName;
        private static string _DEF_WIZRD_TYPE = typeof(SimpleTabularWizard).FullName;
        /// <summary>
        /// The report being edited, null until DataObject is assigned; most handlers dereference
        /// it, so they rely on DataObject having been set first.
        /// </summary>
        private IReport _reportDataObject = null;
        private IReportDesigner _designer;
        private IReportViewer _viewer;
        private IReportFactoryEngine _reportFactoryEngine;
        /// <summary>
        /// Current generator. It is replaced wholesale when a layout is created or loaded and
        /// handed to the designer, whose GetReport is what Saving and the preview read back.
        /// </summary>
        private IReportGenerator _report;
        /// <summary>
        /// The Parameters and Query tabs. The constructor removes them from the tab control, and
        /// only ShowSpecialPages can put them back.
        /// </summary>
        private TabPage[] _specialPages;
        /// <summary>
        /// Starts true so that the constructor's ShowSpecialPages(false) really removes the pages,
        /// because that method does nothing when the requested state already matches this flag.
        /// </summary>
        private bool _isSpecialPagesVisible = true;
        /// <summary>
        /// Set when the schema picker, object type, sub type or wizard changes, so the next exit
        /// from the data tab or the next save rebuilds the layout; cleared after a rebuild, update
        /// or reset.
        /// </summary>
        private bool _isSchemaModified;
        /// <summary>
        /// True once a layout has been built or loaded for the current schema; IsLayoutCreated also
        /// requires _previousType to be set.
        /// </summary>
        private bool _isLayoutCreated;
        /// <summary>
        /// Tab selected before the current change; the tab handler compares it with pageReportData
        /// to detect that the user is leaving the data tab.
        /// </summary>
        private TabPage _CurrentPageTab;
        /// <summary>
        /// While true, comboBoxWizard_SelectedIndexChanged skips its confirmation and does not
        /// write LayoutWizardType, so programmatic selections pass silently.
        /// </summary>
        private bool _settingWizardIndex = false;
        /// <summary>
        /// Last wizard index, used to put the combo back when the user cancels the recreate-layout
        /// confirmation.
        /// </summary>
        private int _selectedWizard;
        /// <summary>
        /// Records each primary type a layout was built for; entries are only ever added with an
        /// empty string and checked with ContainsKey.
        /// </summary>
        private Dictionary<Type, String> _dictTypes = new Dictionary<Type, string>();
        /// <summary>
        /// Type whose descriptor currently feeds the schema picker. Null means no type is chosen,
        /// which also makes IsLayoutCreated false; it is the value restored when the user cancels a
        /// type change.
        /// </summary>
        private Type _previousType;
        /// <summary>
        /// Set while loading when the report uses fields the operator may not access; OnLoad then
        /// closes the hosting form with DialogResult.Ignore before it is used.
        /// </summary>
        private bool _dontDisplay;

        /// <summary>
        /// Controls are built first and InitializeData then sets _designer, which must exist before
        /// the designer feature and schema picker setup below.
        /// </summary>
        public ReportEditControl()
        {
            InitializeComponent();
            InitializeData();

            _designer.EnableFeature(DesignerFeatureEnumeration.FilterToServerFontsOnly, false);

            this.controlReportSchema.HideGripStyle();
            this.controlReportSchema.AddBtnTooltip(Client.ClientComponents.Properties.Resources.AddBtnTooltip);
            this.controlReportSchema.RemoveBtnTooltip(Client.ClientComponents.Properties.Resources.RemoveBtnTooltip);
            this.controlReportSchema.MoveUpTooltip(Client.ClientComponents.Properties.Resources.MoveUpTooltip);
            this.controlReportSchema.MoveDownTooltip(Client.ClientComponents.Properties.Resources.MoveDownTooltip);

            // Clears the query error that Saving may have attached, as soon as the user opens the
            // query selection.
            this.selectionQuery.SelectionPressedHandler += selectionQuery_SelectionPressedHandler;

            // The data tab is the initial tab, so the first tab change is seen as leaving it and
            // can trigger layout creation.
            _CurrentPageTab = pageReportData;
            ShowSpecialPages(false);

            // In right-to-left layout the labels are re-anchored to the right edge and the
            // features group box to the left, so they follow the mirrored edges when the control
            // resizes.
            if (RightToLeft == RightToLeft.Yes)
            {
                labelClassType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                labelSubType.Anchor = AnchorStyles.Top | AnchorStyles.Right;

                groupBoxFeatures.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            }

        }
   
        /// <summary>
        /// We need to handle the on closing event in order to unsubscribe to events registered to other modules that live in a 
        /// longer span. Otherwise this object will still be referenced and stay in memory.
        /// </summary>
        /// <param name="e"> Event arguments </param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Detaches the handlers from the schema picker and sub type combo before the handle
            // goes away.
            controlReportSchema.SchemaChanged -= controlReportSchema_SchemaChanged;
            this.comboBoxSubType.SelectedIndexChanged -= new System.EventHandler(this.comboBoxSubType_SelectedIndexChanged);

            // Hidden special pages are no longer in the tab control's Controls, so disposing the
            // tab control would not reach them; they are disposed here instead.
            if (!_isSpecialPagesVisible)
            {
                foreach (TabPage page in _specialPages)
                    page.Dispose();
            }

            base.OnHandleDestroyed(e);
        }
        #region ISearchableControl_Interface Members

        public string HelpNameSpace
        {
            // Help file path is resolved through Utility; HelpKeyWord names the topic inside that
            // compiled help file.
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }
        public string HelpKeyWord
        {
            get { return ("DataViews.chm::/Report.htm");}
        }

        #endregion ISearchableControl_Interface Members
        #region IClientComponentControlBuilder Members

        public IDataServiceObject DataObject
        {
            get
            {
                // Return the object we built here.
                return _reportDataObject;
            }
            // The binding source gets the object first, so the bound controls (auto-delete, keep
            // time span, category, prompt for query) show its values. Then the typed reference is
            // stored and OnSetDataObject loads the layout and selections from it.
            set
            {
                this.ReportBindingSource.DataSource = value;
                _reportDataObject = value as IReport;
                OnSetDataObject();
            }
        }

        //return instances of generated controls
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get { return ReportErrorProvider; }
        }
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get { return ReportBindingSource; }
        }
        public HelpProvider ComponentHelpProvider
        {
            get { return this.ReportHelpProvider; }
        }
        public ToolTip ComponentToolTip
        {
            get { return this.ReportToolTip; }
        }

        /// <summary>
        /// Extra options helps to customize the Form type options. 
        /// For valid enums for form type see "ClientComponentFormBehavior"
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on every read, so callers changing it do not
                // affect later reads.
                ClientComponentFormBehavior clientBehavior = new ClientComponentFormBehavior();

                //Default for Min/Max buttons
                clientBehavior.Sizable = true;

                clientBehavior.ShowSaveAndNew = false;
                clientBehavior.PartitionEnabled = true;
                clientBehavior.ShowCreateCopy = true;
                clientBehavior.IgnoreMakeReadOnly = true;
                return clientBehavior;
            }
        }
       
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }
        /// <summary>
        /// Runs before the host persists the object, and setting args.CancelArgs.Cancel stops the
        /// save. The steps are a schema check, a query-requirement check for the object type and
        /// the sub type, layout generation, and then copying all editor state onto the report. Any
        /// exception also cancels and shows the saving error.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            try
            {
                if (CheckSavingAllowed())
                {
                    // Only types that implement IValidateQuery are asked whether they require an
                    // attached query.
                    Type[] reports = LanneDex.CrossFire.Common.Core.TypeManager.Instance.FindTypesByInterface(typeof(IValidateQuery));
                    Type objType = null;

                    // The object type selection holds an ObjectKey when set from code (load or
                    // revert) and a ListViewItem tagged with an ObjectKey when picked in the
                    // dialog; any other value leaves objType null.
                    if (selectionObjectType.Value is LanneDex.CrossFire.Common.Core.ObjectKey)
                    {
                        objType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[((LanneDex.CrossFire.Common.Core.ObjectKey)this.selectionObjectType.Value).ClassType.ToString()];
                    }
                    else if (selectionObjectType.Value is ListViewItem)
                    {
                        objType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[(((ListViewItem)selectionObjectType.Value).Tag as ObjectKey)?.ClassType.ToString()];
                    }
                    // The sub type's DataFetcherTag string is looked up as a type name; the
                    // null-conditional chain passes null through when no sub type is selected or
                    // its data is not a DataDescriptor.
                    Type reportType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[((comboBoxSubType.SelectedItem as LabeledItem)
                        ?.ItemData as DataDescriptor)
                        ?.DataFetcherTag?.ToString()];
                    //check if query is required then validate it

                    if (reports.Contains(objType))
                    {
                        // An instance is created with the parameterless constructor and
                        // RequireAttachedQuery is called by reflection; the result is cast to
                        // bool?, so anything but true counts as not required. Example: it returns
                        // true and the query text is empty, so the error is shown beside the query
                        // picker and the save is cancelled.
                        object obj = System.Activator.CreateInstance(objType);
                        bool ? requireQuery = objType.GetMethod("RequireAttachedQuery").Invoke(obj, null) as bool?;
                        if (requireQuery.HasValue && requireQuery == true && selectionQuery.Text == string.Empty)
                        {
                            ReportErrorProvider.SetError(
                                selectionQuery,
                                string.Format(Client.ClientComponents.Properties.Resources.ReportRequiresQuery, this.selectionObjectType.Text));
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }

                    // Same check for the sub type's own type, with a message that names the sub
                    // type text instead of the object type.
                    if (reports.Contains(reportType))
                    {
                        var obj = System.Activator.CreateInstance(reportType);
                        bool? requireQuery = reportType.GetMethod("RequireAttachedQuery").Invoke(obj, null) as bool?;
                        if (requireQuery.HasValue && requireQuery == true && selectionQuery.Text == string.Empty)
                        {
                            ReportErrorProvider.SetError(
                                selectionQuery,
                                string.Format(Client.ClientComponents.Properties.Resources.ReportSubTypeRequiresQuery, comboBoxSubType.Text));
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                    // Generate report layout
                    if (IsLayoutUpdateRequired() && !_designer.GetReport().IsDataSourceDefined)
                    {
                        CreateLayout();
                    }
                    // Read again after CreateLayout, because OnCreateReportLayout may have given
                    // the designer a new generator.
                    _report = _designer.GetReport();

                    _reportDataObject.ReportFactoryType = GetSelectedFactory().FactoryTypeName;
                    _reportDataObject.XmlEncodedLayout = _report.GetXmlEncodedLayout();
                    _reportDataObject.XmlEncodedDataSchema = _report.GetXmlEncodedDataSchema(new DataQueryService());
                    _reportDataObject.XmlEncodedParameters = controlParameters.GetData();
                    // Zero when no report form is selected; the form fetched for the ID is
                    // disposed straight away.
                    _reportDataObject.ReportFormID = GetSelectedReportFormID();
                    _reportDataObject.ReportCategory = comboBoxReportCategory.Text;
                    _reportDataObject.PrimaryObjectType = GetObjectTypeName();
                    _reportDataObject.DataFetcherType = GetDataFetcherTypeName();
                    _reportDataObject.DataFetcherTag = GetDataFetcherTag();
                    // The current operator's object ID is stored as the last modifier.
                    _reportDataObject.LastModifiedByID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;
                    _reportDataObject.LayoutWizardType = GetSelectedWizardType();

                    // A missing key, or the ID 0 placeholder set in InitializeData and
                    // SelectNewObject, means no query, so ID and stored criteria are cleared.
                    // Otherwise the query's criteria XML is copied onto the report; if the lookup
                    // returns null, only the ID changes and the previous XmlEncodedQuery stays.
                    ObjectKey queryKey = selectionQuery.Value as ObjectKey;
                    if (queryKey == null || (int)queryKey.Values[0] == 0)
                    {
                        _reportDataObject.PredefinedQueryID = 0;
                        _reportDataObject.XmlEncodedQuery = null;
                    }
                    else
                    {
                        _reportDataObject.PredefinedQueryID = (int)queryKey.Values[0];
                        IQuery query = ClientServerConnection.Instance.FindObject(queryKey) as IQuery;
                        if (query != null)
                        {
                            _reportDataObject.XmlEncodedQuery = query.XmlEncodedCriteria;
                        }
                    }
                }
                else
                {
                    // No schema selected; CheckSavingAllowed has already shown the error message.
                    args.CancelArgs.Cancel = true;
                }
            }
            catch (Exception e)
            {
                args.CancelArgs.Cancel = true;
                UserReportSettings.ShowError(Client.ClientComponents.Reports.Properties.Resources.ReportErrSaving, e);
            }
        }
        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion IClientComponentControlBuilder Members
        #region Handlers
        /// <summary>
        /// Left empty without calling the base method, so the Invalidated event is not raised from
        /// here.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {

        }
        #endregion Handlers
        #region Helpers
        /// <summary>
        /// Order matters: the factory engine must exist before GetSelectedFactory is used. The
        /// generator starts with one empty page section and is handed to the designer last, and the
        /// wizard combo is filled before the default wizard is selected.
        /// </summary>
        private void InitializeData()
        {
            _specialPages = new TabPage[] { pageParameters, pageQuery };
            _reportFactoryEngine = new ReportFactoryEngine();
            _designer = controlDesigner;
            _viewer = controlViewer;
            _report = GetSelectedFactory().CreateReportGenerator();
            _report.AddPageSection("");

            ICollection<IReportWizard> wizards = GetSelectedFactory().CreateReportWizards();
            foreach (IReportWizard wizard in wizards)
            {
                //Get the translated string ID for the report
                string strTranslation = CoreUtilities.GetTranslatedStringFromResourceId(wizard.GetType(), wizard.Name);
                // The wizard instance rides in ItemData; GetSelectedReportWizard reads it back and
                // its type name is what gets stored as LayoutWizardType.
                comboBoxWizard.Items.Add(new LabeledItem(strTranslation, wizard));
            }

            // Runs under the _settingWizardIndex guard, so the wizard handler does not touch
            // _reportDataObject, which is still null at this point.
            SetSelectedWizardType(_DEF_WIZRD_TYPE);

            selectionObjectType.ObjectType = typeof(Object);
            // Keys with ID 0 serve as typed "nothing selected" placeholders; Saving treats a query
            // ID of 0 as no query.
            selectionRptForm.Value = new ObjectKey(typeof(ReportForm), 0);
            selectionQuery.Value = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Query), 0);

            // Subscribed here and removed again in OnHandleDestroyed.
            controlReportSchema.SchemaChanged += controlReportSchema_SchemaChanged;
            controlDesigner.SetReport(_report);
        }
        /// <summary>
        /// Enables or disables controls
        /// </summary>
        private void UpdateControlStates()
        {

        }
        /// <summary>
        /// Ordinal comparison of full type names; a null argument gives false.
        /// </summary>
        private bool IsFreeFormWizard(string wizardType)
        {
            return _FREE_FORM_WIZRD_TYPE.Equals(wizardType);
        }
        /// <summary>
        /// Returns selected wizard
        /// </summary>
        private IReportWizard GetSelectedReportWizard()
        {
            // Returns the wizard instance stored in the selected item's ItemData.
            return (comboBoxWizard.SelectedItem as LabeledItem).ItemData as IReportWizard;
        }
        /// <summary>
        /// Returns selected wizard type
        /// </summary>
        /// <returns>Wizard type</returns>
        private string GetSelectedWizardType()
        {
            return GetSelectedReportWizard().GetType().FullName;
        }
        /// <summary>
        /// Sets specified wizard as a current
        /// </summary>
        private void SetSelectedWizardType(string wizardType)
        {
            // The guard is held for the whole method so the selection change raises no
            // confirmation and no write to the report. Null or empty names fall back to the
            // free-form wizard, so a report with no stored wizard type opens in free-form mode.
            _settingWizardIndex = true;
            if (wizardType == null || string.IsNullOrEmpty(wizardType))
            {
                wizardType = _FREE_FORM_WIZRD_TYPE;
            }
            foreach (LabeledItem item in comboBoxWizard.Items)
            {
                if (item.ItemData.GetType().FullName.Equals(wizardType))
                {
                    comboBoxWizard.SelectedItem = item;
                    break;
                }
            }
            // The first wizard is chosen only when nothing is selected; an unknown name with an
            // earlier selection keeps that earlier item.
            if (comboBoxWizard.SelectedItem == null)
            {
                comboBoxWizard.SelectedIndex = 0;
            }
            _settingWizardIndex = false;
        }
        /// <summary>
        /// Returns report factory
        /// </summary>
        private IReportFactory GetSelectedFactory()
        {
            // Always the engine's default factory; the engine is created once in InitializeData.
            return _reportFactoryEngine.GetDefaultReportFactory();
        }
        /// <summary>
        /// Returns selected report form
        /// </summary>
        /// <returns>IReportForm</returns>
        private IReportForm GetSelectedForm()
        {
            // A form is loaded only when the picker has both text and a value; the caller owns the
            // returned object and disposes it, as both callers do.
            IReportForm selected = null;
            if (this.selectionRptForm.Text != null &&
                !String.IsNullOrEmpty(this.selectionRptForm.Text) &&
                this.selectionRptForm.Value != null)
            {
                selected = ClientServerConnection.Instance.FindObject(selectionRptForm.Value as ObjectKey, true) as IReportForm;
            }
            return selected;
        }
        /// <summary>
        /// Returns current subject type
        /// </summary>
        private Type GetObjectType()
        {
            // Resolution order: the ObjectKey in a ListViewItem tag, then an ObjectKey value, then
            // a string value looked up as a type name. Empty picker text gives null whatever Value
            // holds.
            Type type = null;
            if (!string.IsNullOrEmpty(selectionObjectType.Text))
            {
                ObjectKey objectType = null;
                ListViewItem item = selectionObjectType.Value as ListViewItem;
                if (item != null)
                {
                    objectType = item.Tag as ObjectKey;
                }
                if (objectType == null)
                {
                    objectType = selectionObjectType.Value as ObjectKey;
                }
                if (objectType != null)
                {
                    type = objectType.ClassType;
                }
                else if (selectionObjectType.Value is string)
                {
                    type = DataUtilities.FindTypeByName((string)selectionObjectType.Value);
                }
            }
            return type;
        }
        /// <summary>
        /// Returns object type name
        /// </summary>
        private string GetObjectTypeName()
        {
            // Returns an empty string instead of null when no type is chosen, which is what Saving
            // stores as PrimaryObjectType.
            Type targetType = GetObjectType();
            if (targetType == null)
            {
                return "";
            }
            return targetType.FullName;
        }
        /// <summary>
        /// Returns selected data fetcher type
        /// </summary>
        private string GetDataFetcherTypeName()
        {
            // Returns an empty string when no sub type is selected; otherwise the descriptor's
            // fetcher type.
            string fetcherType = "";
            LabeledItem item = comboBoxSubType.SelectedItem as LabeledItem;
            if (item != null)
            {
                DataDescriptor descriptor = item.ItemData as DataDescriptor;
                fetcherType = descriptor.DataFetcherType;
            }
            return fetcherType;
        }
        /// <summary>
        /// Returns selected data fetcher tag
        /// </summary>
        private string GetDataFetcherTag()
        {
            // The tag is read with an as-string cast, so a tag that is not a string yields null
            // rather than an empty string.
            string fetcherTag = "";
            LabeledItem item = comboBoxSubType.SelectedItem as LabeledItem;
            if (item != null)
            {
                DataDescriptor descriptor = item.ItemData as DataDescriptor;
                fetcherTag = descriptor.DataFetcherTag as string;
            }
            return fetcherTag;
        }
        /// <summary>
        /// Returns selected Report Form ID
        /// </summary>
        private int GetSelectedReportFormID()
        {
            // Zero stands for no form; the fetched form is disposed once its ID is read.
            int reportFormID = 0;
            IReportForm form = GetSelectedForm();
            if (form != null)
            {
                reportFormID = form.ObjectID;
                form.Dispose();
            }
            return reportFormID;
        }
        /// <summary>
        /// Shows or hides special pages
        /// </summary>
        private void ShowSpecialPages(bool show)
        {
            // Does nothing when the state already matches, so pages are never added twice.
            // Re-added pages are appended at the end of the tab list, after Designer and Viewer.
            if (show != _isSpecialPagesVisible)
            {
                foreach (TabPage page in _specialPages)
                {
                    if (show)
                    {
                        tabReportEditor.TabPages.Add(page);
                    }
                    else
                    {
                        tabReportEditor.TabPages.Remove(page);
                    }
                }
                _isSpecialPagesVisible = show;
            }
        }
        /// <summary>
        /// Returns true if report layout may be updated
        /// </summary>
        private bool IsLayoutUpdateRequired()
        {
            // Example: a report loaded with a valid schema has _isLayoutCreated true,
            // _previousType set and _isSchemaModified false, so this is false and nothing is
            // rebuilt. A new report has _isLayoutCreated false, so this is true.
            return !IsLayoutCreated() || _isSchemaModified;
        }
        /// <summary>
        /// Returns true if report layout has been created
        /// </summary>
        private bool IsLayoutCreated()
        {
            // Both parts are needed: SelectNewObject(null) clears _previousType, which makes this
            // false even if the flag was left set.
            return _isLayoutCreated && (_previousType != null);
        }
        /// <summary>
        /// Checks the report layout is created or the data schema is specified
        /// </summary>
        /// <returns>true if the report layout has been created or the data schema is defined</returns>
        private bool IsDataSchemaSelected()
        {
            // Either the picker has selected fields, or the designer's report carries its own data
            // source.
            return controlReportSchema.IsSelected() || _designer.GetReport().IsDataSourceDefined;
        }
        /// <summary>
        /// Check the schema is selected to display report
        /// </summary>
        /// <returns>true if the report schema is selected</returns>
        private bool CheckDataSchemaSelection()
        {
            // Shows a warning and moves focus to the schema picker when nothing is selected; used
            // before updating the layout.
            bool selected = IsDataSchemaSelected();
            if (!selected)
            {
                MessageBox.Show(Client.ClientComponents.Reports.Properties.Resources.SelectedFields, 
                    Client.ClientComponents.Reports.Properties.Resources.Warning, 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                controlReportSchema.Focus();
            }
            return selected;
        }
        /// <summary>
        /// Same test as CheckDataSchemaSelection, but shows an error with the schema-changed text
        /// and leaves focus alone; used by Saving.
        /// </summary>
        private bool CheckSavingAllowed()
        {
            bool allowed = true;
            if (!IsDataSchemaSelected())
            {
                string msg = LanneDex.CrossFire.Client.ClientComponents.Reports.Properties.Resources.ReportsSchemaChanged;
                MessageBox.Show(msg, Client.ClientComponents.Reports.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                allowed = false;
            }
            return allowed;
        }
        /// <summary>
        /// Selects new object type
        /// </summary>
        /// <param name="itemDescriptor">Object type</param>
        private void SelectNewObject(LabeledItem itemDescriptor)
        {
            // With null, it clears the picker, the query filter and the sub type list and disables
            // the combo. Otherwise the picker loads the descriptor, _previousType comes from its
            // primary type, and the query filter is narrowed with ID 0, dropping any chosen query.
            // Both paths clear the designer and mark the schema modified, so the next exit from
            // the data tab builds a fresh layout.
            if (itemDescriptor == null)
            {
                this.controlReportSchema.Clear();
                // An empty target type clears the filter and text but leaves the query picker's
                // Value as it was.
                SelectQueryObject("", null, "", 0);
                this.comboBoxSubType.Items.Clear();
                this.comboBoxSubType.Enabled = false;
                _previousType = null;
            }
            else
            {
                DataDescriptor descriptor = itemDescriptor.ItemData as DataDescriptor;
                this.controlReportSchema.SetData(descriptor);

                _previousType = TypeManager.Instance[descriptor.PrimaryObjectType];
                SelectQueryObject(_previousType.FullName, descriptor.DataFetcherTag, descriptor.DataFetcherType, 0);
            }
            controlDesigner.Clear();
            _isSchemaModified = true;
            _isLayoutCreated = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            
            // When loading found restricted fields, the host form is closed with Ignore before the
            // editor is used.
            var parent = Parent as FormTemplate;

            if (_dontDisplay && parent != null)
            {
                parent.DialogResult = DialogResult.Ignore;
                parent.Close();

                return;
            }

            // When the host disables its controls, the viewer is enabled again once the form is
            // shown, so the preview stays usable.
            if (Parent is FormTemplate fParent && fParent.ShouldControlsBeDisabled)
            {
                (fParent).Shown += (sender, e1) => controlViewer.Enabled = true;
            }
        }
        #endregion Helpers

        #region EventHandlers
        private void UserControl_Resize(object sender, EventArgs e)
        {}
        private void LoadData(object sender, EventArgs e)
        {}
        /// <summary>
        /// Called when dataObject is initialized
        /// </summary>
        private void OnSetDataObject()
        {
            // The layout is rebuilt only when a data schema is stored; otherwise only the
            // categories load and _isSchemaModified ends false.
            bool resetLayout = false;
            bool layoutIncomplete = false;

            if (_reportDataObject.XmlEncodedDataSchema != null && _reportDataObject.XmlEncodedDataSchema.Length != 0)
            {
                var svc = new DataQueryService();

                _report = GetSelectedFactory().CreateReportGenerator();
                // The layout is applied before the schema, so the schema is attached to the loaded
                // layout.
                _report.SetXmlEncodedLayout(_reportDataObject.XmlEncodedLayout);

                bool reportCreated = false;
                // If the stored schema cannot be applied, a message is shown and a subreport
                // structure is rebuilt from a descriptor created from the report itself.
                // reportCreated then skips the invalid-field checks.
                try
                {
                    _report.SetXmlEncodedDataSchema(this._reportDataObject.XmlEncodedDataSchema, svc);
                }
                catch
                {
                    string msg = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.InvalidReportDescriptor;
                    MessageBox.Show(msg);
                    reportCreated = true;
                    _report.CreateSubreportStructure(svc.CreateDescriptor(_reportDataObject as IDataFetcherReference));
                }

                _designer.SetReport(_report);

                
                // The picker is filled from the generator's descriptor, so its selection matches
                // what was stored.
                controlReportSchema.SetData(_report.DataDescriptor);
                controlParameters.SetData(_reportDataObject.XmlEncodedParameters);

                if (!reportCreated)
                {
                    string restrictedFields="";
                    // GetInvalidProperties returns the invalid fields, or null, and fills
                    // restrictedFields through ref. Invalid fields trigger a warning and mark the
                    // schema modified so the layout is rebuilt; restricted fields trigger a
                    // warning and close the form on load.
                    string invalidFields = _reportDataObject.GetInvalidProperties(ref restrictedFields);
                    if (invalidFields != null)
                    {
                        string format = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.InvalidFieldsInReport;
                        string strMessage = string.Format(format, invalidFields);
                        MessageBox.Show(
                            strMessage, 
                            Client.ClientComponents.Reports.Properties.Resources.Warning, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning);
                        layoutIncomplete = true;
                    }
                    if (restrictedFields.Length > 0)
                    {
                        string format = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoAccessFieldsInReport;
                        string strMessage = string.Format(format, restrictedFields);
                        System.Windows.Forms.MessageBox.Show(
                            strMessage, 
                            Client.ClientComponents.Reports.Properties.Resources.Warning, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning);
                        _dontDisplay = true;
                    }
                }


                //initialize report options selections
                selectionRptForm.Value = new ObjectKey(typeof(ReportForm), _reportDataObject.ReportFormID);
                // Points the query filter at the stored type and fetcher and selects the stored
                // query ID.
                SelectQueryObject(_reportDataObject.PrimaryObjectType, _reportDataObject.DataFetcherTag, _reportDataObject.DataFetcherType, _reportDataObject.PredefinedQueryID);

                Type primaryObjectType = TypeManager.Instance[_reportDataObject.PrimaryObjectType];
                // Sub types for the stored primary type; the combo and its label are enabled only
                // when there is more than one.
                ICollection<DataDescriptor> subTypes = svc.CreateDescriptors(primaryObjectType);

                labelSubType.Enabled = subTypes.Count>1;
                this.comboBoxSubType.Enabled = subTypes.Count>1;
                comboBoxSubType.Items.Clear();
                // The handler is detached while the list is rebuilt and selected, because
                // selecting an item would run SelectNewObject and clear the loaded designer; it is
                // attached again once a selection is made.
                comboBoxSubType.SelectedIndexChanged -= new System.EventHandler(this.comboBoxSubType_SelectedIndexChanged);
                LabeledItem selectedItem = null;
                foreach (DataDescriptor subType in subTypes)
                {
                    LabeledItem item = new LabeledItem(svc.GetFetcherLabel(subType), subType);
                    // The default descriptor is inserted at index 0, so it comes first whatever
                    // the enumeration order.
                    if (subType.IsDefaultDescriptor())
                    {
                        comboBoxSubType.Items.Insert(0, item);
                    }
                    else
                    {
                        comboBoxSubType.Items.Add(item);
                    }

                    // The item equal to the generator's descriptor becomes the selection; if none
                    // matches, the combo is left with no selection.
                    if (DataFetcherReference.Equals(_report.DataDescriptor, subType))
                    {
                        selectedItem = item;
                    }
                }
                this.comboBoxSubType.SelectedItem = selectedItem;
                comboBoxSubType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubType_SelectedIndexChanged);
                // Stored as an ObjectKey with ID 0, one of the forms GetObjectType and Saving
                // accept.
                selectionObjectType.Value = new LanneDex.CrossFire.Common.Core.ObjectKey(primaryObjectType, 0);
                _previousType = primaryObjectType;
                // The stored wizard is restored under the guard; a missing value falls back to
                // free-form.
                SetSelectedWizardType(_reportDataObject.LayoutWizardType);
                _isLayoutCreated = true;
            }

            //Add the possible report categories to combo
            ICollection<string> categories = _reportDataObject.GetAllCategories();
            foreach (string category in categories)
            {
                comboBoxReportCategory.Items.Add(category);
            }
            // The schema counts as modified only when invalid fields were found, which forces a
            // rebuild on the next tab exit or save.
            _isSchemaModified = layoutIncomplete;
            UpdateControlStates();
        }
        /// <summary>
        /// Selects query according specified criteria
        /// </summary>
        /// <param name="targetType">Target type for query</param>
        /// <param name="dataFetcherTag">Data fetcher tag</param>
        /// <param name="dataFetcherType">Data fetcher type</param>
        private void SelectQueryObject(string targetType, object dataFetcherTag, string dataFetcherType, int queryID)
        {
            // Sets the query picker's value and filter. Example: type A.B, tag T and fetcher F
            // give "Query.QueryTargetType = 'A.B' AND Query.DataFetcherTag = 'T' AND
            // Query.DataFetcherType = 'F'". A missing or non-string tag uses "DataFetcherTag IS
            // NULL" instead, and an empty fetcher type adds no third condition.
            if (String.IsNullOrEmpty(targetType))
            {
                selectionQuery.WhereClause = "";
                selectionQuery.Text = "";
            }
            else
            {
                this.selectionQuery.Value = new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Query), queryID);
                //set list value 
                string whereClause = "";
                if (!String.IsNullOrEmpty(dataFetcherTag as string))
                {
                    whereClause = String.Format(CultureInfo.InvariantCulture, "Query.QueryTargetType = '{0}' AND Query.DataFetcherTag = '{1}'", EscapeQueryValue(targetType), EscapeQueryValue((string)dataFetcherTag));
                }
                else
                {
                    whereClause = String.Format(CultureInfo.InvariantCulture, "Query.QueryTargetType = '{0}' AND Query.DataFetcherTag IS NULL ", EscapeQueryValue(targetType));
                }
                if (!String.IsNullOrEmpty(dataFetcherType))
                {
                    whereClause += String.Format(" AND Query.DataFetcherType = '{0}'", EscapeQueryValue(dataFetcherType));
                }
                selectionQuery.WhereClause = whereClause;
            }
        }
        /// <summary>
        /// Doubles single quotes so the value stays inside its string literal
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            // Example: a'b becomes a''b, so the quote stays inside the SQL-style literal; null
            // passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Updates report after schema was updated
        /// </summary>
        private void UpdateReportSchema()
        {
            // Keeps the existing free-form layout and only checks it against the first picker
            // schema. The schema is pushed into the designer only when the report has no data
            // source of its own. loadingLayout brackets the whole update.
            controlDesigner.loadingLayout = true;

            DataDescriptor schema = controlReportSchema.GetData(0);

            _report.CheckReportLayout(schema);

            if (!_report.IsDataSourceDefined)
            {
                _designer.UpdateDataSchema(schema);
            }
            _isSchemaModified = false;

            //demonstrate from type or/and fetcher
            treeReportTypes.Nodes.Clear();
            // The tree then shows just the single node for this schema's primary type.
            Type newType = TypeManager.Instance[schema.PrimaryObjectType];
            treeReportTypes.Nodes.Add(newType.Name);
            if (!_dictTypes.ContainsKey(newType))
            {
                _dictTypes.Add(newType, "");
            }

            controlDesigner.loadingLayout = false;

            // Writes the current wizard type back to the report object.
            _reportDataObject.LayoutWizardType = GetSelectedWizardType();
        }

        /// <summary>
        /// Creates new report layout
        /// </summary>
        private void OnCreateReportLayout()
        {
            // Builds a new generator and lets the selected wizard create a layout. The designer
            // gets it only if the wizard reports success, and only the first schema is used
            // because the loop always breaks after one pass.
            controlDesigner.loadingLayout = true;
            _report = GetSelectedFactory().CreateReportGenerator();
            ICollection<DataDescriptor> schemas = controlReportSchema.GetData();
            foreach (DataDescriptor schema in schemas)
            {
                if (GetSelectedReportWizard().CreateReportLayout(_report, schema))
                {
                    _designer.SetReport(_report);
                    _isSchemaModified = false;
                    UpdateControlStates();
                }
                break;
            }

            //demonstrate from type or/and fetcher
            treeReportTypes.Nodes.Clear();
            // Unlike layout creation, the tree lists every schema in the picker.
            foreach (DataDescriptor schema in schemas)
            {
                Type newType = TypeManager.Instance[schema.PrimaryObjectType];
                treeReportTypes.Nodes.Add(newType.Name);
                if (!_dictTypes.ContainsKey(newType))
                {
                    _dictTypes.Add(newType, "");
                }
            }

            controlDesigner.loadingLayout = false;
            // Set from the current selection, so an empty picker leaves the layout counted as not
            // created.
            _isLayoutCreated = IsDataSchemaSelected();
        }

        /// <summary>
        /// The layout is recreated when none exists or the stored wizard is not free-form; it is
        /// updated in place only for an existing free-form layout, which keeps the user's designer
        /// edits. Example: free-form and created leads to UpdateReportSchema; tabular leads to
        /// OnCreateReportLayout, which discards manual edits.
        /// </summary>
        private void CreateLayout()
        {
            if(!IsLayoutCreated() || !IsFreeFormWizard(_reportDataObject.LayoutWizardType))
                OnCreateReportLayout();
            else
                UpdateReportSchema();            
        }
        #endregion EventHandlers
        #region Form Components

        private void tabReportEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pending UI messages run first. Then, if the data tab was just left and an update is
            // needed, the layout is built before the new tab shows.
            Application.DoEvents();
            if (_CurrentPageTab.Equals(this.pageReportData) && IsLayoutUpdateRequired())
            {
                CreateLayout();
            }
            // The preview runs on a copy rebuilt from the designer's layout and schema XML, so
            // running the report leaves the designer's generator unchanged.
            if (tabReportEditor.SelectedTab.Equals(pageViewer))
            {
                try
                {
                    _viewer.ClearViewer();

                    if (IsDataSchemaSelected())
                    {
                        this.Update();
                        Application.UseWaitCursor = true;
                        Cursor.Current = Cursors.WaitCursor;

                        IReportGenerator report = _designer.GetReport();
                        IDataQueryService dataFetcher = new DataQueryService();
                        IReportGenerator clone = GetSelectedFactory().CreateReportGenerator();
                        clone.SetXmlEncodedLayout(report.GetXmlEncodedLayout());
                        clone.SetXmlEncodedDataSchema(report.GetXmlEncodedDataSchema(dataFetcher), dataFetcher);
                        if (!clone.IsDataSourceDefined)
                        {
                            // Without its own data source, the copy gets sample data from
                            // FetchSampleData, using the current culture.
                            DataSource dataSource = dataFetcher.FetchSampleData(clone.DataDescriptor, CultureInfo.CurrentCulture, 10);
                            clone.SetDataSource(dataSource);
                        }
                        IReportForm form = GetSelectedForm();
                        if (form != null)
                        {
                            // The report form is rebuilt with the factory named by the form and
                            // merged into the copy; the form is disposed afterwards.
                            IReportGenerator formReport = _reportFactoryEngine.GetReportFactory(form.ReportFactoryType).CreateReportGenerator();
                            formReport.SetXmlEncodedLayout(form.XmlEncodedLayout);

                            clone.MergeReportForm(formReport);
                            form.Dispose();
                        }

                        //transfer the report name, to be able to export the report to excel with the proper name
                        if (Parent != null && Parent.Controls["nameTextBox"] != null)
                        {
                            // Copies the host's name box onto the report, or "???" when it is
                            // empty, so exports carry a name.
                            this._reportDataObject.Name = (string.IsNullOrEmpty(Parent.Controls["nameTextBox"].Text)) ? "???" : Parent.Controls["nameTextBox"].Text;
                        }

                        // Executes the report with the parameter(s) that were specified in the add/edit report page
                        clone.Run(_reportDataObject.Parameters as ICollection<IParameter>);

                        Cursor.Current = Cursors.WaitCursor;

                        _viewer.ViewResult(clone);
                    }
                }
                catch (Exception runException)
                {
                    UserReportSettings.ShowError(Client.ClientComponents.Reports.Properties.Resources.ReportErrRunning, runException);
                }
                finally
                {
                    // The wait cursor is turned off in the finally block, so it is reset even when
                    // running fails.
                    this.Update();
                    Application.UseWaitCursor = false;
                }
            }
            // Recorded last, so the next change sees this tab as the one being left.
            _CurrentPageTab = tabReportEditor.SelectedTab;
        }

        /// <summary>
        /// Data schema picker was changed
        /// </summary>
        private void controlReportSchema_SchemaChanged(object sender, EventArgs e)
        {
            // Only flags the change; the layout is rebuilt later, on leaving the data tab or
            // saving.
            _isSchemaModified = true;
            UpdateControlStates();
        }

        private void buttonResetSchema_Click(object sender, EventArgs e)
        {
            // Reloads the picker from the generator's descriptor, which discards any unapplied
            // picker changes.
            controlReportSchema.SetData(_report.DataDescriptor);
            _isSchemaModified = false;
            UpdateControlStates();
        }

        private void buttonUpdateLayout_Click(object sender, EventArgs e)
        {
            if (CheckDataSchemaSelection())
            {
                // Only the first schema is compared. It counts as changed when its GUID differs
                // from the layout's or its main table is unselected, and as structurally different
                // when the current descriptor fails to validate it. The user is asked to confirm
                // only in those two cases.
                DataDescriptor newSchema = controlReportSchema.GetData(0);
                
                // The layout is structurally different
                bool warn = false;
                // The data provider has changed
                bool changed = false;
                if (!newSchema.DescriptorGuid.Equals(_report.LayoutIdentification.DescriptorGuid)
                    || !newSchema.GetMainTable().IsSelected)
                {
                    changed = true;
                }
                else if (!_report.DataDescriptor.Validate(newSchema))
                {
                    warn = true;
                }
                // Confirm only if the data provider has changed or the layout is structurally different
                if ((!warn && !changed) ||
                    DialogResult.Yes == MessageBox.Show(
                    Client.ClientComponents.Reports.Properties.Resources.Updating,
                    Client.ClientComponents.Reports.Properties.Resources.Confirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                {
                    _designer.UpdateDataSchema(newSchema);
                    _isSchemaModified = false;
                    UpdateControlStates();

                    // After confirmation, the designer takes the new schema and the selected
                    // wizard then rebuilds the whole layout.
                    OnCreateReportLayout();
                }
            }
        }

        private void selectionRptForm_AcceptHandler(object sender, System.EventArgs e)
        {
        }
        private void selectionQuery_AcceptHandler(object sender, System.EventArgs e)
        {
            // Only acts when no object type is chosen yet, deriving the type and sub type from the
            // chosen query.
            if (GetObjectType() == null)
            {
                ObjectKey queryKey = this.selectionQuery.Value as ObjectKey;
                IQuery query = ClientServerConnection.Instance.FindObject(queryKey) as IQuery;
                if (query != null)
                {
                    DataFetcherReference reference = new DataFetcherReference(query.QueryTargetType, query.DataFetcherType, query.DataFetcherTag);
                    this.selectionObjectType.Value = query.QueryTargetTypeObject;
                    // This rebuilds the sub types and selects index 0, which runs SelectNewObject
                    // and resets the query to ID 0; that is why the key is restored at the end.
                    selectionObjectType_AcceptHandler(sender, e);

                    foreach (LabeledItem item in comboBoxSubType.Items)
                    {
                        if (DataFetcherReference.Equals(reference, item.ItemData as DataDescriptor))
                        {
                            // Selecting the matching sub type runs SelectNewObject again through
                            // the combo handler.
                            this.comboBoxSubType.SelectedItem = item;
                            break;
                        }
                    }

                    //set the selected query after clearing the type 
                    selectionQuery.Value = queryKey;
                }
            }
        }

        /// <summary>
        /// Called when report designer was changed
        /// </summary>
        private void controlDesigner_ReportsDesignerChanged(object sender, EventArgs e)
        {
            // A manual designer edit switches to the free-form wizard, so later saves update the
            // schema instead of regenerating over the edits.
            SetSelectedWizardType(_FREE_FORM_WIZRD_TYPE);
            _reportDataObject.LayoutWizardType  = _FREE_FORM_WIZRD_TYPE;
        }

        private void selectionObjectType_AcceptHandler(object sender, System.EventArgs e)
        {
            // Nothing happens when the type is unchanged. A different type, once a layout exists,
            // needs confirmation, and cancelling restores _previousType in the picker.
            Type objectType = GetObjectType();
            if (objectType != null)
            {
                ObjectKey descriptor = new ObjectKey(objectType, 0);
                if (!descriptor.ClassType.Equals(_previousType))
                {
                    if (IsLayoutCreated() && DialogResult.OK != MessageBox.Show(Client.ClientComponents.Reports.Properties.Resources.ReportEditConfirmRecreateLayout,
                        Client.ClientComponents.Reports.Properties.Resources.Confirm,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question))
                    {
                        selectionObjectType.Value = new ObjectKey(_previousType, 0);
                        return;
                    }

                    IDataFetcher fetcher = new DataQueryService();
                    ICollection<DataDescriptor> subTypes = fetcher.CreateDescriptors(descriptor.ClassType);

                    labelSubType.Enabled = subTypes.Count > 1;
                    this.comboBoxSubType.Enabled = subTypes.Count > 1;
                    comboBoxSubType.Items.Clear();
                    foreach (DataDescriptor subType in subTypes)
                    {
                        LabeledItem item = new LabeledItem(fetcher.GetFetcherLabel(subType), subType);
                        if (subType.IsDefaultDescriptor())
                        {
                            comboBoxSubType.Items.Insert(0, item);
                        }
                        else
                        {
                            comboBoxSubType.Items.Add(item);
                        }

                    }
                    // Selecting index 0 fires the sub type handler, which loads the picker, sets
                    // _previousType and clears the designer.
                    comboBoxSubType.SelectedIndex = 0;
                }
            }
            else
            {
                // No type resolved from the picker, so all type-dependent state is cleared.
                SelectNewObject(null);
            }
        }

        private void comboBoxWizard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_settingWizardIndex)
            {
                // Confirmation is asked only when the layout is current, the index really changed
                // and the new wizard is not free-form. Cancelling reverts under the guard; OK
                // marks the schema modified so the layout is rebuilt.
                if (!IsLayoutUpdateRequired() &&
                    _selectedWizard != comboBoxWizard.SelectedIndex &&
                    !IsFreeFormWizard(GetSelectedWizardType()))
                {
                    if (DialogResult.OK != MessageBox.Show(Client.ClientComponents.Reports.Properties.Resources.ReportEditConfirmRecreateLayout,
                        Client.ClientComponents.Reports.Properties.Resources.Confirm,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question))
                    {
                        _settingWizardIndex = true;
                        comboBoxWizard.SelectedIndex = _selectedWizard;
                        _settingWizardIndex = false;
                    }
                    else
                    {
                        _isSchemaModified = true;
                    }
                }
                // Written in both branches; after a revert it stores the wizard that was restored.
                _reportDataObject.LayoutWizardType = GetSelectedWizardType();

            }
            // Updated even during guarded changes, so it always tracks the index actually shown.
            _selectedWizard = comboBoxWizard.SelectedIndex;
        }
        /// <summary>
        /// Called when data fetcher was changed
        /// </summary>
        private void comboBoxSubType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every sub type change made while the handler is attached goes through
            // SelectNewObject, which clears the designer.
            SelectNewObject(this.comboBoxSubType.SelectedItem as LabeledItem);  
        }

        private bool selectionQuery_SelectionPressedHandler()
        {
            // Clears the required-query error set by Saving when the user opens the query
            // selection.
            ReportErrorProvider.SetError(selectionQuery, string.Empty);
            return true;
        }

        #endregion Form Components

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                var parent = Parent as FormTemplate;
                if (parent != null && parent.ShouldControlsBeDisabled)
                {
                    (parent).Shown -= (sender, e1) => { };
                }

                components.Dispose();
            }
            // The assigned report object is disposed with this control, so the caller must not use
            // it afterwards.
            if (disposing && _reportDataObject != null)
            {
                _reportDataObject.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEditControl));
            this.ReportHelpProvider = new System.Windows.Forms.HelpProvider();
            this.labelClassType = new System.Windows.Forms.Label();
            this.pageViewer = new System.Windows.Forms.TabPage();
            this.controlViewer = new LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsViewerControl();
            this.pageDesigner = new System.Windows.Forms.TabPage();
            this.controlDesigner = new LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsDesignerControl();
            this.pageQuery = new System.Windows.Forms.TabPage();
            this.groupBoxQuery = new System.Windows.Forms.GroupBox();
            this.checkBoxCustomQuery = new System.Windows.Forms.CheckBox();
            this.controlDefQuery = new LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl();
            this.pageParameters = new System.Windows.Forms.TabPage();
            this.labelDays = new System.Windows.Forms.Label();
            this.ReportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkBoxAllowDeleteResults = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.labelReportCategory = new System.Windows.Forms.Label();
            this.comboBoxReportCategory = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.treeReportTypes = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TreeView();
            this.controlParameters = new LanneDex.CrossFire.Client.ClientComponents.Reports.ReportParametersControl();
            this.pageReportData = new System.Windows.Forms.TabPage();
            this.groupBoxFeatures = new System.Windows.Forms.GroupBox();
            this.checkBoxPromptQuery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.selectionQuery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelWizard = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxWizard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.selectionRptForm = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelReportForm = new System.Windows.Forms.Label();
            this.groupBoxDataSchema = new System.Windows.Forms.GroupBox();
            this.comboBoxSubType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelSubType = new System.Windows.Forms.Label();
            this.controlReportSchema = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataSchemaPickerControl();
            this.ReportErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelFieldSelector = new System.Windows.Forms.Label();
            this.labelClassSelector = new System.Windows.Forms.Label();
            this.selectionObjectType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.tabReportEditor = new System.Windows.Forms.TabControl();
            this.selectionReportForm = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.ReportToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pageViewer.SuspendLayout();
            this.pageDesigner.SuspendLayout();
            this.pageQuery.SuspendLayout();
            this.groupBoxQuery.SuspendLayout();
            this.pageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.pageReportData.SuspendLayout();
            this.groupBoxFeatures.SuspendLayout();
            this.groupBoxDataSchema.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportErrorProvider)).BeginInit();
            this.tabReportEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelClassType
            // 
            resources.ApplyResources(this.labelClassType, "labelClassType");
            this.labelClassType.Name = "labelClassType";
            this.ReportHelpProvider.SetShowHelp(this.labelClassType, ((bool)(resources.GetObject("labelClassType.ShowHelp"))));
            // 
            // pageViewer
            // 
            this.pageViewer.Controls.Add(this.controlViewer);
            resources.ApplyResources(this.pageViewer, "pageViewer");
            this.pageViewer.Name = "pageViewer";
            this.ReportHelpProvider.SetShowHelp(this.pageViewer, ((bool)(resources.GetObject("pageViewer.ShowHelp"))));
            this.pageViewer.UseVisualStyleBackColor = true;
            // 
            // controlViewer
            // 
            resources.ApplyResources(this.controlViewer, "controlViewer");
            this.controlViewer.Name = "controlViewer";
            this.ReportHelpProvider.SetShowHelp(this.controlViewer, ((bool)(resources.GetObject("controlViewer.ShowHelp"))));
            // 
            // pageDesigner
            // 
            this.pageDesigner.Controls.Add(this.controlDesigner);
            resources.ApplyResources(this.pageDesigner, "pageDesigner");
            this.pageDesigner.Name = "pageDesigner";
            this.ReportHelpProvider.SetShowHelp(this.pageDesigner, ((bool)(resources.GetObject("pageDesigner.ShowHelp"))));
            this.pageDesigner.UseVisualStyleBackColor = true;
            // 
            // controlDesigner
            // 
            this.controlDesigner.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.controlDesigner, "controlDesigner");
            this.controlDesigner.loadingLayout = false;
            this.controlDesigner.Name = "controlDesigner";
            this.ReportHelpProvider.SetShowHelp(this.controlDesigner, ((bool)(resources.GetObject("controlDesigner.ShowHelp"))));
            this.controlDesigner.ReportsDesignerChanged += new System.EventHandler<System.EventArgs>(this.controlDesigner_ReportsDesignerChanged);
            // 
            // pageQuery
            // 
            this.pageQuery.Controls.Add(this.groupBoxQuery);
            resources.ApplyResources(this.pageQuery, "pageQuery");
            this.pageQuery.Name = "pageQuery";
            this.ReportHelpProvider.SetShowHelp(this.pageQuery, ((bool)(resources.GetObject("pageQuery.ShowHelp"))));
            this.pageQuery.UseVisualStyleBackColor = true;
            // 
            // groupBoxQuery
            // 
            this.groupBoxQuery.Controls.Add(this.checkBoxCustomQuery);
            this.groupBoxQuery.Controls.Add(this.controlDefQuery);
            resources.ApplyResources(this.groupBoxQuery, "groupBoxQuery");
            this.groupBoxQuery.Name = "groupBoxQuery";
            this.ReportHelpProvider.SetShowHelp(this.groupBoxQuery, ((bool)(resources.GetObject("groupBoxQuery.ShowHelp"))));
            this.groupBoxQuery.TabStop = false;
            // 
            // checkBoxCustomQuery
            // 
            resources.ApplyResources(this.checkBoxCustomQuery, "checkBoxCustomQuery");
            this.checkBoxCustomQuery.Name = "checkBoxCustomQuery";
            this.ReportHelpProvider.SetShowHelp(this.checkBoxCustomQuery, ((bool)(resources.GetObject("checkBoxCustomQuery.ShowHelp"))));
            this.checkBoxCustomQuery.UseVisualStyleBackColor = true;
            // 
            // controlDefQuery
            // 
            resources.ApplyResources(this.controlDefQuery, "controlDefQuery");
            this.controlDefQuery.BackColor = System.Drawing.Color.Transparent;
            this.controlDefQuery.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.controlDefQuery.Mode = LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl.EditingMode.PersistentQuery;
            this.controlDefQuery.Name = "controlDefQuery";
            this.ReportHelpProvider.SetShowHelp(this.controlDefQuery, ((bool)(resources.GetObject("controlDefQuery.ShowHelp"))));
            // 
            // pageParameters
            // 
            this.pageParameters.Controls.Add(this.labelDays);
            this.pageParameters.Controls.Add(this.checkBoxAllowDeleteResults);
            this.pageParameters.Controls.Add(this.numericUpDown1);
            this.pageParameters.Controls.Add(this.label1);
            this.pageParameters.Controls.Add(this.labelReportCategory);
            this.pageParameters.Controls.Add(this.comboBoxReportCategory);
            this.pageParameters.Controls.Add(this.treeReportTypes);
            this.pageParameters.Controls.Add(this.controlParameters);
            resources.ApplyResources(this.pageParameters, "pageParameters");
            this.pageParameters.Name = "pageParameters";
            this.ReportHelpProvider.SetShowHelp(this.pageParameters, ((bool)(resources.GetObject("pageParameters.ShowHelp"))));
            this.pageParameters.UseVisualStyleBackColor = true;
            // 
            // labelDays
            // 
            resources.ApplyResources(this.labelDays, "labelDays");
            this.labelDays.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.ReportBindingSource, "AllowAutoDeleteResults", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.labelDays.Name = "labelDays";
            this.ReportHelpProvider.SetShowHelp(this.labelDays, ((bool)(resources.GetObject("labelDays.ShowHelp"))));
            // 
            // ReportBindingSource
            // 
            this.ReportBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.ObjectDefinitions.IReport);
            // 
            // checkBoxAllowDeleteResults
            // 
            resources.ApplyResources(this.checkBoxAllowDeleteResults, "checkBoxAllowDeleteResults");
            this.checkBoxAllowDeleteResults.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ReportBindingSource, "AllowAutoDeleteResults", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAllowDeleteResults.Name = "checkBoxAllowDeleteResults";
            this.ReportHelpProvider.SetShowHelp(this.checkBoxAllowDeleteResults, ((bool)(resources.GetObject("checkBoxAllowDeleteResults.ShowHelp"))));
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ReportBindingSource, "KeepResultTimeSpan", true));
            this.numericUpDown1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.ReportBindingSource, "AllowAutoDeleteResults", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Name = "numericUpDown1";
            this.ReportHelpProvider.SetShowHelp(this.numericUpDown1, ((bool)(resources.GetObject("numericUpDown1.ShowHelp"))));
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.ReportHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // labelReportCategory
            // 
            resources.ApplyResources(this.labelReportCategory, "labelReportCategory");
            this.labelReportCategory.Name = "labelReportCategory";
            this.ReportHelpProvider.SetShowHelp(this.labelReportCategory, ((bool)(resources.GetObject("labelReportCategory.ShowHelp"))));
            // 
            // comboBoxReportCategory
            // 
            this.comboBoxReportCategory.AutoSetDropDownWidth = true;
            this.comboBoxReportCategory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReportBindingSource, "ReportCategory", true));
            this.comboBoxReportCategory.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxReportCategory, "comboBoxReportCategory");
            this.comboBoxReportCategory.Name = "comboBoxReportCategory";
            this.ReportHelpProvider.SetShowHelp(this.comboBoxReportCategory, ((bool)(resources.GetObject("comboBoxReportCategory.ShowHelp"))));
            // 
            // treeReportTypes
            // 
            resources.ApplyResources(this.treeReportTypes, "treeReportTypes");
            this.treeReportTypes.BackColor = System.Drawing.SystemColors.Control;
            this.treeReportTypes.HideSelection = false;
            this.treeReportTypes.Name = "treeReportTypes";
            this.treeReportTypes.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeReportTypes.Nodes")))});
            this.ReportHelpProvider.SetShowHelp(this.treeReportTypes, ((bool)(resources.GetObject("treeReportTypes.ShowHelp"))));
            // 
            // controlParameters
            // 
            this.controlParameters.DesignModeEnabled = true;
            resources.ApplyResources(this.controlParameters, "controlParameters");
            this.controlParameters.Name = "controlParameters";
            this.ReportHelpProvider.SetShowHelp(this.controlParameters, ((bool)(resources.GetObject("controlParameters.ShowHelp"))));
            // 
            // pageReportData
            // 
            this.pageReportData.Controls.Add(this.groupBoxFeatures);
            this.pageReportData.Controls.Add(this.groupBoxDataSchema);
            resources.ApplyResources(this.pageReportData, "pageReportData");
            this.pageReportData.Name = "pageReportData";
            this.ReportHelpProvider.SetShowHelp(this.pageReportData, ((bool)(resources.GetObject("pageReportData.ShowHelp"))));
            this.pageReportData.UseVisualStyleBackColor = true;
            // 
            // groupBoxFeatures
            // 
            resources.ApplyResources(this.groupBoxFeatures, "groupBoxFeatures");
            this.groupBoxFeatures.Controls.Add(this.checkBoxPromptQuery);
            this.groupBoxFeatures.Controls.Add(this.selectionQuery);
            this.groupBoxFeatures.Controls.Add(this.labelWizard);
            this.groupBoxFeatures.Controls.Add(this.label2);
            this.groupBoxFeatures.Controls.Add(this.comboBoxWizard);
            this.groupBoxFeatures.Controls.Add(this.selectionRptForm);
            this.groupBoxFeatures.Controls.Add(this.labelReportForm);
            this.groupBoxFeatures.Name = "groupBoxFeatures";
            this.ReportHelpProvider.SetShowHelp(this.groupBoxFeatures, ((bool)(resources.GetObject("groupBoxFeatures.ShowHelp"))));
            this.groupBoxFeatures.TabStop = false;
            // 
            // checkBoxPromptQuery
            // 
            resources.ApplyResources(this.checkBoxPromptQuery, "checkBoxPromptQuery");
            this.checkBoxPromptQuery.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ReportBindingSource, "PromptForQuery", true));
            this.checkBoxPromptQuery.Name = "checkBoxPromptQuery";
            this.checkBoxPromptQuery.UseVisualStyleBackColor = true;
            // 
            // selectionQuery
            // 
            resources.ApplyResources(this.selectionQuery, "selectionQuery");
            this.selectionQuery.ClientComp = null;
            this.selectionQuery.EnableContextMenus = true;
            this.selectionQuery.EnableNewButton = true;
            this.selectionQuery.GlobalOnlyOverride = false;
            this.selectionQuery.GroupWhereClause = null;
            this.selectionQuery.Name = "selectionQuery";
            this.selectionQuery.ReadOnly = false;
            this.selectionQuery.SelectionColumns = null;
            this.ReportHelpProvider.SetShowHelp(this.selectionQuery, ((bool)(resources.GetObject("selectionQuery.ShowHelp"))));
            this.selectionQuery.ValidPropertyList = new string[0];
            this.selectionQuery.AcceptHandler += new System.EventHandler(this.selectionQuery_AcceptHandler);
            // 
            // labelWizard
            // 
            resources.ApplyResources(this.labelWizard, "labelWizard");
            this.labelWizard.Name = "labelWizard";
            this.ReportHelpProvider.SetShowHelp(this.labelWizard, ((bool)(resources.GetObject("labelWizard.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.ReportHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // comboBoxWizard
            // 
            resources.ApplyResources(this.comboBoxWizard, "comboBoxWizard");
            this.comboBoxWizard.AutoSetDropDownWidth = true;
            this.comboBoxWizard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWizard.FormattingEnabled = true;
            this.comboBoxWizard.Name = "comboBoxWizard";
            this.ReportHelpProvider.SetShowHelp(this.comboBoxWizard, ((bool)(resources.GetObject("comboBoxWizard.ShowHelp"))));
            this.comboBoxWizard.SelectedIndexChanged += new System.EventHandler(this.comboBoxWizard_SelectedIndexChanged);
            // 
            // selectionRptForm
            // 
            resources.ApplyResources(this.selectionRptForm, "selectionRptForm");
            this.selectionRptForm.ClientComp = null;
            this.selectionRptForm.GlobalOnlyOverride = false;
            this.selectionRptForm.GroupWhereClause = null;
            this.selectionRptForm.Name = "selectionRptForm";
            this.selectionRptForm.ReadOnly = false;
            this.selectionRptForm.SelectionColumns = null;
            this.ReportHelpProvider.SetShowHelp(this.selectionRptForm, ((bool)(resources.GetObject("selectionRptForm.ShowHelp"))));
            this.selectionRptForm.ValidPropertyList = new string[0];
            this.selectionRptForm.AcceptHandler += new System.EventHandler(this.selectionRptForm_AcceptHandler);
            // 
            // labelReportForm
            // 
            resources.ApplyResources(this.labelReportForm, "labelReportForm");
            this.labelReportForm.Name = "labelReportForm";
            this.ReportHelpProvider.SetShowHelp(this.labelReportForm, ((bool)(resources.GetObject("labelReportForm.ShowHelp"))));
            // 
            // groupBoxDataSchema
            // 
            resources.ApplyResources(this.groupBoxDataSchema, "groupBoxDataSchema");
            this.groupBoxDataSchema.Controls.Add(this.comboBoxSubType);
            this.groupBoxDataSchema.Controls.Add(this.labelSubType);
            this.groupBoxDataSchema.Controls.Add(this.controlReportSchema);
            this.groupBoxDataSchema.Controls.Add(this.labelFieldSelector);
            this.groupBoxDataSchema.Controls.Add(this.labelClassSelector);
            this.groupBoxDataSchema.Controls.Add(this.selectionObjectType);
            this.groupBoxDataSchema.Controls.Add(this.labelClassType);
            this.groupBoxDataSchema.Name = "groupBoxDataSchema";
            this.ReportHelpProvider.SetShowHelp(this.groupBoxDataSchema, ((bool)(resources.GetObject("groupBoxDataSchema.ShowHelp"))));
            this.groupBoxDataSchema.TabStop = false;
            // 
            // comboBoxSubType
            // 
            resources.ApplyResources(this.comboBoxSubType, "comboBoxSubType");
            this.comboBoxSubType.AutoSetDropDownWidth = true;
            this.comboBoxSubType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubType.FormattingEnabled = true;
            this.comboBoxSubType.Name = "comboBoxSubType";
            this.ReportHelpProvider.SetShowHelp(this.comboBoxSubType, ((bool)(resources.GetObject("comboBoxSubType.ShowHelp"))));
            this.comboBoxSubType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubType_SelectedIndexChanged);
            // 
            // labelSubType
            // 
            resources.ApplyResources(this.labelSubType, "labelSubType");
            this.labelSubType.Name = "labelSubType";
            this.ReportHelpProvider.SetShowHelp(this.labelSubType, ((bool)(resources.GetObject("labelSubType.ShowHelp"))));
            // 
            // controlReportSchema
            // 
            this.controlReportSchema.AccessLevel = LanneDex.CrossFire.Common.DataServiceLayer.ChildCollectionAccess.Reportable;
            resources.ApplyResources(this.controlReportSchema, "controlReportSchema");
            this.controlReportSchema.BrowsableTypes = ((System.Collections.Generic.ICollection<System.Type>)(resources.GetObject("controlReportSchema.BrowsableTypes")));
            this.controlReportSchema.DataFetcherType = "LanneDex.CrossFire.Common.Objects.DataQueryService";
            this.controlReportSchema.DataObject = null;
            this.controlReportSchema.DisableTypeSelection = true;
            this.controlReportSchema.FormErrorProvider = this.ReportErrorProvider;
            this.controlReportSchema.FormHelpProvider = null;
            this.controlReportSchema.FormToolTip = null;
            this.controlReportSchema.Name = "controlReportSchema";
            this.ReportHelpProvider.SetShowHelp(this.controlReportSchema, ((bool)(resources.GetObject("controlReportSchema.ShowHelp"))));
            this.controlReportSchema.ShowLinked = false;
            this.controlReportSchema.ShowObjectKey = false;
            // 
            // ReportErrorProvider
            // 
            this.ReportErrorProvider.ContainerControl = this;
            // 
            // labelFieldSelector
            // 
            resources.ApplyResources(this.labelFieldSelector, "labelFieldSelector");
            this.labelFieldSelector.Name = "labelFieldSelector";
            this.ReportHelpProvider.SetShowHelp(this.labelFieldSelector, ((bool)(resources.GetObject("labelFieldSelector.ShowHelp"))));
            // 
            // labelClassSelector
            // 
            resources.ApplyResources(this.labelClassSelector, "labelClassSelector");
            this.labelClassSelector.Name = "labelClassSelector";
            this.ReportHelpProvider.SetShowHelp(this.labelClassSelector, ((bool)(resources.GetObject("labelClassSelector.ShowHelp"))));
            // 
            // selectionObjectType
            // 
            resources.ApplyResources(this.selectionObjectType, "selectionObjectType");
            this.selectionObjectType.ClientComp = null;
            this.selectionObjectType.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ObjectTypeSelection;
            this.selectionObjectType.DontDisplayReadOnlyProperties = true;
            this.selectionObjectType.GlobalOnlyOverride = false;
            this.selectionObjectType.GroupWhereClause = null;
            this.selectionObjectType.Name = "selectionObjectType";
            this.selectionObjectType.ReadOnly = false;
            this.selectionObjectType.SelectionColumns = null;
            this.ReportHelpProvider.SetShowHelp(this.selectionObjectType, ((bool)(resources.GetObject("selectionObjectType.ShowHelp"))));
            this.selectionObjectType.ValidPropertyList = new string[0];
            this.selectionObjectType.AcceptHandler += new System.EventHandler(this.selectionObjectType_AcceptHandler);
            // 
            // tabReportEditor
            // 
            this.tabReportEditor.Controls.Add(this.pageReportData);
            this.tabReportEditor.Controls.Add(this.pageParameters);
            this.tabReportEditor.Controls.Add(this.pageQuery);
            this.tabReportEditor.Controls.Add(this.pageDesigner);
            this.tabReportEditor.Controls.Add(this.pageViewer);
            resources.ApplyResources(this.tabReportEditor, "tabReportEditor");
            this.tabReportEditor.Name = "tabReportEditor";
            this.tabReportEditor.SelectedIndex = 0;
            this.ReportHelpProvider.SetShowHelp(this.tabReportEditor, ((bool)(resources.GetObject("tabReportEditor.ShowHelp"))));
            this.tabReportEditor.SelectedIndexChanged += new System.EventHandler(this.tabReportEditor_SelectedIndexChanged);
            // 
            // selectionReportForm
            // 
            this.selectionReportForm.ClientComp = null;
            this.selectionReportForm.GlobalOnlyOverride = false;
            this.selectionReportForm.GroupWhereClause = null;
            resources.ApplyResources(this.selectionReportForm, "selectionReportForm");
            this.selectionReportForm.Name = "selectionReportForm";
            this.selectionReportForm.ReadOnly = false;
            this.selectionReportForm.SelectionColumns = null;
            this.ReportHelpProvider.SetShowHelp(this.selectionReportForm, ((bool)(resources.GetObject("selectionReportForm.ShowHelp"))));
            this.selectionReportForm.ValidPropertyList = new string[0];
            // 
            // ReportEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabReportEditor);
            this.MinimumSize = new System.Drawing.Size(620, 465);
            this.Name = "ReportEditControl";
            this.ReportHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pageViewer.ResumeLayout(false);
            this.pageDesigner.ResumeLayout(false);
            this.pageQuery.ResumeLayout(false);
            this.groupBoxQuery.ResumeLayout(false);
            this.groupBoxQuery.PerformLayout();
            this.pageParameters.ResumeLayout(false);
            this.pageParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.pageReportData.ResumeLayout(false);
            this.groupBoxFeatures.ResumeLayout(false);
            this.groupBoxFeatures.PerformLayout();
            this.groupBoxDataSchema.ResumeLayout(false);
            this.groupBoxDataSchema.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportErrorProvider)).EndInit();
            this.tabReportEditor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider ReportHelpProvider;
        private System.Windows.Forms.ToolTip ReportToolTip;
        private System.Windows.Forms.ErrorProvider ReportErrorProvider;
        /// <summary>
        /// The designer sets the IReport type as DataSource so the bindings resolve before an
        /// object is assigned; the DataObject setter replaces it with the instance.
        /// </summary>
        private System.Windows.Forms.BindingSource ReportBindingSource;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionReportForm;
        private System.Windows.Forms.TabControl tabReportEditor;
        private System.Windows.Forms.TabPage pageReportData;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionRptForm;
        private System.Windows.Forms.Label labelWizard;
        /// <summary>
        /// Items are LabeledItems holding wizard instances.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxWizard;
        private System.Windows.Forms.Label labelReportForm;
        private System.Windows.Forms.TabPage pageParameters;
        private System.Windows.Forms.Label labelReportCategory;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxReportCategory;
        private LanneDex.CrossFire.Client.ClientComponents.Reports.ReportParametersControl controlParameters;
        private System.Windows.Forms.TabPage pageQuery;
        private System.Windows.Forms.TabPage pageDesigner;
        private LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsDesignerControl controlDesigner;
        private System.Windows.Forms.TabPage pageViewer;
        private LanneDex.CrossFire.Client.ClientComponents.Reports.ActiveReportsViewerControl controlViewer;
        private System.Windows.Forms.GroupBox groupBoxFeatures;
        private System.Windows.Forms.GroupBox groupBoxDataSchema;
        private System.Windows.Forms.Label labelFieldSelector;
        private System.Windows.Forms.Label labelClassSelector;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionObjectType;
        private System.Windows.Forms.Label labelClassType;
        private System.Windows.Forms.Label label1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TreeView treeReportTypes;
        private System.Windows.Forms.GroupBox groupBoxQuery;
        private LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl controlDefQuery;
        private System.Windows.Forms.CheckBox checkBoxCustomQuery;
        /// <summary>
        /// Its first descriptor (GetData(0)) drives schema updates, and the full list drives layout
        /// creation.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataSchemaPickerControl controlReportSchema;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.CheckBox checkBoxAllowDeleteResults;
        /// <summary>
        /// Bound to KeepResultTimeSpan and enabled through the AllowAutoDeleteResults binding.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        /// <summary>
        /// Items are LabeledItems holding DataDescriptors, with the default descriptor first.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSubType;
        private System.Windows.Forms.Label labelSubType;
        /// <summary>
        /// Bound to the report's PromptForQuery property.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxPromptQuery;
        #endregion Component Designer generated code

    }
}
