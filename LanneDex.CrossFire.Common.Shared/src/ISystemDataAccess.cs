/*
 * Declares three service contracts. The first is a DataTable enumerator that adds page navigation,
 * page size and total record counts. The second looks up system variables by category and name as
 * string or int. The third is a supervision source exposing an interval and a Heartbeat event.
 */
using System;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;
using System.Collections;
using System.Data;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    public interface IDataCollectionEnumerator : IEnumerator<DataTable>
    {
        bool MoveToPage(int pageIndex);
        int CurrentPageIndex { get; }
        int PageCount { get; }
        int MaxPageSize { get; }
        int TotalRecordCount { get; }
    }

    public interface ISystemVariableService
    {
        string GetSystemVariableString(string category, string name);
        int GetSystemVariableInt(string category, string name);
    }

    public interface ISupervisionServer
    {
        double Interval { get; }
        event EventHandler<SupervisedEventArgs> Heartbeat;
    }

}
