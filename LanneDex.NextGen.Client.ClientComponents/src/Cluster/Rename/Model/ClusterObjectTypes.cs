namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// The kind of cluster object that a rename view or tree node shows.
    /// </summary>
    public enum ClusterObjectTypes
    {
        Undefined,
        Controller,
        Input,
        Output,
        Reader,
        Door,
        Elevator,
        Trigger
    }
}
