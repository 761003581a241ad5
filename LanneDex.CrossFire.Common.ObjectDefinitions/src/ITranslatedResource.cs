/*
 * Declares a COM-visible data service record that stores a resource file as a byte blob,
 * identified by file name, language directory and version string, with GUID, audit and partition
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("87F90EFC-FA68-43eb-B10E-84D8EB54D598")]
    public interface ITranslatedResource : IObject, IDataServiceObject
    {
        string FileName { get; set; }
        string LangDir { get; set; }
        int LastModifiedByID { get; set; }
        DateTime LastModifiedTime { get; set; }
        Guid GUID { get; set; }
        string Version { get; set; }
        byte[] ResourceFileBlob { get; set; }
        int PartitionID { get; set; }
    }
}
