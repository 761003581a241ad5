using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    /// <summary>
    /// The reader type's display name, as the reader editors' type lists show it: the type's
    /// translated resource (Utilities.GetEnumTranslatedValue).
    /// </summary>
    internal static class ReaderTypesExtensions
    {
        public static string GetEnumTranslatedValue(this ReaderTypes value)
        {
            return Utilities.GetEnumTranslatedValue(value);
        }
    }
}
