/*
 * COM-visible contract for a dry contact identified by address, number and server id, with an
 * input alarm flag and a read-only monitor state.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    /// <summary>
    /// No Guid attribute is given, so unlike the other interfaces here, its COM interface id is
    /// generated by the runtime rather than pinned.
    /// </summary>
    [ComVisible(true)]
    public interface IDryContact : IObject, IDataServiceObject
    {
        string      Name { get; set; }
        string      Description { get; set; }
        Guid        GUID { get; set; }
        string      IPAddress { get; set; }
        Int32       Number { get; set; }
        Int32       ServerID { get; set; }
        Boolean     InputAlarm { get; set; } 
        DryContactMonitorState MonitorState { get; }    
        bool        Template { get; set; }
    }
}
