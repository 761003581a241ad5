using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    /// <summary>
    /// Encryption Options Component
    /// </summary>
    [ClientComponentAttribute
        (
            "SYSTEM_TOOLS_CLIENT_COMPONENT_EncryptionOptionsComponent",
            "EncryptionOptionsDisplayName",
            DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
            IconResourceName = "digitalCertificate"
        )]
    public sealed class EncryptionOptionsClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Encryption Options Component Constructor
        /// </summary>
        public EncryptionOptionsClientComponent()
            : base()
        { 
        }

        /// <summary>
        /// Client component edit UI
        /// </summary>
        public Control ClientComponentEditUI { get { return new EncryptionOptionsForm(); } }

        /// <summary>
        /// Register Executors
        /// </summary>
        public override void RegisterExecutors()
        {
        }
    }
}
