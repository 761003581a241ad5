namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// Names the dialog windows of one cluster rename screen, so that a ManageDialogWindowMessage
    /// says which of them to show.
    /// </summary>
    public interface IDialogWindowIdentifierService
    {
        /// <summary>
        /// The cluster service instance whose dialogs are named.
        /// </summary>
        int ClusterServiceID { get; set; }

        int GetSearchAndReplaceWindowId();

        int GetRenameControllerWindowId();
    }
}
