using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// xFCauseList, Event data class
    /// </summary>
    [ComVisible(true), Guid("E072E158-9386-4BAF-A13F-7CD91BC0EA54")]
    public interface IXFCauseList : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets or sets guid representing GUID in eventdata.xsd (configxml)
        /// </summary>
        Guid GUID { get; set; }
        /// <summary>
        /// Gets or sets type of the target in eventdata.xsd (configxml), it holds absolute type name
        /// </summary>
        Type TargetType { get; set;}
        /// <summary>
        /// Gets or sets id of the target in eventdata.xsd (configxml)
        /// </summary>
        int TargetID { get; set; }
        /// <summary>
        /// Gets or sets target property in eventdata.xsd (configxml)
        /// </summary>
        string TargetProperty { get; set; }
        /// <summary>
        /// Gets or sets data in eventdata.xsd (configxml)
        /// </summary>
        string Data { get; set; }
    }
}
