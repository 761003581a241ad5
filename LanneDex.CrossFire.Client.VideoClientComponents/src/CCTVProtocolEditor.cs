/*
 * Edits a CCTV protocol object inside a WinForms user control that a host form drives through the
 * builder and events interfaces. The host assigns DataObject, which binds the object and turns its
 * Commands XML string into a DataSet. That dataset is shaped by an embedded schema, or filled with
 * a default list of eleven commands when the string is empty. The dataset goes to a
 * CommandsControl on the single tab page for editing. When the host saves, Saving reads the
 * dataset back from that control and writes it onto the object as XML, so DataObject must be set
 * before Saving runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using Utility = LanneDex.CrossFire.Common.Misc.Utility;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
     public class CCTVProtocolEditor : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {

        private ICCTVProtocol _dataObject;
        private static TraceSwitch _trace = new TraceSwitch("CCTV Protocol Switch", "Trace switch for the CCTV protol editor");

        public CCTVProtocolEditor()
        {
            InitializeComponent();
        }

        #region IClientComponentControlBuilder Members
        public string HelpNameSpace
        {
            get
            {
                // The help namespace is resolved from a relative help path through the shared
                // utility.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "Video.chm::/CCTV_Protocol.htm";
            }

        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior instance is built on each read, sizable and with partitioning
                // enabled.
                return new ClientComponentFormBehavior { Sizable = true, PartitionEnabled = true };
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.CCTVProtocolBindingSource;

            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.CCTVProtocolErrorProvider;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.CCTVProtocolHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return this.CCTVProtocolToolTip;
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                // Kept as ICCTVProtocol so Commands can be read and written, while the binding
                // source receives the value as given.
                _dataObject = value as ICCTVProtocol;
                this.CCTVProtocolBindingSource.DataSource = value;

                //Build the commands dataset
                DataSet cmds = new DataSet();
                // GetXml in Saving writes data without a schema, so the column names and types
                // come from the embedded Commands schema before any data is read.
                cmds.ReadXmlSchema(new XmlTextReader(new StringReader(Resources.Commands)));

                // An empty Commands string, as on a new protocol, falls through to the default
                // list below.
                if (0 != _dataObject.Commands.Length)
                    cmds.ReadXml(new XmlTextReader(new StringReader(_dataObject.Commands)) { XmlResolver = null });
                else
                {
                    // Each default row holds a command name, an empty second value and a running
                    // number from 1 to 11, in the schema's column order; for example, CallUpCamera
                    // gets 2.
                    cmds.Tables["Commands"].Rows.Clear();
                    cmds.Tables["Commands"].Rows.Add(new object[] { "ActivateAlarm", "", 1});
                    cmds.Tables["Commands"].Rows.Add(new object[] { "CallUpCamera", "", 2 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "CallCameraPreset", "", 3 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "CallUpSalvo", "", 4 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "CallUpSequence", "", 5 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "DeactivateAlarm", "", 6 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "Initialize", "", 7 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "Poll", "", 8 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "SetDateTime", "", 9 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "UnloadSequence", "", 10 });
                    cmds.Tables["Commands"].Rows.Add(new object[] { "SetAlarmTitle", "", 11 });

                }
                // The control keeps this dataset, and Saving reads the same property back.
                this.commandsControl.Commands = cmds;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Nothing is needed after saving, because Saving has already copied the commands onto the
        /// object.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            DataSet ds = this.commandsControl.Commands;
            // Commits pending row edits before serializing, so the stored XML reflects the rows as
            // they stand in the control.
            ds.AcceptChanges();
            // Overwrites the object's Commands with the whole table, which the next DataObject
            // assignment reads back using the resource schema.
            _dataObject.Commands = ds.GetXml();
        }

        /// <summary>
        /// Cancel leaves the object's Commands untouched, since they are only written in Saving.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the binding source, tooltip and error
            // provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCTVProtocolEditor));
            this.CCTVProtocolHelpProvider = new System.Windows.Forms.HelpProvider();
            this.CCTVProtocolTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.commandsControl = new LanneDex.CrossFire.Client.VideoClientComponents.CommandsControl();
            this.CCTVProtocolBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CCTVProtocolToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CCTVProtocolErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.CCTVProtocolTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CCTVProtocolBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCTVProtocolErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // CCTVProtocolTabControl
            // 
            this.CCTVProtocolTabControl.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.CCTVProtocolTabControl, "CCTVProtocolTabControl");
            this.CCTVProtocolTabControl.Name = "CCTVProtocolTabControl";
            this.CCTVProtocolTabControl.SelectedIndex = 0;
            this.CCTVProtocolHelpProvider.SetShowHelp(this.CCTVProtocolTabControl, ((bool)(resources.GetObject("CCTVProtocolTabControl.ShowHelp"))));
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.commandsControl);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.CCTVProtocolHelpProvider.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // commandsControl
            // 
            this.commandsControl.Commands = null;
            resources.ApplyResources(this.commandsControl, "commandsControl");
            this.commandsControl.Name = "commandsControl";
            this.CCTVProtocolHelpProvider.SetShowHelp(this.commandsControl, ((bool)(resources.GetObject("commandsControl.ShowHelp"))));
            // 
            // CCTVProtocolBindingSource
            // 
            this.CCTVProtocolBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVProtocol);
            // 
            // CCTVProtocolErrorProvider
            // 
            this.CCTVProtocolErrorProvider.ContainerControl = this;
            // 
            // CCTVProtocolEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CCTVProtocolTabControl);
            this.Name = "CCTVProtocolEditor";
            this.CCTVProtocolHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.CCTVProtocolTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CCTVProtocolBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCTVProtocolErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider CCTVProtocolHelpProvider;
        private System.Windows.Forms.BindingSource CCTVProtocolBindingSource;
        private System.Windows.Forms.ToolTip CCTVProtocolToolTip;
        private System.Windows.Forms.ErrorProvider CCTVProtocolErrorProvider;
        /// <summary>
        /// Holds the commands dataset between the DataObject setter and Saving.
        /// </summary>
        private CommandsControl commandsControl;
        private System.Windows.Forms.TabControl CCTVProtocolTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        #endregion
    }
}
