namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Executor of the Delete verb: after the operator confirms, deletes every selected object on the server, one
    /// after the other, with the progress and the failures in the multiselection progress dialog.
    /// </summary>
    public class DeleteExecutor : MultiselectionProgressExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered and run: its full type name.
        /// </summary>
        public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor";

        /// <summary>
        /// The verb's name, as some callers give it (the same as MenuID).
        /// </summary>
        public const string Name = MenuID;

        public override string DisplayName
        {
            get { return Resources.DeleteVerbDisplayName; }
        }

        public override Icon DisplayIcon
        {
            get { return Resources.Delete; }
        }

        /// <summary>
        /// Offered when objects are selected, unless the selection mixes incompatible versions.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                return ClientComponent != null
                    && ClientComponent.DataObjectKeys != null
                    && ClientComponent.DataObjectKeys.Count > 0
                    && MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys);
            }
        }

        public override bool Separator
        {
            get { return false; }
        }

        protected override string ProgressTitle
        {
            get { return Resources.DeleteProgressTitle; }
        }

        /// <summary>
        /// The question put to the operator before deleting count objects.
        /// </summary>
        protected virtual string GetDeleteWarningMessage(int count)
        {
            if (count == 1)
            {
                ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                return string.Format(CultureInfo.CurrentCulture, Resources.DeleteConfirmationObjectName,
                    CoreUtilities.GetTranslatedNameFromType(key.ClassType), GetObjectName(key));
            }
            return string.Format(CultureInfo.CurrentCulture, Resources.DeleteConfirmationObjects, count);
        }

        /// <summary>
        /// Asks the operator to confirm; nothing is deleted on No.
        /// </summary>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            string message = GetDeleteWarningMessage(ClientComponent.DataObjectKeys.Count);
            return MessageBox.Show(parentForm, message, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }

        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            return ClientServerConnection.Instance.DeleteObject(objectKey);
        }

        protected override void ExecutionCompleted(CompletionStatus status)
        {
        }

        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            return string.Format(CultureInfo.CurrentCulture, afterCompletion ? Resources.ObjectDeleted : Resources.ObjectDeleting, GetObjectName(objectKey));
        }
    }
}
