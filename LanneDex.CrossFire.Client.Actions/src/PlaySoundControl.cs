using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Actions;
using System.IO;
using System.Globalization;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
	/// This class is a user interface for the action PlaySound
	/// </summary>
	public partial class PlaySoundControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Mode codes stored in _action.Mode. An unknown mode matches no case and leaves play once
        /// checked, as the designer sets it.
        /// </summary>
        private const int PlayModePlayOnce = 0;
        private const int PlayModeBeep = 1;
        private const int PlayModeLoop = 2;

        /// <summary>
        /// Replaced by the action passed to the overloaded constructor.
        /// </summary>
        private LanneDex.CrossFire.Common.Actions.PlaySound _action = new LanneDex.CrossFire.Common.Actions.PlaySound();
        private System.Windows.Forms.ErrorProvider _errProv = new ErrorProvider();

        /// <summary>
        /// Public constructor of the PlaySoundControl class
        /// </summary>
        public PlaySoundControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//set filter for sound files
            selectionControl1.ObjectType = typeof(Sound);
		}

		/// <summary>
		/// PlaySoundControl
		/// </summary>
		public PlaySoundControl(Common.Actions.PlaySound action)
			:this()
		{		
			if (action == null) throw new System.ArgumentException("action");
			_action = action;
			// Set before the TextChanged handlers are attached, so these writes don't touch
			// _action.Interval.
			textMins.Text = "0";
			textSecs.Text = "0";
            // Id 0 is a placeholder that Saving rejects as no sound chosen.
            selectionControl1.Value = new ObjectKey(typeof(Sound), 0);
            // _action.SoundID only changes when this event fires.
            selectionControl1.AcceptHandler += new EventHandler(selectionControl1_AcceptHandler);
			
			textSecs.TextChanged += new EventHandler(textSecs_TextChanged);
			textMins.TextChanged += new EventHandler(textMins_TextChanged);

            if (action.SoundID > 0)
            {
                    ObjectKey ok = new ObjectKey(typeof(Sound), _action.SoundID);
                    selectionControl1.Value = ok;
            }
			// Read before the switch because checking a radio runs its handler, which rewrites
			// _action.Interval from the text boxes, still "0" here.
			int totalSeconds = action.Interval;
			switch (_action.Mode)
			{
				case PlayModePlayOnce:
					radioPlayOnce.Checked = true;
					textMins.Enabled = textSecs.Enabled = false;
					break;					
				case PlayModeBeep:
					radioBeep.Checked = true;
					textMins.Enabled = textSecs.Enabled = false;
					break;					
				case PlayModeLoop:
					radioInterval.Checked = true;
					
					// For example, 125 seconds shows as 2 minutes and 5 seconds.
					int mins = totalSeconds/60;
					int secs = totalSeconds%60;

					// These writes fire the TextChanged handlers, which recompute the interval
					// from both fields.
					textMins.Text = mins.ToString(CultureInfo.InvariantCulture);
					textSecs.Text = secs.ToString(CultureInfo.InvariantCulture);
					break;
			}
		}
		

		/// <summary>
		/// Identifier of the selected sound
		/// </summary>
		public int SoundID
		{
			get {return _action.SoundID;}
		}


		/// <summary>
		/// Saving method of the control
		/// </summary>
		/// <returns></returns>
		public bool Saving()
		{
			if (selectionControl1.Value == null)
			{
				throw new System.Exception(Properties.Resources.NoFileSelectedInPlaySound);
			}

			try
			{
                ObjectKey key = selectionControl1.Value as ObjectKey;
                // Id 0 is the placeholder set in the constructor.
                if (key != null && (int)key.Values[0] == 0)
				{
					throw new System.Exception(Properties.Resources.NoFileSelectedInPlaySound);
				}

				// Out-of-range fields only get an error icon in GetTimeInterval, so the stored
				// total is checked here. 599999999 is 9999999 minutes × 60 + 59 seconds.
				if( _action.Interval < 0 || _action.Interval > 599999999)
				{
					throw new System.Exception(Properties.Resources.IntervalOutOfRange);
				}
			}
			catch(System.Exception ex)
			{
				throw ex;
			}

			return true;
		}

		/// <summary>
		/// Event raised when the selected sound is accepted
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void selectionControl1_AcceptHandler(object sender, EventArgs e)
		{
            ObjectKey key = selectionControl1.Value as ObjectKey;
			
			if (key != null && key.ObjectIdentifier != null && key.ObjectIdentifier.Values.Length >= 1)
			{
				_action.SoundID = (int)key.ObjectIdentifier.Values[0];
			}
		}

		/// <summary>
		/// Event raised when the user clicks the play button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void playBtn_Click(object sender, EventArgs e)
		{
			try
			{
				//Play a file
				if (selectionControl1.Value != null)
				{
                    ObjectKey key = selectionControl1.Value as ObjectKey;
                    // A key that finds no Sound plays nothing.
                    Sound sound = ClientServerConnection.Instance.FindObject(key) as Sound;

					if (sound != null)
					{
						BinaryWriter bw = null;
						bw = new BinaryWriter(new MemoryStream(sound.SoundContent.Length));
						if (bw != null)
						{
							bw.Write(sound.SoundContent, 0, sound.SoundContent.Length);
							// Rewound so the player reads the copied bytes from the start.
							bw.BaseStream.Position = 0;
							
							SoundPlayerAsync.PlaySound(bw.BaseStream);
						}
						if (bw != null)
						{
							bw.Close();
						}
					}
				}
			}
			catch (System.Exception ex)
			{
                // Errors are shown to the user rather than thrown out of the click handler.
                MessageBox.Show(ex.Message, Properties.Resources.PlaySound);
			}
		}

		/// <summary>
		/// Event raised if user changes to play mode 'play once'
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioPlayOnce_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires when a button is cleared as well as checked, and this handler
			// doesn't test Checked, so the stored mode is set by whichever handler runs last.
			_action.Mode = PlayModePlayOnce;
			// The interval tracks the fields even in modes that don't use it.
			_action.Interval = GetTimeInterval();
			textMins.Enabled = textSecs.Enabled = false;
		}


		/// <summary>
		/// Event raised when the minutes text changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textMins_TextChanged(object sender, EventArgs e)
		{
			// Both errors are cleared since the total depends on both fields. On a parse failure
			// _action.Interval keeps its last good value.
			_errProv.SetError(textMins, string.Empty);
			_errProv.SetError(textSecs, string.Empty);
			
			try
			{
				_action.Interval = GetTimeInterval();
			}
			catch (System.OverflowException)
			{
				_errProv.SetError(textMins, Properties.Resources.MinuteValueTooLarge);
			}
			catch (System.FormatException)
			{
				_errProv.SetError(textMins, Properties.Resources.MinuteValueNotInt);
			}
		}

		/// <summary>
		/// Event raised when the seconds text changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textSecs_TextChanged(object sender, EventArgs e)
		{
			_errProv.SetError(textSecs, string.Empty);
			_errProv.SetError(textMins, string.Empty);
			
			try
			{
			_action.Interval = GetTimeInterval();
			}
			catch (System.OverflowException)
			{
                _errProv.SetError(textSecs, Properties.Resources.SecondValueTooLarge);
			}
			catch (System.FormatException)
			{
                _errProv.SetError(textSecs, Properties.Resources.SecondValueNotInt);
			}
		}

		/// <summary>
		/// Event raised if user changes to play mode 'beep'
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioBeep_CheckedChanged(object sender, EventArgs e)
		{
			_action.Mode = PlayModeBeep;
			_action.Interval = GetTimeInterval();
			textMins.Enabled = textSecs.Enabled = false;
		}

		/// <summary>
		/// Event raised if user changes to play mode 'interval'
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioInterval_CheckedChanged(object sender, EventArgs e)
		{
			_action.Mode = PlayModeLoop;
			_action.Interval = GetTimeInterval();
			textMins.Enabled = textSecs.Enabled = true;
		}

		/// <summary>
		/// Gets the interval in seconds from the minutes and seconds fields
		/// </summary>
		/// <returns></returns>
		public int GetTimeInterval()
		{
			// An empty field counts as 0.
			int totalSeconds = 0;
			int minutes = 0;
			int secs = 0;
			
			try
			{
				if(textMins.Text.Length != 0 )
				{
					minutes = int.Parse(textMins.Text, CultureInfo.InvariantCulture);
					
					// Out-of-range values are flagged but still used in the total.
					if( minutes < 0 )
					{
                        _errProv.SetError(textMins, Properties.Resources.MinuteValueGreaterThanZero);
					}
					else if (minutes > 9999999)
					{
                        _errProv.SetError(textMins, Properties.Resources.MinuteValueGreaterThanMax);
					}
				}				
			}
			catch (System.OverflowException)
			{
				// Passed on to the TextChanged handlers, which turn them into error messages.
				throw;
			}
			catch (System.FormatException)
			{
				throw;
			}

			try
			{
				if(textSecs.Text.Length != 0 )
				{
					secs = int.Parse(textSecs.Text, CultureInfo.InvariantCulture);
					
					if(secs < 0 || secs > 59)
					{
                        _errProv.SetError(textSecs, Properties.Resources.SecondsValueOutOfRange);
					}
				}
				// For example, 2 minutes and 5 seconds give 125.
				totalSeconds =  minutes *60 + secs;
			}
			catch (System.OverflowException)
			{
				throw;
			}
			catch (System.FormatException)
			{
				throw;
			}
			
			return totalSeconds;
		}
    }
}
