namespace LanneDex.CrossFire.Common.Actions
{
    using System;

    /// <summary>
    /// Sound flags used by several actions that are sound related
    /// </summary>
    [Flags]
    public enum SoundFlags
    {
        /// <summary>
        /// Request Synchronous sound playback
        /// </summary>
        SND_SYNC = 0x0000,
        
        /// <summary>
        /// Request Asynchronous sound playback
        /// </summary>
        SND_ASYNC = 0x0001,

        /// <summary>
        /// Wont play any sound if sound is not found
        /// </summary>
        SND_NODEFAULT = 0x0002, 

        /// <summary>
        /// play from a memory image
        /// </summary>
        SND_MEMORY = 0x0004, 

        /// <summary>
        /// loop until new sound or sndStop
        /// </summary>
        SND_LOOP = 0x0008,

        /// <summary>
        /// Don't stop playing sound until done
        /// </summary>
        SND_NOSTOP = 0x0010, 

        /// <summary>
        /// don't wait if currently playing, otherwise wait until finished playing
        /// </summary>
        SND_NOWAIT = 0x00002000,

        /// <summary>
        /// Name is a registry alias
        /// </summary>
        SND_ALIAS = 0x00010000,

        /// <summary>
        /// Alias is an Identifier
        /// </summary>
        SND_ALIAS_ID = 0x00110000,

        /// <summary>
        /// Play from and alias file on a file system
        /// </summary>
        SND_FILENAME = 0x00020000,
    }
}
