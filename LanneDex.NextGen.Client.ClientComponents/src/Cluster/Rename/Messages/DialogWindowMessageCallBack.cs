namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    /// <summary>
    /// Called by the window that a ManageDialogWindowMessage opened, with the dialog's result.
    /// </summary>
    public delegate void DialogWindowMessageCallBack(object sender, ManageDialogWindowMessageCallBack callBack);
}
