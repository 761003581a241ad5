namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// A loaded cluster object as the cluster service hands it out; GetCO gives it back as the
    /// cluster object class that the caller expects, or null when it is of another class.
    /// </summary>
    public interface IClusterObject
    {
        T GetCO<T>() where T : ClusterObject;
    }
}
