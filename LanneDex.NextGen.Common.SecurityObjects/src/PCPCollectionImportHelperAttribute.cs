#region Using directives

#region Using System
using System;
#endregion
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

#endregion

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Defines a collection import helper for personnel clearance pair objects.
    /// </summary>
    public class PCPCollectionImportHelperAttribute : PairCollectionImportHelperAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PCPCollectionImportHelperAttribute" /> class.
        /// </summary>
        /// <param name="propertyName">The name of the property for which collection should be imported.</param>
        /// <param name="childType">The collection item type.</param>
        /// <param name="lookupProperty">the name of property which should be used to identify child item during update.</param>
        /// <param name="replaceAll">If set to true, all rows in collection will be deleted before inserting update.</param>
        public PCPCollectionImportHelperAttribute(string propertyName, Type childType, string lookupProperty, bool replaceAll)
            : base(propertyName, childType, lookupProperty, replaceAll)
            {}

        /// <summary>
        /// Creates the child pair.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        /// <param name="childType">Type of the child.</param>
        /// <param name="value">The value.</param>
        /// <returns>Created iDataServiceObject</returns>
        protected override IDataServiceObject CreateChildPair(IDataServiceObject parentObject, Type childType, string value)
        {
            // The object type is always PersonnelClearancePair; parentObject, childType and value
            // are not used here, so the new pair starts empty and is filled in by the caller. The
            // "as" cast yields null, not an exception, when the created object does not implement
            // IDataServiceObject. The object is created through the shared ClientServerConnection
            // instance, so that connection must be available during import.
            return ClientServerConnection.Instance.CreateObject(typeof(PersonnelClearancePair)) as IDataServiceObject;
        }
    }
}
