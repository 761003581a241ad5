namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    using System;
    using System.Drawing;
    using System.Runtime.Remoting;
    using System.ServiceModel;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Client.AssaAbloyClient.Properties;

    /// <summary>
    /// Executor class to run the Cause List Control
    /// </summary>
    public class AssaAbloyCauseListExecutor : CauseListExecutor
    {
        /// <summary>
        /// Operation manual actions
        /// </summary>
        private readonly ManualActionExecutor[] _manualActions;

        /// <summary>
        /// Property Name
        /// </summary>
        private readonly string _propertyName;

        /// <summary>
        /// Names of the state related properties
        /// </summary>
        private readonly string[] _statePropertyNames;

        /// <summary>
        /// Identifies if the component has a separator
        /// </summary>
        private bool _separator;

        /// <summary>
        /// The display icon for the verb
        /// </summary>
        private Icon _displayIcon;

        /// <summary>
        /// The display name for the verb
        /// </summary>
        private string _displayName;

        /// <summary>
        ///  Initializes a new instance of the <see cref="AssaAbloyCauseListExecutor" /> class.
        ///  </summary>
        /// <param name="displayName">The display name.</param>
        /// <param name="displayIcon">The display icon.</param>
        /// <param name="separator">if set to <see langword="true" />, includes a seperator in the executor.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="manualActions">The manual actions.</param>
        /// <param name="statePropertyNames">Properties to check for state changes</param>
        public AssaAbloyCauseListExecutor(string displayName, Icon displayIcon, bool separator, string propertyName, ManualActionExecutor[] manualActions, string[] statePropertyNames)
            : base(displayName, displayIcon, separator, propertyName, manualActions, statePropertyNames)
        {
            // The base constructor runs first, and a null name throws NullReferenceException here,
            // not ArgumentException.
            if (displayName.Length == 0)
            {
                throw new ArgumentException("displayName");
            }

            if (propertyName.Length == 0)
            {
                throw new ArgumentException("propertyName");
            }

            this._displayIcon = displayIcon;
            // Only this constructor sets the manual actions and property name; an instance made
            // with the short constructor always throws in Execute.
            this._statePropertyNames = statePropertyNames;
            this._displayName = displayName;
            this._separator = separator;
            this._propertyName = propertyName;
            this._manualActions = manualActions;
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="AssaAbloyCauseListExecutor" /> class.
        ///  </summary>
        /// <param name="displayName">The display name.</param>
        /// <param name="displayIcon">The display icon.</param>
        /// <param name="separator">if set to <see langword="true" />, includes a seperator in the executor.</param>
        public AssaAbloyCauseListExecutor(string displayName, Icon displayIcon, bool separator)
            : base(displayName, displayIcon, separator)
        {
            if (displayName.Length == 0)
            {
                throw new ArgumentException("displayName");
            }

            this._displayIcon = displayIcon;
            this._displayName = displayName;
            this._separator = separator;
        }

        /// <summary>
        /// Execute the executor
        /// </summary>
        /// <param name="args">event args</param>
        /// <returns>an object to represent the return result, null if there is no result</returns>
        public override object Execute(EventArgs args)
        {
            // Manual actions and a property name are both required; see the constructor above.
            if (this._manualActions == null || this._propertyName.Length == 0)
            {
                throw new InvalidOperationException();
            }

            // Check if it is suitable to execute this executor
            if (!this.CanExecute())
            {
                return null;
            }

            using (Form detailsDialog = new Form())
            {
                try
                {
                    InitializeCauseListForm(detailsDialog);
                    AssaAbloyCauseListControl causeListControl = new AssaAbloyCauseListControl();
                    // Assumes the component already holds at least one key; the first key is the
                    // lock to show.
                    causeListControl.Key = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
                    causeListControl.ManualActionExecutors = this._manualActions;
                    causeListControl.PropertyName = this._propertyName;
                    // StatePropertyNames is set after Key because its setter reads Key straight
                    // away.
                    causeListControl.StatePropertyNames = this._statePropertyNames;

                    detailsDialog.Controls.Add(causeListControl);

                    detailsDialog.AutoSize = true;

                    // The first open form, if there is one, owns the dialog; with no open form it
                    // gets no owner.
                    Form hostWindow = null;
                    if (Application.OpenForms.Count > 0)
                    {
                        hostWindow = Application.OpenForms[0];
                    }

                    detailsDialog.ShowDialog(hostWindow);
                    // The using block disposes the dialog again; a second Dispose is harmless.
                    detailsDialog.Dispose();
                }
                catch (CommunicationException)
                {
                    // WCF communication failures show the routing error; other exceptions reach
                    // the caller.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, LanneDex.NextGen.Client.AssaAbloyClient.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return null;
        }
    }
}
