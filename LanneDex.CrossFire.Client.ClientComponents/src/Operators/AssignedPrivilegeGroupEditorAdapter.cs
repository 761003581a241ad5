using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Operators
{
    /// <summary>
    /// Provides an <see cref="IEditorAdapter"/> to restrict privilege groups.
    /// </summary>
    public class AssignedPrivilegeGroupEditorAdapter : WrappedEditorAdapter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssignedPrivilegeGroupEditorAdapter"/> with the
        /// given <see cref="QueryOperator"/>.
        /// </summary>
        /// <param name="currentOperator">The <see cref="QueryOperator"/> adapated by this IEditorAdapter.
        /// </param>
        public AssignedPrivilegeGroupEditorAdapter(QueryOperator currentOperator)
            : base(new LookupIdEditorAdapter(DataUtilities.FindLookupAttribute(typeof(OperatorAssignedPrivilegeView), "GroupObjectKey"),
            null, currentOperator))
        {
        }
        
        /// <summary>
        /// Narrows the group lookup to privilege groups. The base adapter prepares the control
        /// first, and the filter is applied afterwards.
        /// </summary>
        public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            // Cast before the base call; any other control type is only passed to the base adapter
            // and gets no filter.
            var control = editControl as ObjectSelectionControl;
            base.AdjustEditControl(editControl, queryPropertyInfo);
            if (control != null)
            {
                // Overwrites any where clause already on the control. The literal must match the
                // full type name of Privilege as stored in GroupType.
                control.WhereClause = @"GroupType = 'LanneDex.CrossFire.Common.Objects.Privilege'";
            }
        }
    }
}
