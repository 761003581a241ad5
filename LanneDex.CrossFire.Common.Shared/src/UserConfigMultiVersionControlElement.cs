using System.Configuration;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// The optional multi-version element of the user configuration section; no caller reads a
    /// setting of it, so it holds none.
    /// </summary>
    public class UserConfigMultiVersionControlElement : ConfigurationElement
    {
    }
}
