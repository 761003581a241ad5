using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    public interface IDataFetcherReference
    {
        /// <summary>
        /// The types are held as strings, so they can be resolved on either side of the service
        /// boundary.
        /// </summary>
        string PrimaryObjectType { get; }
        string DataFetcherType { get; }
        object DataFetcherTag { get; }
    }


    /// <summary>
    /// Specifies the behavior when ObjectDSO or CoreDSO returns an old
    /// identical data-object on a Get.
    /// </summary>
    public delegate bool EqualityDelegate<T>(T obj1, T obj2);

}
