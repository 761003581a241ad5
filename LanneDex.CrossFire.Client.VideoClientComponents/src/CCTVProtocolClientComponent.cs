/*
 * Provides the client component for CCTV protocol objects. It supplies an editor control and
 * replaces the inherited view verbs with a show-association verb.
 */
namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.VideoObjects;

    /// <summary>
    /// The CCTV Protocol Client Component
    /// </summary>
    [ClientComponent(typeof(CCTVProtocol), DefaultVerb = EditExecutor.MenuID, IconResourceName = "cctvprotocol", CategoryLevel = "Video|CCTV")]
    internal class CCTVProtocolClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Gets the client component UI.
        /// </summary>
        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI
        {
            get
            {
                // A fresh editor is created on every read of this property.
                return new CCTVProtocolEditor();
            }
        }

        /// <summary>
        /// Register the valid verbs for this client component
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base verbs are registered first so that the removals below have entries to act
            // on.
            base.RegisterExecutors();
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // The verb is keyed by its MenuID, which is the key the menu uses to find it.
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }
    }
}
