using System;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Event arguments used when switching the application layout tab.
    /// </summary>
    public class ApplicationLayoutTabArgs : BroadcastExecutorEventArgs
    {
        private Type _viewerType;
        private object _data;
        private bool _switchTab;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationLayoutTabArgs"/> class.
        /// </summary>
        /// <param name="verb">The verb to be executed <see cref="IExecutor"/>.</param>
        public ApplicationLayoutTabArgs(string verb) : base(verb) 
        {
        }

        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Defaults to false; SwitchTabExecutor always sets it explicitly.
        /// </summary>
        public bool SwitchTab
        {
            get { return _switchTab; }
            set { _switchTab = value; }
        }

        public Type ViewerType
        {
            get { return _viewerType; }
            set { _viewerType = value; }
        }
    }
}
