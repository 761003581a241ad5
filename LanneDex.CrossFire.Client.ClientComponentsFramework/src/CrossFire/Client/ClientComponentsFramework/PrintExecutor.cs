using System;
using System.Diagnostics;
using System.Drawing;

using LanneDex.CrossFire.Client.Core;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.ClientResources;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Placeholder executor for the print verb.
    /// </summary>
    public class PrintExecutor : IExecutor
    {
        /// <summary>
        /// The verb name associated with this executor.
        /// </summary>
        public const string Verb = "PrintExecutor";

        /// <summary>
        /// Trace switch for monitoring this executor
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Print Executor", "Print Executor Trace switch");

        /// <summary>
        /// This field is only stored and returned; Execute does not read it.
        /// </summary>
        private IClientComponent _component;

        #region Setter/Getters

        /// <summary>
        /// Gets the display name of the executor
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Resources.Executors_Print;
            }
        }

        /// <summary>
        /// Gets the client component.
        /// </summary>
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

        /// <summary>
        /// Gets the display icon of the executor
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets whether this executor is allowed in the context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // The item never appears on the context menu; components call the verb by name.
                return false;
            }
        }

        /// <summary>
        /// Gets whether this executor is separator.
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the executor
        /// </summary>
        /// <param name="args">Event Arguments</param>
        /// <returns>return</returns>
        public object Execute(EventArgs args)
        {
            // Components that call this executor will do what ever they need
            // to do to support this verb. Just return an arguments here.
            return args;
        }

        /// <summary>
        /// Executes the executor.
        /// </summary>
        /// <param name="sender">The object that invoked the executor.</param>
        /// <param name="args">The event arguments.</param>
        public void Execute(object sender, EventArgs args)
        {
        }

        #endregion
    }
}
