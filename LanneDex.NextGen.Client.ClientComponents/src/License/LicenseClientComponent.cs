namespace LanneDex.NextGen.Client.ClientComponents.License
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// SYSTEM TOOLS Client Component
    /// </summary>
    [ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_LICENSE", "LicenseDisplayName", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "License")]
    public sealed class LicenseClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseClientComponent"/> class.
        /// </summary>
        public LicenseClientComponent()
        {
        }

        /// <summary>
        /// Method load component
        /// </summary>
        /// <returns><c>True</c> if loaded</returns>
        public override bool LoadComponent()
        {
            // needed as Base class returns false by default and for ProductClientComponent's
            // it should return true since they're automatically creating these components
            base.LoadComponent();
            // Returns true whatever the base call returned, so this component always counts as
            // loaded.
            return true;
        }

        /// <summary>
        /// Gets Client Components Edit UI
        /// </summary>
        /// <value>Always null</value>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            // Edit UI is marked by the ClientComponentEditUI attribute; null here means no edit
            // screen is offered, even though the default verb is the edit executor.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Adds Object Executors
        /// </summary>
        public override void RegisterExecutors()
        {
        }
    }
}
