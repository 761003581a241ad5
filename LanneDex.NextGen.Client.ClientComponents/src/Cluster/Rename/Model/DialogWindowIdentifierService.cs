namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// Gives each dialog of a cluster rename screen an identifier of its own, distinct across the
    /// screens of different cluster service instances.
    /// </summary>
    public class DialogWindowIdentifierService : IDialogWindowIdentifierService
    {
        public int ClusterServiceID { get; set; }

        public int GetSearchAndReplaceWindowId()
        {
            return ClusterServiceID * 2;
        }

        public int GetRenameControllerWindowId()
        {
            return ClusterServiceID * 2 + 1;
        }
    }
}
