/*
 * Returns a data service object's Name property as display text. It falls back to
 * NAME_NOT_AVAILABLE when Name is absent, not a string, or empty.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal static class DSOHelper
    {
        internal static string OName(this DataServiceObject dso)
        {
            if (dso.Property.Contains("Name"))
            {
                string name = dso.Property["Name"] as string;
                if (!string.IsNullOrEmpty(name))
                    return name;
            }
            return "NAME_NOT_AVAILABLE";
        }
    }
}
