/*
 * Import states, serialized by member name under a data contract, with explicit values from
 * Unknown -1 to ConfigurationChangedAfterImport 10. Two ObjectFilters attributes name, as text,
 * which states each target offers: library pick lists get the first seven after Unknown, and
 * dynamic views add Completed and CompletedWithRejects. Unknown, Paused and
 * ConfigurationChangedAfterImport appear in neither list, and renaming a member means editing
 * these strings too.
 */
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{   
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    [ObjectFilters("Import:Available,Listening,Importing,Disconnected,Disabled,ConnectionError,NoLicense", Target = ObjectFiltersAttribute.FilterTarget.LibraryPickListsOnly)]
    [ObjectFilters("Import:Available,Listening,Importing,Disconnected,Disabled,ConnectionError,NoLicense,Completed,CompletedWithRejects", Target = ObjectFiltersAttribute.FilterTarget.DynamicViewsOnly)]
    public enum ImportStatus
    { 
        [EnumMember]
        Unknown = -1,

        [EnumMember]
        Available = 0,

        [EnumMember]
        Listening = 1,

        [EnumMember]
        Importing = 2,

        [EnumMember]
        Disabled = 3,

        [EnumMember]
        Disconnected = 4,

        [EnumMember]
        ConnectionError = 5,

        [EnumMember]
        NoLicense = 6,

        [EnumMember]
        Completed = 7,

        [EnumMember]
        CompletedWithRejects = 8,
        // 066's import verbs: an import paused in its run, and one whose configuration changed after it ran
        [EnumMember]
        Paused = 9,
        [EnumMember]
        ConfigurationChangedAfterImport = 10,
    }
}
