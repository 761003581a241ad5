/*
 * Declares a per-machine record for a resource file in a language directory, holding the last pull
 * time and flags for whether it has been saved and published.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.InteropServices;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("1D93074D-3A3E-4b66-9EB1-CB46EC41FC5F")]
    public interface ITranslatedResourceRecord : IObject, IDataServiceObject
    {
        string MachineName { get; set; }
        string LangDir { get; set; }
        string FileName { get; set; }
        DateTime LastPullTime { get; set; }
        bool HasSaved { get; set; }
        bool HasPublished { get; set; }
    }
}
