using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Executes the Maintenance Mode Off executor.
    /// </summary>
    public class MaintenanceModeOffExecutor : IExecutor
    {
        private IClientComponent _component;

        /// <summary>
        /// MenuID for the Executor
        /// </summary>
        public static readonly String MenuID = typeof(MaintenanceModeOffExecutor).FullName;

        /// <summary>
        /// Gets the display name of the executor.
        /// </summary>
        /// <value>The display name value.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.DisplayName"/>
        public String DisplayName
        {
            get
            {
                return Resources.MaintenanceModeOffDisplayName;
            }
        }
        /// <summary>
        /// gets the display icon of the executor
        /// </summary>
        /// <value>The icon value</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.DisplayIcon"/>
        public Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a separator executor.
        /// </summary>
        /// <value><c>true</c> if separator; otherwise, <c>false</c>.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.Separator"/>
        public Boolean Separator
        {
            // Always true, so a separator is drawn next to this entry in the menu.
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the client component.
        /// </summary>
        /// <value>The client component.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.ClientComponent"/>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
                // The field is assigned before the null check, so a failed set still leaves
                // _component null and later members such as ShowOnContextMenu would throw on it.
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Executes the executor
        /// </summary>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        public object Execute(EventArgs args)
        {
            // false selects the "off" setting for the MaintenanceMode property; the shared utility
            // does the actual server call, so this class only picks the property name and value.
            bool toggleMode = false;
            return MaintinanceModeExecutorUtility.ExecuteMaintenanceModeSetting("MaintenanceMode", toggleMode, this, args);
        }
        /// <summary>
        /// Executes the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.Execute"/>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Determenes if the executor contextmenu object should be shown
        /// </summary>
        /// <value><c>true</c> if [show on context menu]; otherwise, <c>false</c>.</value>
        public bool ShowOnContextMenu
        {
            get
            {
                // The Maintenance Mode Off executor is supposed to be shown only for one single selected door/elevator.
                if (ClientComponent.DataObjectKeys.Count > 1)
                {
                    return false;
                }

                foreach (ObjectKey objKey in ClientComponent.DataObjectKeys)
                {
                    // Elevators driven by an ISCController never offer this command, whatever
                    // their maintenance state.
                    if (String.Compare(objKey.ClassType.ToString(), "LanneDex.NextGen.Common.SecurityObjects.Elevator") == 0)
                    {
                        // Read with "as", so a missing or non-string tag value gives null, which
                        // never compares equal and lets the check fall through.
                        string controllerType = objKey.Tag["ControllerClassType"] as String;
                        if (String.Compare(controllerType, "LanneDex.NextGen.Common.SecurityObjects.ISCController") == 0)
                        {
                            return false;
                        }
                    }

                    // Only objects whose key carries a MaintenanceMode tag are checked; the server
                    // is queried rather than the tag value so the menu reflects the current stored
                    // state.
                    if (objKey.Tag.ContainsKey("MaintenanceMode"))
                    {
                        // Counts rows of the same class that are in maintenance mode and share the
                        // first key value; one or more means the object is in maintenance and
                        // "off" makes sense.
                        int numTrue = DataUtilities.CountObjects(objKey.ClassType, "MaintenanceMode = ? and ObjectId = ?", new object[] { true, objKey.Values[0] });
                        bool res = (numTrue >= 1);
                        // Returns on the first tagged key, which with the count check above is the
                        // only key.
                        return res;
                    }
                }
                return false;
            }
        }
    }
}
