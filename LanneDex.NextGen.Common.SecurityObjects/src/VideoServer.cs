using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using VideoServerMonitorState = LanneDex.NextGen.Common.SecurityObjectDefinitions.VideoServerMonitorState;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represents a VideoServer CCTV-item and is used to setup various parameters controlling the server.
    /// </summary>
    // ReSharper disable InconsistentNaming

    [Guid("5a86251f-94e4-4a0d-aa6c-f544a058114b")]
    [ClassDescription(typeof(VideoServer), "VideoServerDescription")]
    [DefaultSelectionColumns("Name,Description,Online,Enabled,IPAddress")]
    [UserSelectable(UserSelectableParams.DefaultInstance)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    // ReSharper restore InconsistentNaming
    public class VideoServer : LanneDex.CrossFire.Common.VideoObjects.VideoServer
    {
        //
        // ** Validation **
        //

        /// <summary>
        /// Validates the instance.
        /// </summary>
        /// <exception cref="DataServiceException">Validation failed.</exception>
        protected override void Validate()
        {
            // The base class rules are checked first, so their exceptions take precedence over the
            // time zone check.
            base.Validate();
            // A template has no time zone, so templates skip this check. Any other server needs a
            // positive TimeZoneID.
            if (!Template && TimeZoneID <= 0) // template's timezone is null.
            {
                DataServiceException dse = new DataServiceException(
                    "InvalidTimeZone",
                    typeof(VideoServer));
                // This reuses the UDF validation reason code for a time zone error.
                dse.ReasonCode = DataServiceLayerExceptionCode.UdfValidationError;
                throw dse;
            }
        }

        /// <summary>
        /// Sets default prop values for a new instance of <see cref="VideoServer" /> class
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // The protocol is set to Intellex before the base initialization runs.
            this.VideoProtocolEnum = VideoProtocolType.Intellex;
            base.Initialize(loadContainer);
        }

        //
        // ** Properties **
        //
        #region StorageStatus

        /// <summary>
        /// Gets/sets the storage status of this Intellex VideoServer; Ok, Recording off, Recording disk full or Archiving disk full.
        /// </summary>
        /// <value>The storage status.</value>
        /// <remarks>Disk full will stop live video on all cameras connected to the Video Server; i.e. you will not be able to view live video.
        /// </remarks>
        [PersistentProperty("StorageStatus", DbType.Int32, Nullable = true, IsIndex = false,
                            DefaultValue = IntellexVideoRecorderStorageStatus.RecordingOk)]
        [ToolTipText(typeof(VideoServer), "VideoServerStorageStatusToolTipText")]
        [UserSelectable(UserSelectableParams.AddablePropOfProdOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowRetrieving | NoAuditDetailAttributeOptions.AllowSubscribeEvents)]
        [ControlIntegerRangeValidation(1L, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public IntellexVideoRecorderStorageStatus StorageStatus
        {
            get
            {
                // A stored null reads as RecordingOk, which matches the persisted DefaultValue.
                object value = this["StorageStatus"];
                if (value == null)
                {
                    return IntellexVideoRecorderStorageStatus.RecordingOk;
                }
                return (IntellexVideoRecorderStorageStatus)value;
            }
            // The value is stored as an int to match the Int32 column.
            set { this["StorageStatus"] = (int)value; }
        }
        #endregion

        #region Intellex specific monitor state

        /// <summary>
        /// Gets the monitor state of this VideoServer.
        /// </summary>
        /// <value>The monitor state.</value>
        [PropertyCacheEnabled("Online,VideoServerAlarm,StorageStatus")]
        [MonitorState]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowRetrieving | NoAuditDetailAttributeOptions.AllowSubscribeEvents)]
        public VideoServerMonitorState IntellexMonitorState
        {
            get
            {
                // Storage problems take precedence over connectivity, and they are checked in this
                // order: archiving disk full, then recording disk full, then recording off. An
                // offline server with a full disk still reports the disk state.
                if (this.StorageStatus == IntellexVideoRecorderStorageStatus.ArchivingDiskFull)
                {
                    return VideoServerMonitorState.ArchivingDiskFull;
                }
                if (this.StorageStatus == IntellexVideoRecorderStorageStatus.RecordingDiskFull)
                {
                    return VideoServerMonitorState.RecordingDiskFull;
                }
                if (this.StorageStatus == IntellexVideoRecorderStorageStatus.RecordingOff)
                {
                    return VideoServerMonitorState.RecordingOff;
                }

                // The server is reported Online if either it is online or its alarm is Ok, so an
                // offline server with an Ok alarm still shows Online. The property cache lists
                // Online, VideoServerAlarm and StorageStatus because this value depends on all
                // three.
                if (this.Online || this.VideoServerAlarm == VideoServerAlarm.Online)
                {
                    return VideoServerMonitorState.Online;
                }
                return VideoServerMonitorState.Offline;
            }
        }
        #endregion
    }
}
