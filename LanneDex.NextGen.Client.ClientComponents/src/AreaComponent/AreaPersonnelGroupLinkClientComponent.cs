namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// defines an Area Personnel Group link instance on the client
    /// </summary>
    [ClientComponentAttribute(typeof(AreaPersonnelGroupLink), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", IconResourceName = "Area")]
    [PrivilegeClientComponentAttribute(false)]
    public class AreaPersonnelGroupLinkClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Registers this instance for all relevant events
        /// </summary>
        public override void RegisterExecutors()
        {
            // Only the property-set executor is registered. The default verb named in the
            // attribute is the no-access verb, so a link has no edit action of its own.
            this.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor", new PropertySetExecutor());
        }
    }
}
