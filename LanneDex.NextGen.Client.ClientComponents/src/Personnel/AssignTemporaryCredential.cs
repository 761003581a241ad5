namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Manages assign Temporary Credential
    /// </summary>
    public class AssignTemporaryCredential : IExecutor
    {
        #region Private Fields
        private IClientComponent _component;
        #endregion

        /// <summary>
        /// The <see cref="Executor"/> can work on more than one <see cref="IClientComponent"/>, 
        /// therefore find the component based on the conditions set in the ClientComponentsManager.
        /// <returns>A ClientComponent object that is either a default ClientComponent object 
        /// or an ClientComponent object which overrides the ClientComponent object in accordance 
        /// with the conditions set in the ClientComponentsManger.</returns>
        /// </summary>
        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                this._component = value;
            }
        }

        /// <summary>
        /// Value representing the icon displayed for the <see cref="Executor"/> when 
        /// showing a list of available Client Actions.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// A short string, typically 1-4 words describing the purpose of the <see cref="Executor"/>.
        /// Used as text a list of available Client Actions.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.AssignTempCredVerb;
            }
        }

        /// <summary>
        /// Method for assigning temporary credential
        /// </summary>
        /// <param name="args">
        /// A type implementing <see cref="EventArgs"/> that provides information
        /// and event handling capabilities for this event.
        /// </param>
        public Object Execute(EventArgs args)
        {
            // Only a single component can be handled
            if (ClientComponent.DataObjectKeys.Count != 1)
            {
                return null;
            }

            // Message boxes use right-to-left reading and alignment when the current culture
            // writes right to left.
            MessageBoxOptions rtlOptions = System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;

            ObjectKey personnelKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
            IPersonnel personnel = ClientServerConnection.Instance.FindObject(personnelKey) as IPersonnel;

            // If still empty the person is not found in the database
            if (personnel == null)
            {
                // Create the message text and display it, and then return.
                MessageBox.Show(Properties.Resources.NoPerson, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rtlOptions);
                return null;
            }

            // The per-person card limit defaults to 5 when the system variable is not set.
            int currentNumberOfCards = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxCardsPerPerson", 5, false);
            bool isCountedCards = CCureSystemVariables.GetSystemVariableBool("Personnel", "ExtendMaxCardsPerPerson", false, false);
            int NumberOfCardsAssigned = 0;
            string sqlFilter = "";
            // When ExtendMaxCardsPerPerson is on, lost, stolen and disabled cards do not count
            // toward the limit; otherwise every card of the person counts.
            if (isCountedCards)
            {
                sqlFilter = "PersonnelID=? and Lost != 1 and Stolen != 1 and Disabled != 1";
            }
            else
            {
                sqlFilter = "PersonnelID=?";
            }

            using (IDataServiceCollection credentials = ClientServerConnection.Instance.FindCollection(typeof(Credential), 
                                                            sqlFilter, new object[] { personnel.ObjectID }, null, CollectionOptions.SkipDataObjectConversion) as IDataServiceCollection)
            {
                NumberOfCardsAssigned = credentials.Count;
            }

            // Room is checked for one more card: with a limit of 5 and 4 cards counted, 1 + 4 = 5
            // passes; with 5 cards counted, 6 > 5 and the user sees an error.
            if ((1 + NumberOfCardsAssigned) > currentNumberOfCards)
            {
                // Create the message text and display it, and then return.
                MessageBox.Show(Properties.Resources.MaxCardsPresentTempCred, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rtlOptions);
                return null;
            }

            ICredential newCredential = Credentials.SelectTemporaryCredential.SelectCredential(personnel);

            // The personnel record is saved after the selection dialog, whether or not a
            // credential was chosen.
            ClientServerConnection.Instance.PersistObject(personnel, ClientComponentsManager.TheCurrentOperator.DataServiceObject);

            return null;
        }

        /// <summary>
        /// Method for selecting a credential
        /// </summary>
        /// <param name="sender">The object where the event handler is attached </param>
        /// <param name="args">
        /// A type implementing <see cref="EventArgs"/> that provides information
        /// and event handling capabilities for this event.
        /// </param>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Value representing if a horizontal bar (separator) should be added before 
        /// the <see cref="Executor"/> when showing a list of available Client Actions.
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Value representing if the <see cref="Executor"/> should be available in 
        /// the right click context menu for a list on a form.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(this.ClientComponent.DataObjectKeys))
                {
                    return false;
                }

                // Shown only for a single selected person, matching the check at the start of
                // Execute.
                return this._component.DataObjectKeys.Count == 1;
            }
        }
    }
}
