/*
 * Provides the editor for an access request site object. It binds the site's modes, custom lists,
 * field lists and general text to the designer's controls through one binding source, and limits
 * what the object pickers may offer according to the server layout. The host assigns DataObject
 * first; that binds the object, fills the partition name into three radio captions, and enables
 * each inclusion picker only while its "custom" radio button is checked. When the control loads,
 * it snapshots the original lists, configures the pickers and hooks the radio handlers. Saving
 * later compares the current lists with that snapshot and shows warnings without stopping the
 * save.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;
using AccessRequestSiteduplicate = LanneDex.NextGen.Common.SecurityObjects.AccessRequestSite;



namespace LanneDex.NextGen.Client.ClientComponents.AccessRequestSite
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public partial class AccessRequestSiteEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, IFormTempalteCustomizaiton
    {
        #region Fields

        /// <summary>
        /// Site being edited, set only by the DataObject setter and returned by its getter; every
        /// cast of DataObject in this class relies on it holding an AccessRequestSite.
        /// </summary>
        private AccessRequestSiteduplicate _requestSite;
        /// <summary>
        /// Distinct UDF field type names of AccessRequestCustom, filled once during Load.
        /// </summary>
        private readonly List<string> _UDFFieldNames;
        /// <summary>
        /// Request UDF field list as it stood when the control loaded; Saving compares
        /// _finalUDFList against it.
        /// </summary>
        private PropertyGroup _originalUDFList;
        private PropertyGroup _finalUDFList;
        /// <summary>
        /// Personnel field list captured at Load, the baseline for the personnel-field warning in
        /// Saving.
        /// </summary>
        private PropertyGroup _originalPersonnelFieldList;
        private PropertyGroup _finalPersonnelFieldList;
        /// <summary>
        /// Copy of the custom requester keys made with ToArray at Load; Saving compares only its
        /// length with _finalCustomList.
        /// </summary>
        private ObjectKey[] _originalCustomList;
        private ObjectKey[] _finalCustomList;
        /// <summary>
        /// Set to true the first time the matching tab is selected; nothing else in this class
        /// reads these flags.
        /// </summary>
        private bool _initializedClearancesTab;
        private bool _initializedRequestorTab;

        #endregion

        #region Construction

        /// <summary>
        /// Creates the list before InitializeComponent and defers all data-dependent setup to the
        /// Load event, because DataObject is normally assigned after construction but before the
        /// control loads.
        /// </summary>
        public AccessRequestSiteEditControl()
        {
            _UDFFieldNames = new List<string>();
            InitializeComponent();
            Load += AccessRequestSiteEditControl_Load;
        }

        #endregion

        #region Properties


        /// <summary>
        /// Resolves the help file path through Utility, which the host uses together with
        /// HelpKeyWord to open the topic for this editor.
        /// </summary>
        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        /// <summary>
        /// Fixed help topic inside the help file; it does not depend on the edited object.
        /// </summary>
        public string HelpKeyWord
        {
            get { return "Visit.chm::/AccessRequestSite/AccessRequestSite.htm"; }
        }

        /// <summary>
        /// Accepts the object the host wants edited and runs all the work that must follow a new
        /// assignment.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _requestSite; }
            set
            {
                // The value must be an AccessRequestSite: with any other type the cast gives null
                // and the Template read on the next line throws.
                _requestSite = (value as AccessRequestSiteduplicate);
                // For real objects (not templates) the editor opens on the General tab; templates
                // keep whatever tab is currently selected.
                if (!_requestSite.Template)
                    ResetDataObject();

                // Binding happens before the UpdateState calls, so the radio buttons already show
                // the bound modes when the pickers' Enabled state is derived from them.
                accessRequestSiteBindingSource.DataSource = (value as AccessRequestSiteduplicate);
                // set UI texts
                radioButtonClearancesInPartition.Text = string.Format(radioButtonClearancesInPartition.Text, Utility.GetPartitionName(_requestSite.PartitionID));
                // Each caption is taken from the resources and used as a format string, so a
                // placeholder in it is replaced by the name of the site's own partition.
                radioButtonRequestorsInPartition.Text = string.Format(radioButtonRequestorsInPartition.Text, Utility.GetPartitionName(_requestSite.PartitionID));
                radioButtonEveryoneInSitePartition.Text = string.Format(radioButtonEveryoneInSitePartition.Text, Utility.GetPartitionName(_requestSite.PartitionID));
                // update accordingly
                UpdateStateClearance();
                // The radio handlers are only attached at Load, so these direct calls are what
                // sync the picker states for the first assignment.
                UpdateStateRequestor();
                UpdateStatePersonnel();
            }
        }

        /// <summary>
        /// Exposes the designer's providers and binding source so the hosting form can validate,
        /// bind and show help for this control.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return errorProvider1; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return accessRequestSiteBindingSource; }
        }
        public HelpProvider ComponentHelpProvider
        {
            get { return helpProvider1; }
        }

        public ToolTip ComponentToolTip
        {
            get { return toolTip1; }
        }

        /// <summary>
        /// Builds a new settings object on every get: resizable form with partition choice, default
        /// controls, toolbar, image, Save-and-New and Create-Copy, but no Save-and-Check-In.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                var behavior = new ClientComponentFormBehavior();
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

        /// <summary>
        /// No work is needed once the save completes.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Runs before a save and only warns about changes to lists that other data may depend on;
        /// args is checked for null but never modified, so each warning is informational and the
        /// save goes on.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }


            // Clears any earlier error marks on the three "custom" radio buttons so errors from an
            // earlier attempt are not shown again.
            radioButtonCustomRequestors.FormErrorProvider.SetError(radioButtonCustomRequestors, null);
            radioButtonCustomClearances.FormErrorProvider.SetError(radioButtonCustomClearances, null);
            radioButtonCustomPersonnel.FormErrorProvider.SetError(radioButtonCustomPersonnel, null);

            // Reads the current bound lists; the requester keys are copied to an array so their
            // count can be compared with the Load snapshot.
            _finalUDFList = ((AccessRequestSiteduplicate)DataObject).RequestUDFFieldList;
            _finalPersonnelFieldList = ((AccessRequestSiteduplicate)DataObject).PersonnelFieldList;
            _finalCustomList = ((AccessRequestSiteduplicate)DataObject).CustomRequesterList.ToArray();

            if (((AccessRequestSiteduplicate)DataObject).RequestorMode == AccessRequestSiteRequestorMode.CustomRequestorList)
            // == 3
            {
                // Only the requester count is compared, and only in custom mode: replacing one of
                // three requesters with another (3 vs 3) shows no warning, while going from 3 to 4
                // does.
                if (_originalCustomList.Count() < _finalCustomList.Count() || _originalCustomList.Count() > _finalCustomList.Count())
                {
                    MessageBox.Show(
                                Properties.Resources.CustomRequesterChangedWarning,
                                Properties.Resources.Warning,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
            }

            // A different number of request UDF fields warns at once; with equal counts the fields
            // are compared in order below.
            if (_originalUDFList.Properties.Count < _finalUDFList.Properties.Count || _originalUDFList.Properties.Count > _finalUDFList.Properties.Count)
            {
                MessageBox.Show(
                        Properties.Resources.AdditionalDetailsChangedWarning,
                        Properties.Resources.Warning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
            else
            {
                // Stops at the first position that differs so the warning appears once, e.g.
                // original [A, B] and final [A, C] match at 0, differ at 1, and warn one time; a
                // pure reorder also counts as a change.
                for (int i = 0; i < _originalUDFList.Properties.Count; i++)
                {
                    if (!_finalUDFList.Properties[i].Equals(_originalUDFList.Properties[i]))
                    {
                        MessageBox.Show(
                                            Properties.Resources.AdditionalDetailsChangedWarning,
                                            Properties.Resources.Warning,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                        break;
                    }
                }
            }

            // Same check for the personnel field list; when the counts differ the method returns
            // right after the warning, since the element-wise loop would index past the shorter
            // list.
            if (_originalPersonnelFieldList.Properties.Count < _finalPersonnelFieldList.Properties.Count || _originalPersonnelFieldList.Properties.Count > _finalPersonnelFieldList.Properties.Count)
            {
                MessageBox.Show(
                                        Properties.Resources.PersonnelFieldsChangedWarning,
                                        Properties.Resources.Warning,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                return;
            }

            // With equal counts, the first field that differs by Equals triggers a single warning.
            for (int i = 0; i < _originalPersonnelFieldList.Properties.Count; i++)
            {
                if (!_finalPersonnelFieldList.Properties[i].Equals(_originalPersonnelFieldList.Properties[i]))
                {
                    MessageBox.Show(
                        Properties.Resources.PersonnelFieldsChangedWarning,
                                        Properties.Resources.Warning,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);

                    break;
                }
            }
        }

        /// <summary>
        /// Cancel needs no cleanup here.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        /// <summary>
        /// Adds an image selection control to the hosting form and positions it relative to the
        /// form's main image box; a null form leaves everything unchanged.
        /// </summary>
        public void CustomizeFormTemplate(FormTemplate parentForm)
        {
            if (parentForm != null)
            {
                var _imageSelectionControl = new NextGen.Client.ClientComponents.ImagesComponent.ImageSelectionControl();
                parentForm.Controls.Add(_imageSelectionControl);
                _imageSelectionControl.AdjustLocaiton(parentForm.MainImageBox);
            }
        }
        #region User Interface Handling

        /// <summary>
        /// Each inclusion picker can be used only while the "custom" option of its group is
        /// checked; any other option disables it.
        /// </summary>
        private void UpdateStateClearance()
        {
            objectListInclusionClearance.Enabled = radioButtonCustomClearances.Checked;
        }

        private void UpdateStateRequestor()
        {
            objectListInclusionRequestor.Enabled = radioButtonCustomRequestors.Checked;
        }

        private void UpdateStatePersonnel()
        {
            objectListInclusionPersonnel.Enabled = radioButtonCustomPersonnel.Checked;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The only reset done for a newly assigned object is returning to the General tab.
        /// </summary>
        private void ResetDataObject()
        {
            tabControlAccessRequestSite.SelectedTab = tabPageGeneral;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Runs once the control loads and expects DataObject to be assigned already, since every
        /// cast below reads it.
        /// </summary>
        void AccessRequestSiteEditControl_Load(object sender, EventArgs e)
        {

            // The baseline for the Saving warnings is taken here, at load, not when DataObject is
            // assigned.
            _originalUDFList = ((AccessRequestSiteduplicate)DataObject).RequestUDFFieldList;
            _originalPersonnelFieldList = ((AccessRequestSiteduplicate)DataObject).PersonnelFieldList;
            _originalCustomList = ((AccessRequestSiteduplicate)DataObject).CustomRequesterList.ToArray();

            // Overrides the designer setting: personnel fields get no mandatory column, because
            // mandatory fields come from the default visitor properties below.
            propertyListPickerControlPersonnel.ShowIsManadatoryColumn = false;
            // Every default visitor property is protected, and those flagged IsMandatory are also
            // passed as mandatory fields.
            propertyListPickerControlPersonnel.ProtectedFields = AccessRequestSiteduplicate.DefaultVisitorProperties.Properties
                                                                 .Select(
                                                                     field =>
                                                                     field.FieldName);

            propertyListPickerControlPersonnel.MandatoryFields = AccessRequestSiteduplicate.DefaultVisitorProperties.Properties
                                                                 .Where(field => field.IsMandatory)
                                                                 .Select(
                                                                     field =>
                                                                     field.FieldName);

            // The personnel picker offers only columns that are user-selectable, writable and not
            // in the hidden visitor property set.
            propertyListPickerControlPersonnel.PropertyFilter =
                    (LanneDex.CrossFire.Common.Shared.DataDescriptor descriptor, LanneDex.CrossFire.Common.Shared.ExtendedDataColumn column) =>
                    {
                        return column.IsUserSelectable && !column.IsReadOnly && !AccessRequestSiteduplicate.HiddenVisitorProperties.Contains(column.Column.ColumnName);
                    };


            // Clears rows before the row limit is set to 20.
            propertyListPickerControlPersonnel.ClearRows();
            propertyListPickerControlPersonnel.RowLimit = 20;
            // The request picker keeps the mandatory column, unlike the personnel picker above.
            propertyListPickerControlRequest.ShowIsManadatoryColumn = true;

            // Same column rule as the personnel picker, but hidden names come from the request UDF
            // set.
            propertyListPickerControlRequest.PropertyFilter =
                (LanneDex.CrossFire.Common.Shared.DataDescriptor descriptor, LanneDex.CrossFire.Common.Shared.ExtendedDataColumn column) =>
                {
                    return column.IsUserSelectable
                         && !column.IsReadOnly
                         && !AccessRequestSiteduplicate.HiddenRequestUDFProperties.Contains(column.Column.ColumnName);
                };


            // Overrides the designer's limit of 20; request UDFs are capped at 10 rows.
            propertyListPickerControlRequest.RowLimit = 10;

            // Requestor choices depend on the server layout: in a multi-server setup they depend
            // on whether the server responsible for the site's partition is the master.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                // The unboxing cast requires the PartitionID property to hold an int.
                int partitionId = (int)DataObject.Property["PartitionID"];
                CoreApplicationServer siteAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);

                if (siteAppServer.IsMasterApplicationServer)
                {
                    // The master server may offer every partition; the closure counter idx copies
                    // them into the array in order for the InStatementInfo filter on
                    // Partition.ObjectID.
                    int idx = 0;
                    object[] partitionArray = new object[CoreAppServerPartitions.AllPartitions.Count()];
                    CoreAppServerPartitions.AllPartitions.ToList().ForEach(id => { partitionArray[idx++] = id; });

                    InStatementInfo partitionsFilter = new InStatementInfo(typeof(Partition).FullName, "ObjectID", partitionArray);
                    objectListInclusionRequestor.ValidTypes = objectListInclusionRequestor.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Personnel)) 
                                                                                                {
                                                                                                            // Only personnel allowed to submit requests can be
                                                                                                            // picked as requestors.
                                                                                                            WhereClause = "CanSubmitRequests = 1",
                                                                                                            GlobalOnlyOverride= true,
                                                                                                            NoFilter = true
                                                                                                 },
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(
                                                                                                        typeof(Partition)) 
                                                                                                {
                                                                                                    AllowGroupSelection = false,
                                                                                                    Info = partitionsFilter,
                                                                                                    NoFilter = true}
                                                                                            };
                }
                else
                {
                    // A non-master server offers its own partitions plus the global ones; e.g.
                    // responsible for 5 and 6 with global partition 1, the filter becomes [5, 6,
                    // 1].
                    int idx = 0;
                    List<int> partitions = new List<int>(siteAppServer.PartitionResponsibilities);
                    partitions.AddRange(CoreAppServerPartitions.GlobalPartitions);

                    object[] partitionArray = new object[partitions.Count()];
                    partitions.ForEach(id => { partitionArray[idx++] = id; });

                    InStatementInfo partitionsFilter = new InStatementInfo(typeof(Partition).FullName, "ObjectID", partitionArray);
                    objectListInclusionRequestor.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Personnel)) 
                                                                                                {
                                                                                                            WhereClause = "CanSubmitRequests = 1",
                                                                                                            GlobalOnlyOverride= true,
                                                                                                 },
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(
                                                                                                        typeof(Partition)) 
                                                                                                {
                                                                                                    AllowGroupSelection = false,
                                                                                                    Info = partitionsFilter,
                                                                                                    NoFilter = true}
                                                                                            };


                }
            }
            else
            {
                // Single-server setup: no partition filter, just the CanSubmitRequests rule for
                // personnel and no group selection for partitions.
                objectListInclusionRequestor.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Personnel)) 
                                                                                                {
                                                                                                            WhereClause = "CanSubmitRequests = 1",
                                                                                                 },
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(
                                                                                                        typeof(Partition)) 
                                                                                                {
                                                                                                    AllowGroupSelection = false,
                                                                                                }
                                                                                            };
            }



            // Clearance choices use the same server check but different partition sets.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                int partitionId = (int)DataObject.Property["PartitionID"];
                CoreApplicationServer siteAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);

                if (siteAppServer.IsMasterApplicationServer)
                {
                    // On the master, partition choices for clearances are limited to the global
                    // partitions, not all partitions as for requestors.
                    int idx = 0;
                    object[] partitionArray = new object[CoreAppServerPartitions.GlobalPartitions.Count()];
                    CoreAppServerPartitions.GlobalPartitions.ToList().ForEach(id => { partitionArray[idx++] = id; });

                    InStatementInfo partitionsFilter = new InStatementInfo(typeof(Partition).FullName, "ObjectID", partitionArray);
                    objectListInclusionClearance.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Clearance)) 
                                                                                                {
                                                                                                              // Only non-template clearances that have an approval
                                                                                                              // rule can be listed.
                                                                                                              WhereClause = "Template = 0 and HasApprovalRule = 1",
                                                                                                },
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Partition)) 
                                                                                                {
                                                                                                                                    AllowGroupSelection = false,
                                                                                                                                    Info = partitionsFilter,
                                                                                                                                    NoFilter = true
                                                                                                                                
                                                                                                 }
                                                                                            };
                }
                else
                {
                    // A non-master server offers only its own partitions, with no global ones
                    // added, and limits clearances to local objects.
                    int idx = 0;
                    object[] partitionArray = new object[siteAppServer.PartitionResponsibilities.Count()];
                    siteAppServer.PartitionResponsibilities.ToList().ForEach(id => { partitionArray[idx++] = id; });

                    InStatementInfo partitionsFilter = new InStatementInfo(typeof(Partition).FullName, "ObjectID", partitionArray);
                    objectListInclusionClearance.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Clearance)) 
                                                                                                {
                                                                                                              WhereClause = "Template = 0 and HasApprovalRule = 1",
                                                                                                              LocalOnly = true,
                                                                                                },
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Partition)) 
                                                                                                {
                                                                                                                                    AllowGroupSelection = false,
                                                                                                                                    Info = partitionsFilter,
                                                                                                                                    NoFilter=true,
                                                                                                 }
                                                                                            };
                }
            }
            else
            {
                // Single-server setup keeps the clearance rule but adds no partition filter.
                objectListInclusionClearance.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Clearance)) 
                                                                                                {
                                                                                                              WhereClause = "Template = 0 and HasApprovalRule = 1",
                                                                                                },
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Partition)) 
                                                                                                {
                                                                                                                                    AllowGroupSelection = false,
                                                                                                                                    
                                                                                                 }
                                                                                            };
            }


            // The personnel inclusion list takes partitions only; just the master case gets a
            // filter.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                int partitionId = (int)DataObject.Property["PartitionID"];
                CoreApplicationServer siteAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);

                if (siteAppServer.IsMasterApplicationServer)
                {
                    // On the master, personnel may be selected by global partitions only.
                    int idx = 0;
                    object[] partitionArray = new object[CoreAppServerPartitions.GlobalPartitions.Count()];
                    CoreAppServerPartitions.GlobalPartitions.ToList().ForEach(id => { partitionArray[idx++] = id; });
                    InStatementInfo partitionsFilter = new InStatementInfo(typeof(Partition).FullName, "ObjectID", partitionArray);
                    objectListInclusionPersonnel.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Partition)) 
                                                                                                {
                                                                                                    AllowGroupSelection = false,
                                                                                                    Info = partitionsFilter,
                                                                                                    NoFilter = true }
                                                                                            };
                }
                else
                {
                    // A non-master server and a single-server setup both leave partition choice
                    // unfiltered.
                    objectListInclusionPersonnel.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Partition)) 
                                                                                                {
                                                                                                    AllowGroupSelection = false
                                                                                                }
                                                                                            };
                }
            }
            else
            {
                objectListInclusionPersonnel.ValidTypes = new List<LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig>() 
                                                                                            {
                                                                                                new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl.TypeConfig(typeof(Partition)) 
                                                                                                {
                                                                                                    AllowGroupSelection = false
                                                                                                }
                                                                                            };
            }


            // Collects the UDF field type names of AccessRequestCustom without duplicates.
            foreach (var field in DataTypeService.Instance.GetTypeDescription(typeof(AccessRequestCustom).FullName).Where(field => field.IsUdf))
            {
                if (!_UDFFieldNames.Contains(field.FieldTypeName))
                {
                    _UDFFieldNames.Add(field.FieldTypeName);
                }
            }

            // Setup handler for tab select events
            tabControlAccessRequestSite.SelectedIndexChanged += tabControlApproverSite_SelectedIndexChanged;

            // Handlers are attached last, after all picker setup, so later radio changes keep the
            // pickers' Enabled state in sync.
            SetupRadioButtonHandlers();
        }

        /// <summary>
        /// Marks the clearances or requestors tab as visited the first time it is selected; other
        /// tabs change nothing.
        /// </summary>
        void tabControlApproverSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedTab = tabControlAccessRequestSite.SelectedTab;
            var helpProvider = this.ComponentHelpProvider;

            if (selectedTab == tabPageClearances)
            {
                if (!_initializedClearancesTab)
                {
                    _initializedClearancesTab = true;
                }

            }
            else if (selectedTab == tabPageRequestors)
            {
                if (!_initializedRequestorTab)
                {
                    _initializedRequestorTab = true;
                }
            }
        }

        /// <summary>
        /// Radio button hook-up
        /// </summary>
        private void SetupRadioButtonHandlers()
        {
            // Each group's handlers call only their own group's UpdateState, so one group's choice
            // never enables another group's picker.
            radioButtonAllRequestors.CheckedChanged += radioButtonAllRequestors_CheckedChanged;
            radioButtonRequestorsInPartition.CheckedChanged += radioButtonRequestorsInPartition_CheckedChanged;
            radioButtonCustomRequestors.CheckedChanged += radioButtonCustomRequestors_CheckedChanged;

            radioButtonAllClearances.CheckedChanged += radioButtonAllClearances_CheckedChanged;
            radioButtonClearancesInPartition.CheckedChanged += radioButtonClearancesInPartition_CheckedChanged;
            radioButtonCustomClearances.CheckedChanged += radioButtonCustomClearances_CheckedChanged;


            radioButtonOnlyForMyself.CheckedChanged += radioButtonOnlyForMyself_CheckedChanged;
            radioButtonEveryone.CheckedChanged += radioButtonEveryone_CheckedChanged;
            radioButtonEveryoneInSitePartition.CheckedChanged += radioButtonEveryoneInSitePartition_CheckedChanged;
            radioButtonCustomPersonnel.CheckedChanged += radioButtonCustomPersonnel_CheckedChanged;
        }

        #region Clearances

        private void radioButtonAllClearances_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStateClearance();
        }

        private void radioButtonClearancesInPartition_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStateClearance();
        }

        /// <summary>
        /// EndEdit commits the pending binding edit, writing the newly chosen mode to the site
        /// object before the picker state is updated.
        /// </summary>
        private void radioButtonCustomClearances_CheckedChanged(object sender, EventArgs e)
        {
            this.accessRequestSiteBindingSource.EndEdit();
            UpdateStateClearance();
        }

        #endregion

        #region Requestors

        private void radioButtonAllRequestors_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStateRequestor();
        }

        /// <summary>
        /// Same commit-then-update order as the custom clearance handler.
        /// </summary>
        private void radioButtonCustomRequestors_CheckedChanged(object sender, EventArgs e)
        {
            this.accessRequestSiteBindingSource.EndEdit();
            UpdateStateRequestor();
        }

        private void radioButtonRequestorsInPartition_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStateRequestor();
        }

        #endregion

        #region Personnel

        private void radioButtonOnlyForMyself_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatePersonnel();
        }

        /// <summary>
        /// Same commit-then-update order for the personnel group.
        /// </summary>
        private void radioButtonCustomPersonnel_CheckedChanged(object sender, EventArgs e)
        {
            this.accessRequestSiteBindingSource.EndEdit();
            UpdateStatePersonnel();
        }

        private void radioButtonEveryoneInSitePartition_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatePersonnel();
        }

        private void radioButtonEveryone_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatePersonnel();
        }


        #endregion

        #endregion

        /// <summary>
        /// Disposes the designer components only when disposing, and then detaches the requestor
        /// and clearance radio handlers before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The null checks cover the case where disposal happens before InitializeComponent has
            // created the controls.
            if (radioButtonAllRequestors != null)
                radioButtonAllRequestors.CheckedChanged -= new System.EventHandler(this.radioButtonAllRequestors_CheckedChanged);

            if (radioButtonRequestorsInPartition != null)
                radioButtonRequestorsInPartition.CheckedChanged -= new System.EventHandler(this.radioButtonRequestorsInPartition_CheckedChanged);

            if (radioButtonCustomRequestors != null)
                radioButtonCustomRequestors.CheckedChanged -= new System.EventHandler(this.radioButtonCustomRequestors_CheckedChanged);

            if (radioButtonAllClearances != null)
                radioButtonAllClearances.CheckedChanged -= new System.EventHandler(this.radioButtonAllClearances_CheckedChanged);

            if (radioButtonClearancesInPartition != null)
                radioButtonClearancesInPartition.CheckedChanged -= new System.EventHandler(this.radioButtonClearancesInPartition_CheckedChanged);

            if (radioButtonCustomClearances != null)
                radioButtonCustomClearances.CheckedChanged -= new System.EventHandler(this.radioButtonCustomClearances_CheckedChanged);
            base.Dispose(disposing);
        }
    }
}
