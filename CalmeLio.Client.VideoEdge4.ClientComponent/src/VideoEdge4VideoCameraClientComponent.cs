using System.Windows.Forms;
using CalmeLio.Common.VideoEdge4.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using System;
using System.Drawing;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    /// <summary>
    /// Represents the installed base for VideoEdge4VideoCameraClientComponent.
    /// </summary>
    [ClientComponentAttribute(typeof(VideoEdge4VideoCamera), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", CategoryLevel = "Video|VideoEdge4")]
    public sealed class VideoEdge4VideoCameraClientComponent : VideoCameraClientComponentBase
    {
        /// <summary>
        /// Initializes a new instance of the VideoEdge4VideoCameraClientComponent class.
        /// </summary>
        public VideoEdge4VideoCameraClientComponent()
        { }

        /// <summary>
        /// Gets a new instance of the VideoEdge4VideoCameraEditor.
        /// </summary>
        [ClientComponentEditUIAttribute(Max = 4)]
        public Control ClientComponentEditUI
        {
            // A fresh editor is returned on every read, so callers own the control and must
            // dispose it.
            get { return new VideoEdge4VideoCameraEditor(); }
        }

        /// <summary>
        /// Gets a new instance of the VideoEdge4VideoCameraViewer.
        /// </summary>
        [ClientComponentViewUIAttribute(Max = 8)]
        public Control ClientComponentViewUI
        {
            get { return new VideoEdge4VideoCameraViewer(); }
        }

        /// <summary>
        /// Register executors used to perform work on an object client component.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            // Added after the base executors so the record action sits alongside the standard
            // camera actions under its full type name.
            Executors.Add(typeof(RecordVideoExecutor).FullName, new RecordVideoExecutor());
        }

        /// <summary>
        /// Register grid support used to perform work on an object client component.
        /// </summary>
        public override bool SupportGrid
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the database type of the server object.
        /// </summary>
        public override Type ServerType
        {
            // Cameras of this type are parented by the VideoEdge4 server type, which is also what
            // the editor looks up by ServerID.
            get { return typeof(CalmeLio.Common.VideoEdge4.Objects.VideoEdge4VideoServer); }
        }

        /// <summary>
        /// Load a state image for a object client component.
        /// </summary>
        /// <param name="stateEnumValue">value of State enumeration</param>
        /// <param name="defaults">true if standard object States, false client component States</param>
        /// <returns>An image for object client component used by client UI elements to reflect state of object</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // Returns null when neither the component's own images nor the Alarm case yield an
            // image.
            Image stateImage = null;
            if (!defaults)
            {
                // single object selected, if alarm or normal...
                if (this.DataObjects.Count == 1)
                {
                    // Only a single selected camera overrides the caller's value with its live
                    // monitor state; with several or none the given value is used.
                    VideoEdge4VideoCamera vc = this.DataObjects[0] as VideoEdge4VideoCamera;

                    if (vc != null)
                        stateEnumValue = (int)vc.MonitorState;
                }

                // The component's own state images are tried first; a hit there wins over the
                // Alarm fallback below.
                stateImage = base.StateImage(stateEnumValue, defaults);

                if (stateImage != null)
                    return stateImage;
            }

            // Reached for defaults, or when the base found no image; only Alarm has a fallback
            // image, every other state gives null.
            if (stateImage == null || defaults)
            {
                VideoCameraMonitorState monitorState = (VideoCameraMonitorState)stateEnumValue;
                switch (monitorState)
                {
                    case VideoCameraMonitorState.Alarm:
                        { 
                            return StateImage("Alarm");
                        }
                    default:
                        break;
                }
                
            }

            return null;
        }
    }
}
