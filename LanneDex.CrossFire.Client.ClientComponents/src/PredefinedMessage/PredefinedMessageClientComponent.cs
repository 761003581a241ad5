namespace LanneDex.CrossFire.Client.ClientComponents.PredefinedMessage
{
   using LanneDex.CrossFire.Client.Core;

   /// <summary>
    /// The Predefined Message ClientComponent.
    /// </summary>
   [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "PredefinedMessage", CategoryLevel = "Configuration")]
    public sealed class PredefinedMessageClientComponent :
        LanneDex.CrossFire.Client.ClientComponentsFramework.PlatformClientComponent
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PredefinedMessageClientComponent class.
        /// </summary>
        public PredefinedMessageClientComponent()
        {
        }
        #endregion Constructors
        #region Methods
        /// <summary>
        /// Registers the Executors, removing the unwanted view executors and adding the change partition and show association executors.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base set must be registered first, because the removals and additions below act
            // on the collection it fills.
            base.RegisterExecutors();

            // Remove the executors that we do not want in this ClientComponent
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            // Dictionary.Add throws on a duplicate key, so this and the next line assume the base
            // registration does not already add these executors.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor());
            this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor.MenuID, new LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor());
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the ClientComponentEditUI control used in edit mode.
        /// </summary>
        [ClientComponentEditUIAttribute]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            // Every read builds a new control, so callers that read this property twice get two
            // separate editors.
            get { return new PredefinedMessageEditControl(); }
        }
        #endregion
    }

}
