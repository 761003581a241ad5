namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The apC star couplers' child collections (inputs, outputs, readers), numbered in the order
    /// the couplers list them.
    /// </summary>
    public enum ExplorerImages
    {
        Input = 1,
        Output = 2,
        Reader = 3,
    }
}
