namespace CalmeLio.Common.VideoEdge4.ControlsLibCommon
{
    using System;
    using System.Globalization;
    using System.Threading;
    using CalraNia.Sdk.ControlsLib.Common;
    using CalraNia.Sdk.ControlsLib.Icons;
    using CalraNia.Sdk.ControlsLib.UserControls;
    using CalraNia.Sdk.ControlsLib.UserControls.IntraRouteEvent;
    using Wpf.Controls;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for StreamingControl.xaml
    /// </summary>
    public partial class StreamingControl
    {
        /// <summary>
        /// Local MediaRenderer instance for StreamingControl
        /// </summary>
        private MediaRendererV2 MediaRendererInstance;

        /// <summary>
        /// Indicate the media player's streaming status
        /// </summary>
        private bool _isStreamingSession;

        /// <summary>
        /// Indicate the media player's streaming is paused or not
        /// </summary>
        private bool _isStreamingSessionPaused;

        /// <summary>
        /// Indicate current speed for trickplay operation
        /// default will be zero
        /// </summary>
        private Int32 _currentSpeed;

        /// <summary>
        /// Indicate the maximum trickplay speed (x4)
        /// </summary>
        private readonly Int32 MaxStreamingSpeed = 4;

        /// <summary>
        /// Indicate the frame step size used while paused
        /// </summary>
        private readonly Int32 _frameJumpSize = 4;

        /// <summary>
        /// ControlsLib disable / enable data source holder
        /// </summary>
        private DataBinding _exitEnabled, _fwdEnabled, _fwdSpeedEnabled, _pauseEnabled, _revEnabled, _revSpeedEnabled, _jumpRewEnabled, _jumpFwdEnabled, _advEnabled;

        /// <summary>
        /// Gets or sets the player's streaming status
        /// </summary>
        public bool IsStreamingSession
        {
            get
            {
                return _isStreamingSession;
            }
            set
            {
                // ToggleStreamingControls runs only on an actual change, so assigning the current
                // value does not touch any button.
                if (_isStreamingSession == value)
                {
                    return;
                }
                _isStreamingSession = value;
                ToggleStreamingControls(value);
            }
        }

        /// <summary>
        /// Gets or sets indicate player's trickplay is paused or not
        /// true: pause trickplay
        /// false: resume trickplay
        /// Note: This property does not directly trigger any trickplay function
        /// </summary>
        public bool IsStreamingSessionPaused
        {
            get
            {
                return _isStreamingSessionPaused;
            }
            set
            {
                // TogglePlayPauseControls runs only when the paused state flips.
                if (_isStreamingSessionPaused == value)
                {
                    return;
                }
                _isStreamingSessionPaused = value;
                TogglePlayPauseControls(value);
            }
        }
        /// <summary>
        /// Gets or sets current speed for trickplay session
        /// </summary>
        public Int32 CurrentSpeed 
        {
            get
            {
                return _currentSpeed;
            }
            set
            {
                // Outside a streaming session the value is discarded but the label is still
                // refreshed, which clears it, since SetStreamingSpeedStatus shows nothing without
                // an active session. Repeated speed presses then keep starting from the same
                // stored speed.
                if (!IsStreamingSession)
                {
                    SetStreamingSpeedStatus();
                    return;
                }
                // There is no equality check, so assigning the current value still refreshes the
                // label. The pause handler relies on this, because changing the paused flag alone
                // never redraws the speed text.
                _currentSpeed = value;
                SetStreamingSpeedStatus();
            }
        }

        /// <summary>
        /// Initialize a new instance of StreamingControl
        /// </summary>
        public StreamingControl()
        {
            InitializeComponent();
            InitializeStreamingControl();
        }

        /// <summary>
        /// Initialize a new instance of StreamingControl
        /// </summary>
        /// <param name="mediaRender">MediaRendererV2 instance</param>
        public StreamingControl(MediaRendererV2 mediaRender)
        {
            InitializeComponent();
            MediaRendererInstance = mediaRender;
            InitializeStreamingControl();
        }

        #region Public Members

        /// <summary>
        /// Initialize streaming control
        /// This method will validate all controls available or visible based on device's capability
        /// </summary>
        private void InitializeStreamingControl()
        {
            // With the parameterless constructor no renderer is set, so nothing here runs. No
            // DataBinding holders are created, the session flag stays false, CurrentSpeed ignores
            // assignments, and every handler that needs the renderer returns early.
            if (MediaRendererInstance == null)
            {
                return;
            }

            // Note: re-load resources in case AD application doesn't load it
            VideoLayout.LoadResources();

            // Setup initial trickplay values
            _isStreamingSession = true;
            _isStreamingSessionPaused = true;
            // The flag is preset to true and then set to false through the property, so the setter
            // sees a change and runs TogglePlayPauseControls(false). That gives play icons, normal
            // tooltips, and enabled jump and advance buttons. The DataBinding fields are still
            // null here, so those buttons are enabled through IsEnabled directly.
            IsStreamingSessionPaused = false;
            // With a session active and not paused, speed 0 is stored and the speed label is set
            // to an empty string.
            CurrentSpeed = 0;

            // ToggleStreamingControls will only enables / disables Trickplay controls
            IsStreamingSession = true;

            // Setup volume controls
            sld_volume.Value = int.MinValue;
            ctrl_audio_mute.Visibility = Visibility.Visible;
            sld_volume.Visibility = Visibility.Visible;

            // Setup advance controls
            btn_advance.Visibility = Visibility.Visible;
            currentSpeedText.Visibility = Visibility.Visible;

            // Setup ControlsLib assigned disable features (MKVs color)
            _exitEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_exit);
            _fwdEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_fwd);
            _fwdSpeedEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_fwd_speed);
            _pauseEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_pause);
            _revEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_rev);
            _revSpeedEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_rev_speed);
            _jumpRewEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_jump_rew);
            _jumpFwdEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_jump_fwd);
            _advEnabled = new DataBinding(typeof(Boolean).Name, IsEnabledProperty, btn_advance);
        }

        /// <summary>
        /// Toggle playback and trick play controls status (Unavailable)
        /// </summary>
        /// <param name="status">True - enable controls, False - disable controls</param>
        public void ToggleStreamingControls(bool status)
        {
            // Toggle Closing / Exit button
            if (_exitEnabled != null)
            {
                // Each button is enabled through its DataBinding once InitializeStreamingControl
                // has created it, and otherwise through IsEnabled directly, which is the only path
                // before the bindings exist or when no renderer was supplied.
                _exitEnabled.Source.Boolean = status;
            }
            else
            {
                btn_exit.IsEnabled = status;
            }

            // Toggle General Forward button
            if (_fwdEnabled != null)
            {
                _fwdEnabled.Source.Boolean = status;
            }
            else
            {
                btn_fwd.IsEnabled = status;
            }

            // Toggle Fast Forward button
            if (_fwdSpeedEnabled != null)
            {
                _fwdSpeedEnabled.Source.Boolean = status;
            }
            else
            {
                btn_fwd_speed.IsEnabled = status;
            }

            // Toggle Pause button
            if (_pauseEnabled != null)
            {
                _pauseEnabled.Source.Boolean = status;
            }
            else
            {
                btn_pause.IsEnabled = status;
            }

            // Toggle General Reverse Button
            if (_revEnabled != null)
            {
                _revEnabled.Source.Boolean = status;
            }
            else
            {
                btn_rev.IsEnabled = status;
            }

            // Toggle Fast Reverse button
            if (_revSpeedEnabled != null)
            {
                _revSpeedEnabled.Source.Boolean = status;
            }
            else
            {
                btn_rev_speed.IsEnabled = status;
            }

            // Toggle Step Back button
            if (_jumpRewEnabled != null)
            {
                _jumpRewEnabled.Source.Boolean = status;
            }
            else
            {
                btn_jump_rew.IsEnabled = status;
            }

            if (_jumpFwdEnabled != null)
            {
                _jumpFwdEnabled.Source.Boolean = status;
            }
            else
            {
                btn_jump_fwd.IsEnabled = status;
            }

            // Toggle Advance button
            if (_advEnabled != null)
            {
                _advEnabled.Source.Boolean = status;
            }
            else
            {
                btn_advance.IsEnabled = status;
            }
        }

        /// <summary>
        /// This method will toggle play/ pause status for streaming session
        /// </summary>
        /// <param name="isPause">Pause or resume session</param>
        internal void TogglePlayPauseControls(bool isPause)
        {
            // Setup icons status
            if (isPause)
            {
                // Pausing turns off jumping and the date picker, matching ProcessJumpLocation and
                // the Set handler, which perform no jump while paused.
                TrickPlayIcon.StopPlaying();
                FrameFwdIcon.PauseMode();
                FrameRewIcon.PauseMode();

                // Disable jump rew/fwd
                if (_jumpRewEnabled != null) { _jumpRewEnabled.Source.Boolean = false; } else { btn_jump_rew.IsEnabled = false; }
                if (_jumpFwdEnabled != null) { _jumpFwdEnabled.Source.Boolean = false; } else { btn_jump_fwd.IsEnabled = false; }
                if (_advEnabled != null) { _advEnabled.Source.Boolean = false; } else { btn_advance.IsEnabled = false; }
            }
            else
            {
                TrickPlayIcon.StartPlaying();
                FrameFwdIcon.PlayMode();
                FrameRewIcon.PlayMode();

                // On resume the jump and advance buttons follow the session flag, so they stay
                // disabled when no streaming session is active.
                var isEnabled = _isStreamingSession;
                if (_jumpRewEnabled != null)
                {
                    _jumpRewEnabled.Source.Boolean = isEnabled;
                }
                else
                {
                    btn_jump_rew.IsEnabled = isEnabled;
                }

                if (_jumpFwdEnabled != null)
                {
                    _jumpFwdEnabled.Source.Boolean = isEnabled;
                }
                else
                {
                    btn_jump_fwd.IsEnabled = isEnabled;
                }

                if (_advEnabled != null)
                {
                    _advEnabled.Source.Boolean = isEnabled;
                }
                else
                {
                    btn_advance.IsEnabled = isEnabled;
                }
            }

            // Tooltips are refreshed on every pause state change because the forward and reverse
            // buttons step frames while paused and change speed otherwise.
            SetToolTips();
        }
        /// <summary>
        /// Set streaing speed status based on trickplay.
        /// Speed Format: {x}x
        /// Positive value = Forward ({x}x)
        /// Negative value = Reverse (-{x}x)
        /// </summary>
        private void SetStreamingSpeedStatus()
        {
            // Reset current status
            string currentStatus = string.Empty;

            // Update display if in playback
            if (IsStreamingSession)
            {
                // Paused takes precedence over any stored speed, and speed 0 while playing leaves
                // the text empty.
                if (IsStreamingSessionPaused)
                {
                    currentStatus = TryFindResourceString("PTZ_PLAYSPEED_PAUSED");
                }
                else if (_currentSpeed < 0)
                {
                    // Reverse speeds are passed as a positive count to the reverse format: -3 is
                    // shown as 3. A missing resource key gives an empty format string and
                    // therefore an empty label.
                    currentStatus = String.Format(CultureInfo.InvariantCulture, 
                        TryFindResourceString("PTZ_PLAYSPEED_REVERSE_FORMAT"),
                        (_currentSpeed * -1));
                }
                else if (_currentSpeed > 0)
                {
                    currentStatus = String.Format(CultureInfo.InvariantCulture, 
                        TryFindResourceString("PTZ_PLAYSPEED_FORWARD_FORMAT"), 
                        _currentSpeed);
                }
            }

            // Dispatch to UI Thread to prevent PresentationControl throws 
            // an exception because controls not belongs to 
            // another thread
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // The text is set asynchronously, so reading currentSpeedText right after a speed
                // change can still return the previous text.
                currentSpeedText.Text = currentStatus;
            }));
        }
        private void SetToolTips(){
            Action tooltipAction = () =>
                                   {
                                       // While paused the four buttons step one frame or
                                       // _frameJumpSize frames, so their tooltips describe steps
                                       // instead of playback.
                                       if (IsStreamingSessionPaused)
                                       {
                                                btn_fwd.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_STEP_FORWARD");
                                                btn_rev.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_STEP_BACK");
                                                btn_fwd_speed.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_MULTI_STEP_FORWARD");
                                                btn_rev_speed.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_MULTI_STEP_BACK");
                                       }else
                                       {
                                                // return to normal trickplay
                                                btn_fwd.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_FORWARD");
                                                btn_rev.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_REWIND");
                                                btn_fwd_speed.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_FAST_FORWARD");
                                                btn_rev_speed.SetResourceReference(ToolTipProperty, "PTZ_TOOLTIP_TRICKPLAY_FAST_REWIND");
                                       }
                                  };
            // The action runs inline on the application's UI thread and is posted to this
            // control's dispatcher from any other thread. Application.Current is null when no WPF
            // Application object exists; the resulting NullReferenceException is swallowed and the
            // tooltips stay unchanged.
            try
            {
                // Dispatch to UI Thread to prevent PresentationControl throws 
                // an exception because controls not belongs to 
                if (Thread.CurrentThread.ManagedThreadId != Application.Current.Dispatcher.Thread.ManagedThreadId)
                {
                    this.Dispatcher.BeginInvoke(tooltipAction);
                }
                else
                    {
                    tooltipAction.Invoke();
                }
            }
            catch (NullReferenceException)
            {
            }
        }
        /// <summary>
        /// This method will retrieve next trickplay speed 
        /// used when the button is incremental (e.g, x-1, x-2)
        /// </summary>
        /// <param name="forward">boolean value indicate forward operation</param>
        /// <returns>streaming action for next streaming step</returns>
        private StreamingAction GetNextStreamingAction(bool forward, out Int32 speed)
        {
            // local variables
            StreamingAction sa = default(StreamingAction);

            // calculate next action
            speed = CurrentSpeed;
            // Examples: from 0 forward gives 1 (Forward); from -1 forward gives 0, normalized to
            // 1; from -3 forward gives -2, so fast-forward during reverse slows the reverse by one
            // step; 4 stays at 4. Backward mirrors this, with 1 going to -1. A start below -4
            // stepping forward, or above 4 stepping backward, is not clamped and reaches the
            // default case.
            if (forward)
            {
                // calculate current speed
                speed++;
                // up to 4
                if (speed >= MaxStreamingSpeed)
                {
                    speed = MaxStreamingSpeed;
                }

                // Normalize speed (net: in driver, there is not value "0")
                if (speed == 0)
                {
                    speed = 1;
                }
            }
            else // backward (reverse)
            {
                // calculate current speed
                speed--;
                // This means down to -4
                if (speed <= MaxStreamingSpeed*-1)
                {
                    speed = MaxStreamingSpeed*-1;
                }

                // Normalize speed (net: in driver, there is not value "0")
                if (speed == 0)
                {
                    speed = -1;
                }
            }

            // Retrieve next streaming action based on the speed
            switch (speed)
            {
                // Forward
                case 4: // x4
                    sa = StreamingAction.FwdSpeedX4;
                    break;
                case 3: // x3
                    sa = StreamingAction.FwdSpeedX3;
                    break;
                case 2: // x2
                    sa = StreamingAction.FwdSpeedX2;
                    break;
                case 1: // x1
                    sa = StreamingAction.FwdSpeedX1;
                    break;
                    // Reverse
                case -4: // -x4 
                    sa = StreamingAction.RevSpeedX4;
                    break;
                case -3: // -x3
                    sa = StreamingAction.RevSpeedX3;
                    break;
                case -2: // -x2
                    sa = StreamingAction.RevSpeedX2;
                    break;
                case -1: // -x1
                    sa = StreamingAction.RevSpeedX1;
                    break;
                // Speeds outside ±1 to ±4 leave sa at the enum's default value.
                default:
                    break;
            }

            // Update internal speed
            CurrentSpeed = speed;

            // Retrieve back next stream action
            return sa;
        }

        /// <summary>
        /// This method will retrieve jump location based on given time
        /// </summary>
        /// <param name="sender">Can be a Slider or Button</param>
        /// <returns>DateTime.MinValue if operation failed</returns>
        private DateTime GetJumpLocation(object sender)
        {
            // Default time if operation failed
            DateTime retTime = DateTime.MinValue;

            if (sender == null || MediaRendererInstance == null)
            {
                return retTime;
            }

            // Default time span relative to DateTime.MinValue
            int timeSpanSeconds = Int32.MinValue;

            // Retrieve jump seconds
            var senderItemType = sender.GetType();
            // Types are compared by exact full name, so a subclass of SplitButton or MenuItem
            // takes neither branch, keeps Int32.MinValue and yields no jump. A menu pick is also
            // written back to its split button's Tag, so the next click on that button repeats it;
            // a zero value would go to the rewind button.
            if (senderItemType.FullName == typeof(SplitButton).FullName)
            {
                // A Tag from XAML is a string such as "-10"; after a menu pick it holds a boxed
                // int, and ToString gives the same digits either way. Int16.Parse accepts only
                // -32768 to 32767 and throws on anything outside that range or on text that is not
                // a whole number.
                timeSpanSeconds = Int16.Parse((sender as Button).Tag.ToString(), CultureInfo.InvariantCulture);
            }
            else if (senderItemType.FullName == typeof(MenuItem).FullName)
            {
                // Retrieve jump time for MenuItem
                timeSpanSeconds = Int16.Parse((sender as MenuItem).Tag.ToString(), CultureInfo.InvariantCulture);
                if (timeSpanSeconds == Int32.MinValue)
                {
                    return retTime;
                }

                // save last tag
                if (timeSpanSeconds > 0)
                {
                    // jump ff button
                    btn_jump_fwd.Tag = timeSpanSeconds;
                }
                else
                {
                    // jump rr button
                    btn_jump_rew.Tag = timeSpanSeconds;
                }
            }


            // Invalid jump time
            if (timeSpanSeconds == Int32.MinValue)
            {
                return retTime;
            }
            var timespan = TimeSpan.Zero;
            // Example: a playback position of 10:00:00 and a tag of -30 give 09:59:30.
            timespan = new TimeSpan(0, 0, timeSpanSeconds);


            // Calculate jump location
            int speed;
            DateTime localTime, centralTime;
            Boolean isPaused;
            // A zero span skips the status query and returns DateTime.MinValue, so no jump is
            // started.
            if (timespan != TimeSpan.Zero && 
                MediaRendererInstance.GetStreamingStatus(out speed, 
                                                                    out localTime, 
                                                                    out centralTime, 
                                                                    out isPaused) == MediaResultCode.Success)
            {
                // DateTime.MinValue from the renderer is treated as no known playback position.
                if (localTime != DateTime.MinValue)
                {
                    retTime = localTime + timespan;
                }
            }

            // return back jump location
            return retTime;
        }

        /// <summary>
        /// This method will process jump location for ControlsLib controls
        /// </summary>
        /// <param name="sender">Can be Slider or Button for ControlsLib</param>
        private void ProcessJumpLocation(object sender)
        {
            if (sender == null || MediaRendererInstance == null)
            {
                return;
            }

            // Invalid operation
            if (IsStreamingSessionPaused)
            {
                // Jumps are ignored while paused, including picks from the drop-down menus.
                return;
            }

            // Retrieve jump location
            DateTime jumpLocation = GetJumpLocation(sender);
            if (jumpLocation != DateTime.MinValue)
            {
                // Start streaming based on new jump date and time
                MediaRendererInstance.StreamingStartFrom(jumpLocation);
            }
        }

        #endregion


        #region Helpers
        /// <summary>
        /// Retrieves a resource string based on key name in resx file.
        /// </summary>
        /// <param name="resourceName">resx key to be retrieved</param>
        /// <returns>resource string (blank if not found)</returns>
        private static String TryFindResourceString(String resourceName)
        {
            // Returns the application resource for the key, or an empty string when none is found.
            // A resource under the key that is not a string throws InvalidCastException at the
            // cast.
            object systemResource = Application.Current.TryFindResource(resourceName);
            object localizedResource = Application.Current.TryFindResource(resourceName);
            return localizedResource != null ? (String) localizedResource : (systemResource != null ? (String) systemResource : String.Empty);

        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Triggered when volume slider changes
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">RoutedPropertyChangedEventArgs&lt;double&gt;</param>
        private void OnVolumeSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender == null || MediaRendererInstance == null)
            {
                return;
            }

            // Fractional slider positions are truncated toward zero before being sent.
            int volume = (int)sld_volume.Value;
            MediaRendererInstance.AudioStreamVolume(volume);
        }

        /// <summary>
        /// Triggered when volume mute icon is clicked
        /// </summary>
        /// <param name="sender">AudioMuteIcon</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void ctrl_audio_mute_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (sender == null || MediaRendererInstance == null)
            {
                return;
            }

            // Retrieve AudioMuteIcon control
            var amuteSender = sender as AudioMuteIcon;

            // Toggle mute status for AudioMute icon
            // See:AudioMuteIcon.ToggleMuteAudio()
            amuteSender.ToggleMuteAudio();

            // Disable Master Volume Slider if mute audio is enabled
            sld_volume.IsEnabled = !amuteSender.IsAudioMute;

            // IsAudioMute is read after ToggleMuteAudio, so it holds the new state. Muting pauses
            // the audio stream instead of changing the volume, so the slider value is kept for
            // when audio resumes.
            if (amuteSender.IsAudioMute)
            {
                MediaRendererInstance.AudioStreamPause();
            }
            else
            {
                MediaRendererInstance.AudioStreamPlay();
            }
        }

        /// <summary>
        /// Triggered when exit button is clicked
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_exit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // invalid access
            if (sender==null || e == null || MediaRendererInstance == null)
            {
                return;
            }

            // Execute stop playback
            MediaRendererInstance.StreamingStop();
        }

        /// <summary>
        /// Triggered when general step-back button is clicked
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_jump_rew_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The renderer null check is left to ProcessJumpLocation, which also drops the click
            // while paused.
            ProcessJumpLocation(sender);
        }

        /// <summary>
        /// Triggered when fast reverse button is clicked
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_rev_speed_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null || MediaRendererInstance == null)
            {
                return;
            }

            Boolean isActionFrameStep = IsStreamingSessionPaused;
            if (isActionFrameStep)
            {
                // While paused, fast reverse steps back _frameJumpSize (4) frames instead of
                // changing speed.
                MediaRendererInstance.StreamingFrameStep(-_frameJumpSize);
            }
            else
            {
                Int32 speed;
                StreamingAction curAction = GetNextStreamingAction(false, out speed);
                MediaRendererInstance.StreamingExecute(curAction);
            }
        }

        /// <summary>
        /// Triggered when general reverse button is clicked
        /// </summary>
        /// <param name="sender">SplitButton object</param>
        /// <param name="e">RoutedEventArgs object</param>
        private void btn_rev_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null || MediaRendererInstance == null)
            {
                return;
            }

            Boolean isActionFrameStep = IsStreamingSessionPaused;
            if (isActionFrameStep)
            {
                // While paused, this steps back a single frame.
                MediaRendererInstance.StreamingFrameStep(-1);
            }
            else
                {
                // Note: Must set to x-1 since MediaRenderer.StreamingSpeedUpdatedEvent 
                // triggers 500ms
                MediaRendererInstance.StreamingExecute(StreamingAction.RevSpeedX1);
                // This resets any fast-reverse multiplier, so the next fast-reverse press moves
                // from -1 to -2.
                CurrentSpeed = -1;
            }
        }

        /// <summary>
        /// Triggered when pause or resume button is clicked
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_pause_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null || MediaRendererInstance == null)
            {
                return;
            }

            if (IsStreamingSessionPaused)
            {
                MediaRendererInstance.StreamingExecute(StreamingAction.Play);
                // The paused flag is set before CurrentSpeed because SetStreamingSpeedStatus reads
                // it. Resuming shows speed 1 in the forward format; pausing shows the paused text.
                IsStreamingSessionPaused = false;
                // Note: Must set to x1 since MediaRenderer.StreamingSpeedUpdatedEvent 
                // triggers few ms after playback resumes
                CurrentSpeed = 1;
                
            }
            else
            {
                MediaRendererInstance.StreamingExecute(StreamingAction.Pause);
                // The session is active here, so speed 0 is stored; the label shows the paused
                // text regardless, and the next resume sets speed 1.
                IsStreamingSessionPaused = true;

                // Note: re-set since we changed trickplay back to normal
                // Normal trickplay: x0
                CurrentSpeed = 0;
            }
        }

        /// <summary>
        /// Triggered when general forward button is clicked
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_fwd_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null || MediaRendererInstance == null)
            {
                return;
            }

            Boolean isActionFrameStep = IsStreamingSessionPaused;
            if (isActionFrameStep)
            {
                MediaRendererInstance.StreamingFrameStep(1);
            }
            else
            {
                // Note: Must set to x1 since MediaRenderer.StreamingSpeedUpdatedEvent 
                // triggers few ms after playback resumes
                MediaRendererInstance.StreamingExecute(StreamingAction.FwdSpeedX1);
                // This resets any fast-forward multiplier, so the next fast-forward press moves
                // from 1 to 2.
                CurrentSpeed = 1;
            }
        }

        /// <summary>
        /// Triggered when fase forward button is clicked
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_fwd_speed_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null || MediaRendererInstance == null)
            {
                return;
            }

            Boolean isActionFrameStep = IsStreamingSessionPaused;
            if (isActionFrameStep)
            {
                // While paused, fast forward steps ahead _frameJumpSize (4) frames instead of
                // changing speed.
                MediaRendererInstance.StreamingFrameStep(_frameJumpSize);
            }
            else
            {
                Int32 speed;
                StreamingAction curAction = GetNextStreamingAction(true, out speed);
                // Forward + x1 = Forward + x1 (normal forward)
                MediaRendererInstance.StreamingExecute(curAction);
            }
        }

        /// <summary>
        /// Triggered when general forward jump button is clicked
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_jump_fwd_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            ProcessJumpLocation(sender);
        }

        /// <summary>
        /// Triggered when forward/reverse predefined jump values are clicked
        /// </summary>
        /// <param name="sender">MenuItem</param>
        /// <param name="e">RoutedEventArgs</param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null)
            {
                return;
            }
            ProcessJumpLocation(sender);
        }

        /// <summary>
        /// Trigerred when calendar dropdown displays
        /// </summary>
        /// <param name="sender">SplitButton</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnCalendar_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender == null || e == null || MediaRendererInstance == null)
            {
                return;
            }

            // Retrieve streaming values
            int speed;
            DateTime localTime, centralTime, timeAdjusted;
            Boolean isPaused;
            // The picker opens only when the renderer reports a status and a known playback time;
            // otherwise the click does nothing.
            if (MediaRendererInstance.GetStreamingStatus(out speed, out localTime, out centralTime, out isPaused) == MediaResultCode.Success)
            {
                // Ensure we got back valid playback time
                if (localTime != DateTime.MinValue)
                {
                    // Face date time
                    // Temporary, use the same DateTime provided until the datetimetype aligned to event
                    OverlayDateTimeType dtType;
                    MediaRendererInstance.GetOverlayDateTimeType(out dtType);
                    // The overlay type decides which clock the picker shows. Any other type leaves
                    // the picker's displayed time as it was, while the base time and zone below
                    // are still saved.
                    switch (dtType)
                    {
                        case OverlayDateTimeType.UtcTime:
                            adv_datetime.SetCurrentDateTime(centralTime);
                            break;
                        case OverlayDateTimeType.RecorderTime:
                            adv_datetime.SetCurrentDateTime(localTime);
                            break;
                        case OverlayDateTimeType.LocalTime:
                            {
                                // Negative = west of UTC
                                // Positive = east of UTC
                                // Note: Value is actually represented in "ticks" 
                                TimeSpan timezoneOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                                // This adds this machine's UTC offset at the present moment, not
                                // at the playback time. Example: an offset of -05:00 and localTime
                                // 15:00 give 10:00.
                                timeAdjusted = localTime + timezoneOffset;
                                adv_datetime.SetCurrentDateTime(timeAdjusted);
                            }
                            break;
                    }


                    // Save UTC date time
                    adv_datetime.UtcStartDateTime = localTime;

                    // Save timezone information for current pane
                    string timezoneName;
                    // An empty zone name is stored when the renderer cannot report one, so no name
                    // from an earlier opening is kept.
                    if (MediaRendererInstance.GetMasterPaneTimezone(out timezoneName) == MediaResultCode.Success)
                    {
                        adv_datetime.TimeZoneLocation = timezoneName;
                    }
                    else
                    {
                        adv_datetime.TimeZoneLocation = String.Empty;
                    }

                    // Display date time assistant
                    adv_datetime.Show(btn_advance);
                }
            }
        }

        /// <summary>
        /// Triggered when "Set" button is clicked for TrickPlayControl
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">RoutedEventArgs</param>
        internal void adv_datetime_SetButtonClick(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null || adv_datetime == null)
            {
                return;
            }

            // Do only perform jump location if streaming is not paused
            if (!IsStreamingSessionPaused)
            {
                // Retrieve start date time if jump locations are not available
                DateTime localtime = adv_datetime.UtcStartDateTime;


                TimeSpan timespan = TimeSpan.Zero;
                // Only the day, hour, minute and second parts of DateDiff are used, so any
                // fraction of a second is dropped. Example: a base of 08:00:00 and a difference of
                // 1 h 30 min jump to 09:30:00.
                timespan = new TimeSpan(adv_datetime.DateDiff.Days, adv_datetime.DateDiff.Hours, adv_datetime.DateDiff.Minutes, adv_datetime.DateDiff.Seconds);

                // calculate jump location
                if (timespan != TimeSpan.Zero)
                {
                    // A zero difference starts nothing; while paused the popup still closes
                    // without jumping.
                    DateTime jumpLocation = localtime + timespan;
                    MediaRendererInstance.StreamingStartFrom(jumpLocation);
                }
            }

            // reset calendar mode so components doesn't get disabled
            // Note: Only calendar month has this feature (think of WPF controls design)
            adv_datetime.start_date.DisplayMode = CalendarMode.Month;

            // close popup window
            adv_datetime.Hide();
        }

        /// <summary>
        /// Triggered when "Close" button is clicked for TrickPlayControl
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">RoutedEventArgs</param>
        private void adv_datetime_CloseButtonClick(object sender, RoutedEventArgs e)
        {
            if (sender == null || e == null || adv_datetime == null)
            {
                return;
            }

            // reset cal mode
            adv_datetime.start_date.DisplayMode = CalendarMode.Month;

            // close popup window
            adv_datetime.Hide();
        }

        /// <summary>
        /// Destroy StreamingControl instance
        /// </summary>
        public void DestroyStreamingControl()
        {
            // After this the renderer null checks make the playback handlers return early, and the
            // null adv_datetime makes the Set and Close handlers return early.
            if (MediaRendererInstance != null)
            {
                MediaRendererInstance = null;
            }

            // Dispose if not null
            if (adv_datetime != null)
            {
                adv_datetime.DestroyTrickPlay();
                adv_datetime = null;
            }
        }

        #endregion
    }
}
