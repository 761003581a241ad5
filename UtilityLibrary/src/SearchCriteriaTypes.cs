/*
 * How a search pattern is read: as plain text, an XPath expression or a regular expression.
 */
namespace UtilityLibrary
{
    public enum SearchCriteriaTypes
    {
        Text,
        XPath,
        RegEx
    };
}
