/*
 * Serves as the client component for BiDirectionalMessageProtocol objects, with the attribute
 * naming the edit executor as the default verb. It supplies the editing control and trims the
 * executor set it inherits.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.GeneralPurposeInterface.Objects;

    /// <summary>
    /// Client Component for BiDirectional Message Protocol
    /// </summary>
    [ClientComponent(typeof(BiDirectionalMessageProtocol), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "GeneralPurposeMessageProtocol", CategoryLevel = "GeneralPurposeInterfaceCategory")]
    public sealed class BiDirectionalMessageProtocolClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Gets the edit UI.
        /// </summary>
        /// <value>The client component edit user interface.</value>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new edit control is built on every read, so no instance is cached or shared
                // between callers.
                return new BiDirectionalMessageProtocolEditControl();
            }
        }

        /// <summary>
        /// Register Client Component Executors
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registration has to run first, since the removals below only take out
            // entries it added.
            base.RegisterExecutors();
            // Dropping the popup, current-tab and plain view executors means none of these three
            // view verbs is offered for this type.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }
    }
}
