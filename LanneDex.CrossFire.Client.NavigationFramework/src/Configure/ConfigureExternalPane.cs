using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanneDex.CrossFire.Client.NavigationFramework.Configure
{
    /// <summary>
    /// Base of a configuration pane that a plug-in brings: the navigation bar shows one only when it supports
    /// at least one type.
    /// </summary>
    public abstract class ConfigureExternalPane : INavigationPane
    {
        public abstract string PaneName { get; }

        public abstract Image PaneIcon { get; }

        public abstract bool QuickFind { get; }

        public abstract bool SearchBuilder { get; }

        public abstract Type ActiveType { get; set; }

        public abstract ICollection<Type> SupportedTypes { get; }
    }
}
