namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Tags the CrossFire exception family; its members are in ICrossFireException.Members.cs.
    /// </summary>
    public partial interface ICrossFireException
    {
    }
}
