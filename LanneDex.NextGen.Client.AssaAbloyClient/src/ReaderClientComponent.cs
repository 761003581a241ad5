namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Client.AssaAbloyClient.Properties;
    using LanneDex.NextGen.Client.ClientComponents;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    using AssaAbloyReader = LanneDex.NextGen.Common.AssaAbloyObjects.AssaAbloyReader;

    /// <summary>
    /// Client Component for CrossFire Reader
    /// </summary>
    [ClientComponent(typeof(AssaAbloyReader), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "AssaAbloyReader")]
    public sealed class ReaderClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Loaded lazily through a delegate so the resource is not read until the image is needed.
        /// </summary>
        private static readonly ImageHolder ImageReaderNormal = new ImageHolder(() => Resources.Reader_Online);

        /// <summary>
        /// Gets the client component edit UI.
        /// </summary>
        /// <value>The client component edit UI.</value>
        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new control is created on every get, so callers own each instance and must not
                // expect the same one back.
                return new ReaderEditControl();
            }
        }

        /// <summary>
        /// Register Executors with the Client Component framework
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base executors are registered first so the removals below act on them.
            base.RegisterExecutors();

            if (!this.Executors.Contains(ConfirmReaderExecutor.MenuID))
            {
                this.Executors.Add(ConfirmReaderExecutor.MenuID, new ConfirmReaderExecutor());
            }

            if (!this.Executors.Contains(ReloadAccessPointProvisioningExecutor.MenuID))
            {
                this.Executors.Add(ReloadAccessPointProvisioningExecutor.MenuID, new ReloadAccessPointProvisioningExecutor());
            }

            if (!this.Executors.Contains(ReloadAccessPointConfigurationDataExecutor.MenuID))
            {
                this.Executors.Add(ReloadAccessPointConfigurationDataExecutor.MenuID, new ReloadAccessPointConfigurationDataExecutor());
            }

            // Added without a Contains check, so if an entry for this menu ID already exists the
            // Add may throw or replace it, depending on the collection; the three executors above
            // are guarded against that.
            this.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            // Removing the view executors leaves the edit screen as the only way to open a reader,
            // which matches the DefaultVerb in the attribute.
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }

        /// <summary>
        /// Get the image for this component, keying off its state.
        /// </summary>
        /// <param name="stateEnumValue">An enumComponentState.</param>
        /// <param name="defaults">If this parameter is false, will access component's properties instead (product specific)</param>
        /// <returns>The appropriate image for this state.</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;

            if (!defaults)
            {
                if (this.DataObjects.Count == 1)
                {
                    var reader = this.DataObjects[0] as AssaAbloyReader;
                    if (reader != null)
                    {
                        stateEnumValue = (int)reader.MonitorState;
                    }
                }

                // When the single data object is a reader, its monitored state replaces the passed
                // value here, so the caller's state is ignored for that case.
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                {
                    return image;
                }
            }

            // Reached only when defaults is true or the base class gave no image, so product
            // images act as a fallback after the framework's own state images.
            if (image == null || defaults)
            {
                try
                {
                    // Any value outside the listed states, including one the enum does not name,
                    // falls through to the unknown-reader icon.
                    switch ((ReaderMonitorState)stateEnumValue)
                    {
                        case ReaderMonitorState.CommFail:
                            {
                                return Resources.ReaderOffline;
                            }

                        case ReaderMonitorState.Tampered:
                            {
                                return Resources.ReaderTampered;
                            }

                        case ReaderMonitorState.Normal:
                            {
                                return Resources.Reader_Online;
                            }

                        case ReaderMonitorState.LowBattery:
                            {
                                return Resources.Reader_OnlineLowBatt;
                            }

                        default:
                            {
                                return Resources.ReaderUnknown;
                            }
                    }
                }
                catch
                {
                }
            }

            // Only reached if the switch throws, since every branch of it returns.
            return null;
        }

        /// <summary>
        /// Get the image for this component, keying off its state code.  For some components such as Online and Offline, for
        /// example, typically implementation overrides the base StateImage method in order
        /// to consult the ReaderInfo onlineState property.  Other components such as Secure or Forced are better off using the StateImageMap.
        /// </summary>
        /// <param name="stateCode">An full CrossFire state code e.g. Controller.Online.</param>
        /// <returns>The image for this state code.</returns>
        public override Image StateImage(string stateCode)
        {
            // Falls back to null when the base map has no image for this code.
            Image image = base.StateImage(stateCode);
            if (image != null)
            {
                return image;
            }

            return null;
        }
    }
}
