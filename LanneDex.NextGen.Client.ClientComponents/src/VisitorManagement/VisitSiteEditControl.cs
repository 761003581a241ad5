/*
 * Edits a visit site object through the designer's binding source. The DataObject setter stores
 * the object as visitSite, selects the general tab for non-template objects, binds the object,
 * fills the partition name into the partition radio button, and enables the custom host list only
 * in custom hosting mode. Two property pickers filter personnel and visit UDF columns by UDF
 * partition and responsible application server. The Load handler records the visit UDF list so
 * that Saving can warn when it has changed. DataObject must be set before Load and before either
 * filter runs, since all of them read visitSite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public partial class VisitSiteEditControl : UserControl, IClientComponentControlEvents, IClientComponentControlBuilder, IFormTempalteCustomizaiton
    {
        /// <summary>
        /// Visit UDF descriptors keyed by field name. The Load handler fills this, and
        /// FilterVisitUDFColumns reads it; Dictionary.Add throws if a field name repeats.
        /// </summary>
        Dictionary<string, FieldDescriptor> _visitUdfFieldDescriptors = new Dictionary<string, FieldDescriptor>();
        /// <summary>
        /// Personnel UDF descriptors keyed by field name. The constructor fills this, and
        /// FilterPersonnelUDFColumns reads it.
        /// </summary>
        Dictionary<string, FieldDescriptor> _personnelUdfFieldDescriptors = new Dictionary<string, FieldDescriptor>();

        public VisitSiteEditControl()
        {
            InitializeComponent();
            // Only Visit objects can be picked as visit templates.
            objectListVisitTemplates.ValidTypeNames = new[] { typeof(Visit).FullName };
            // The inclusion and exclusion pickers share one list instance. Personnel are limited
            // to rows with CanHost = 1, and partitions cannot be picked as groups.
            objectListExclusion.ValidTypes = objectListInclusion.ValidTypes =
                new List<ObjectListPickerControl.TypeConfig>
                {
                    new ObjectListPickerControl.TypeConfig(typeof(Personnel))
                    {
                        WhereClause = "CanHost = 1"
                    },
                    new ObjectListPickerControl.TypeConfig(typeof(Partition))
                    {
                        AllowGroupSelection = false
                    }
                };

            // Up to five documents per site, stored as private or shared document types.
            documentListControl.MaxDocCount = 5;
            documentListControl.PrivateDocumentTypeName = typeof(VisitSiteDocument).FullName;
            documentListControl.SharedDocumentTypeName = typeof(VisitSiteDocumentPair).FullName;

            // Fills the descriptor lookup before the filter is attached. The filter only reads the
            // lookup when the picker calls it.
            foreach (FieldDescriptor field in DataTypeService.Instance.GetTypeDescription(typeof(Personnel).FullName)
                .Where(field => field.IsUdf))
                _personnelUdfFieldDescriptors.Add(field.FieldName, field);

            // Default visitor properties cannot be removed from the list, and those flagged
            // mandatory are marked as such.
            propertyList.ProtectedFields = VisitSite.DefaultVisitorProperties.Properties.Select(field => field.FieldName);
            propertyList.MandatoryFields = VisitSite.DefaultVisitorProperties.Properties.Where(field => field.IsMandatory).Select(field => field.FieldName);

            propertyList.PropertyFilter = FilterPersonnelUDFColumns;
            propertyList.RowLimit = 20;
        }

        /// <summary>
        /// Returns true when a personnel column may be offered. Columns that are not
        /// user-selectable, are read-only or are hidden are dropped. Columns that are not UDFs are
        /// kept. A UDF in partition 0 is dropped. Any other UDF is kept if its partition is global,
        /// or if one application server handles both it and the site's partition. Example: a UDF in
        /// partition 7 with the site in partition 3 is shown only if both resolve to the same
        /// server.
        /// </summary>
        private bool FilterPersonnelUDFColumns(DataDescriptor descriptor, ExtendedDataColumn column)
        {
            if (!column.IsUserSelectable || column.IsReadOnly || VisitSite.HiddenVisitorProperties.Contains(column.Column.ColumnName))
                return false;

            FieldDescriptor udf =
                _personnelUdfFieldDescriptors.ContainsKey(column.Column.ColumnName)
                ? _personnelUdfFieldDescriptors[column.Column.ColumnName]
                : null;

            if (udf == null)
                return true;

            if (udf.UdfPartition == 0)
                return false;

            return CoreAppServerPartitions.GlobalPartitions.Contains(udf.UdfPartition) ||
              Equals(ApplicationServerClient.Instance.FindResponsibleApplicationServer(visitSite.PartitionID),
              ApplicationServerClient.Instance.FindResponsibleApplicationServer(udf.UdfPartition));
        }

        #region IClientComponentControlSettings Members

        public string HelpNameSpace
        {
            // Resolves the help namespace from the main help file path.
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "Visit.chm::/VisitSite.htm"; }
        }

        #endregion

        #region IClientComponentControlBuilder Members

        public IDataServiceObject DataObject
        {
            get { return visitSite; }
            set
            {
                // The value must be an IVisitSite. Any other value leaves visitSite null, and
                // reading Template then throws.
                visitSite = value as IVisitSite;

                // Non-template objects always open on the general tab.
                if (!visitSite.Template)
                {
                    ResetDataObject();
                }

                _bindingSource.DataSource = value as IVisitSite;
                // The radio button's text serves as a format string, with the site's partition
                // name as {0}.
                buttonAllowPartition.Text = string.Format(buttonAllowPartition.Text, Utility.GetPartitionName(visitSite.PartitionID));

                // Runs after binding so the radio state reflects the new object's HostingMode.
                UpdateState();
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return _errorProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return _bindingSource; }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return _helpProvider; }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get { return _toolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // Builds a new behavior object on each read. The form gets resizing, partition
                // selection, a toolbar, save-and-new, create-copy and an image, but not
                // save-and-check-in.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();

                behavior.Sizable = true;
                behavior.PartitionEnabled = true;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = true;
                behavior.ShowCreateCopy = true;
                behavior.ShowSaveAndCheckIn = false;
                behavior.ShowImage = true;

                return behavior;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Compares the visit UDF list about to be saved with the one captured in the Load handler.
        /// A different count shows one warning. Otherwise the first index whose entries differ
        /// shows one warning and stops the loop. Example: original [A, B] and final [A, C] warn
        /// once, at index 1. The warning does not stop the save or change args.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
                throw new ArgumentNullException("args");
            finalUDFList = visitSite.VisitUDFFieldList;
            //In this conditional statement, it checks if the final list maintains the properties of original list. If the lengths of the list don't match then system will show a warning.
            if ((originalUDFList.Properties.Count < finalUDFList.Properties.Count) || (originalUDFList.Properties.Count > finalUDFList.Properties.Count))
            {
                MessageBox.Show(Properties.Resources.AdditionalDetailsChangedWarningVisit, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //In this for loop it checks every single property in the loop to chekc if the 2 lists are the same, if not system will show a warning.
                for (int propertyListIterator = 0; propertyListIterator < originalUDFList.Properties.Count; propertyListIterator++)
                {
                    if (!finalUDFList.Properties[propertyListIterator].Equals(originalUDFList.Properties[propertyListIterator]))
                    {
                        MessageBox.Show(Properties.Resources.AdditionalDetailsChangedWarningVisit, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                }
            }
        }
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion 

        #region IFormTemplateCustomization Members

        /// <summary>
        /// Adds an image selection control to the host form and places it relative to the form's
        /// main image box. A null form is ignored.
        /// </summary>
        public void CustomizeFormTemplate(FormTemplate parentForm)
        {
            if (parentForm != null)
            {
                var imageControl = new LanneDex.NextGen.Client.ClientComponents.ImagesComponent.ImageSelectionControl();
                parentForm.Controls.Add(imageControl);
                imageControl.AdjustLocaiton(parentForm.MainImageBox);
            }
        }

        #endregion

        private void UpdateState()
        {
            // The custom host list can be edited only while custom hosting mode is checked.
            objectListInclusion.Enabled = buttonAllowCustom.Checked;
        }

        private void ResetDataObject()
        {
            tabControl.SelectedTab = tabPageGeneral;
        }

        private void buttonAllowAll_CheckedChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void buttonAllowPartition_CheckedChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void buttonAllowCustom_CheckedChanged(object sender, EventArgs e)
        {
            // Commits the pending binding edit so HostingMode reaches the object before state is
            // recomputed.
            _bindingSource.EndEdit();
            UpdateState();
        }

        private void VisitSiteEditControl_Load(object sender, EventArgs e)
        {
            // Snapshot that Saving compares against, so Saving relies on Load having run first.
            originalUDFList = visitSite.VisitUDFFieldList;
            // The visit field list shows 15 rows, against 20 for the visitor field list.
            propertyListVisitUDF.PropertyFilter = FilterVisitUDFColumns;
            propertyListVisitUDF.RowLimit = 15;

            foreach (FieldDescriptor field in DataTypeService.Instance.GetTypeDescription(typeof(Visit).FullName)
                .Where(field => field.IsUdf))
                _visitUdfFieldDescriptors.Add(field.FieldName, field);
        }

        /// <summary>
        /// Returns true when a visit column may be offered. Unlike the personnel filter, it also
        /// drops object-key columns, and it drops every column that is not a UDF. The partition and
        /// application server test is the same as for personnel.
        /// </summary>
        private bool FilterVisitUDFColumns(DataDescriptor descriptor, ExtendedDataColumn column)
        {
            if (!column.IsUserSelectable || column.IsReadOnly || column.IsObjectKey)
                return false;

            FieldDescriptor udf =
                _visitUdfFieldDescriptors.ContainsKey(column.Column.ColumnName)
                ? _visitUdfFieldDescriptors[column.Column.ColumnName]
                : null;

            if (udf == null || udf.UdfPartition == 0)
                return false;

            return CoreAppServerPartitions.GlobalPartitions.Contains(udf.UdfPartition) ||
              Equals(ApplicationServerClient.Instance.FindResponsibleApplicationServer(visitSite.PartitionID),
              ApplicationServerClient.Instance.FindResponsibleApplicationServer(udf.UdfPartition));
        }

        /// <summary>
        /// Subscribed to CurrentChanged in InitializeComponent; it takes no action.
        /// </summary>
        private void _bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            //Do Nothing
        }
    }
}
