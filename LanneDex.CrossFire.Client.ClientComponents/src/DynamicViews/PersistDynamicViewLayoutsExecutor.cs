using System;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponents.Properties;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    /// <summary>
    /// Class that implements IExecutor interface for the persist dynamic view layouts action
    /// </summary>
    public class PersistDynamicViewLayoutsExecutor : IExecutor
    {
        // Trace Switch for this class
        private static TraceSwitch _trace = new TraceSwitch("Persist Dynamic View Layouts Executor", "Persist Dynamic View Layouts Executor Trace switch");

        // Public variables
        public const string Verb = "PersistDynamicViewLayoutsExecutor";

        // Client component that contains the executor object
        private IClientComponent _component;

        #region IExecutor Members

        /// <summary>
        /// DisplayName property (used as title on the tray button)
        /// </summary>
        public string DisplayName
        {
            // The text comes from localized resources, so the tray button follows the UI culture.
            get { return Resources.DynamicViews_SaveLayout; }
        }

        /// <summary>
        /// ClientComponent assigned to the Executor
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        /// <summary>
        /// DisplayIcon (icon for tray button)
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return Resources.Schedule;
            }
        }

        /// <summary>
        /// Whether the button is shown on the context menu. Not user defineable
        /// </summary>
        public bool ShowOnContextMenu
        {
            // Fixed at false, so this action appears only as a tray button.
            get { return false; }
        }

        /// <summary>
        /// Button separator
        /// </summary>
        public bool Separator
        {
            get { return false; }
        }


        /// <summary>
        /// Method that is executed when "OnExecute" action is fired - called when button is pressed
        /// </summary>
        /// <param name="args"></param>
        public object Execute(System.EventArgs args)
        {
            // The arguments are returned unchanged, so no layout is persisted by this call.
            return args;
        }

        public void Execute(object sender, System.EventArgs args)
        {
            // This overload does nothing, so triggering it has no effect.
            return;
        }

        #endregion

    }
}
