namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Client.Core;

    /// <summary>
    /// Base class of the platform's client components: registers the standard verbs that every
    /// platform object offers (new, new from template, edit, delete, property set, add to group,
    /// the three view verbs, find in journal and audit log, export of the selection). Derived
    /// components call RegisterExecutors first and then remove or add verbs by their menu IDs.
    /// </summary>
    public class PlatformClientComponent : ClientComponentBase
    {
        /// <summary>
        /// Menu IDs of the advanced executors registered by RegisterAdvancedExecutors, in menu order.
        /// </summary>
        private static readonly string[] _advancedMenuIDs = new string[] { CacheRemoveExecutor.MenuID, CacheTraceExecutor.MenuID };

        /// <summary>
        /// Whether the advanced executors open their group in the menu with a separator; null
        /// while none are registered.
        /// </summary>
        private bool? _advancedSeparator;

        /// <summary>
        /// Registers the standard verbs, then the advanced ones. The base call first clears any
        /// verbs registered earlier.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            _advancedSeparator = null;

            Executors.Add(NewExecutor.MenuID, new NewExecutor());
            Executors.Add(NewFromTemplateExecutor.MenuID, new NewFromTemplateExecutor());
            Executors.Add(EditExecutor.MenuID, new EditExecutor());
            Executors.Add(DeleteExecutor.MenuID, new DeleteExecutor());
            Executors.Add(PropertySetExecutor.MenuID, new PropertySetExecutor());
            Executors.Add(AddToGroupExecutor.MenuID, new AddToGroupExecutor());
            Executors.Add(ViewExecutor.MenuID, new ViewExecutor());
            Executors.Add(ViewCurrentTabExecutor.MenuID, new ViewCurrentTabExecutor());
            Executors.Add(PopupViewExecutor.MenuID, new PopupViewExecutor());
            Executors.Add(FindInJournalLogExecutor.MenuID, new FindInJournalLogExecutor(true));
            Executors.Add(FindInAuditLogExecutor.MenuID, new FindInAuditLogExecutor(false));
            Executors.Add(ExportSelectionExecutor.MenuID, new ExportSelectionExecutor());

            RegisterAdvancedExecutors(true);
        }

        /// <summary>
        /// Registers the advanced (cache) verbs that are not registered yet, so that the method may
        /// run more than once. They are shown at the end of the menu, opened by a separator when
        /// <paramref name="separator"/> is set.
        /// </summary>
        protected virtual void RegisterAdvancedExecutors(bool separator)
        {
            if (!Executors.Contains(CacheRemoveExecutor.MenuID))
            {
                Executors.Add(CacheRemoveExecutor.MenuID, new CacheRemoveExecutor());
            }
            if (!Executors.Contains(CacheTraceExecutor.MenuID))
            {
                Executors.Add(CacheTraceExecutor.MenuID, new CacheTraceExecutor());
            }
            _advancedSeparator = separator;
        }

        /// <summary>
        /// Removes the advanced verbs, for components that offer only the basic ones.
        /// </summary>
        protected void UnregisterAdvancedExecutors()
        {
            foreach (string menuID in _advancedMenuIDs)
            {
                Executors.Remove(menuID);
            }
            _advancedSeparator = null;
        }

        /// <summary>
        /// Places the registered advanced verbs last in the menu, the first one opening the group.
        /// </summary>
        protected override IEnumerable<ExecutorGroupingInfo> BuildCustomMenuInfo()
        {
            List<ExecutorGroupingInfo> menuInfo = new List<ExecutorGroupingInfo>(base.BuildCustomMenuInfo());
            if (_advancedSeparator.HasValue)
            {
                bool first = true;
                foreach (IExecutor executor in _advancedMenuIDs.Select(id => Executors[id] as IExecutor).Where(executor => executor != null))
                {
                    menuInfo.Add(new ExecutorGroupingInfo(executor, first ? _advancedSeparator : null));
                    first = false;
                }
            }
            return menuInfo;
        }

        /// <summary>
        /// Whether new objects of this component's class may be created: true unless a component
        /// says otherwise.
        /// </summary>
        public virtual bool CanDoNew()
        {
            return true;
        }
    }
}
