using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// A navigation pane that brings its own control (such as a hardware tree) for the container's Main tab,
    /// initializes it when its group is first selected and raises its own Find and active type changes.
    /// </summary>
    public interface ICustomNavigationPane : INavigationPane, IDisposable
    {
        Control ContainerControl { get; }

        string ContainerTabText { get; }

        event EventHandler<FindEventArgs> Find;

        event EventHandler<NavigationActiveTypeEventArgs> ActiveTypeChanged;

        void RaiseFind(FindEventArgs args);

        void Initialize();

        bool IsInitialized();

        void DelayedInitialize();

        void UpdateNewButton(ToolStripSplitButton newButton, Type filterType, bool buildDropDownItems);
    }
}
