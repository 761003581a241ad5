/*
 * Callback that sets the selected index of a UI object passed as a plain object.
 */
namespace UtilityLibrary
{
    public delegate void ResetComboBoxSelectedIndexDelegate(object uiObject, int selectedIndex);
}
