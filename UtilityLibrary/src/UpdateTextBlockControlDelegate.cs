/*
 * Callback that writes a status string to a UI object.
 */
namespace UtilityLibrary
{
    public delegate void UpdateTextBlockControlDelegate(object uiObject, string status);
}
