using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using IImportContext = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext;
using ImportHelperPropertyAttribute = LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The attribute which allows the user to specify the object 
    /// database ID in the input XML file.
    /// </summary>
    public class PredefinedIdImportHelperAttribute : ImportHelperPropertyAttribute
    {
        #region ImportHelperPropertyAttribute

        /// <summary>
        /// Initializes a new instance of the <see cref="PredefinedIdImportHelperAttribute"/> class.
        /// </summary>
        public PredefinedIdImportHelperAttribute()
            : base("PredefinedID", true)
        { }

        /// <summary>
        /// Assigns the value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="targetObject">The target object.</param>
        /// <param name="value">The value.</param>
        public override void AssignValue(IImportContext context, IDataServiceObject targetObject, string value)
        {
            // The preset ID applies only to new IObject instances. Existing objects keep their
            // stored ID.
            if (targetObject.State == ObjectState.New && targetObject is IObject)
            {
                // A value that is not an integer throws FormatException, and an empty one does the
                // same.
                int predefinedId = int.Parse(value);
                targetObject.SetIntrinsicID("ObjectID", predefinedId);
            }
        }
        #endregion
    }
}
