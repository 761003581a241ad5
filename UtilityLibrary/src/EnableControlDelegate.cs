/*
 * Callback signature that takes a UI object and a flag to enable or disable it.
 */
namespace UtilityLibrary
{
    public delegate void EnableControlDelegate(object uiObject, bool enable);
}
