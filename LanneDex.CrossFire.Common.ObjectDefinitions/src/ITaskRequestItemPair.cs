/*
 * Declares a data service record pairing a task, by GUID, with one item given by type, ID and
 * ObjectKey under a named item-list tag.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public interface ITaskRequestItemPair : IObject, IDataServiceObject
    {
        Guid TaskGUID { get; set; }
        Type ItemType { get; set; }
        int ItemID { get; set; }
        ObjectKey ItemKey { get; set; }
        string ItemListTag { get; set; }
    }
}
