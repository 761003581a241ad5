/*
 * Extends the base video camera with two persisted boolean alarm inputs and a monitor state that
 * lets either input override the base state. Both flags are kept by name in the object's indexer
 * and read back as false when nothing is stored. MonitorState tests the flags first, then the base
 * Recording flag, and only then falls back to the base state. Initialize fixes an inherited camera
 * count before base initialization runs.
 */
namespace CalmeLio.Common.VideoEdge4.Objects
{
    using CalmeLio.Common.VideoEdge4.Objects.Properties;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjects;
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    [PersistentClass("VideoEdge4VideoCamera", false), UserSelectable(UserSelectableParams.False), ClassDescription(typeof (VideoEdge4VideoCamera), "VideoEdge4VideoCameraDescription"), DataContract(Namespace="CalmeLio.Common.VideoEdge4.Objects")]
    public class VideoEdge4VideoCamera : VideoCamera, INVR4VideoCamera, IObject, IDataServiceObject, IVideoCamera
    {
        protected override void Initialize(bool loadContainer)
        {
            // totalCameras is an inherited field; it is set to 1000 before base.Initialize, so
            // anything the base initialization reads from it already sees that value.
            totalCameras = 1000;
            base.Initialize(loadContainer);
        }

        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=true), ToolTipText(typeof(VideoEdge4VideoCamera), "VideoEdge4VideoCameraDryContactToolTipText"), PersistentProperty("DryContact", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false), UserSelectable(UserSelectableParams.False)]
        public virtual bool DryContact
        {
            // The indexer yields null when no DryContact value is stored, and the getter reports
            // that as false; a stored value that is not a boxed bool makes the cast throw.
            get {
                object val = this["DryContact"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["DryContact"] = value;
            }
        }

        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=true), ToolTipText(typeof(VideoEdge4VideoCamera), "VideoEdge4VideoCameraUserAlarmToolTipText"), UserSelectable(UserSelectableParams.False), PersistentProperty("UserAlarm", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false)]
        public virtual bool UserAlarm
        {
            // Same null-as-false read as DryContact, under the key UserAlarm.
            get {
                object val = this["UserAlarm"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["UserAlarm"] = value;
            }
        }

        /// <summary>
        /// Declared without override, so it hides the base MonitorState: code holding the camera as
        /// a base type reads the base value, not this one.
        /// </summary>
        [PropertyCacheEnabled("DryContact, UserAlarm, VideoCameraAlarm, Recording"), MonitorState, NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit | NoAuditDetailAttributeOptions.Delete), ToolTipText(typeof(VideoEdge4VideoCamera), "VideoEdge4VideoCameraMonitorStateToolTipText")]
        public VideoCameraMonitorState MonitorState
        {
            // The order of the tests sets priority, and either alarm flag wins over recording.
            // Example: DryContact false, UserAlarm true and Recording true gives Alarm, because
            // UserAlarm is tested before Recording.
            get {
                if (DryContact) {
                    return VideoCameraMonitorState.Alarm;
                }
                if (UserAlarm) {
                    return VideoCameraMonitorState.Alarm;
                }
                if (base.Recording) {
                    return VideoCameraMonitorState.Recording;
                }
                return base.MonitorState;
            }
        }
    }
}
