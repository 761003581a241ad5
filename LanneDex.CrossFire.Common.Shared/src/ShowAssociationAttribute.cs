/*
 * Declares a class-level attribute that records how the annotated type relates to another type:
 * either directly through a pair of id property names, or through a link table with its own pair
 * of columns and an optional type column. Types are passed either as Type objects or as full names
 * looked up through TypeManager.Instance. The link-table constructors first chain to a
 * three-argument constructor, so the direct pair is set before the link fields. Every property has
 * a private setter, so values are fixed once the attribute is built.
 */
using System;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// An attribute for associated details visualization
    /// </summary>
    /// <example>
    /// Shows associated details for Person:
    /// <code>
    ///	[ShowAssociation(typeof(AccessRightsCard), "Id", "UserId", typeof(PermissionRule), "CardId", "UserId", "UserType")]
    ///	public class Person : ModelObject
    ///	{
    ///	}
    /// </code>
    /// Shows 'MotionDetectorRegion' type details in 'AccessControlArea' type visualization:
    /// <code>
    /// [ShowAssociation(typeof(MotionDetectorRegion), "Id", "ParentId")]
    /// public class AccessControlArea
    /// {
    /// }	
    /// </code>
    /// </example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ShowAssociationAttribute : Attribute
    {
        /// <summary>
        /// Direct form: only the associated type and the two id property names are set; the four
        /// link-table properties keep their default null.
        /// </summary>
        public ShowAssociationAttribute(Type associatedObjectType,
                                        string associatedObjectIdProperty,
                                        string currentObjectIdProperty)
        {
            AssociatedObjectType = associatedObjectType;
            AssociatedObjectIdProperty = associatedObjectIdProperty;
            CurrentObjectIdProperty = currentObjectIdProperty;
        }

        public ShowAssociationAttribute(string associatedObjectTypeFullName,
                                        string associatedObjectIdProperty,
                                        string currentObjectIdProperty)
        {
            // The name is looked up when the attribute instance is created, which for attributes
            // happens when they are read through reflection rather than at compile time.
            AssociatedObjectType = TypeManager.Instance[associatedObjectTypeFullName];
            AssociatedObjectIdProperty = associatedObjectIdProperty;
            CurrentObjectIdProperty = currentObjectIdProperty;
        }

        /// <summary>
        /// Link-table form. For the Person example, the chained call sets AccessRightsCard, "Id"
        /// and "UserId". This body then sets PermissionRule as the link table, "CardId" as its
        /// associated column, "UserId" as its current column and "UserType" as the type column.
        /// </summary>
        public ShowAssociationAttribute(Type associatedObjectType,
                                        string associatedObjectIdProperty,
                                        string currentObjectIdProperty,
                                        Type linkTableType,
                                        string associatedPropertyForLinkTable,
                                        string currentPropertyForLinkTable,
                                        string typeColumnInLinkTable = null) : this (associatedObjectType, associatedObjectIdProperty, currentObjectIdProperty)
        {
            LinkTableType = linkTableType;
            AssociatedPropertyForLinkTable = associatedPropertyForLinkTable;
            CurrentPropertyForLinkTable = currentPropertyForLinkTable;
            TypeColumnInLinkTable = typeColumnInLinkTable;
        }

        /// <summary>
        /// Mixed form: the associated type is looked up by full name through the chained
        /// constructor, while the link table is given as a Type.
        /// </summary>
        public ShowAssociationAttribute(string associatedObjectTypeFullName,
                                        string associatedObjectIdProperty,
                                        string currentObjectIdProperty,
                                        Type linkTableType,
                                        string associatedPropertyForLinkTable,
                                        string currentPropertyForLinkTable,
                                        string typeColumnInLinkTable = null) : this (associatedObjectTypeFullName, associatedObjectIdProperty, currentObjectIdProperty)
        {
            LinkTableType = linkTableType;
            AssociatedPropertyForLinkTable = associatedPropertyForLinkTable;
            CurrentPropertyForLinkTable = currentPropertyForLinkTable;
            TypeColumnInLinkTable = typeColumnInLinkTable;
        }

        /// <summary>
        /// Both types are given by full name, so two lookups run: one in the chained constructor
        /// and one for the link table below.
        /// </summary>
        public ShowAssociationAttribute(string associatedObjectTypeFullName,
                                        string associatedObjectIdProperty,
                                        string currentObjectIdProperty,
                                        string linkTableTypeFullName,
                                        string associatedPropertyForLinkTable,
                                        string currentPropertyForLinkTable,
                                        string typeColumnInLinkTable = null) : this (associatedObjectTypeFullName, associatedObjectIdProperty, currentObjectIdProperty)
        {
            LinkTableType = TypeManager.Instance[linkTableTypeFullName];
            AssociatedPropertyForLinkTable = associatedPropertyForLinkTable;
            CurrentPropertyForLinkTable = currentPropertyForLinkTable;
            TypeColumnInLinkTable = typeColumnInLinkTable;
        }


        public Type AssociatedObjectType { get; private set; }
        /// <summary>
        /// Hidden from editor completion, but still public and readable by any code that inspects
        /// the attribute.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string AssociatedObjectIdProperty { get; private set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string CurrentObjectIdProperty { get; private set; }

        /// <summary>
        /// Stays null when the direct constructors are used or when the optional argument is
        /// omitted.
        /// </summary>
        public string TypeColumnInLinkTable { get; private set; }
        public Type LinkTableType { get; private set; }
        public string AssociatedPropertyForLinkTable { get; private set; }
        public string CurrentPropertyForLinkTable { get; private set; }
    }
}
