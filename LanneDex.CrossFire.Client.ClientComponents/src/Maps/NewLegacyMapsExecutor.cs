/*
 * Takes the place of the Maps component's New action. Rather than creating an object, it shows a
 * warning message box linked to a map conversion help topic and then returns null. Both Execute
 * overloads follow the same path, and the action is kept off context menus.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents.Properties;

namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    public class NewLegacyMapsExecutor : IExecutor
    {
        #region Fields
        private IClientComponent _component;

        /// <summary>
        /// Shared by all instances. When it is set to Verbose, each Execute writes a trace line.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("New executor", "New executor Trace switch");
        #endregion

        #region Methods

        public string DisplayName
        {
            get
            {
                return "New";
            }
        }

        public Icon DisplayIcon
        {
            get
            {
                return Resources.Sound;
            }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
            }
        }

        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing new");
            }

            // The warning appears only when the current operator permits this executor; otherwise
            // Execute does nothing visible.
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                MessageBox.Show(Resources.NoNewLegacyMapsWarningOnNewLegacyMaps,
                            Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1, 0, "Help\\MainHelp.chm", HelpNavigator.Topic,
                            "DataViews.chm::/MapConversion.htm");
            }

            // Always null, since nothing is created.
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            // Event-handler form for menu wiring. The sender is ignored and the arguments go to
            // the main overload.
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return false; }
        }

        public bool Separator
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
