using System;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// How a configurable class is stored, exported, grouped and shown across the systems.
    /// By default a class is exportable, groupable and mapable, exists on the MAS and is supported
    /// by standalone and application servers; callers set only what differs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class ConfigurableClassAttribute : Attribute
    {
        public ConfigurableClassAttribute()
        {
            IsGroupable = true;
            IsExportable = true;
            ExistOnMAS = true;
            IsMapable = true;
            SupportedByStandalone = true;
            SupportedByAppServer = true;
        }

        public ConfigurableClassLocalityType LocalityType { get; set; }

        public bool IsGroupable { get; set; }

        public bool IsExportable { get; set; }

        public bool ExistOnMAS { get; set; }

        public bool ExistInDefaultPartitionOnly { get; set; }

        public bool UseQNameInChildTables { get; set; }

        public bool ImportTopLevelAlways { get; set; }

        public bool IsMapable { get; set; }

        public bool SupportedByStandalone { get; set; }

        public bool SupportedByAppServer { get; set; }

        public bool ForceVisibility { get; set; }
    }
}
