using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("949C5D9C-2959-4d78-97FB-352AFFECDE94")]
    public interface IUdfSupportedType : IObject, IDataServiceObject
    {
        /// <summary>
        /// Names an object type that can carry user-defined fields.
        /// </summary>
        string RelatedObjectType { get; set; }
    }
}
