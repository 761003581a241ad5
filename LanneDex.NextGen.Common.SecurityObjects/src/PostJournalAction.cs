/*
 * Holds one pending journal action: object id, action uid, data, and the time after which
 * JournalAction's timer passes it to the delegate.
 */
using LanneDex.CrossFire.Common.Actions;
using System;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	public class PostJournalAction
	{
		private int _uid; // action id
		private int _objectId;
		private object[] _actionData;
		private DateTime _timeoutTime;

		public PostJournalAction(int objectId, int uid, object[] data)
		{
			_uid = uid;
			_objectId = objectId;
			_actionData = data;
			// The timeout is fixed at five seconds after construction, by local clock time.
			_timeoutTime = DateTime.Now + TimeSpan.FromSeconds(5);
		}

		public int ActionUiD
		{
			get { return _uid; }
		}

		public int ObjectID
		{
			get { return _objectId; }
		}

		public object[] ActionData
		{
			get { return _actionData; }
		}

		public DateTime Timeout
		{
			get { return _timeoutTime; }
		}

	}
}
