namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action whose partition is chosen in the partition editor; null when none is chosen.
    /// </summary>
    public interface IUsePartitionControl
    {
        int? PartitionID { get; set; }
    }
}
