/*
 * Provides the client component for VideoServer objects, giving the framework the camera type, the
 * state icons and the edit and view controls. StateImage prefers the base class image unless
 * defaults is set, and falls back to local icons for three disk and volume monitor states. Each UI
 * property builds a new control on every read.
 */
using System;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using CalmeLio.Client.Intellex.ClientComponent.Properties;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
	[ClientComponentAttribute(typeof(VideoServer), DefaultVerb="LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", CategoryLevel="Video|Intellex"), CLSCompliant(false)]
	public sealed class VideoServerClientComponent : VideoServerClientComponentBase
	{
		public VideoServerClientComponent()
		{
		}

        public override Type CameraType
        {
            get
            {
                return typeof(VideoCamera);
            }
        }

		public override System.Drawing.Image StateImage(int stateEnumValue, bool defaults)
		{
			Image image = null;

			// With defaults false, any non-null base image wins, so the local icons appear only
			// when the base returns null.
			if (!defaults)
			{
				image = base.StateImage(stateEnumValue, defaults);
				if(image != null)
				{
					return image;
				}
			}

			if (image == null || defaults)
			{
				switch ((VideoServerMonitorState)stateEnumValue)
				{
				case VideoServerMonitorState.VolumeFailed: 
					image = Resources.FailedVolume;
					break;

				case VideoServerMonitorState.UnhealthyDisk: 
					image = Resources.UnhealthyDisk;
					break;

				case VideoServerMonitorState.DiskTemperature: 
					image = Resources.DiskTemperature;
					break;
				// Other states, including values outside the enum, go back to the base; when
				// defaults is false, this repeats the earlier base call.
				default:
					image = base.StateImage(stateEnumValue, defaults);
					break;
				}					
			}
			return image;
		}

		[ClientComponentEditUI(Max = 4)]
		public Control ClientComponentEditUI
		{
            get { return new VideoServerEditControl(); }
		}

		[ClientComponentViewUI(Max = 8)]
		public Control ClientComponentViewUI
		{
            get { return new VideoServerViewControl(false); }
		}

        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI
        {
            // Same view control as the view UI, but constructed with true instead of false.
            get { return new VideoServerViewControl(true); }
        }
	}
}
