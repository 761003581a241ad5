namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Lets a holder of a layout identify it by ApplicationLayoutID alone.
    /// </summary>
    public interface IApplicationLayoutNotifier
	{
        
        /// <summary><para>Get/Set the object's ApplicationLayoutID property</para></summary>
        int ApplicationLayoutID { get; }
    }
}
