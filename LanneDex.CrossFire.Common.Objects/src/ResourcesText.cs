namespace LanneDex.CrossFire.Common.Objects
{
    using global::System.Resources;
    using LanneDex.CrossFire.Common.Objects.Properties;
    using LanneDex.CrossFire.Common.Shared.Helpers;

    /// <summary>
    /// Define a text based adapter over raw resources that implments IL-resource properties.
    /// As this this is a partial class, extend to provide additional details.
    /// </summary>
    public partial class ResourcesText : ResourcesHelper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourcesText"/> class.
        /// </summary>
        /// <param name="resourceManager">
        /// The resource manager.
        /// </param>
        public ResourcesText(ResourceManager resourceManager)
            : base(resourceManager) 
        { 
        }
    }
}
