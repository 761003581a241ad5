/*
 * Declares a COM-visible map layer record tied to its map by UnifiedMapGUID, with name,
 * description, an integer background color, displayed and enabled flags, and template, partition
 * and protection fields.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("CFCA1506-95E4-4BB4-9DB1-1D9331F3651B")]
    public interface IUnifiedMapsLayer : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int BackgroundColor { get; set; }
        bool Displayed { get; set; }
        Guid UnifiedMapGUID { get; set; }
        bool Enabled { get; set; }
        bool Template { get; set; }
        int PartitionID { get; set; }
        bool Protected { get; set; }
    }
}
