namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action configuration whose target choice can be limited to local or global objects.
    /// </summary>
    public interface IActionConfigurationRestriction
    {
        bool LocalOnly { get; set; }

        bool GlobalOnlyOverride { get; set; }
    }
}
