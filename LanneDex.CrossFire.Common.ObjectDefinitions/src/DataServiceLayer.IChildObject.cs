/*
 * Declares a COM-visible data service object that reports its parent's ID and class type, which
 * together identify the parent.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The fixed GUID gives COM clients a stable interface identity.
    /// </summary>
    [Guid("B3F58DED-BB17-4c5e-B933-106C0397D719")]
	[ComVisible(true)]
	public interface IChildObject : LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Returns the parent's ID</para></summary>
        int GetParentObjectID();
        
        /// <summary><para>Returns the parent's type</para></summary>
        System.Type GetParentClassType();
    }
}
