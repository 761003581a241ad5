using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// A navigation pane that lists objects of the types it supports; the bar selects the pane that supports an
    /// active type, and the pane's container shows its search and list for the active type.
    /// </summary>
    public interface INavigationPane : IPane
    {
        /// <summary>Whether the pane shows the quick find search.</summary>
        bool QuickFind { get; }

        /// <summary>Whether the pane supports the search builder.</summary>
        bool SearchBuilder { get; }

        Type ActiveType { get; set; }

        ICollection<Type> SupportedTypes { get; }
    }
}
