/*
 * Callback that puts a list of strings into a UI object, clearing it first when the flag is set.
 */
using System.Collections.Generic;

namespace UtilityLibrary
{
    public delegate void UpdateListViewControlDelegate(object uiObject, IList<string> items, bool clear);
}
