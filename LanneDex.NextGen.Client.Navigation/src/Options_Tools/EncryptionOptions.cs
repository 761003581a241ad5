using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Navigation.Properties;
using LanneDex.NextGen.Client.ClientComponents;
using System;
using System.Drawing;
using System.Windows.Forms;

// only show for consoles and not Multiserver Enterprise Server
namespace LanneDex.NextGen.Client.Navigation.Options_Tools
{
    /// <summary>
    /// This functionality will prompt the Administrator for encryption options.
    /// </summary>
    internal class EncryptionOptions : IOptionsAndToolsItem
    {
        /// <summary>
        /// Display Icon
        /// </summary>
        public Image DisplayIcon
        {
            get
            {
                IconConverter ic = new IconConverter();
                // Same icon-to-Image conversion as the other panes; null if the resource cannot be
                // converted.
                return ic.ConvertTo(NextGen.Client.Navigation.Properties.Resources.digitalCertificate, typeof(Image)) as Image;
            }
        }

        /// <summary>
        /// Displays the EncryptionOptions window.
        /// </summary>
        public void OptionClicked()
        {
            NextGen.Client.ClientComponents.DigitalCertificateComponent.EncryptionOptionsForm optionsForm = new NextGen.Client.ClientComponents.DigitalCertificateComponent.EncryptionOptionsForm();
            // The first open form, when one exists, becomes the owner so the dialog stays in front
            // of the application; with no open forms it is shown unowned.
            Form owner = null;
            if (Application.OpenForms.Count > 0)
            {
                owner = Application.OpenForms[0];
            }

            // Show is modeless, so this returns straight away and the options form lives on
            // independently.
            optionsForm.Show(owner);
        }

        /// <summary>
        /// Convient method to get display name
        /// </summary>
        public string DisplayName
        {
            get { return NextGen.Client.Navigation.Properties.Resources.EncryptionOptionsDisplayName; }
        }

        /// <summary>
        /// Convenient method to get client component type
        /// </summary>
        public Type ClientComponentType
        {
            get { return typeof(NextGen.Client.ClientComponents.DigitalCertificateComponent.EncryptionOptionsClientComponent); }
        }

        /// <summary>
        /// Determines whether or not to show the Encryption Options item in the Options and Tools window. We shouldn't show it if we're in
        /// a Multiserver environment and this is the enterprise server.
        /// </summary>
        public bool Show
        {
            get
            {
                // Hidden only when a multiserver environment is authorized and this application
                // server is the master one; every other combination shows the item.
                return !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized || !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer;
            }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public EncryptionOptions()
        { }
    }
}
