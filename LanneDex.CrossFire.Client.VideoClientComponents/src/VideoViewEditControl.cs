/*
 * Runs a modal dialog that edits one tour view entry: its dwell time, its preset and its pattern.
 * The caller assigns TourViewData before showing the form, and that setter fills the controls and
 * clears their change flags. Load then points the selection control at that view. Picking another
 * view through the selection control replaces _tourView and the preview. Saving writes the fields
 * back into _tourView and closes with OK. Closing with edits asks whether to save first, and
 * preset and pattern are usable only for Layout grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Globalization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
	/// <summary>
	/// Summary description for VideoViewEditControl.
	/// </summary>
	internal class VideoViewEditControl : LanneDex.CrossFire.Client.Core.ContextForm
	{
        /// <summary>
        /// The object being edited. It is set by TourViewData or replaced by
        /// viewSelectionControl_AcceptHandler. Save writes into it, so after an OK result the
        /// caller reads the edited values back through the TourViewData getter.
        /// </summary>
        private ITourView _tourView;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One of the four controls whose ControlChanged flag FormClosing checks to decide whether
        /// to prompt.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown dwellNumUpDn;
        private Label label5;
        private ToolStrip videoViewToolStrip;
        private ToolStripButton saveAsCloseToolStripButton;
        private ToolTip videoViewToolTip;
        /// <summary>
        /// The error text on viewSelectionControl is also the signal FormClosing reads after a save
        /// attempt to decide whether to keep the form open.
        /// </summary>
        private ErrorProvider videoViewErrorProvider;
        private HelpProvider videoViewHelpProvider;

		/// <summary>
		/// Binding each numeric field's Enabled to its checkbox keeps the field usable only while
		/// its box is ticked, without per-handler code.
		/// </summary>
		public VideoViewEditControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //Automatically sets numeric field enabled state based on corresponding checkbox
            this.presetNumUpDn.DataBindings.Add("Enabled", usePresetCheckBox, "Checked");
            this.patternNumUpDn.DataBindings.Add("Enabled", usePatternCheckBox, "Checked");
		}


        #region Public properties
        /// <summary>
        /// Passes straight through to the preview control. The TourViewData setter forces it to
        /// false on every load, so a caller that wants edit mode must set it afterwards.
        /// </summary>
        public Boolean EditMode
        {
            get
            {
                return this.videoViewView.EditMode;
            }

            set
            {
                this.videoViewView.EditMode = value;
            }
        }

        /// <summary>
        /// Passes straight through to the preview control; nothing else in this form changes it.
        /// </summary>
        public Boolean ViewMode
        {
            get
            {
                return this.videoViewView.ViewMode;
            }

            set
            {
                this.videoViewView.ViewMode = value;
            }
        }

        public ITourView TourViewData
        {
            get
            {
                return _tourView;
            }
            set
            {
                // The value must be a non-null TourView; anything else leaves _tourView null and
                // the next line throws.
                _tourView = value as TourView;

                this.dwellNumUpDn.Value = _tourView.DwellTime;

                // A stored preset below 1 means none; the field shows 0.
                if (_tourView.Preset < 1)
                {
                    this.presetNumUpDn.Value = 0;
                }
                else
                {
                    this.presetNumUpDn.Value = _tourView.Preset;
                    // For a Layout view, ticking this box clears the pattern box through
                    // usePresetCheckBox_CheckedChanged. Because the pattern is handled next, a
                    // stored pattern wins when both are set.
                    this.usePresetCheckBox.Checked = true;
                }

                // Pattern follows the same rule as preset: a value below 1 shows as 0, and the
                // checkbox is not touched.
                if (_tourView.Pattern < 1)
                {
                    this.patternNumUpDn.Value = 0;
                }
                else
                {
                    this.patternNumUpDn.Value = _tourView.Pattern;
                    this.usePatternCheckBox.Checked = true;
                }

                // The preview gets the loaded object before SupportPresetAndPattern runs, so it
                // shows the view whatever its grid type.
                this.videoViewView.DataObject = _tourView;
                this.videoViewView.EditMode = false;

                // For a non-Layout view this unticks both boxes and zeroes both fields, so a save
                // stores 0 for preset and pattern.
                this.SupportPresetAndPattern(_tourView.VideoGridEnum == VideoGridType.Layout);

                // These flags are cleared only after every value above is loaded, so loading does
                // not count as a user edit when FormClosing checks them.
                this.dwellNumUpDn.ControlChanged = false;
                this.presetNumUpDn.ControlChanged = false;
                this.patternNumUpDn.ControlChanged = false;
                this.viewSelectionControl.ControlChanged = false;

            }
        }
        #endregion



        /// <summary>
        /// _tourView must be set through TourViewData before the form loads; the ObjectKey lookup
        /// below dereferences it.
        /// </summary>
        private void VideoViewEditControl_Load(object sender, EventArgs e)
        {
            //Restrict selection set to views with the right tour and template
            this.viewSelectionControl.WhereClause = "TourID = ? AND Template = ?";

            //Set the help providers
            this.viewSelectionControl.FormHelpProvider = this.videoViewHelpProvider;
            this.viewSelectionControl.FormErrorProvider = this.videoViewErrorProvider;
            this.viewSelectionControl.FormToolTip = this.videoViewToolTip;

            // Traced through the WhereClause, this lists views with TourID -1 and Template false.
            object[] obj = { -1 , false};
            // These arguments fill the placeholders in the WhereClause above.
            this.viewSelectionControl.SetCollectionArgs(obj);
            // An object with no key yet gets a TourView key with id 0 in the selection control.
            if (_tourView.ObjectKey == null)
            {
                //Set the selection control 
                this.viewSelectionControl.Value = new ObjectKey(typeof(TourView), 0);
            }
            else
            {
                this.viewSelectionControl.Value = _tourView.ObjectKey;
            }
        }

        private void VideoViewEditControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any edited control triggers the save prompt; with no edits the form closes silently.
            if  (   this.dwellNumUpDn.ControlChanged ||
                    this.presetNumUpDn.ControlChanged ||
                    this.patternNumUpDn.ControlChanged ||
                    this.viewSelectionControl.ControlChanged
                )
            {
                // Right-to-left cultures get right-to-left reading and alignment; 0 adds no
                // options.
                MessageBoxOptions msgBoxOptions = CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ?
                                                            (MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign) : 0;

                // Button1 is Yes, so pressing Enter answers Yes and saves.
                DialogResult dialogResult = MessageBox.Show
                (this,
                    VideoClientComponents.Properties.Resources.EditorChangedBody,
                    VideoClientComponents.Properties.Resources.EditorChangedTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1,
                    msgBoxOptions
                );

                if (dialogResult == DialogResult.No)
                {
                    // Answering No closes the form without copying any values into _tourView.
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                // Yes runs the same path as the save button, including its selection check.
                this.saveAsCloseToolStripButton_Click(this, new EventArgs());

                // A failed selection check keeps the form open so the edits are not lost.
                if (videoViewErrorProvider.GetError(this.viewSelectionControl).Length > 0)
                {
                    // The save path returned before unhooking this handler, so the next close
                    // attempt prompts again.
                    e.Cancel = true;
                }
            }
        
        }

        /// <summary>
        /// Dwell is written before the selection check. An empty selection therefore still updates
        /// _tourView.DwellTime even though the form stays open.
        /// </summary>
        private void saveAsCloseToolStripButton_Click(object sender, EventArgs e)
        {
            //Determine whether the data object is valid
            if (_tourView == null)
            {
                // This returns without setting an error. When it runs from FormClosing, the error
                // check finds nothing and the close goes ahead.
                return;
            }

            // The designer limits dwell to 1–300 seconds, default 5.
            _tourView.DwellTime = (long)this.dwellNumUpDn.Value;

            // An empty selection blocks the save and marks the control with the NameMissing error.
            if (viewSelectionControl.Text.Length == 0)
            {
                // FormClosing reads this error to cancel the close. The return leaves the
                // FormClosing handler attached.
                videoViewErrorProvider.SetError(this.viewSelectionControl, VideoClientComponents.Properties.Resources.NameMissing);
                return;
            }
            else
            {
                // Clearing the error matters because FormClosing treats any leftover text as a
                // failed save.
                videoViewErrorProvider.SetError(viewSelectionControl, string.Empty);
            }

            // An unticked box stores 0, the same value that loading reads as no preset.
            if (this.usePresetCheckBox.Checked == false)
            {
                _tourView.Preset = 0;
            }
            else
            {
                // The designer gives this field the full Int32 range, so the cast from decimal
                // always fits. A negative value can be stored, but the next load shows it as 0
                // with the box unticked.
                _tourView.Preset = (int)this.presetNumUpDn.Value;
            }
            
            if (this.usePatternCheckBox.Checked == false)
            {
                _tourView.Pattern = 0;
            }
            else
            {
                _tourView.Pattern = (int)this.patternNumUpDn.Value;
            }

            // Unhooked before Close so the unsaved-changes prompt does not run again for a close
            // the save started.
            this.FormClosing -= this.VideoViewEditControl_FormClosing;
            // OK marks a real save. Answering No in the closing prompt gives Cancel instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Preset and pattern exclude each other only on Layout views: ticking one clears and
        /// disables the other.
        /// </summary>
        private void usePresetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // For other grid types this does nothing, because SupportPresetAndPattern has already
            // disabled and unticked both boxes.
            if (_tourView.VideoGridEnum == VideoGridType.Layout)
            {
                if (this.usePresetCheckBox.Checked)
                {
                    this.usePatternCheckBox.Checked = false;
                }

                // For example, ticking preset unticks and disables pattern. Unticking preset
                // enables pattern again, but pattern stays unticked.
                this.usePatternCheckBox.Enabled =  !this.usePresetCheckBox.Checked;
            }

        }

        /// <summary>
        /// Mirrors usePresetCheckBox_CheckedChanged with the roles of the two boxes swapped.
        /// </summary>
        private void usePatternCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_tourView.VideoGridEnum == VideoGridType.Layout)
            {
                if (this.usePatternCheckBox.Checked)
                {
                    // Unticking preset fires its own handler, which enables the pattern box. The
                    // next line then disables the preset box.
                    this.usePresetCheckBox.Checked = false;
                }

                this.usePresetCheckBox.Enabled = !this.usePatternCheckBox.Checked;
            }
        }

        private void viewSelectionControl_AcceptHandler(object sender, EventArgs e)
        {
            // If no object matches the selected key, the current tour view and the preview stay as
            // they are.
            ITourView foundObject = ClientServerConnection.Instance.FindObject( this.viewSelectionControl.Value as ObjectKey) as ITourView;

            if (foundObject != null)
            {
                // A NameMissing error from an earlier empty selection is cleared once a matching
                // view is found.
                videoViewErrorProvider.SetError(viewSelectionControl, string.Empty);

                this.videoViewView.DataObject = foundObject;
                // The found object replaces the one passed in, so TourViewData returns this object
                // after a new selection.
                _tourView = foundObject;
                // Preset, pattern and dwell are not reloaded from the new object. A Layout view
                // keeps whatever the fields already show, and a non-Layout view gets them cleared.
                this.SupportPresetAndPattern(_tourView.VideoGridEnum == VideoGridType.Layout);
            }
        }

        /// <summary>
        /// Enabled is set directly here in addition to the checkbox bindings.
        /// </summary>
        public void SupportPresetAndPattern(bool support)
        {
            // The direct Enabled writes update each numeric field at once. The bindings apply
            // again when a checkbox changes.
            this.usePresetCheckBox.Enabled = support;
            this.usePatternCheckBox.Enabled = support;
            this.presetNumUpDn.Enabled = support;
            this.patternNumUpDn.Enabled = support;

            if (support == false)
            {
                this.usePresetCheckBox.Checked = false;
                this.usePatternCheckBox.Checked = false;
                // Zeroing makes a later save store 0 even if a box were re-ticked from code.
                this.presetNumUpDn.Value = 0;
                this.patternNumUpDn.Value = 0;
            }
        }


        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container holds the tooltip, error provider and image list, so
            // disposing it releases them; child controls are disposed by the base form.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion


		private void patternNumUpDn_ValueChanged(object sender, EventArgs e)
		{
		
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoViewEditControl));
            this.dwellNumUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.videoViewToolStrip = new System.Windows.Forms.ToolStrip();
            this.saveAsCloseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.videoViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.presetNumUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.viewSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.patternNumUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.videoViewErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.videoViewHelpProvider = new System.Windows.Forms.HelpProvider();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.usePatternCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.usePresetCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.videoViewView = new LanneDex.CrossFire.Client.VideoClientComponents.VideoViewView();
            ((System.ComponentModel.ISupportInitialize) (this.dwellNumUpDn)).BeginInit();
            this.videoViewToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.presetNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.patternNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.videoViewErrorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dwellNumUpDn
            // 
            this.dwellNumUpDn.ControlChanged = true;
            resources.ApplyResources(this.dwellNumUpDn, "dwellNumUpDn");
            this.dwellNumUpDn.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.dwellNumUpDn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dwellNumUpDn.Name = "dwellNumUpDn";
            this.videoViewHelpProvider.SetShowHelp(this.dwellNumUpDn, ((bool) (resources.GetObject("dwellNumUpDn.ShowHelp"))));
            this.videoViewToolTip.SetToolTip(this.dwellNumUpDn, resources.GetString("dwellNumUpDn.ToolTip"));
            this.dwellNumUpDn.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.videoViewHelpProvider.SetShowHelp(this.label5, ((bool) (resources.GetObject("label5.ShowHelp"))));
            // 
            // videoViewToolStrip
            // 
            this.videoViewToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.videoViewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsCloseToolStripButton});
            resources.ApplyResources(this.videoViewToolStrip, "videoViewToolStrip");
            this.videoViewToolStrip.Name = "videoViewToolStrip";
            this.videoViewHelpProvider.SetShowHelp(this.videoViewToolStrip, ((bool) (resources.GetObject("videoViewToolStrip.ShowHelp"))));
            // 
            // saveAsCloseToolStripButton
            // 
            resources.ApplyResources(this.saveAsCloseToolStripButton, "saveAsCloseToolStripButton");
            this.saveAsCloseToolStripButton.Name = "saveAsCloseToolStripButton";
            this.saveAsCloseToolStripButton.Click += new System.EventHandler(this.saveAsCloseToolStripButton_Click);
            // 
            // presetNumUpDn
            // 
            this.presetNumUpDn.ControlChanged = true;
            resources.ApplyResources(this.presetNumUpDn, "presetNumUpDn");
            this.presetNumUpDn.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.presetNumUpDn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.presetNumUpDn.Name = "presetNumUpDn";
            this.videoViewHelpProvider.SetShowHelp(this.presetNumUpDn, ((bool) (resources.GetObject("presetNumUpDn.ShowHelp"))));
            this.videoViewToolTip.SetToolTip(this.presetNumUpDn, resources.GetString("presetNumUpDn.ToolTip"));
            this.presetNumUpDn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // viewSelectionControl
            // 
            resources.ApplyResources(this.viewSelectionControl, "viewSelectionControl");
            this.viewSelectionControl.ClientComp = null;
            this.viewSelectionControl.DisableNewOption = false;
            this.viewSelectionControl.EnableContextMenus = true;
            this.viewSelectionControl.EnableNewButton = true;
            this.viewSelectionControl.GlobalOnlyOverride = false;
            this.viewSelectionControl.GroupsShown = false;
            this.viewSelectionControl.Name = "viewSelectionControl";
            this.viewSelectionControl.ObjectCountThreshold = 2500;
            this.viewSelectionControl.ReadOnly = false;
            this.viewSelectionControl.SelectionColumns = null;
            this.videoViewHelpProvider.SetShowHelp(this.viewSelectionControl, ((bool) (resources.GetObject("viewSelectionControl.ShowHelp"))));
            this.videoViewToolTip.SetToolTip(this.viewSelectionControl, resources.GetString("viewSelectionControl.ToolTip"));
            this.viewSelectionControl.ValidPropertyList = new string[0];
            this.viewSelectionControl.AcceptHandler += new System.EventHandler(this.viewSelectionControl_AcceptHandler);
            // 
            // patternNumUpDn
            // 
            this.patternNumUpDn.ControlChanged = true;
            resources.ApplyResources(this.patternNumUpDn, "patternNumUpDn");
            this.patternNumUpDn.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.patternNumUpDn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.patternNumUpDn.Name = "patternNumUpDn";
            this.videoViewHelpProvider.SetShowHelp(this.patternNumUpDn, ((bool) (resources.GetObject("patternNumUpDn.ShowHelp"))));
            this.videoViewToolTip.SetToolTip(this.patternNumUpDn, resources.GetString("patternNumUpDn.ToolTip"));
            this.patternNumUpDn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.patternNumUpDn.ValueChanged += new System.EventHandler(this.patternNumUpDn_ValueChanged);
            // 
            // videoViewErrorProvider
            // 
            this.videoViewErrorProvider.ContainerControl = this;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.videoViewHelpProvider.SetShowHelp(this.label1, ((bool) (resources.GetObject("label1.ShowHelp"))));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.usePatternCheckBox);
            this.groupBox1.Controls.Add(this.dwellNumUpDn);
            this.groupBox1.Controls.Add(this.patternNumUpDn);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.usePresetCheckBox);
            this.groupBox1.Controls.Add(this.viewSelectionControl);
            this.groupBox1.Controls.Add(this.presetNumUpDn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.videoViewHelpProvider.SetShowHelp(this.groupBox1, ((bool) (resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // usePatternCheckBox
            // 
            resources.ApplyResources(this.usePatternCheckBox, "usePatternCheckBox");
            this.usePatternCheckBox.Name = "usePatternCheckBox";
            this.videoViewHelpProvider.SetShowHelp(this.usePatternCheckBox, ((bool) (resources.GetObject("usePatternCheckBox.ShowHelp"))));
            this.usePatternCheckBox.UseVisualStyleBackColor = true;
            this.usePatternCheckBox.CheckedChanged += new System.EventHandler(this.usePatternCheckBox_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.videoViewHelpProvider.SetShowHelp(this.label3, ((bool) (resources.GetObject("label3.ShowHelp"))));
            // 
            // usePresetCheckBox
            // 
            resources.ApplyResources(this.usePresetCheckBox, "usePresetCheckBox");
            this.usePresetCheckBox.Name = "usePresetCheckBox";
            this.videoViewHelpProvider.SetShowHelp(this.usePresetCheckBox, ((bool) (resources.GetObject("usePresetCheckBox.ShowHelp"))));
            this.usePresetCheckBox.UseVisualStyleBackColor = true;
            this.usePresetCheckBox.CheckedChanged += new System.EventHandler(this.usePresetCheckBox_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.videoViewHelpProvider.SetShowHelp(this.label2, ((bool) (resources.GetObject("label2.ShowHelp"))));
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.videoViewView);
            this.groupBox2.Name = "groupBox2";
            this.videoViewHelpProvider.SetShowHelp(this.groupBox2, ((bool) (resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // videoViewView
            // 
            resources.ApplyResources(this.videoViewView, "videoViewView");
            this.videoViewView.BackColor = System.Drawing.Color.Black;
            this.videoViewView.EditMode = false;
            this.videoViewView.GridType = LanneDex.CrossFire.Common.VideoObjectDefinitions.VideoGridType.Layout;
            this.videoViewView.Name = "videoViewView";
            this.videoViewHelpProvider.SetShowHelp(this.videoViewView, ((bool) (resources.GetObject("videoViewView.ShowHelp"))));
            this.videoViewView.StaticMode = false;
            this.videoViewView.ViewMode = false;
            // 
            // VideoViewEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.videoViewToolStrip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoViewEditControl";
            this.videoViewHelpProvider.SetShowHelp(this, ((bool) (resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoViewEditControl_FormClosing);
            this.Load += new System.EventHandler(this.VideoViewEditControl_Load);
            ((System.ComponentModel.ISupportInitialize) (this.dwellNumUpDn)).EndInit();
            this.videoViewToolStrip.ResumeLayout(false);
            this.videoViewToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.presetNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.patternNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.videoViewErrorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The preview control. It shows whichever object was last assigned to DataObject, either
        /// the loaded view or a newly selected one.
        /// </summary>
        private VideoViewView videoViewView;

        private ImageList imageList;
        /// <summary>
        /// Its Enabled state is bound to usePresetCheckBox in the constructor.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown presetNumUpDn;
        private Label label1;
        private CheckBox usePresetCheckBox;
        /// <summary>
        /// An empty Text here blocks the save. Accepting a selection swaps the edited object
        /// through viewSelectionControl_AcceptHandler.
        /// </summary>
        private SelectionControl viewSelectionControl;
        private GroupBox groupBox1;
        private Label label2;
        private GroupBox groupBox2;
        private CheckBox usePatternCheckBox;
        /// <summary>
        /// Its Enabled state is bound to usePatternCheckBox in the constructor.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown patternNumUpDn;
        private Label label3;
	}
}
