using System;
using LanneDex.CrossFire.Common.Interfaces;

using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.Actions.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using System.Media;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

#region namespace LanneDex.CrossFire.Common.Actions
namespace LanneDex.CrossFire.Common.Actions
{
    #region class PlaySound
    [Serializable]
    public class PlaySound : IAsyncActionExecutor, IDisposable
    {
        #region Constructor
        public PlaySound()
        {
            this.ConfigurationType = "LanneDex.CrossFire.Client.Actions.PlaySound";
        }
        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            // The same handler method is unregistered here that Execute registered.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(AckEventObjectChanged));

            // Finalize the player if it is not done so far
            if (_soundPlayer != null)
            {
                // The player is stopped and unhooked before it is disposed, so StreamChanged can
                // no longer replay the sound.
                _soundPlayer.Stop();
                _soundPlayer.StreamChanged -= SoundPlayer_StreamChanged;
                ((IDisposable)_soundPlayer).Dispose();
                _soundPlayer = null;
            }

            if (_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
                _timer = null;
            }
            // No finalizer is declared, so this call only keeps to the usual dispose pattern.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IActionExecutor Members
        #region Private Fields
        private String _configurationType;
        private Int32 _Mode;
        private Int32 _Interval;
        private Int32 _SoundID;
        private SoundPlayer _soundPlayer;
        [NonSerialized]
        private Timer _timer;
        // only plays sound once
        [NonSerialized]
        private const Int32 PLAY_SOUND_ONCE = 0;
        // plays sound at specified interval
        [NonSerialized]
        private const Int32 PLAY_INTERVAL = 2;
        // If interval value is not specified, default value of 3 secs is used
        [NonSerialized]
        private const Int32 DEFAULT_INTERVAL = 3000;
        // The event ID is saved so that its required ack status can be monitored.
        // When the required ack status becomes true then the sound is stopped
        [NonSerialized]
        private Int32 _eventID;
        // This is used to determine what required ack status the event had initially
        [NonSerialized]
        private Boolean _eventRequiresAck;
		// This is a map used to keep mapping between the sound ids and the sounds
		// Every time a "Play Sound" action is triggered, it would have to go to the 
		// database to load the sound. To cut down the number of trips, IDs of the sounds
		// that had been used in PlaySound action earlier are cached in the map.
		private static IDictionary<int, ISound> _soundMap = null;
        [NonSerialized]
        private static TraceSwitch _trace = new TraceSwitch("PlaySound", "PlaySound action trace");
        #endregion
        public String ConfigurationType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                _configurationType = value;
            }
        }

        public void SetEventID(int eventID)
        {
            _eventID = eventID;
        }

        /// <summary>
        /// Sound Mode - You can specify a mode other than "Play Once". 
        /// In such a case you are expected to specify terminate condition for the sound playback.
        /// Mode = 0 This indicates Play once only an implied action is completed
        /// Mode = 1 This indicates Play continuously until action is completed
        /// Mode = 2 This indicates Play continuously at an interval specified until action is completed 
        /// </summary>
        public Int32 Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }

        /// <summary>
        /// Sound Interval in seconds.
        /// </summary>
        public Int32 Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                _Interval = value;
            }
        }

        public Int32 SoundID
        {
            get
            {
                return _SoundID;
            }
            set
            {
                _SoundID = value;
            }
        }

        /// <summary>
        /// Execute the action.
        /// </summary>
        public void Execute()
        {
            try
            {
                // The map is static and shared by all instances. Its lazy creation happens outside
                // the lock.
                if (_soundMap == null)
                {
                    // Create an empty sound map
                    _soundMap = new Dictionary<Int32, ISound>();
                }
                ISound sound;
                lock (_soundMap)
                {
                    if (_soundMap.ContainsKey(_SoundID))
                    {
                        // We are expecting the soundID to be unique and as a PK for sound table
                        sound = _soundMap[_SoundID];
                    }
                    else
                    {
                        // We are expecting the soundID to be unique and as a PK for sound table
                        sound = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(ISound), _SoundID)) as ISound;
                        // A failed lookup caches null, so a missing sound stays null on later
                        // calls too.
                        _soundMap.Add(_SoundID, sound);
                    }
                }
                // write sound to memory stream
                BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(sound.SoundContent.Length));
                if (binaryWriter != null)
                {
                    binaryWriter.Write(sound.SoundContent, 0, sound.SoundContent.Length);
                    binaryWriter.BaseStream.Position = 0;
                    if (_soundPlayer == null)
                    {
                        //create SoundPlayer object if one doesn't exist
                        _soundPlayer = new SoundPlayer();
                        _soundPlayer.StreamChanged += SoundPlayer_StreamChanged;
                        // Setting Stream raises StreamChanged, which is what actually plays the
                        // sound.
                        _soundPlayer.Stream = binaryWriter.BaseStream;
                    }
                    else
                    { // if one exists then stop and stream
                        _soundPlayer.Stop();
                        _soundPlayer.Stream = binaryWriter.BaseStream;
                    }
                    //  if interval mode is set then initialize and start Timer Is
                    if (_Mode != PLAY_SOUND_ONCE)
                    {
                        // Any mode other than 0 repeats the sound. Interval counts only in mode 2,
                        // and only when it is non-zero.
                        _timer = new Timer();
                        if (_Mode == PLAY_INTERVAL && _Interval != 0)
                        {
                            // Interval is in seconds, so 5 becomes 5000 ms.
                            _timer.Interval = _Interval * 1000;
                        }
                        else
                        {
                            // set interval to default
                            _timer.Interval = DEFAULT_INTERVAL;
                        }
                        _timer.Start();
                        _timer.Tick += Timer_Tick;
                        // The tick handler rebuilds a stream from these bytes each time.
                        _timer.Tag = sound.SoundContent;

                        // We need to monitor the required ack status of the event.
                        // When it is altered to false then we need to stop the sound
                        IXFEvent xfEvent = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(IXFEvent), _eventID), false) as IXFEvent;
                        if (xfEvent != null)
                        {
                            // Record the ack status the first time we play the sound
                            _eventRequiresAck = xfEvent.RequireAck;
                            // Registration happens only when the event is found, so otherwise a
                            // repeating sound is stopped only by Stop or Dispose.
                            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new String[] { typeof(IXFEvent).FullName }, new EventHandler(AckEventObjectChanged),
                                NotificationReturn.NotifyWithInvokedFields, new List<string[]> { new[] { "Acknowledged" } });
                        }

                        // clean up by closing memory stream and releasing binary writer back to memory
                        binaryWriter.Close();
                        binaryWriter.Dispose();
                        binaryWriter = null;
                    }
                }
            }
            catch (Exception ue)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(ue.ToString());
                }
            }
        }

        private void SoundPlayer_StreamChanged(object sender, EventArgs e)
        {
            // In mode 0, PlaySync blocks the calling thread until the sound ends, and only then
            // raises Completed.
            if (_Mode == PLAY_SOUND_ONCE)
            {
                // play sound once
                _soundPlayer.PlaySync();
                // After the sound has been played we can safely raise completed event to the
                // ActionExecutionService, which will take the responsibility to release resources
                if (Completed != null)
                {
                    Completed(this, new EventArgs());
                }
            }
            else
            {
                // Play at least once first
                _soundPlayer.Play();
            }
        }


        /// <summary>
        /// Stop has an effect only for the event ID set by SetEventID.
        /// </summary>
        public void Stop(int objectID)
        {
            // Just look at the case where we store the objectID against which the action
            // was originally applied to
            if (_eventID == objectID)
            {
                // First time the object has been changed. We need to cancel the sound playing
                // immediately
                StopAndCompleteSound();
            }
        }

        private void AckEventObjectChanged(object sender, EventArgs e)
        {
            ObjectKey changedObject = sender as ObjectKey;
            int objectID = int.MinValue;
            // Only the first key value is used as the event ID, and it is cast to int.
            if (changedObject != null && changedObject.Values.Length > 0 && changedObject.Values[0] != null)
                objectID = (int)changedObject.Values[0];
            else
                return;

            // Just look at the case where we store the objectID against which the action
            // was originally applied to
            if (_eventID == objectID)
            {
                // First time the object has been changed. We need to cancel the sound playing
                // immediately
                StopAndCompleteSound();
            }
        }

        private void StopAndCompleteSound()
        {
            // Just check the event object has been altered
            if (_timer != null)
            {
                _timer.Stop();
                // Release the Timer
                _timer.Dispose();
                _timer = null;

                // At the end of the action we raise the Completed event to the execution service
                // which will dispose the action
                if (Completed != null)
                {
                    Completed(this, new EventArgs());
                }
            }
        }

        public void Timer_Tick(Object sender, EventArgs eArgs)
        {
            // Only handle ticks from our own timer
            if (sender == _timer)
            {
                //convert ByteArray to Stream
                byte[] value = (byte[])_timer.Tag;
                if (value.Length > 0)
                {
                    MemoryStream memStream = new MemoryStream(value.Length);
                    BinaryWriter binaryWriter = new BinaryWriter(memStream);
                    binaryWriter.Write(value, 0, value.Length);
                    binaryWriter.BaseStream.Position = 0;      // seek back to start of binary stream
                    if (_soundPlayer != null)
                    {
                        // Setting a new stream fires StreamChanged, which plays the sound again.
                        _soundPlayer.Stream = binaryWriter.BaseStream;
                    }
                    // The player's stream is closed right after it is assigned.
                    memStream.Close();
                    binaryWriter.Close();
                    memStream.Dispose();
                    binaryWriter.Dispose();
                    binaryWriter = null;
                }
            }
        }
        #endregion

        #region EventTypes
        public event EventHandler Completed;
        #endregion
    }
    #endregion

    /// <summary>
    /// A static class is used here to avoid object creation over the whole program for SoundPlayer
    /// </summary>
    [System.CLSCompliant(false)]
    public static class SoundPlayerAsync
    {
        #region Sound Playing function
        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        public static extern Boolean PlaySound(Byte[] ptrToSound, UIntPtr hmod, UInt32 fdwSound);

        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        public static extern Boolean PlaySound(IntPtr ptrToSound, UIntPtr hmod, UInt32 fdwSound);
        #endregion

        #region Locals
        /// <summary>
        /// At most one buffer stays pinned at a time; the BytesToPlay setter frees it first.
        /// </summary>
        private static GCHandle? gcHandle = null;
        private static Byte[] bytesToPlay = null;
        private static Object thisLock = new Object();
        #region Properties
        /// <summary>
        /// Gets or sets the bytes to play
        /// </summary>
        private static Byte[] BytesToPlay
        {
            get
            {
                return bytesToPlay;
            }
            set
            {
                FreeHandle();
                bytesToPlay = value;
            }
        }
        #endregion

        #endregion
        #region Implemented Methods
        /// <summary>
        /// The default method to call to play a sound asynchronously.
        /// </summary>
        /// <param name="stream">The byte stream that contains the WAV audio to play.</param>
        public static void PlaySound(Stream stream)
        {
            // SND_ASYNC with SND_MEMORY means the pinned buffer must stay alive while it plays,
            // which is why the handle is kept.
            PlaySound(stream, SoundFlags.SND_ASYNC | SoundFlags.SND_MEMORY);
        }

        /// <summary>
        /// A more customizable call to play an audio stream.
        /// </summary>
        /// <param name="stream">The byte stream that contains the WAV audio to play.</param>
        /// <param name="flags">The flags to use to modify how the audio is played</param>
        public static void PlaySound(Stream stream, SoundFlags flags)
        {
            LoadStream(stream);
            //We will be playing the sound as an async task so add that
            //to our flags.
            flags |= SoundFlags.SND_ASYNC;
            flags |= SoundFlags.SND_MEMORY;
            if (BytesToPlay != null)
            {
                // Pinning stops the garbage collector from moving the bytes that winmm reads
                // asynchronously.
                gcHandle = GCHandle.Alloc(BytesToPlay, GCHandleType.Pinned);
                PlaySound(gcHandle.Value.AddrOfPinnedObject(), UIntPtr.Zero, (UInt32)flags);
            }
            else
            {
                // A null sound with these flags stops any sound that is playing.
                PlaySound(null, UIntPtr.Zero, (UInt32)flags);
            }
        }
        /// <summary>
        /// Reads a stream of audio data from a specified file, source is a WAV file.
        /// </summary>
        /// <param name="stream">The stream to process into a buffer of bytes.</param>
        private static void LoadStream(Stream stream)
        {
            if (stream != null)
            {
                //strip out our bytes from the stream.
                Byte[] bytes = new Byte[stream.Length];
                //read all the bytes in the file
                stream.Read(bytes, 0, (Int32)stream.Length);
                //assign the bytes to the buffer
                BytesToPlay = bytes;
            }
            else
            {
                BytesToPlay = null;
            }
        }
        /// <summary>
        /// Releases the handle currently held by the sound system, if
        /// any.  It is recommended that you call this method when the
        /// program is exiting to ensure that any open resources are closed.
        /// </summary>
        public static void FreeHandle()
        {
            lock (thisLock)
            {
                if (gcHandle.HasValue)
                {
                    //inform the sound buffer the we want to release its handle on our sound
                    PlaySound(null, UIntPtr.Zero, 0);
                    gcHandle.Value.Free();
                    gcHandle = null;
                }
            }
        }
        #endregion
    }
}
#endregion
