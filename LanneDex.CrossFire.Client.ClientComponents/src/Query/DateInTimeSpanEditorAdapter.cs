using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// Edit support for "Date in Time Span" enumeration type properties
    /// </summary>
    class DateInTimeSpanEditorAdapter: CustomEditorAdapter
    {
        /// <summary>
        /// True if the picker should present selection of direction.
        /// </summary>
        public bool ShowDirection { get; set; } = true;
        
        /// <summary>
        /// Initializes a new instance of the DateInTimeSpanEditorAdapter class
        /// </summary>
        internal DateInTimeSpanEditorAdapter() 
            : base(QueryOperator.AbsoluteTimeSpan, null, typeof(TimeSpanPicker), "Value")
        {
        }

        /// <summary>
        /// Adjust the criteria expression before used in a search
        /// </summary>
        /// <param name="expression">The criteria expression to adjust</param>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        public override void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
        {
            // The operand is used unchanged: the base adjustment is deliberately not run for time
            // spans.
            return;
        }

        /// <summary>
        /// Adjust the edit controls properties so that it will display the operand correctly
        /// in read mode and make it possible for the user to update the operand if the
        /// edit control is in edit mode
        /// </summary>
        /// <param name="editControl">The edit control to adjust</param>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            // The cast is taken before the base call, and the direction is applied after it, so
            // the base setup cannot overwrite ShowDirection.
            TimeSpanPicker bravebex = editControl as TimeSpanPicker;
            base.AdjustEditControl(editControl, queryPropertyInfo);
            if (bravebex != null)
            {
                // When ShowDirection is false, the picker offers no choice of direction.
                bravebex.ShowDirection = ShowDirection;
            }
        }
    }
}
