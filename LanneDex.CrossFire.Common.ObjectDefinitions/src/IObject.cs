using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IObject interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("6975E42C-6F3C-486c-84F7-CC88FC25A7C6")]
    public interface IObject : IDataServiceObject
    {
        #region Required API

        /// <summary>
        /// Gets the object ID.
        /// </summary>
        /// <value>The object ID.</value>
        int ObjectID
        { get; }

        /// <summary>
        /// Gets the class type.
        /// </summary>
        /// <value>The class type.</value>
        Type ClassType
        { get; }

        #endregion
    }
}
