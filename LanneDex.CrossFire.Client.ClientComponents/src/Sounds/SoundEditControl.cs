/*
 * Provides the Windows Forms editor for a sound record. It imports a WAV file into the record's
 * byte content, shows the file name, import time and size, plays the stored bytes, and cancels a
 * save while no content is present. The host sets DataObject, which stores the ISound and points
 * SoundBindingSource at the same object. The Load handler then fills the read-only boxes from it,
 * so DataObject must be set before the control loads. Import writes the content, a UTC creation
 * date and the file name into the record, then refreshes the boxes directly. Saving, Saved and
 * Canceled are the host's save hooks, and Behavior plus the provider properties shape the
 * surrounding form.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.Sounds
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Resources;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using Properties;

    public class SoundEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Private Members
        private System.Windows.Forms.BindingSource SoundBindingSource;
        private System.Windows.Forms.HelpProvider SoundHelpProvider;
        private System.Windows.Forms.ErrorProvider SoundErrorProvider;
        private System.Windows.Forms.ToolTip SoundToolTip;
        /// <summary>
        /// The record being edited. It is null when the assigned object does not implement ISound.
        /// The load, play, import and save handlers read it directly, so it must be set before any
        /// of them run.
        /// </summary>
        private LanneDex.CrossFire.Common.ObjectDefinitions.ISound _dataObject;
        private System.ComponentModel.IContainer components;
        private Button buttonImportFile;
        private TextBox textBoxSoundFile;
        private Label label3;
        private TextBox textBoxImportSize;
        private TextBox textBoxImportDate;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        /// <summary>
        /// Bound to the Sound type rather than to an instance. The designer binding of
        /// textBoxImportDate goes through this source, while the Load and import handlers write
        /// that box's text themselves.
        /// </summary>
        private BindingSource soundsBindingSource;
        private Button buttonPlaySound;
        #endregion //Private Members
        #region Construction and Destruction
        public SoundEditControl()
        {
            XFTrace(TraceLevel.Verbose, "In SoundEditControl constructor");

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            Load += new System.EventHandler(this.SoundEditControl_Load);
        }
        #endregion //Construction and Destruction

        /// <summary>
        /// Passes the MainHelp.chm path to Utility.GetHelpNameSpace. HelpKeyWord then selects the
        /// Sound page inside Configuration.chm.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return @"Configuration.chm::/Sound.htm";
            }
        }
 
        /// <summary>
        /// The setter keeps a typed ISound for the handlers and gives the untyped value to the
        /// binding source, so both refer to the same object.
        /// </summary>
        public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                XFTrace(TraceLevel.Verbose, "New Sound DataObject Set");
                _dataObject = value as LanneDex.CrossFire.Common.ObjectDefinitions.ISound;
                SoundBindingSource.DataSource = value;
            }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.SoundErrorProvider;
            }
        }

        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return this.SoundBindingSource;
            }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.SoundHelpProvider;
            }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return this.SoundToolTip;
            }
        }

        /// <summary>
        /// Returns a new behavior object on each read: a fixed-size form, default controls shown,
        /// and no create-copy, save-as-template or enabled check box.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = false;
                behavior.PartitionEnabled = true; // No partition support, defaults to true.
                behavior.ShowCreateCopy = false;
                behavior.ShowDefaultControls = true;
                behavior.EnabledCheckBoxEnabled = false;
                behavior.ShowSaveAsTemplate = false;
                return behavior;
            }
        }

        public void Saved(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Clears earlier errors first so that a corrected record does not keep a stale mark. With
        /// no content, the error is placed on the file-name box and the save is cancelled through
        /// args.CancelArgs.
        /// </summary>
        public void Saving(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            SoundErrorProvider.Clear();

            if (_dataObject.SoundContent == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.SoundRecordMustHaveSound);
                SoundErrorProvider.SetError(textBoxSoundFile, message);
                args.CancelArgs.Cancel = true; 
            }
        }

        public void Canceled(object sender, System.EventArgs args)
        {
        }

        /// <summary>
        /// The empty override does not call the base, so invalidating this control does not raise
        /// its Invalidated event.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs args)
        {
        }

        /// <summary>
        /// A creation date equal to PlatformValues.MinDate counts as never imported and shows
        /// blank. Other dates go through ToLocalTime, matching the UtcNow stored on import. The
        /// size box stays empty when there is no content.
        /// </summary>
        private void SoundEditControl_Load(object sender, System.EventArgs e)
        {
            // Bind values that need converting
            if (_dataObject.SoundCreationDate == LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate)
            {
                textBoxImportDate.Text = string.Empty;
            }
            else
            {
                textBoxImportDate.Text = _dataObject.SoundCreationDate.ToLocalTime().ToString();
            }
            
            if(_dataObject.SoundContent != null)
            { 
                textBoxImportSize.Text = _dataObject.SoundContent.Length.ToString();
            }
            textBoxSoundFile.Text = _dataObject.SoundFileName;
        }

        private static TraceSwitch _traceSwitch = new TraceSwitch("SoundComponent", "Sound Trace Switch");

        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool enabled = false;

            switch (level)
            {
                case TraceLevel.Info:
                    enabled = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    enabled = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    enabled = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    enabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (enabled)
            {
                string trace = string.Format(format, args);

                Trace.WriteLine(trace);
            }
        }

        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool enabled = false;

            switch (level)
            {
                case TraceLevel.Info:
                    enabled = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    enabled = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    enabled = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    enabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (enabled)
            {
                System.Text.StringBuilder trace = new System.Text.StringBuilder();

                foreach (object item in source)
                {
                    trace.Append(item.ToString());
                }

                Trace.WriteLine(trace.ToString());
            }
        }

        /// <summary>
        /// Does nothing when there is no content. Otherwise it copies the bytes into a memory
        /// stream created with their length as capacity and hands that stream to
        /// SoundPlayerAsync.PlaySound.
        /// </summary>
        private void buttonPlaySound_Click(object sender, EventArgs e)
        {
            if (_dataObject.SoundContent != null)
            {
                System.IO.BinaryWriter theWaveSoundFile = null;

                try
                {
                    theWaveSoundFile = new System.IO.BinaryWriter(new System.IO.MemoryStream(_dataObject.SoundContent.Length));
                    if (theWaveSoundFile != null)
                    {
                        theWaveSoundFile.Write(_dataObject.SoundContent, 0, _dataObject.SoundContent.Length);
                        // Writing leaves the position at the end of the data, so the stream is
                        // rewound so that the player reads from the first byte.
                        theWaveSoundFile.BaseStream.Position = 0;
                        LanneDex.CrossFire.Common.Actions.SoundPlayerAsync.PlaySound(theWaveSoundFile.BaseStream);
                    }
                }

                catch (Exception ex)
                {
                    // Any exception from building the stream or starting playback is shown in a
                    // message box instead of propagating.
                    MessageBox.Show(ex.Message, string.Format(Resources.UnableToPlaySound, ex.Message));
                }

                finally
                {
                    // Runs after both success and failure. Closing the writer also closes its
                    // underlying memory stream.
                    if (theWaveSoundFile != null)
                    {
                        theWaveSoundFile.Close();
                        ((System.IDisposable)theWaveSoundFile).Dispose();	// free as soon as possible
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a single .wav file. A file over the size limit is refused with a
        /// message, and any other file is read whole into a new array on the record. Any exception
        /// from the dialog, file access or read ends in the catch below.
        /// </summary>
        private void buttonImportFile_Click(object sender, EventArgs e)
        {
            try
            {    
                OpenFileDialog LoadLogoDlg = new OpenFileDialog();
                LoadLogoDlg.Multiselect = false;
                LoadLogoDlg.FilterIndex = 1;
                LoadLogoDlg.Filter = "Wav Files (*.wav)|*.wav";

                if (LoadLogoDlg.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileInfo info = null;
                    try 
                    {			
                        info = new System.IO.FileInfo(LoadLogoDlg.FileName);
                    } 
                    catch
                    {}

                    // Limit of 1,460,000 bytes. Example: a 1,200,000-byte file passes and
                    // SoundContent becomes a 1,200,000-element array, while a 1,500,000-byte file
                    // shows PlaySoundFileTooLarge and leaves the record unchanged.
                    if (info.Length > 1460000)
                    {
                        info = null;

                        MessageBox.Show(Resources.PlaySoundFileTooLarge, Resources.PlaySoundFileErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        System.Security.AccessControl.FileSecurity fileSecurity = info.GetAccessControl();
                        System.IO.FileStream fs = new System.IO.FileStream(LoadLogoDlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        if (fs != null)
                        {
                            System.IO.BinaryReader bw = new System.IO.BinaryReader(fs);
                            if (bw != null)
                            {
                                // The array is allocated to the stream length before Read fills
                                // it. The date is set as UTC, and SafeFileName stores the name
                                // without its folder.
                                _dataObject.SoundContent = new byte[fs.Length];
                                _dataObject.SoundCreationDate = DateTime.UtcNow;
                                _dataObject.SoundFileName = LoadLogoDlg.SafeFileName;
                                bw.Read(_dataObject.SoundContent, 0, (int)fs.Length);
                                bw.Close();
                            }
                            fs.Close();
                            info = null;
                            // The boxes are written directly, in the same formats the Load handler
                            // uses: local time for the date and the byte count for the size.
                            textBoxSoundFile.Text = _dataObject.SoundFileName;
                            textBoxImportDate.Text = _dataObject.SoundCreationDate.ToLocalTime().ToString();
                            textBoxImportSize.Text = _dataObject.SoundContent.Length.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the record keeps whatever was set
                // before the failure.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the error provider, both binding sources
            // and the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Most text, sizes and positions come from the resources file
        /// through ApplyResources, the three text boxes are read-only, and the two buttons are
        /// wired to the import and play handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SoundEditControl));
            this.SoundErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SoundBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SoundHelpProvider = new System.Windows.Forms.HelpProvider();
            this.SoundToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.textBoxImportDate = new global::System.Windows.Forms.TextBox();
            this.soundsBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.textBoxImportSize = new global::System.Windows.Forms.TextBox();
            this.label3 = new global::System.Windows.Forms.Label();
            this.textBoxSoundFile = new global::System.Windows.Forms.TextBox();
            this.buttonImportFile = new global::System.Windows.Forms.Button();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.buttonPlaySound = new global::System.Windows.Forms.Button();
            ((global::System.ComponentModel.ISupportInitialize)(this.SoundErrorProvider)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.SoundBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.soundsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // SoundErrorProvider
            // 
            this.SoundErrorProvider.ContainerControl = this;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.SoundHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.SoundHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // textBoxImportDate
            // 
            this.textBoxImportDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.soundsBindingSource, "SoundCreationDate", true));
            resources.ApplyResources(this.textBoxImportDate, "textBoxImportDate");
            this.textBoxImportDate.Name = "textBoxImportDate";
            this.textBoxImportDate.ReadOnly = true;
            this.SoundHelpProvider.SetShowHelp(this.textBoxImportDate, ((bool)(resources.GetObject("textBoxImportDate.ShowHelp"))));
            // 
            // textBoxImportSize
            // 
            resources.ApplyResources(this.textBoxImportSize, "textBoxImportSize");
            this.textBoxImportSize.Name = "textBoxImportSize";
            this.textBoxImportSize.ReadOnly = true;
            this.SoundHelpProvider.SetShowHelp(this.textBoxImportSize, ((bool)(resources.GetObject("textBoxImportSize.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.SoundHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // textBoxSoundFile
            // 
            resources.ApplyResources(this.textBoxSoundFile, "textBoxSoundFile");
            this.textBoxSoundFile.Name = "textBoxSoundFile";
            this.textBoxSoundFile.ReadOnly = true;
            this.SoundHelpProvider.SetShowHelp(this.textBoxSoundFile, ((bool)(resources.GetObject("textBoxSoundFile.ShowHelp"))));
            // 
            // buttonImportFile
            // 
            resources.ApplyResources(this.buttonImportFile, "buttonImportFile");
            this.buttonImportFile.Name = "buttonImportFile";
            this.SoundHelpProvider.SetShowHelp(this.buttonImportFile, ((bool)(resources.GetObject("buttonImportFile.ShowHelp"))));
            this.buttonImportFile.UseVisualStyleBackColor = true;
            this.buttonImportFile.Click += new System.EventHandler(this.buttonImportFile_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonImportFile);
            this.groupBox1.Controls.Add(this.buttonPlaySound);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.SoundHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // buttonPlaySound
            // 
            resources.ApplyResources(this.buttonPlaySound, "buttonPlaySound");
            this.buttonPlaySound.Name = "buttonPlaySound";
            this.SoundHelpProvider.SetShowHelp(this.buttonPlaySound, ((bool)(resources.GetObject("buttonPlaySound.ShowHelp"))));
            this.buttonPlaySound.UseVisualStyleBackColor = true;
            this.buttonPlaySound.Click += new System.EventHandler(this.buttonPlaySound_Click);
            // 
            // soundsBindingSource
            // 
            this.soundsBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Sound);
            // 
            // SoundEditControl
            // 
            this.Controls.Add(this.textBoxSoundFile);
            this.Controls.Add(this.textBoxImportSize);
            this.Controls.Add(this.textBoxImportDate);
            this.Controls.Add(this.groupBox1);
            this.Name = "SoundEditControl";
            this.SoundHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            ((global::System.ComponentModel.ISupportInitialize)(this.SoundErrorProvider)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.SoundBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.soundsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
