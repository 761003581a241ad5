/*
 * Conversion statuses: None, then exporting, converting and applying, each with an in-progress, a
 * done and an error value.
 */
namespace UtilityLibrary
{
    public enum ConversionStatuses
    {
        None,
        Exporting,
        Exported,
        Converting,
        Converted,
        Applying,
        Applied,
        ConversionError,
        ApplyingError,
        ExportingError
    }
}
