using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The attribute to define the custom import object matching logic
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ImportObjectMatchingAttribute : Attribute
    {
        /// <summary>
        /// Finds the matched object from the target Crossfire database
        /// </summary>
        /// <param name="context">The import context.</param>
        /// <param name="externalObject">The external object to be imported.</param>
        /// <returns></returns>
        public virtual IDataServiceObject FindMatchedObject(IImportContext context, ExternalObject externalObject)
        {
            // By default this uses the shared finder. Subclasses override it to match external
            // records to stored ones in their own way.
            return ImportObjectFinder.FindMatchedObject(context, externalObject);
        }

        /// <summary>
        /// Finds the matched object from the target Crossfire database
        /// </summary>
        /// <param name="context">The import context.</param>
        /// <param name="parentObject">The parent object.</param>
        /// <param name="externalObject">The external object to be imported.</param>
        /// <returns></returns>
        public virtual IDataServiceObject FindMatchedObject(IImportContext context, IDataServiceObject parentObject, ExternalObject externalObject)
        {
            // This overload resolves the match within the given parent object.
            return ImportObjectFinder.FindMatchedObject(context, parentObject, externalObject);
        }
    }
}
