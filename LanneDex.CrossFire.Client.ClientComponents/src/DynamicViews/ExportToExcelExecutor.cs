using System;
using System.ComponentModel;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.Core;
using System.Diagnostics;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews {
    /// <summary>
    /// Executor for the Export to Excel verb
    /// </summary>
    public class ExportToExcelExecutor : IExecutor {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportToExcelExecutor() {
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Shared by every instance because it is static.
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Export to Excel Executor", "Export to Excel Executor Trace switch");

        #endregion

        #region IExecutor Members

        /// <summary>
        /// Displayname to show in context menu
        /// </summary>
        public string DisplayName {
            get { return Resources.DynamicViews_ExportToExcel; }
        }

        /// <summary>
        /// Action reference to property of IExecutor
        /// </summary>
        public IClientComponent ClientComponent {
            get { return _component; }
            set { _component = value; }
        }

        /// <summary>
        /// Returns Icon
        /// </summary>
        public Icon DisplayIcon {
            get { return Resources.Schedule; }
        }

        /// <summary>
        /// Does verb show on contect menu? Returns false
        /// </summary>
        public bool ShowOnContextMenu {
            // Always false, so the verb never appears on the context menu, though DisplayName and
            // DisplayIcon are still supplied.
            get { return false; }
        }

        /// <summary>
        /// Does it start new group. Returns False
        /// </summary>
        public bool Separator {
            // Always false, so no group break is placed before this verb.
            get { return false; }
        }

        /// <summary>
        /// Executes command
        /// </summary>
        /// <param name="args"></param>
        public object Execute(EventArgs args) {
            // Hands the incoming args straight back as the result, so a caller gets out exactly
            // the object it passed in, null included; no export work happens here.
            return args;
        }

        /// <summary>
        /// Executes command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Execute(object sender, EventArgs args) {
        }
        #endregion

        private IClientComponent _component;

        /// <summary>
        /// Public name for this verb. Code that looks the executor up by this string must use the
        /// same text, so renaming it breaks that lookup.
        /// </summary>
        public const string Verb = "ExportToExcelExecutor";

    }
}
