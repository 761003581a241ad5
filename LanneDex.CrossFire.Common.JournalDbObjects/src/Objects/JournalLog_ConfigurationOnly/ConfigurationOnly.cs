/*
 * Declares an empty internal class with only a do-nothing public parameterless constructor.
 */
namespace LanneDex.CrossFire.Common.Objects.JournalLog_ConfigurationOnly
{

    internal class ConfigurationOnly
    {
        public ConfigurationOnly()
        {
        }
    }
}
