using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// This interface is responsible for Export Import of Sound.
    /// </summary>

    [ComVisible(true)]
    [Guid("44B95DFA-3A32-4CF8-9412-AD96690BEC05")]
    public interface ISound : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// Holds the Sound Name.
        /// </summary> 
        string Name { get; set; } 

        /// <summary>
        /// Holds the Sound Description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Holds the Sound GUID
        /// </summary>
        Guid GUID { get; set; }

        /// <summary>
        /// Holds the Last Modified Time
        /// </summary>
        DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// Holds the Last Modified By ID
        /// </summary>
        int LastModifiedByID { get; set; }

        /// <summary>
        /// Holds the Partition ID
        /// </summary>
        int PartitionID { get; set; }   

        /// <summary>
        /// Sound Content byte array
        /// </summary>
        byte[] SoundContent { get; set; }

        /// <summary>
        /// Holds the Sound Creation Date
        /// </summary>
        DateTime SoundCreationDate { get; set; }

        /// <summary>
        /// Represents the Sound File Name
        /// </summary>
        string SoundFileName { get; set; }

        /// <summary>
        /// Fills the sound content from the file at the given path, so SoundFileName and
        /// SoundContent should describe the same file.
        /// </summary>
        void LoadSoundFile(string filePath);

    }
}
