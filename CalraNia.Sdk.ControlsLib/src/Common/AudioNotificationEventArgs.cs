/*
 * Event data carrying the renderer's reported audio device state, fixed once constructed.
 */
using System;

using CalraNia.Sdk;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// The audio device state changed.
	/// </summary>
	public class AudioNotificationEventArgs : EventArgs
	{
		public AudioNotificationEventArgs( PipelineAudioNotification audioStatus )
		{
			AudioStatus = audioStatus;
		}

		/// <summary>
		/// Can be None or AudioOff, which are outside the SDK's device statuses.
		/// </summary>
		public PipelineAudioNotification AudioStatus { get; private set; }
	}
}
