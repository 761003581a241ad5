using System.Drawing;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// An item shown in a group of the navigation bar: clicking it calls OptionClicked.
    /// </summary>
    public interface INavigationItem
    {
        string DisplayName { get; }

        Image DisplayIcon { get; }

        void OptionClicked();
    }
}
