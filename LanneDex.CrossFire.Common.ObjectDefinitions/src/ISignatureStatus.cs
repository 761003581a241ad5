/*
 * Declares a COM-visible data service object that records a journal signature validation result
 * for a target object named by a 64-bit ID, with a protection flag.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Journal;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("DCEF5077-8E76-4F6E-91F7-D742CD6D7CA9")]
    public interface ISignatureStatus : IObject, IDataServiceObject
    {
        bool Protected { get; set; }
        JournalSignatureValidation Status { get; set; }
        long TargetObjectID { get; set; }
    }
}
