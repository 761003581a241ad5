namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Executor of the View in Popup verb: shows the component's view in a window of its own, through the form template.
    /// </summary>
    public class PopupViewExecutor : IExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered and run: its full type name.
        /// </summary>
        public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor";

        /// <summary>
        /// The verb's name, as some callers give it (the same as MenuID).
        /// </summary>
        public const string Name = MenuID;

        private IClientComponent _component;

        public virtual string DisplayName
        {
            get { return Resources.PopupViewVerbDisplayName; }
        }

        public Icon DisplayIcon
        {
            get { return Resources.View; }
        }

        /// <summary>
        /// Offered for components that have a view, unless the selection mixes incompatible versions.
        /// </summary>
        public virtual bool ShowOnContextMenu
        {
            get
            {
                return _component != null
                    && MultiVersionEnvironmentHelper.ShowOnContextMenu(_component.DataObjectKeys)
                    && _component.HasViewUserInterface;
            }
        }

        public virtual bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        public virtual object Execute(EventArgs args)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                return FormTemplate.DisplayViewForm(_component, args);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
