/*
 * Runtime-enum option types for the custom journal messages, each a RuntimeEnum over
 * ReaderNameChanged, ReaderOnlineStatus or SyncStatus. The journal logs take these as their
 * option-info type argument and put the type's full name into the XmlMessage query criterion.
 * Every class carries an XmlType attribute with a fixed name and namespace. Each also has a
 * parameterless constructor and a name-taking constructor that forwards to its base.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.SolriRex.CustomJournalFormats;
    using System.Xml.Serialization;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.AssaAbloyObjects;

    /// <summary>
    /// ReaderNameChangedCustomMessageJournalLog constrains its option-info argument to derive from
    /// this ReaderNameChanged base.
    /// </summary>
    [XmlType(TypeName = "AssaAbloyCustomReaderNameChangedOptionInfo", Namespace = "LanneDex.NextGen.AssaAbloy.CustomJournalFormats")]
    public abstract class AssaAbloyCustomReaderNameChangedOptionInfo : RuntimeEnum<ReaderNameChanged>
    {
        public AssaAbloyCustomReaderNameChangedOptionInfo()
        {
        }

        public AssaAbloyCustomReaderNameChangedOptionInfo(string name)
            : base(name)
        {
        }
    }

    /// <summary>
    /// Concrete reader-status option type, passed by AssaAbloyReaderStatusCustomMessageJournalLog
    /// as its option-info type argument.
    /// </summary>
    [XmlType(TypeName = "AssaAbloyReaderStatusOptionInfo", Namespace = "LanneDex.NextGen.AssaAbloy.CustomJournalFormats")]
    public class AssaAbloyReaderStatusOptionInfo : AssaAbloyCustomReaderStatusOptionInfo
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create this concrete type when
        /// reading XML.
        /// </summary>
        public AssaAbloyReaderStatusOptionInfo()
        {
        }

        public AssaAbloyReaderStatusOptionInfo(string name)
            : base(name)
        {
        }
    }

    /// <summary>
    /// Abstract base over ReaderOnlineStatus; ReaderStatusCustomMessageJournalLog constrains its
    /// option-info argument to derive from it.
    /// </summary>
    [XmlType(TypeName = "AssaAbloyCustomReaderStatusOptionInfo", Namespace = "LanneDex.NextGen.AssaAbloy.CustomJournalFormats")]
    public abstract class AssaAbloyCustomReaderStatusOptionInfo : RuntimeEnum<ReaderOnlineStatus>
    {
        public AssaAbloyCustomReaderStatusOptionInfo()
        {
        }

        public AssaAbloyCustomReaderStatusOptionInfo(string name)
            : base(name)
        {
        }
    }

    /// <summary>
    /// Concrete sync-status option type, passed by AssaAbloyReaderSyncStatusCustomMessageJournalLog
    /// as its option-info type argument.
    /// </summary>
    [XmlType(TypeName = "AssaAbloyReaderSyncStatusOptionInfo", Namespace = "LanneDex.NextGen.AssaAbloy.CustomJournalFormats")]
    public class AssaAbloyReaderSyncStatusOptionInfo : AssaAbloyCustomReaderSyncStatusOptionInfo
    {
        /// <summary>
        /// Public parameterless constructor that XmlSerializer needs to create this concrete type.
        /// </summary>
        public AssaAbloyReaderSyncStatusOptionInfo()
        {
        }

        public AssaAbloyReaderSyncStatusOptionInfo(string name)
            : base(name)
        {
        }
    }

    /// <summary>
    /// Abstract base over SyncStatus; ReaderSyncStatusCustomMessageJournalLog constrains its
    /// option-info argument to derive from it.
    /// </summary>
    [XmlType(TypeName = "AssaAbloyCustomReaderSyncStatusOptionInfo", Namespace = "LanneDex.NextGen.AssaAbloy.CustomJournalFormats")]
    public abstract class AssaAbloyCustomReaderSyncStatusOptionInfo : RuntimeEnum<SyncStatus>
    {
        public AssaAbloyCustomReaderSyncStatusOptionInfo()
        {
        }

        public AssaAbloyCustomReaderSyncStatusOptionInfo(string name)
            : base(name)
        {
        }
    }
}
