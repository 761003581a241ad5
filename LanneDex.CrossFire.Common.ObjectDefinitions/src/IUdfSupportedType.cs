/*
 * Declares a COM-visible data service record holding one related object type as a string.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("30491B0F-4A76-4E89-83AD-6233D129AA49")]
    public interface IUdfSupportedType : IObject, IDataServiceObject
    {
        string RelatedObjectType { get; set; }
    }
}
