namespace LanneDex.CrossFire.Common.Shared.Helpers
{
    using System.Resources;

    /// <summary>
    /// Base of the text adapters over a resource manager (ResourcesText): holds the manager that
    /// the adapter's properties read their strings from.
    /// </summary>
    public class ResourcesHelper
    {
        private readonly ResourceManager _resourceManager;

        public ResourcesHelper(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        protected ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }
    }
}
