using System;
using System.Collections.Generic;
using System.Data;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.ClientComponents.Groups
{
    internal static class LocalUtilities
    {
        /// <summary>
        /// Returns the member class the query column refers to, or null when only the abstract
        /// Group type can be found. If there are several relations, only the first child or parent
        /// relation is used at each step.
        /// </summary>
        internal static Type FindTargetType(IQueryPropertyInfo queryPropertyInfo)
        {
            Type targetType = typeof(Group);
            DataTable associatedTable = queryPropertyInfo.ExtendedInfo.Column.Table;
            // A column on the Group table itself is redirected to its first child table so the
            // lookup starts from the concrete member table.
            if ((new ExtendedDataTable(associatedTable).ClassType == typeof(Group)) && (associatedTable.ChildRelations.Count > 0))
            {
                associatedTable = associatedTable.ChildRelations[0].ChildTable;
            }

            if (associatedTable.ParentRelations.Count > 0)
            {
                // Get the type of the parent table instead of the child table
                ExtendedDataTable dataTable = new ExtendedDataTable(associatedTable.ParentRelations[0].ParentTable);
                targetType = dataTable.ClassType;
            }

            // A parent that resolves to Group means the group table is abstract, so the first
            // child table's class is used instead.
            if ((targetType == typeof(Group)) && (associatedTable.ChildRelations.Count > 0))
            {
                // Get the type of the child table if the parent is a group, i.e, the group is abstract
                ExtendedDataTable dataTable = new ExtendedDataTable(associatedTable.ChildRelations[0].ChildTable);
                targetType = dataTable.ClassType;
            }

            // Null tells callers not to narrow the selection, since Group alone would allow every
            // kind.
            return (targetType != typeof(Group) ? targetType : null);
        }
    }

    /// <summary>
    /// The custom editor adapter for MemberKey property of the GroupMember.
    /// </summary>
    public class GroupMemberEditorAdapter : Query.WrappedEditorAdapter
    {
        /// <summary>
        /// Initializes a new instance of the GroupMemberEditorAdapter class.
        /// </summary>
        /// <param name="currentOperator">The operator used to perform the query operation.</param>
        public GroupMemberEditorAdapter(QueryOperator currentOperator)
            : base(new Query.LookupIdEditorAdapter((DataUtilities.FindLookupAttribute(typeof(GroupMember), "MemberKey")), null, currentOperator))
        {
        }

        
        /// <summary>
        /// The adapter code that needs to customize the edit control before it is displayed.
        /// </summary>
        /// <param name="editControl">The control that is to be adjusted.</param>
        /// <param name="queryPropertyInfo">The information about the query property.</param>
        public override void AdjustEditControl(System.Windows.Forms.Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            // Get underlying ObjectSelectionControl to set the selectable types
            ObjectSelectionControl control = editControl as ObjectSelectionControl;
            // The control is cast before the base call and adjusted after it, so these narrower
            // types replace whatever the base set up.
            base.AdjustEditControl(editControl, queryPropertyInfo);

            if (control != null)
            {
                // Get the underlying member type
                Type targetType = LocalUtilities.FindTargetType(queryPropertyInfo);

                // With no concrete type found, the control keeps the choices the base adapter gave
                // it.
                if (targetType != null)
                {
                    control.SetValidTypes(new Type[] { targetType });
                }
            }
        }
    }

    /// <summary>
    /// The custom editor adapter for GroupKey property of the GroupMember.
    /// </summary>
    public class GroupKeyEditorAdapter : Query.WrappedEditorAdapter
    {
        /// <summary>
        /// Initializes a new instance of the GroupKeyEditorAdapter class.
        /// </summary>
        /// <param name="currentOperator">The operator used to perform the query operation.</param>
        public GroupKeyEditorAdapter(QueryOperator currentOperator)
            : base(new Query.LookupIdEditorAdapter((DataUtilities.FindLookupAttribute(typeof(GroupMember), "GroupKey")), null, currentOperator))
        {
        }

        
        /// <summary>
        /// The adapter code that needs to customize the edit control before it is displayed.
        /// </summary>
        /// <param name="editControl">The control that is to be adjusted.</param>
        /// <param name="queryPropertyInfo">The information about the query property.</param>
        public override void AdjustEditControl(System.Windows.Forms.Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            // Get underlying ObjectSelectionControl to set the selectable types
            ObjectSelectionControl control = editControl as ObjectSelectionControl;
            base.AdjustEditControl(editControl, queryPropertyInfo);

            if (control != null)
            {
                // Get the underlying member type
                Type targetType = LocalUtilities.FindTargetType(queryPropertyInfo);

                if (targetType != null)
                {
                    // Each derived class adds one more OR term and one more argument. For example,
                    // a target type with two derived classes gives "GroupType = ? OR GroupType = ?
                    // OR GroupType = ?" with three type names.
                    Type[ ] derivedTypes = DataUtilities.FindSelectableDerivedClasses(targetType, false);

                    List<String> args = new List<String>();

                    // Add your member type to allowable instance types
                    args.Add(targetType.FullName);

                    // Set up control to limit the instances that will be listed
                    control.WhereClause = "GroupType = ?";
                    // A null array from the lookup is treated as empty, leaving only the target
                    // type's own clause.
                    for (int i = 0; i < (derivedTypes != null ? derivedTypes.Length : 0); i++)
                    {
                        control.WhereClause += " OR GroupType = ?";
                        args.Add(derivedTypes[i].FullName);
                    }
                    // The arguments are bound by position, so the list must be filled in the same
                    // order as the placeholders were appended.
                    control.WhereArgs = args.ToArray();
                }
            }
        }
    }

    /// <summary>
    /// The custom editor adapter for MemberName property of the GroupMember.
    /// </summary>
    public class GroupNameEditorAdapter : Query.AnyNameSelectionEditorAdapter
    {
        /// <summary>
        /// Initializes a new instance of the GroupNameEditorAdapter class.
        /// </summary>
        /// <param name="currentOperator">The operator used to perform the query operation.</param>
        public GroupNameEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator)
        {
            // The search starts from Group; AdjustEditControl narrows it further when the column
            // resolves to a concrete type.
            this.TargetType = typeof(Group);
        }

        
        /// <summary>
        /// The adapter code that needs to customize the edit control before it is displayed.
        /// </summary>
        /// <param name="editControl">The control that is to be adjusted.</param>
        /// <param name="queryPropertyInfo">The information about the query property.</param>
        public override void AdjustEditControl(System.Windows.Forms.Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            // Get underlying ObjectSelectionControl to set the selectable types
            ObjectSelectionControl control = editControl as ObjectSelectionControl;
            base.AdjustEditControl(editControl, queryPropertyInfo);

            if (control != null)
            {
                // Get the underlying member type
                Type targetType = LocalUtilities.FindTargetType(queryPropertyInfo);

                if (targetType != null)
                {
                    // Only selectable types.
                    control.WhereClause = "GroupType = ?";
                    // Unlike GroupKeyEditorAdapter, derived group types are not added here, so
                    // only exact matches of the target type are listed.
                    control.WhereArgs = new object[] { targetType.FullName };
                }
            }
        }
    }
}
