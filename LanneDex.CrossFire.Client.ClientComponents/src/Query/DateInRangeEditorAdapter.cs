using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.Data;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// Edit support for "Date in Range" enumeration type properties
    /// </summary>
    class DateInRangeEditorAdapter: EnumEditorAdapter
    {
        /// <summary>
        /// Initializes a new instance of the DateInRangeEditorAdapter class
        /// </summary>
        internal DateInRangeEditorAdapter() 
            : base(typeof(DateRange), null, null)
        {

        }

        /// <summary>
        /// Adjust the criteria expression before used in a search
        /// </summary>
        /// <param name="expression">The criteria expression to adjust</param>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        public override void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
        {
            // The base adjustment runs first, then the kind is set only for UTC columns, so the
            // relative range is evaluated in UTC to match the stored values.
            base.AdjustExpression(expression, queryPropertyInfo);

            ExtendedDataColumn extendedInfoType = queryPropertyInfo.ExtendedInfo;

            // queryPropertyInfo must not be null. A column without extended info leaves Options as
            // the base left them.
            if (extendedInfoType != null && extendedInfoType.Column.DateTimeMode == DataSetDateTime.Utc)
            {
                expression.Options = DateTimeKind.Utc;
            }
        }
    }
}
