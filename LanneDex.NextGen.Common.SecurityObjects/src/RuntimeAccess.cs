/*
 * Declares a read-only Int32 Number contract paired with a settable ObjectGuid, and two void
 * delegate shapes for journal actions.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public interface INumber
    {
        Int32 Number { get; }
        Guid ObjectGuid { get; set; }
    }

    public delegate void JournalActionDelegate(PostJournalAction action);

    /// <summary>
    /// Unlike JournalActionDelegate, receives the data-service object and an untyped argument
    /// array.
    /// </summary>
    public delegate void PostJournalActionDelegate(DataServiceObject dslObject, object[] actionData);
}
