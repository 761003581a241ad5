namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// A trigger of the cluster: the object whose event fires it (SourceObject) and the object
    /// that its action names (TargetObject, null when the target is not loaded).
    /// </summary>
    public class TriggerClusterObject : ClusterObject
    {
        public ClusterObject SourceObject { get; set; }

        public ClusterObject TargetObject { get; set; }

        public override void Cleanup()
        {
            SourceObject = null;
            TargetObject = null;
            base.Cleanup();
        }
    }
}
