/*
 * Client-side configuration for a sound-playing action that wraps the common PlaySound executor.
 * The constructor stamps the executor with this type's full name. Editor builds a PlaySoundControl
 * around it on first access, and Saving defers to that control once it exists. Details looks up
 * the chosen Sound object through the client-server connection to build a display label.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Actions.Properties;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.Actions
{
	[ActionFilterAttribute(ActionFilterTypes.NoFilter)]
	public class PlaySound : IActionConfiguration, IDisposable
	{
		private PlaySoundControl _playSoundControl;

		private LanneDex.CrossFire.Common.Actions.PlaySound _action = new LanneDex.CrossFire.Common.Actions.PlaySound();

		public IActionExecutor ActionObject
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value as LanneDex.CrossFire.Common.Actions.PlaySound;
			}
		}

		public string Details
		{
			get
			{
				string result = string.Empty;
				// A SoundID of -1, or an executor cleared by a mismatched ActionObject assignment,
				// gives an empty label with no server lookup.
				if (_action != null && _action.SoundID != -1)
				{
					ObjectKey key = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Sound), _action.SoundID);
					IDataServiceObject dataServiceObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key) as IDataServiceObject;
					if (dataServiceObject != null)
					{
						// The partition name is added only in a partitioned system whose sound
						// object has a PartitionID property; otherwise the object's own text is
						// used.
						if (!Utility.IsPartitionedSystem() || !dataServiceObject.Property.Contains("PartitionID"))
						{
							result = dataServiceObject.ToString();
						}
						else
						{
							int partitionId = (int)dataServiceObject.Property["PartitionID"];
							LanneDex.CrossFire.Common.Objects.Partition partition = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.Partition), partitionId, false) as LanneDex.CrossFire.Common.Objects.Partition;
							// If the partition is not found, the label falls back to the bare
							// sound name.
							if (partition != null)
							{
								result = string.Format(Resources.NameAndPartition, dataServiceObject.ToString(), partition.Name);
							}
							else
							{
								result = dataServiceObject.ToString();
							}
						}
						// The looked-up object is disposed after its text is taken.
						dataServiceObject.Dispose();
					}
					else
					{
						result = string.Empty;
					}
				}
				else
				{
					result = string.Empty;
				}
				return result;
			}
		}

		public Control Editor
		{
			get
			{
				if (_playSoundControl == null)
				{
					_playSoundControl = new PlaySoundControl(_action);
				}
				return _playSoundControl;
			}
		}

		public PlaySound()
		{
			_action.ConfigurationType = typeof(PlaySound).FullName;
			ActionObject = _action;
		}

		public bool Saving()
		{
			// Before the editor has been opened there is nothing to check, so saving goes ahead.
			if (_playSoundControl != null)
			{
				return _playSoundControl.Saving();
			}
			return true;
		}

		public void Dispose()
		{
			if (_playSoundControl != null)
			{
				_playSoundControl.Dispose();
			}
			_playSoundControl = null;
			GC.SuppressFinalize(this);
		}
	}
}
