/*
 * Supplies the interface plumbing, disposal and designer layout for the dynamic view user control.
 * Several interface members are stubs: the error, help and tooltip properties return null and
 * ignore assignments, and Initialized, Cancel and Reset do nothing. Context activation puts the
 * cell context into ContextManager, or the view context when no cell context exists. It then
 * raises the explicit ContextActivated event through the _contextActivationHandler field. The
 * filter property keeps _mainFilterHelper and _filterContext in step, and each filter update
 * refreshes the view. Dispose unhooks the server-connection events before it releases the
 * providers, images, data, edit control, grid and export worker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using Microsoft.Win32;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using System.Linq;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Misc;
using System.ComponentModel.Design;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    /// <summary>
    /// Static user control that contains gui and some logic for showing dynamic views and schedule of the objects
    /// </summary>
    public partial class DynamicViewControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, ISelectionColumnContainer, IFilterable, ICrossfireUserControl, IClientComponentMoveable, IClientComponentTabSupport, ICrossfireContextActivator
    {
        private delegate void InitializeRowDelegate(UltraGridRow row, SelectionColumn sc, bool updateRowAlways);
        private delegate void InitializeRowDelegate2(UltraGridRow row, bool updateRowAlways);
        private delegate void MultiParameterRowUpdateDelegate(bool rowNeedsResizing, DataServiceCollection.RowUpdateEventArgs args);
        private delegate void UpdateRowCountDelegate(int count);
        private delegate void UpdateErrorDialog(int rowNumber);
        private delegate void PageProgressDelegate(int count);

        /// <summary>
        /// Standard trace switch for this form view object.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Dynamic View Trace Switch", "Trace switch for the dynamic view control");
        // a collection of data for the control housekeeping
        private static UserConfigurationData _configData = null;

        private delegate void VoidDelegate();
        private delegate void ObjectDelegate(object sender);

        /// <summary>
        /// Mode for query prompt;
        /// 0 - Default as per Configurator
        /// 1 - Prompt for a query
        /// -1 - Disable the prompt
        /// </summary>
        public enum QueryPromptMode { DefaultPrompt = 0, PromptForQuery = 1, DisablePrompt = -1 }

        /// <summary> 
        /// Empty handler to comply with interface requirement.
        /// NOT USED.
        /// </summary>
        /// 
        public void Initialized()
        {
            // Does nothing at the moment.
        }


        /// <summary>
        /// Called from the client component to cancel any active user 
        /// interaction in the contol. 
        /// </summary>
        public void Cancel()
        {
            // empty body to comply with interface
        }


        /// <summary>
        /// User  control error provider
        /// </summary>
        public ErrorProvider FormErrorProvider
        {
            // Always yields null, so callers cannot get an error provider from this control; the
            // matching setter discards whatever is assigned.
            get
            {
                return null;
            }
            set
            {
                // empty body to comply with interface
            }
        }


        /// <summary>
        /// User control help provider
        /// </summary>
        public HelpProvider FormHelpProvider
        {
            // Returns null in every case, and the empty setter drops any help provider assigned to
            // it.
            get
            {
                return null;
            }
            set
            {
                // empty body to comply with interface
            }
        }


        /// <summary>
        /// Tool tip for the user control
        /// </summary>
        public ToolTip FormToolTip
        {
            // Returns null in every case; this is separate from the DynamicViewToolTip created in
            // InitializeComponent, and an assigned tooltip is dropped.
            get
            {
                return null;
            }
            set
            {
                // empty body to comply with interface
            }
        }


        /// <summary>
        /// Called to clear the user control from any object references on the server side
        /// This prevents an object owned by a now dead user session holding references 
        /// to live objects.
        /// </summary>
        /// NOT USED.
        /// 
        public void Reset()
        {
            // Does nothing at the moment.
        }

        #region ClientComponentContextActivation interface

        /// <summary>
        /// Called when tab is activated or deactivated
        /// </summary>
        void IClientComponentTabSupport.OnControlActivatedChanged(bool activated)
        {
            // Only activation matters, so deactivation leaves ContextManager untouched. The cell
            // context wins when set; otherwise the view context is activated.
            if (activated)
            {
                ContextManager.ActivateContext<ISelectedObjectContext>(_cellContext ?? _viewContext);
            }
        }

        /// <summary>
        /// Explicit interface event whose subscribers are kept only in _contextActivationHandler,
        /// the delegate that OnContextActivated() invokes.
        /// </summary>
        event EventHandler ICrossfireContextActivator.ContextActivated
        {
            add { _contextActivationHandler += value; }
            remove { _contextActivationHandler -= value; }
        }

        /// <summary>
        /// Raises the <see cref="E:ContextActivated"/> event.
        /// </summary>
        protected virtual void OnContextActivated()
        {
            // Capture any raised exceptions
            try
            {
                // Check to see if the client component is currently being executed
                if (this._contextActivationHandler != null)
                {
                    // Call the event handler to activate the context
                    this._contextActivationHandler(this, this._viewContext as EventArgs);
                }
            }
            // Suppress exception for when the dialog has been disposed
            catch (System.InvalidOperationException)
            {
                return;
            }
        }

        /// <summary>
        /// Activates the context unless an executor context is already defined
        /// </summary>
        private void OnContextActivated(object sender, System.EventArgs e)
        {
            // When an executor context is already defined, the whole activation is skipped. The
            // selected-object context is then not replaced and ContextActivated is not raised.
            if (!ContextManager.IsContextDefined<ICurrentExecutorContext>())
            {
                ContextManager.ActivateContext<ISelectedObjectContext>(_cellContext ?? _viewContext);
                // Raised after ContextManager is updated, so handlers see the newly activated
                // context. The view context is passed through an 'as EventArgs' cast, which yields
                // null when it is not an EventArgs.
                this.OnContextActivated();
            }
        }

        #endregion

        /// <summary>
        /// For tracing time differences between the time columns of the grid rows.
        /// </summary>
        private void TempCompRows()
        {
            Trace.WriteLine("Following is list of rows with ServerUTC >10 sec. diff from MsgUTC or " +
                "with MsgUTC <> 7 hours diff from MsgLocal:");

            // Loop in this way to avoid "collection changed by another thread" exception.
            List<UltraGridRow> tempRowsList = new List<UltraGridRow>(viewGrid.Rows);
            foreach (UltraGridRow row in tempRowsList)
            {
                // Cells 3 and 5 must hold boxed DateTime values, because a null or any other type
                // makes the cast throw and ends the scan. The first check flags a difference
                // beyond 26 seconds either way: 30 s or -27 s is reported, and exactly 26 s is
                // not.
                TimeSpan timeDiff = (DateTime)row.Cells[3].Value - (DateTime)row.Cells[5].Value;
                bool errorSpotted = false;
                if (timeDiff.TotalSeconds > 26 || timeDiff.TotalSeconds < -26)
                {
                    errorSpotted = true;
                    Trace.Write("  MsgUTC diff ServUTC:" + timeDiff.TotalSeconds);
                }

                timeDiff = (DateTime)row.Cells[5].Value - (DateTime)row.Cells[6].Value;
                // This difference passes only within 25200 to 25201 seconds inclusive (7 hours
                // plus up to one second). For example, 25200.5 passes, while 25199 or 25202 is
                // flagged.
                if (timeDiff.TotalSeconds > (3600 * 7) + 1 || timeDiff.TotalSeconds < (3600 * 7))
                {
                    errorSpotted = true;
                    Trace.Write("  MsgUTC diff MsgLocal:" + timeDiff.TotalSeconds);
                }

                // The values are printed only for rows with at least one flagged difference, on
                // the same trace line as the partial Trace.Write output above.
                if (errorSpotted)
                {
                    Trace.WriteLine("  SrvUTC:" + row.Cells[3].Value + " MsgUTC:" + row.Cells[5].Value + " MsgLocal:" + row.Cells[6].Value);
                }
            }
        }

        #region IFilterable implementation

        /// <summary>
        /// ObjectFilter interface.
        /// </summary>
        IObjectFilter IFilterable.ObjectFilter
        {
            get { return this._mainFilterHelper.Filter; }
            set
            {
                // The new filter is attached first. The old context is then removed from
                // ContextManager and replaced by one that wraps the new filter; the replacement is
                // not activated here.
                _mainFilterHelper.AttachFilter(value);
                ContextManager.RemoveContext<IFilterContext>(this._filterContext);
                this._filterContext = new DefaultFilterContext(value);
            }
        }
        /// <summary>
        /// ShowQueryEditor property.
        /// </summary>
        public bool ShowFilterEditor
        {
            // No separate flag exists, because the property is the visibility of the grpFilterBtn
            // toolbar button itself.
            get { return this.grpFilterBtn.Visible; }
            set { this.grpFilterBtn.Visible = value; }
        }
        /// <summary>
        /// Called when filter is updated
        /// </summary>
        private void OnFilterUpdated(object sender, System.EventArgs e)
        {
            // Every filter change reloads the whole view, and the sender and arguments are
            // ignored.
            RefreshView();
        }
        /// <summary>
        /// Gets the filter context.
        /// </summary>
        /// <value>The filter context.</value>
        private IFilterContext FilterContext
        {
            get
            {
                // Builds the context from the helper's filter on the first read. It stays null
                // while no filter is attached, so callers must handle null.
                if (this._filterContext == null && this._mainFilterHelper.Filter != null)
                {
                    this._filterContext = new DefaultFilterContext(this._mainFilterHelper.Filter);
                }
                return this._filterContext;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // All cleanup here is skipped when disposing is false or components is null; in that
            // case only base.Dispose runs.
            if (disposing && (components != null))
            {
                _isDisposing = true;
                // Detach from communication failure events
                ClientServerConnection.LostServerCommunication -= this.ClientServerConnection_LostServerCommunication;
                // The static connection events hold this control through these handlers. Unhooking
                // both stops them from calling into a disposed control or keeping it alive.
                ClientServerConnection.ServerCommunicationRestored -= this.ClientServerConnection_ServerCommunicationRestored;
                if (this.DynamicViewErrorProvider != null)
                {
                    this.DynamicViewErrorProvider.Dispose();
                    this.DynamicViewErrorProvider = null;
                }
                if (this.DynamicViewHelpProvider != null)
                {
                    this.DynamicViewHelpProvider.Dispose();
                    this.DynamicViewHelpProvider = null;
                }
                // Each image is removed from the list before it is disposed, working from index 0
                // until Count reaches zero.
                while (this.imageList.Images.Count > 0)
                {
                    Image img = this.imageList.Images[0];
                    this.imageList.Images.RemoveAt(0);
                    img.Dispose();
                }

                // Disposes the remaining items that InitializeComponent created with the
                // container, such as the tooltip, image list and binding source.
                components.Dispose();

                if (this._dataCollection != null)
                {
                    //clean up the resources used for holding the data
                    this.DataCollection = null;
                }

                if (_editControl != null)
                {
                    _editControl.Dispose();
                    _editControl = null;
                }

                // The grid is disposed and its field nulled explicitly, so any later code in the
                // class sees null rather than a disposed grid.
                if (this.viewGrid != null)
                {
                    this.viewGrid.Dispose();
                    this.viewGrid = null;
                }
                if (this.exportToExcelWorker != null)
                {
                    this.exportToExcelWorker.Dispose();
                    this.exportToExcelWorker = null;
                }             
            }
            // Runs whether or not the block above ran, so the base class always releases its own
            // handle and child controls.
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
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicViewControl));
            this.DynamicViewErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DynamicViewHelpProvider = new System.Windows.Forms.HelpProvider();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.viewBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.grpFilterBtn = new System.Windows.Forms.ToolStripButton();
            this.refreshBtn = new System.Windows.Forms.ToolStripButton();
            this.cardViewBtn = new System.Windows.Forms.ToolStripButton();
            this.PrintBtn = new System.Windows.Forms.ToolStripButton();
            this.GroupByButton = new System.Windows.Forms.ToolStripButton();
            this.FilterButton = new System.Windows.Forms.ToolStripButton();
            this.RecallQueryButton = new System.Windows.Forms.ToolStripButton();
            this.ExportToExcelButton = new System.Windows.Forms.ToolStripButton();
            this.countLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.stopBtn = new System.Windows.Forms.ToolStripButton();
            this.cancelBtn = new System.Windows.Forms.ToolStripButton();
            this.separatorServerList = new System.Windows.Forms.ToolStripSeparator();
            this.labelServerList = new System.Windows.Forms.ToolStripLabel();
            this.toolServerList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ServerDropdownList();
            this.exportToExcelWorker = new System.ComponentModel.BackgroundWorker();
            this.DynamicViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this._dynamicViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelWarningMessage = new System.Windows.Forms.Label();
            this.labelLiveWarningMessage = new System.Windows.Forms.Label();
            this.viewGrid = new LockAbleGrid();
            ((System.ComponentModel.ISupportInitialize)(this.DynamicViewErrorProvider)).BeginInit();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dynamicViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // DynamicViewErrorProvider
            // 
            this.DynamicViewErrorProvider.ContainerControl = this;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewBtn,
            this.grpFilterBtn,
            this.refreshBtn,
            this.cardViewBtn,
            this.PrintBtn,
            this.GroupByButton,
            this.FilterButton,
            this.RecallQueryButton,
            this.ExportToExcelButton,
            this.countLabel,
            this.toolStripLabel1,
            this.progressBar,
            this.stopBtn,
            this.cancelBtn,
            this.separatorServerList,
            this.labelServerList,
            this.toolServerList});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.DynamicViewHelpProvider.SetShowHelp(this.toolStrip, ((bool)(resources.GetObject("toolStrip.ShowHelp"))));
            this.toolStrip.TabStop = true;
            // 
            // viewBtn
            // 
            this.viewBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.viewBtn.Name = "viewBtn";
            resources.ApplyResources(this.viewBtn, "viewBtn");
            this.viewBtn.DropDownOpening += new System.EventHandler(this.viewBtn_DropDownOpening);
            // 
            // grpFilterBtn
            // 
            this.grpFilterBtn.CheckOnClick = true;
            this.grpFilterBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.grpFilterBtn, "grpFilterBtn");
            this.grpFilterBtn.Name = "grpFilterBtn";
            this.grpFilterBtn.Click += new System.EventHandler(this.grpFilterBtn_Click);
            // 
            // refreshBtn
            // 
            this.refreshBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.refreshBtn, "refreshBtn");
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
            // 
            // cardViewBtn
            // 
            this.cardViewBtn.CheckOnClick = true;
            this.cardViewBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cardViewBtn, "cardViewBtn");
            this.cardViewBtn.Name = "cardViewBtn";
            this.cardViewBtn.Click += new System.EventHandler(this.cardViewBtn_Click);
            // 
            // PrintBtn
            // 
            this.PrintBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.PrintBtn, "PrintBtn");
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
            // 
            // GroupByButton
            // 
            this.GroupByButton.CheckOnClick = true;
            this.GroupByButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.GroupByButton, "GroupByButton");
            this.GroupByButton.Name = "GroupByButton";
            this.GroupByButton.Click += new System.EventHandler(this.GroupByButton_Click);
            // 
            // FilterButton
            // 
            this.FilterButton.CheckOnClick = true;
            this.FilterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.FilterButton, "FilterButton");
            this.FilterButton.Name = "FilterButton";
            this.FilterButton.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // RecallQueryButton
            // 
            this.RecallQueryButton.CheckOnClick = true;
            this.RecallQueryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RecallQueryButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.QueryRecall;
            resources.ApplyResources(this.RecallQueryButton, "RecallQueryButton");
            this.RecallQueryButton.Name = "RecallQueryButton";
            this.RecallQueryButton.Click += new System.EventHandler(this.RecallQueryButton_Click);
            // 
            // ExportToExcelButton
            // 
            this.ExportToExcelButton.CheckOnClick = true;
            this.ExportToExcelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ExportToExcelButton, "ExportToExcelButton");
            this.ExportToExcelButton.Name = "ExportToExcelButton";
            this.ExportToExcelButton.ToolTipText = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ExportToExcelButtonText;
            this.ExportToExcelButton.Click += new System.EventHandler(this.ExportToExcelButton_Click);
            // 
            // countLabel
            // 
            this.countLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.countLabel.Name = "countLabel";
            resources.ApplyResources(this.countLabel, "countLabel");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // progressBar
            // 
            this.progressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // stopBtn
            // 
            this.stopBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.stopBtn.CheckOnClick = true;
            this.stopBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.stopBtn, "stopBtn");
            this.stopBtn.Name = "stopBtn";
            this.stopBtn.CheckedChanged += new System.EventHandler(this.stopBtn_CheckedChanged);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cancelBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // separatorServerList
            // 
            this.separatorServerList.Name = "separatorServerList";
            resources.ApplyResources(this.separatorServerList, "separatorServerList");
            // 
            // labelServerList
            // 
            this.labelServerList.Name = "labelServerList";
            resources.ApplyResources(this.labelServerList, "labelServerList");
            // 
            // toolServerList
            // 
            this.toolServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolServerList.LiveData = true;
            this.toolServerList.Name = "toolServerList";
            this.toolServerList.ObjectListType = "LanneDex.CrossFire.Common.Objects.ApplicationServer";
            resources.ApplyResources(this.toolServerList, "toolServerList");
            this.toolServerList.WhereArgs = null;
            this.toolServerList.WhereClause = null;
            // 
            // exportToExcelWorker
            // 
            this.exportToExcelWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportToExcelWorker_DoWork);
            this.exportToExcelWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportToExcelWorker_RunWorkerCompleted);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "dynamicViewStop");
            this.imageList.Images.SetKeyName(1, "dynamicViewStart");
            this.imageList.Images.SetKeyName(2, "StopRunningReport");
            // 
            // labelWarningMessage
            // 
            resources.ApplyResources(this.labelWarningMessage, "labelWarningMessage");
            this.labelWarningMessage.ForeColor = System.Drawing.Color.Red;
            this.labelWarningMessage.Name = "labelWarningMessage";
            this.DynamicViewHelpProvider.SetShowHelp(this.labelWarningMessage, ((bool)(resources.GetObject("labelWarningMessage.ShowHelp"))));
            // 
            // labelLiveWarningMessage
            // 
            resources.ApplyResources(this.labelLiveWarningMessage, "labelLiveWarningMessage");
            this.labelLiveWarningMessage.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.labelLiveWarningMessage.Name = "labelLiveWarningMessage";
            this.DynamicViewHelpProvider.SetShowHelp(this.labelLiveWarningMessage, ((bool)(resources.GetObject("labelLiveWarningMessage.ShowHelp"))));
            // 
            // Infragistics.Win.AppearanceBase fields should be set explicitly and not inside of array.
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColor2 = System.Drawing.Color.FromArgb((233), (((byte)(242))), ((int)(((byte)(199)))));
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.Color.Green;
            this.viewGrid.DisplayLayout.GroupByBox.Appearance = appearance22;
            this.viewGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance23.BackColor = System.Drawing.Color.White;
            this.viewGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            this.viewGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.viewGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.viewGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.viewGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.viewGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Etched;
            this.viewGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.viewGrid.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.viewGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
            this.viewGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance30.BackColor = System.Drawing.Color.LightYellow;
            appearance30.ForeColor = System.Drawing.Color.Black;
            this.viewGrid.DisplayLayout.Override.RowAlternateAppearance = appearance30;
            this.viewGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.viewGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.viewGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.viewGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.viewGrid.DisplayLayout.Override.SortComparisonType = Infragistics.Win.UltraWinGrid.SortComparisonType.Function;
            this.viewGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.viewGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.viewGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.viewGrid, "viewGrid");
            this.viewGrid.Name = "viewGrid";
            this.DynamicViewHelpProvider.SetShowHelp(this.viewGrid, ((bool)(resources.GetObject("viewGrid.ShowHelp"))));
            this.viewGrid.UseWaitCursor = true;
            this.viewGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.viewGrid_InitializeLayout);
            this.viewGrid.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.viewGrid_SelectionDrag);
            this.viewGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.viewGrid_KeyUp);
            // 
            // DynamicViewControl
            // 
            this.Controls.Add(this.viewGrid);
            this.Controls.Add(this.labelWarningMessage);
            this.Controls.Add(this.labelLiveWarningMessage);
            this.Controls.Add(this.toolStrip);
            this.Name = "DynamicViewControl";
            this.DynamicViewHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.DynamicViewErrorProvider)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dynamicViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
