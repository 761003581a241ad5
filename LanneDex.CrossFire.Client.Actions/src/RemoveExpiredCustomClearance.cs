/*
 * Configuration for removing expired custom clearances, not based on SetPropertyActionBase: it
 * holds an SH.RemoveExpiredCustomClearance with no target or configuration type set, offers a
 * blank lazily created control as editor and empty details, and Saving always reports success.
 */
using LanneDex.CrossFire.Common.Interfaces;
using SH = LanneDex.CrossFire.Common.Actions;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.Actions
{
	public class RemoveExpiredCustomClearance : IActionConfiguration, System.IDisposable
	{
		public RemoveExpiredCustomClearance()
		{
			SH.RemoveExpiredCustomClearance action = new SH.RemoveExpiredCustomClearance();
			ActionObject = action;
		}
		private Control _control;
		public Control Editor
		{
			get
			{
				if (_control == null)
					_control = new System.Windows.Forms.Control();
				return _control;
			}
		}
		public string Details
		{
			get
			{
				return "";
			}
		}

		public bool Saving()
		{
			return true;
		}

        private SH.RemoveExpiredCustomClearance _action;
		public IActionExecutor ActionObject
		{
			get
			{
				return _action;
			}
			set
			{
				// A value of any other type is stored as null.
				_action = value as SH.RemoveExpiredCustomClearance;
			}
		}
		#region IDisposable Members

		public void Dispose()
		{
			System.GC.SuppressFinalize(this);
		}

		#endregion
	}
}
