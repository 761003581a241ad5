namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Provides API access to the unlock sequence.
    /// </summary>
    [Guid("CE601E03-D665-489e-AC7D-E319388A3EC5")]
    [ComVisible(true)]
    public interface IUnlockSequence :
        IObject,
        IDataServiceObject,
        IImportable
    {
        /// <summary>
        /// Gets or sets a value indicating whether object is protected.
        /// </summary>
        bool Protected
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets last data modification time.
        /// </summary>
        DateTime LastModifiedTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ID of the operator who last modified the record.
        /// </summary>
        int LastModifiedByID
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies object partition identifier.
        /// </summary>
        int PartitionID
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether sequence is template.
        /// </summary>
        bool Template
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets unlock sequence wait time.
        /// </summary>
        TimeSpan WaitTime
        {
            // WaitTime, UnlockTime and ShuntTime are separate TimeSpan values; this interface does
            // not check them against each other.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets unlock sequence unlock time.
        /// </summary>
        TimeSpan UnlockTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets unlock sequence shunt time.
        /// </summary>
        TimeSpan ShuntTime
        {
            get;
            set;
        }

        /// <summary> Specifies unlock sequence level. </summary>
        int Level
        {
            // A plain int whose valid range is not stated here.
            get;
            set;
        }

        /// <summary> Specifies door identifier. </summary>
        int DoorID
        {
            get;
            set;
        }

        /// <summary> Specifies door side (in or out). </summary>
        DoorSideValue Side
        {
            // The door side value picks which side of DoorID this sequence applies to.
            get;
            set;
        }

        /// <summary> Specifies unlock sequence GUID. </summary>
        Guid GUID
        {
            get;
            set;
        }
    }
}
