namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

    /// <summary>
    /// Executor of the View in Current Tab verb: shows the selected component's view on the tab that is open.
    /// It broadcasts as ViewExecutor does, under its own verb (the configuration control handles each).
    /// </summary>
    public class ViewCurrentTabExecutor : ViewExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered, run and broadcast: its full type name.
        /// </summary>
        public new const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor";

        /// <summary>
        /// The verb's name, as some callers give it (the same as MenuID).
        /// </summary>
        public new const string Name = MenuID;

        public override string DisplayName
        {
            get { return Resources.ViewCurrentTabVerbDisplayName; }
        }

        protected override string Verb
        {
            get { return MenuID; }
        }
    }
}
