/*
 * Declares one contract for objects that report their selected SelectionColumn collection.
 */
using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections;

namespace LanneDex.CrossFire.Common.Shared
{
    public interface ISelectionColumnContainer
    {
        ICollection<SelectionColumn> GetSelectedColumns();
    }
}
