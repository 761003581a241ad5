namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Marker interface with no members, used to tag the CrossFire exception family.
    /// </summary>
    public partial interface ICrossFireException
    {
    }
}
