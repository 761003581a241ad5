using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// Workflow extension through which the data activities (FindByPrimaryKey, FindCollection) read
	/// objects from the data service engine over the connection.
	/// </summary>
	public class DataServicesExtension
	{
		/// <summary>
		/// Finds the object of type T with the object id, with its container when asked.
		/// </summary>
		public T FindByObjectID<T>(int objectId, bool loadContainer) where T : DataServiceObject
		{
			return ClientServerConnection.Instance.FindObject(typeof(T), objectId, loadContainer) as T;
		}

		/// <summary>
		/// Finds the objects of type T that the where clause selects.
		/// </summary>
		public WorkflowDSC<T> FindCollection<T>(string whereClause) where T : DataServiceObject
		{
			var collection = ClientServerConnection.Instance.FindCollection(typeof(T), whereClause, null) as DataServiceCollection;
			return collection == null ? null : new WorkflowDSC<T>(collection);
		}
	}
}
