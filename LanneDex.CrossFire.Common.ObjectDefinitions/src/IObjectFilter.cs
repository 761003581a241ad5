using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IObjectFilter interface.
    /// </summary>
    public interface IObjectFilter
    {
        #region Required API

        /// <summary>
        /// Occurs when [filter updated].
        /// </summary>
        event EventHandler FilterUpdated;

        /// <summary>
        /// Gets the filter key.
        /// </summary>
        /// <value>The filter key.</value>
        ObjectKey FilterKey
        { get; }

        /// <summary>
        /// Determines whether [is filter applicable] [the specified object type].
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <returns>
        /// 	<c>true</c> if [is filter applicable] [the specified object type]; otherwise, <c>false</c>.
        /// </returns>
        bool IsFilterApplicable(Type objectType);

        /// <summary>
        /// Makes the changes to the query expression needed to support filter.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>The updated expression.</returns>
        QueryExpression AdjustQueryExpression(QueryExpression expression);

        /// <summary>
        /// Determines whether object is filtered out.
        /// </summary>
        /// <param name="objectKey">The object key.</param>
        /// <returns></returns>
        bool IsObjectFilteredOut(ObjectKey objectKey);

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <param name="preserveDedicatedFlag">If true dedicated flag from current object will be applied to cloned object.</param>
        /// <returns></returns>
        IObjectFilter Clone(bool preserveDedicatedFlag = true);
        #endregion
    }
}
