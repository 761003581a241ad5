/*
 * Kinds of file content: text, optimized text, XML, hybrid or undetermined.
 */
namespace UtilityLibrary
{
    public enum FileTypes
    {
        Text,
        OptimizedText,
        Xml,
        Hybrid,
        Undetermined
    };
}
