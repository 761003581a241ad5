/*
 * Shows one tab per object key, each hosting a CauseListControl for that object. PropertyNames,
 * StatePropertyNames and ManualActionExecutors are parallel arrays read by the same index as the
 * key, so they must be assigned before ObjectKeys. Assigning ObjectKeys looks up each object on
 * the server connection, titles its tab from the object's properties and sizes the tab control. F1
 * on the tabs shows a cause list help topic.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.VideoActions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class MultipleCauseListControl : UserControl
    {
        /// <summary>
        /// Error tracing is gated on this switch, so a missing object is silently skipped unless
        /// the switch enables errors.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Multiple Cause List Control", "Trace Switch for the Multiple Cause List Control");

        /// <summary>
        /// Default constructor, must set object key.
        /// </summary>
        public MultipleCauseListControl()
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        ObjectKey[] _objectKeys;
        /// <summary>
        /// Set object key before dynamic property is displayed.
        /// </summary>
        public ObjectKey[] ObjectKeys
        {
            get
            {
                return _objectKeys;        
            }

            set
            {
                _objectKeys = value;

                Size tabSize = new Size(0, 0);

                // Index i also selects the matching entry of the three parallel arrays, so each
                // must be at least as long as the key array.
                for (int i = 0; i < _objectKeys.Length; i++)
                {
                    ObjectKey objectKey = _objectKeys[i];

                    TabPage tabPage = new TabPage();

                    IDataServiceObject dataServiceObject = ClientServerConnection.Instance.FindObject(objectKey) as IDataServiceObject;
                    
                    if (dataServiceObject != null)
                    {
                        try
                        {
                            // If reading "Description" throws ArgumentException after "Name"
                            // succeeded, the catch below overwrites the name with the translated
                            // type name.
                            tabPage.Text = (string)dataServiceObject.Property["Name"];

                            tabPage.ToolTipText = (string)dataServiceObject.Property["Description"];

                        }
                        catch (ArgumentException)
                        {
                            tabPage.Text = CoreUtilities.GetTranslatedNameFromType(objectKey.ClassType);
                        }
 
                        CauseListControl causeListControl = new CauseListControl();
                        causeListControl.Key = objectKey;
                        causeListControl.PropertyName = _propertyNames[i];
                        causeListControl.ManualActionExecutors = _manualActions[i];
                        causeListControl.StatePropertyNames = _statePropertyNames[i];

                        causeListControl.Dock = DockStyle.Fill;

                        // tabSize holds the largest width and height seen so far, and each page
                        // gets the running maximum at its turn. With control widths 200 then 300,
                        // the first page gets 200 and the second 300.
                        if (causeListControl.Width > tabSize.Width)
                        {
                            tabSize.Width = causeListControl.Width;
                        }

                        if (causeListControl.Height > tabSize.Height)
                        {
                            tabSize.Height = causeListControl.Height;
                        }

                        tabPage.Size = tabSize;

                        tabPage.Controls.Add(causeListControl);

                        // Pages are appended to any already in the tab control.
                        tabControl.TabPages.Add(tabPage);

                    }
                    else
                    {
                        // A missing object produces no tab, so the tab count can be smaller than
                        // the key count. Later keys still use their own index into the parallel
                        // arrays.
                        if (_trace.TraceError)
                            Trace.WriteLine("The object requested was not found");
                    }
                }

                // With a largest width of 300, the tab control is 310 wide.
                tabControl.Width = tabSize.Width + 10;
                tabControl.HelpRequested += new HelpEventHandler(tabControl_HelpRequested);  //Add this for F1 help capability.
            }
        }

        private void tabControl_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Raises this control's own HelpRequested first, so a handler attached to the control
            // can mark the event handled and suppress the default help file.
            base.OnHelpRequested(hlpevent);
            if (!hlpevent.Handled)
            {
                Help.ShowHelp(this,
                    "help\\MainHelp.chm", "MonitoringStation.chm::/Cause_List.htm");
                hlpevent.Handled = true;
            }
        }

        /// <summary>
        /// One property name per object key, indexed like ObjectKeys.
        /// </summary>
        string[] _propertyNames;
        public string[] PropertyNames
        {
            get
            {
                return _propertyNames;
            }

            set
            {
                _propertyNames = value;
            }
        }

        /// <summary>
        /// One array of state property names per object key.
        /// </summary>
        string[][] _statePropertyNames;
        public string[][] StatePropertyNames
        {
            get
            {
                return _statePropertyNames;
            }
            set
            {
                _statePropertyNames = value;
            }
        }

        /// <summary>
        /// One array of manual action executors per object key.
        /// </summary>
        ManualActionExecutor[][] _manualActions;

        public ManualActionExecutor[][] ManualActionExecutors
        {
            get
            {
                return _manualActions;
            }
            set
            {
                _manualActions = value;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // TabControl
        TabControl tabControl;

        /// <summary>
        /// Stays null unless components are added, hence the null check in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleCauseListControl));
            tabControl = new TabControl();

            SuspendLayout();

            // 
            // tabControl
            // 
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            // 
            // MultipleCauseListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(tabControl);
            this.Name = "MultipleCauseListControl";

            ResumeLayout(false);
        }
        #endregion
    }
}
