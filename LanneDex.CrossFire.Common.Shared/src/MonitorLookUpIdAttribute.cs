using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// MonitorLookUpId attribute used by the CommandProcessor
    /// This attribute is used to mark the data service object to optimize Triggers lookup table query when monitor is created.
    /// It is specified which ObjectMonitor id parent object keep the triggers
    /// This attribute can be added more than once per data service object, if so all specified conditions are applied.
    /// To apply more advanced condition (like conditions for two different columns of parent object) class attribute should be derived from this one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public sealed class MonitorLookUpIdAttribute : Attribute
    {
        /// <summary>
        /// MonitorLookUpId tells that object does not store triggers (because we use a lookup table) refers to parent object that keeps the refrence 
        /// </summary>
        /// <param name="parentObjectType"></param>
        /// <param name="parentObjectIdProperty"></param>
        /// <param name="childObjectIdProperty"></param>
        public MonitorLookUpIdAttribute(Type parentObjectType, string parentObjectIdProperty, string childObjectIdProperty) :
            this(parentObjectType, parentObjectIdProperty, childObjectIdProperty, false)
        { }

        /// <summary>
        /// MonitorLookUpId tells that object does not store triggers (because we use a lookup table) refers to parent object that keeps the refrence 
        /// </summary>
        /// <param name="parentObjectType"></param>
        /// <param name="parentObjectIdProperty"></param>
        /// <param name="childObjectIdProperty"></param>
        /// <param name="includeParentDerivations"></param>
        public MonitorLookUpIdAttribute(Type parentObjectType, string parentObjectIdProperty, string childObjectIdProperty, bool includeParentDerivations)
        {
            // TypeColumnInChild stays null here. Only the string overloads set it, and without it
            // GetWhereClause adds no type condition.
            ParentObjectType = parentObjectType;
            ParentObjectIdProperty = parentObjectIdProperty;
            ChildObjectIdProperty = childObjectIdProperty;
            IncludeParentDerivations = includeParentDerivations;
        }

        /// <summary>
        /// MonitorLookUpId tells that object does not store triggers (because we use a lookup table) refers to parent object that keeps the reference
        /// </summary>
        /// <param name="parentObjectType"></param>
        /// <param name="parentObjectIdProperty"></param>
        /// <param name="childObjectIdProperty"></param>
        /// <param name="typeColumnInChild">This parameter specify the column with reference to type of parent object.
        /// If specified its value should match the parent type full name.</param>
        public MonitorLookUpIdAttribute(Type parentObjectType, string parentObjectIdProperty, string childObjectIdProperty, string typeColumnInChild) 
            : this(parentObjectType, parentObjectIdProperty, childObjectIdProperty, false)
        {
            // Runs after the chained constructor has finished, so this assignment is the one that
            // stays.
            TypeColumnInChild = typeColumnInChild;
        }

        /// <summary>
        /// MonitorLookUpId tells that object does not store triggers (because we use a lookup table) refers to parent object that keeps the reference
        /// </summary>
        /// <param name="parentObjectType"></param>
        /// <param name="parentObjectIdProperty"></param>
        /// <param name="childObjectIdProperty"></param>
        /// <param name="typeColumnInChild">This parameter specify the column with reference to type of parent object.
        /// If specified its value should match the parent type full name.</param>
        /// <param name="includeParentDerivations"></param>
        public MonitorLookUpIdAttribute(Type parentObjectType, string parentObjectIdProperty, string childObjectIdProperty, string typeColumnInChild, bool includeParentDerivations)
            : this(parentObjectType, parentObjectIdProperty, childObjectIdProperty, includeParentDerivations)
        {
            TypeColumnInChild = typeColumnInChild;
        }

        /// <summary>
        /// Parent DataServiceObject type.
        /// </summary>
        public Type ParentObjectType { get; private set; }

        /// <summary>
        /// Specifies if also objects of derived types from ParentObjectType should be included in the condition. 
        /// </summary>
        public bool IncludeParentDerivations { get; private set; }

        /// <summary>
        /// ParentObject Id - which needs to be saved in column of child object.
        /// </summary>
        public string ParentObjectIdProperty { get; private set; }

        /// <summary>
        /// Child object name of column with ParentObject id
        /// </summary>
        public string ChildObjectIdProperty { get; private set; }

        /// <summary>
        /// Child object name of column with parent type full name.
        /// </summary>
        public string TypeColumnInChild { get; private set; }

        /// <summary>
        /// Retrieves the parent object from the DSO's cache and return the needed condition as a string.
        /// </summary>
        /// <param name="dso">The child object.</param>
        /// <returns>String containing the where clause which should be applied for the given DSO type.</returns>
        public string GetWhereClause(IDataServiceObject dso)
        {
            // The id is read from the given object's property named ParentObjectIdProperty, not
            // from a separate parent object.
            object id = dso.Property[ParentObjectIdProperty];
            // Example: ChildObjectIdProperty "ParentId" with id 42 gives "ParentId='42'". The
            // column name is inserted as given; only the value is quoted.
            string whereClause = ChildObjectIdProperty + "='" + EscapeSqlValue(id) + "'";
            // Null, empty or whitespace-only means no type condition.
            if (!string.IsNullOrWhiteSpace(TypeColumnInChild))
            {
                // The type name comes from the passed object's key. A key that is not an
                // ObjectIdentifier throws InvalidCastException.
                whereClause += " AND " + TypeColumnInChild + "='" + EscapeSqlValue(dso.ObjectKey.TypeFullName) + "'";
            }
            return whereClause;
        }

        private static string EscapeSqlValue(object value)
        {
            // Doubles single quotes, so a'b becomes a''b inside the quoted literal. A null value
            // becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
