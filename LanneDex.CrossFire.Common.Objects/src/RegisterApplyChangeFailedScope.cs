/*
 * Routes sync apply-change failures for twelve object types to each type's own static
 * SyncApplyChangeFailed handler. Both provisioning hooks are empty, so all the work happens in
 * PerformInitialSynchronization. For each type it registers a client callback with the
 * client-server connection, keyed on ApplyChangeFailedEnhancedEventArgs and filtered by that
 * type's full name.
 */
using System;

using Microsoft.Synchronization.Data;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// This class will wire all the OnApplyChangeFailed methods of objects to the OnApplyChangeFailed Event in the DataService layer
    /// </summary>
    public class RegisterApplyChangeFailedScope : ISyncScopeDefiner
    {
        public void InitializeAfterDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
        }
        //- ProvisionScopes --------------------------------------------------------

        /// <summary>
        /// Allows us to run any special configuration up front such as change tracking requirements.
        /// </summary>
        public void InitializeBeforeDefaultProvisioning(ISynchronizationProvisioningAPI serviceProvider)
        {
        }

        /// <summary>
        /// Each call passes the same event-args type, a one-element array holding one object type's
        /// FullName, and that type's handler, so every type gets its own callback. A new
        /// synchronized type needs one more call in the same form.
        /// </summary>
        public void PerformInitialSynchronization(Boolean synchronous)
        {
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(OperatorPrivilegePair).FullName }, OperatorPrivilegePair.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(ApplicationLayout).FullName }, ApplicationLayout.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(OperatorApplicationLayoutPair).FullName }, OperatorApplicationLayoutPair.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(Operator).FullName }, Operator.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(ScheduleItem).FullName }, ScheduleItem.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(Group).FullName }, Group.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(Privilege).FullName }, Privilege.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(Partition).FullName }, Partition.SyncApplyChangeFailed);
            // The filter names the Documents type while the handler comes from DocumentBase, so
            // failures reported for Documents are handled by the base class's static method.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(Documents).FullName }, DocumentBase.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(PredefinedMessage).FullName }, PredefinedMessage.SyncApplyChangeFailed);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(EventMessageLink).FullName }, EventMessageLink.SyncApplyChangeFailed);
            // FullName includes the namespace, so the filter string changes if CustomerLabels is
            // moved to another namespace.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ApplyChangeFailedEnhancedEventArgs),
                new String[] { typeof(CustomerLabels).FullName }, CustomerLabels.SyncApplyChangeFailed);
        }
    }
}
