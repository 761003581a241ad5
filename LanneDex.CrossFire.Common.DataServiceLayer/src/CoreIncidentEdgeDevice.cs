using System.Diagnostics.Eventing;
using System.Collections.Generic;
using System.ComponentModel;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	///   The data service object CoreIncidentEdgeDevice. Container class for incident devices (generic representation of the data for a CoreIncidentReport).
	/// </summary> 
    [PersistentClass("CoreIncidentEdgeDevice", false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class CoreIncidentEdgeDevice :
        CoreEdgeDevice
	{
		#region Construction

		/// <summary>
		///   A custom constructor for CoreIncidentEdgeDevice object.
		/// </summary> 
		public CoreIncidentEdgeDevice()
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
		/// <seealso cref="CoreIncidentEdgeDevice"/>
		protected internal override void
			Initialize(bool loadAggregateCollection)
		{
			// base call to Initialize
			base.Initialize(loadAggregateCollection);
		}

		/// <summary>
		///   Called by the object to validate data, before saving the object.
		/// </summary>
		/// <seealso cref="CoreIncidentEdgeDevice"/>
		protected internal override void
			Validate()
		{
			// base call to Validate
			base.Validate();
		}

        protected internal override void
          Delete()
        {
            // Collects every incident report row that names this device by GUID and type; the
            // int.MaxValue page size returns all matches in a single page.
            var criteria = new ObservableCollectionCriteria { TypeFullName = typeof(CoreIncidentReportRows).FullName, WhereClause = "EdgeDeviceGUID = ? AND EdgeDeviceType = ?", Arguments = new object[] { GUID, TypeFullName }, PageNumber = 1, PageSize = int.MaxValue };

            List<CoreDSO> result = new List<CoreDSO>();
            using (var col = ClientServerConnection.Instance.FindObservableCollection(criteria, true, System.Globalization.CultureInfo.InvariantCulture) as ObservableDSOCollection)
            {
                if (null != col)
                    result.AddRange(col);
            }

            // The same criteria object is reused for the second query; only the type, where clause
            // and arguments change, so paging stays as set above.
            criteria.TypeFullName = typeof(CoreObjectLink).FullName;
            // Object links are collected whether this device is the parent or the target of the
            // link.
            criteria.WhereClause = "(ParentGuid = ? AND ParentType = ?) OR (TargetGuid = ? AND TargetType = ?)";
            criteria.Arguments = new object[] { GUID, TypeFullName, GUID, TypeFullName };
            using (var col = ClientServerConnection.Instance.FindObservableCollection(criteria, true, System.Globalization.CultureInfo.InvariantCulture) as ObservableDSOCollection)
            {
                if (null != col)
                    result.AddRange(col);
            }

            // Rows and links are marked for deletion before they are put into Container, and all
            // of it happens before base.Delete runs for the device itself.
            result.ForEach(d => d.MarkForDeletion(true, true));

            // Each dependent is added to Container as a data service object, so it goes along with
            // the device's own delete.
            foreach (var dsObject in result)
                Container.Add(dsObject.ToDataServiceObject());

            // base call to Delete
            base.Delete();
        }
        #endregion

	}
}
