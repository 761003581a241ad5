using System.Diagnostics.Eventing;
using LanneDex.CrossFire.Common.Core;
/// <summary>
///   The data service object, persistent layer completed partial class object. 
/// </summary>
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	///   The data service object CoreIncidentDevice. Class represents physical device capable of rising incidents.
	/// </summary> 
    [PersistentClass("CoreIncidentDevice", false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class CoreIncidentDevice :
        CoreDevice
	{
		#region Construction

		/// <summary>
		///   A custom constructor for CoreIncidentDevice object.
		/// </summary> 
		public CoreIncidentDevice()
			: base()
		{
		}

		#endregion
		
		#region Methods
		
		/// <summary>
		///   Called by the object when an object is initialized. 
		/// </summary>
		/// <param name="loadAggregateCollection">
		///   Whether the collection gets loaded or not. 
		/// </param>
		/// <seealso cref="CoreIncidentDevice"/>
		protected internal override void
			Initialize(bool loadAggregateCollection)
		{
			// base call to Initialize
			base.Initialize(loadAggregateCollection);
		}

		/// <summary>
		///   Called by the object when an object is initialized. 
		/// </summary>
		/// <param name="loadAggregateCollection">
		///   Whether the collection gets loaded or not. 
		/// </param>
		/// <seealso cref="CoreIncidentDevice"/>
		protected internal override void
			Initialize(bool loadAggregateCollection, RemoteProxyOption proxyOption)
		{
			// base call to Initialize
			base.Initialize(loadAggregateCollection, proxyOption);
		}

		/// <summary>
		///   Called by the object to validate data, before saving the object.
		/// </summary>
		/// <seealso cref="CoreIncidentDevice"/>
		protected internal override void
			Validate()
		{
			// base call to Validate
			base.Validate();
		}

		/// <summary>
		///   Called when the object is deleted.
		/// </summary>
		/// <seealso cref="CoreIncidentDevice"/>
		protected internal override void
			Delete()
		{
			// base call to Delete
			base.Delete();
		}
		#endregion

	}
}
