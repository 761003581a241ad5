/*
 * Tracks post-journal actions for each object id: a map of pending actions keyed by action uid, a
 * last-applied sequence number and a ticks value, each guarded by a per-id lock from _itemLock.
 * AddJournalAction stores an action, queues a ScheduleAction for its timeout and arms a single
 * one-shot Timer. Pending actions are applied in uid order by DoJournalAction. Any left over until
 * their timeout are run by ScheduleActionCallback, which passes each to the constructor's
 * delegate, advances the sequence and drops it. GetSequence with ticks resets an id's state when
 * its ticks change, and ObjectDeletion forgets the id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	public class JournalAction
	{
		/// <summary>
		/// Queue entry naming an action by object id and uid, plus the time after which the
		/// callback may run it. It holds no reference to the action, so entries whose action is
		/// already gone do nothing.
		/// </summary>
		public class ScheduleAction
		{
			private int _objectID = 0;
			private int _actionUID = 0;
			private DateTime _waitTime;

			public ScheduleAction(int objectId, int actionId, DateTime waitTime)
			{
				_objectID = objectId;
				_actionUID = actionId;
				_waitTime = waitTime;
			}

			public int ObjectID
			{
				get { return _objectID; }
			}

			public int ActionUID
			{
				get { return _actionUID; }
			}

			public DateTime WaitTime
			{
				get { return _waitTime; }
			}
		}

		private Dictionary<int, Dictionary<int, PostJournalAction>> _actionMap;
		/// <summary>
		/// Entries are added by GetSequence and AddJournalAction and never removed. SetSequence
		/// indexes this directly, so the id must already have an entry.
		/// </summary>
		private Dictionary<int, object> _itemLock;
		/// <summary>
		/// Last applied action uid per object id.
		/// </summary>
		private Dictionary<int, int> _currentSequenceId;
		/// <summary>
		/// Ticks value last passed to GetSequence(id, ticks, uid) per object id; a different value
		/// resets that id.
		/// </summary>
		private Dictionary<int, int> _currentTicks;
		private object _mapLock;
		private object _sequenceLock;
		private Type _objectType;

		private Timer _scheduleTimer;
		private TimerCallback _timerCallback;
		/// <summary>
		/// True while the timer is armed; ScheduleTimer arms it only when this is false.
		/// </summary>
		private bool _isTimerSet;
		private object _timerLock;

		/// <summary>
		/// Pending timeouts in insertion order, guarded by _timerLock.
		/// </summary>
		List<ScheduleAction> _scheduleActionQueue;
		private JournalActionDelegate _journalActionDel;

		public JournalAction(Type type, JournalActionDelegate del)
		{
			if(_actionMap != null)
			{
				_actionMap = null;
			}

			_mapLock = new object();
			_sequenceLock = new object();

			_actionMap = new Dictionary<int, Dictionary<int, PostJournalAction>>();
			_itemLock = new Dictionary<int, object>();
			if(_actionMap != null)
			{
				_actionMap.Clear();
			}
			if(_itemLock != null)
			{
				_itemLock.Clear();
			}
			_currentSequenceId = new Dictionary<int, int>();
			if(_currentSequenceId != null)
			{
				_currentSequenceId.Clear();
			}
			_currentTicks = new Dictionary<int, int>();
			_objectType = type;

			_timerCallback = new TimerCallback(ScheduleActionCallback);
			_scheduleTimer = new Timer(_timerCallback, null, -1, -1); // -1, -1 indicates never to schedule
			_isTimerSet = false;
			_timerLock = new object();

			_scheduleActionQueue = new List<ScheduleAction>();
			_journalActionDel = del;
		}

		/// <summary>
		/// Timer callback. Under _timerLock it clears _isTimerSet and takes due entries from the
		/// head of the queue only. It stops at the first entry not yet due and rearms the timer for
		/// that entry's time; an empty queue disables the timer. Due actions are then run outside
		/// the timer lock, each under its id's lock.
		/// </summary>
		void ScheduleActionCallback(object state)
		{
			DateTime nowTime = DateTime.Now;
			List<ScheduleAction> actionList = new List<ScheduleAction>();

			DateTime cscheduleTime = DateTime.Now;
			bool reScheduleTimer = false;

			try
			{
				lock(_timerLock)
				{
					_isTimerSet = false;
					bool needScheduleTimer = false;
					while(!needScheduleTimer)
					{
						if(_scheduleActionQueue.Count > 0)
						{
							ScheduleAction action = _scheduleActionQueue[0];
							if(action != null)
							{
								// Example: at t=5 s a head entry due at t=4 s is taken. The next
								// entry, due at t=6 s, ends the loop, and the timer is rearmed for
								// t=6 s.
								if(nowTime >= action.WaitTime)
								{
									_scheduleActionQueue.RemoveAt(0);
									actionList.Add(action);
								}
								else
								{
									needScheduleTimer = true;
									reScheduleTimer = true;
									cscheduleTime = action.WaitTime;
								}
							}
							else
							{
								_scheduleActionQueue.RemoveAt(0);
							}
						}
						else
						{
							needScheduleTimer = true;

							_scheduleTimer.Change(-1, -1);
						}
					}
				}

				// _isTimerSet was cleared above, so this call does arm the timer.
				if(reScheduleTimer)
				{
					ScheduleTimer(ref cscheduleTime);
				}

				if(actionList.Count > 0)
				{
					foreach(ScheduleAction action in actionList)
					{
						lock(_itemLock[action.ObjectID])
						{
							// An action already applied by DoJournalAction, or cleared by
							// GetSequence or ObjectDeletion, is absent here, so its queue entry is
							// skipped.
							if(_actionMap.ContainsKey(action.ObjectID))
							{
								Dictionary<int, PostJournalAction> actionDict = _actionMap[action.ObjectID];
								if(actionDict != null && actionDict.ContainsKey(action.ActionUID))
								{
									PostJournalAction scheduleAction = actionDict[action.ActionUID];
									if(scheduleAction != null)
									{
										if(_journalActionDel != null)
										{
											_journalActionDel(scheduleAction);
										}
										else
										{
											Trace.WriteLine("Null Journal Action Delegate" + _objectType);
										}
										
										// The sequence jumps to the timed-out uid even if earlier
										// uids never arrived, so a later DoJournalAction continues
										// after it.
										SetSequence(action.ObjectID, action.ActionUID);
										actionDict.Remove(action.ActionUID);
									}
								}
							}
						}
					}
				}
			}
			catch(Exception exp)
			{
				LogException(exp);
			}
		}

		public static void LogException(Exception e)
		{
			Trace.WriteLine(e.Message);
			Trace.WriteLine(e.Source);
			Trace.WriteLine(e.StackTrace);
		}

		/// <summary>
		/// Returns the last applied uid for id, first creating the id's lock with a check repeated
		/// under _mapLock. If no ticks are stored for id, or they differ from ticks, the sequence
		/// is reset to 0 and the pending actions are cleared. Example: with stored ticks 7 and
		/// sequence 12, ticks 7 returns 12 and ticks 9 returns 0.
		/// </summary>
		public int GetSequence(int id, int ticks, int uid)
		{
			int retVal = 0;

			if(!_itemLock.ContainsKey(id))
			{
				lock(_mapLock)
				{
					if(!_itemLock.ContainsKey(id))
						_itemLock.Add(id, new object());
				}
			}

			lock(_itemLock[id])
			{
				if(_currentSequenceId != null)
				{
					if(_currentSequenceId.ContainsKey(id))
					{
						retVal = _currentSequenceId[id];
					}
				}

				// make sure the object has been not been updated via the main server thread outside the journal flow
				// if it has then we can't use the cached sequenceid we need to start again
				if(!_currentTicks.ContainsKey(id) || _currentTicks[id] != ticks)
				{	
					_currentTicks[id] = ticks;
					retVal = 0;

					_currentSequenceId[id] = retVal;
					if(_actionMap.ContainsKey(id))
					{
						Dictionary<int, PostJournalAction> dict = _actionMap[id];
						if(dict != null)
						{
							dict.Clear();
						}
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Called when we delete an object. Cleans up the postjournalactions map to remove
		/// all pending actions for this object. Also removes the internal sequence id for
		/// the object.
		/// </summary>
		/// <param name="id"></param>
		public void ObjectDeletion(int id)
		{
			lock(_sequenceLock)
			{
				if(_currentSequenceId.ContainsKey(id))
				{
					_currentSequenceId.Remove(id);
				}

				// also remove tick so when it is re applied it will start from the beginning of journal
				if (_currentTicks.ContainsKey(id))
				{
					_currentTicks.Remove(id);
				}
			}

			// The id's lock object stays in _itemLock, so later calls for the same id still find
			// it.
			lock(_mapLock)
			{
				if(_actionMap.ContainsKey(id))
				{
					Dictionary<int, PostJournalAction> dict = _actionMap[id];
					if(dict != null)
					{
						dict.Clear();
					}

					_actionMap.Remove(id);
				}				
			}
		}

		/// <summary>
		/// Same lookup as the ticks overload but without the reset; returns 0 when id has no
		/// sequence.
		/// </summary>
		public int GetSequence(int id)
		{
			int retVal = 0;

			if(!_itemLock.ContainsKey(id))
			{
				lock(_mapLock)
				{
					if(!_itemLock.ContainsKey(id))
						_itemLock.Add(id, new object());
				}
			}

			lock(_itemLock[id])
			{
				if(_currentSequenceId != null)
				{
					if(_currentSequenceId.ContainsKey(id))
					{
						retVal = _currentSequenceId[id];
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Requires an _itemLock entry for id. The stored value only rises, except that a seq below
		/// 100 replaces a value within 1000 of int.MaxValue, treating the uid as wrapped. Example:
		/// current 2147483000 and seq 5 gives 5; current 10 and seq 5 leaves 10.
		/// </summary>
		public void SetSequence(int id, int seq)
		{
			lock(_itemLock[id])
			{
				if(_currentSequenceId != null)
				{
					if(_currentSequenceId.ContainsKey(id))
					{
						int curSeq = _currentSequenceId[id];;
						if(seq > curSeq)
						{
							_currentSequenceId[id] = seq;							
						}
						else if(seq < curSeq && curSeq > 2147482647 && seq < 100)
						{
							_currentSequenceId[id] = seq;
						}
					}
					else
					{
						_currentSequenceId.Add(id, seq);						
					}
				}
			}
		}

		/// <summary>
		/// Stores the action under its object id and uid, queues its Timeout and arms the timer. A
		/// null action is traced and ignored. A duplicate uid for the same id throws from
		/// Dictionary.Add and is only traced, and the first action stays.
		/// </summary>
		public void AddJournalAction(ref PostJournalAction action)
		{
			if(action == null)
			{
				String err = String.Format("Null Post Journal Action, {0}", _objectType);
				Trace.WriteLine(err);
				return;
			}
						
			try
			{
				int actionUId = action.ActionUiD;
				int objectId = action.ObjectID;

				if(_actionMap.ContainsKey(objectId))
				{
					lock(_itemLock[objectId])
					{
						Dictionary<int, PostJournalAction> actionDic = _actionMap[objectId];
						if(actionDic != null)
						{
							actionDic.Add(actionUId, action);

							DateTime actionTime = action.Timeout;

							ScheduleAction schAction = new ScheduleAction(objectId, actionUId, actionTime);
							lock(_timerLock)
							{
								_scheduleActionQueue.Add(schAction);
							}
							
							// This time takes effect only when no timer is armed; otherwise the
							// callback rearms from the queue head.
							ScheduleTimer(ref actionTime);
						}
						else
						{
							String err = String.Format("Null Post Journal ActionMap, Type: {0}, ObjectId: {1}", _objectType, objectId);
							Trace.WriteLine(err);
						}
					}
				}
				else
				{
					// object id doesn't exist yet, so we add the action into action map
					bool retry = false;
					// For a new id, the map, the lock and the first action are created under
					// _mapLock. If another thread added the id first, the call repeats and takes
					// the existing-id branch.
					lock(_mapLock)
					{
						if(!_actionMap.ContainsKey(objectId))
						{
							Dictionary<int, PostJournalAction> actionDic = new Dictionary<int, PostJournalAction>();
							object itemLock = new object();
							if(itemLock != null)
							{
								if(!_itemLock.ContainsKey(objectId))
								{
									_itemLock.Add(objectId, itemLock);
								}
							}
							else
							{
								Trace.WriteLine("Null lock object, Id = " + objectId);
							}

							if(actionDic != null)
							{
								actionDic.Add(actionUId, action);
								_actionMap.Add(objectId, actionDic);

								DateTime actionTime = action.Timeout;

								ScheduleAction schAction = new ScheduleAction(objectId, actionUId, actionTime);
								lock(_timerLock)
								{
									_scheduleActionQueue.Add(schAction);
								}
								
								ScheduleTimer(ref actionTime);
							}
							else
							{
								String err = String.Format("Null Post Journal ActionMap(new), Type: {0}, ObjectId: {1}", _objectType, objectId);
								Trace.WriteLine(err);
							}
						}
						else
						{
							retry = true;
						}
					}
					if(retry)
					{
						AddJournalAction(ref action);
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.Source);
				Trace.WriteLine(e.StackTrace);
			}			
		}

		/// <summary>
		/// Arms the timer to fire once at time, or at once if time has passed; a period of 0 means
		/// a single callback. A timer that is already armed is left unchanged.
		/// </summary>
		void ScheduleTimer(ref DateTime time)
		{
			lock(_timerLock)
			{
				if(_isTimerSet == false)
				{
					DateTime now = DateTime.Now;
					if(time > now)
					{
						TimeSpan span = time - now;
						_scheduleTimer.Change((long)span.TotalMilliseconds, 0L);
						_isTimerSet = true;
					}
					else
					{
						_scheduleTimer.Change(0, 0);
						_isTimerSet = true;
					}
				}
			}
		}

		/// <summary>
		/// To test if there is post journal action alive. i.e not timeout yet.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool IsAnyJournalAction(int id)
		{
			// True when id has at least one pending action.
			bool retVal = false;

			if(_actionMap != null && _actionMap.ContainsKey(id))
			{
				lock(_itemLock[id])
				{
					Dictionary<int, PostJournalAction> dict = _actionMap[id];
					if(dict != null)
					{
						retVal = (dict.Count > 0);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Applies stored actions for id in uid order, starting at uid+1. Each one's ActionData
		/// goes to actionDel with dslObject, and the action is removed. uid is set by reference to
		/// the last uid processed, and the run stops at the first missing uid. Example: uid 3 with
		/// pending 4, 5 and 7 applies 4 and 5, sets uid to 5 and leaves 7 for the timer.
		/// </summary>
		public void DoJournalAction(int id, ref int uid, DataServiceObject dslObject, PostJournalActionDelegate actionDel)
		{
			if(actionDel == null)
			{
				String err = String.Format(CultureInfo.CurrentCulture, "Null Journal Action Delegate, Id: {0}, Action Uid: {1}, Type: {2}", 
					id, uid, _objectType);
				Trace.WriteLine(err);

				return;
			}

			if(_actionMap != null && _actionMap.ContainsKey(id))
			{
				lock(_itemLock[id])
				{
					Dictionary<int, PostJournalAction> actionDict = _actionMap[id];
					if(actionDict != null && actionDict.Count > 0)
					{
						bool jobDone = false;
						int seqNo = uid+1;

						while(!jobDone)
						{
							if(actionDict.ContainsKey(seqNo))
							{
								PostJournalAction pAction = actionDict[seqNo];

								// An action with null data is still removed and counted, so it
								// does not stop the run.
								if(pAction != null)
								{
									object[] pActionData = pAction.ActionData;
									if(pActionData != null)
									{
										actionDel(dslObject, pActionData);
									}
								}

								actionDict.Remove(seqNo);	// close the speace in dictionary

								uid = seqNo;
								seqNo++;
							}
							else
							{
								jobDone = true;								
							}
						}
					}
				}
			}
		}
	}
}
