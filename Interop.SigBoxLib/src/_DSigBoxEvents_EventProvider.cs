/*
 * Lets managed handlers subscribe to the events of the COM object handed to the constructor,
 * through the connection point found on that object's IConnectionPointContainer. Each add_ method
 * looks up the connection point on first use, creates a sink helper holding the one handler,
 * advises it and keeps it with its cookie in a shared list. Each remove_ method finds the first
 * helper whose delegate for that event equals the handler, drops it from the list and unadvises
 * its cookie. When the last helper goes, the connection point is released and both the connection
 * point and the list are reset to null, so the next add starts again from the lookup. All access
 * to the connection point and the list happens under lock(this), and Dispose tears down whatever
 * is still connected.
 */
namespace SigBoxLib
{
	using System;
	using System.Runtime.InteropServices;
	
	using Microsoft.Win32;
	using System.Collections;
    using System.Runtime.InteropServices.ComTypes;


	/// <summary>
	/// _DSigBoxEvents_EventProvider.
	/// </summary>
	
	// Connects handlers for the _DSigBoxEvents_Event interface to the
	// connection point of the coclass, one sink helper per handler.
	sealed internal partial class _DSigBoxEvents_EventProvider : _DSigBoxEvents_Event, IDisposable
	{
		// Connection point container that contains this connection point.
		private IConnectionPointContainer m_ConnectionPointContainer;
		// Collection of event sink helpers, one for each connected sink.
		private ArrayList m_aEventSinkHelpers;
		// The _DSigBoxEvents connection point itself.
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Lazy setup, called only from the add_ methods under the lock and only while
		/// m_ConnectionPoint is null, so it runs on the first subscription and again after the last
		/// removal or Dispose has reset the fields.
		/// </summary>
		private void Init()
		{
			// Out target for FindConnectionPoint; it is copied into the field only after the
			// lookup returns.
			IConnectionPoint cp = null;
			// The sixteen bytes form the interface ID of the outgoing event interface that the
			// connection point is requested for; it has to match the source interface the coclass
			// exposes.
			Guid iidEvent = new Guid(new byte[] { 
								0x82, 0x7A, 0xC4, 0xA7, 0xCC, 0x96, 0xCF, 0x11, 
								0x8B, 0x85, 0x00, 0x20, 0xAF, 0xE8, 0x98, 0x83});
			// Asks the container captured by the constructor for the connection point. If this
			// call throws, neither field is assigned, so m_ConnectionPoint stays null and the next
			// add_ call runs Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref iidEvent, out cp);
			m_ConnectionPoint = cp;
			// A fresh list is created each time, which matches the state after a removal or
			// Dispose, where the list was set to null.
			m_aEventSinkHelpers = new ArrayList();
		}
	
		/// <summary>
		/// Each call makes its own helper and its own Advise cookie, so adding the same delegate
		/// twice gives two connections and needs two removes.
		/// </summary>
		public void add_Pen(_DSigBoxEvents_PenEventHandler h)
		{
			// The lock covers the null check, Init and the list update together, so two threads
			// subscribing at once cannot both run Init and lose one list.
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				// Advise registers the helper with the COM object and returns the cookie that
				// Unadvise later needs.
				m_ConnectionPoint.Advise(helper, out nCookie);
				// The cookie is stored on the helper because remove_Pen and Dispose reach the
				// cookie only through the helper in the list.
				helper.m_dwCookie = nCookie;
				helper.m_PenDelegate = h;
				// The helper is listed only after Advise has returned; if Advise throws, nothing
				// is added and the list stays consistent with the connections actually made.
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes at most one subscription: the first helper whose Pen delegate equals h. A
		/// handler that was never added, or a call when no handler is added at all, changes
		/// nothing.
		/// </summary>
		public void remove_Pen(_DSigBoxEvents_PenEventHandler h)
		{
			lock(this)
			{
				// The list is null before the first add and after the last handler has been
				// removed or Dispose has run, so there is nothing to search then.
				if(m_aEventSinkHelpers != null)
				{
					// The count is taken before any removal; it is both the loop bound and the
					// test for whether this helper is the last one.
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Helpers created for other events have a null Pen delegate, since each
						// add_ method fills in only its own delegate field, so they are skipped
						// here.
						if((helper.m_PenDelegate != null))
						{
							// Delegate equality compares target and method, so a new delegate
							// built from the same method on the same object matches the one stored
							// earlier.
							if(helper.m_PenDelegate.Equals(h))
							{
								// The helper leaves the list before Unadvise, so if Unadvise
								// throws, the list no longer refers to a helper whose state is
								// unknown.
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								// cnt was read before RemoveAt; a value of 1 means the list is now
								// empty. For example, with three helpers and a match at index 1,
								// cnt is 3, the connection point is kept and two helpers remain.
								if(cnt 	<= 1)
								{
									// Releases the runtime callable wrapper for the connection
									// point once no sink uses it any longer.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									// Nulling both fields returns the provider to its initial
									// state, so a later add_ call runs Init and creates a new
									// list.
									m_aEventSinkHelpers = null;
								}
								// Leaving right after RemoveAt means the loop never reads past the
								// shortened list, even though cnt still holds the old count.
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Same pattern as add_Pen, with the handler stored in the helper's RightButton field.
		/// </summary>
		public void add_RightButton(_DSigBoxEvents_RightButtonEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				// Advise comes before any change to the list, so a failure here leaves the list as
				// it was.
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_RightButtonDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Searches only the RightButton field, so a Pen handler that is the same delegate instance
		/// is not removed by this call.
		/// </summary>
		public void remove_RightButton(_DSigBoxEvents_RightButtonEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_RightButtonDelegate != null))
						{
							if(helper.m_RightButtonDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								// One helper before removal means none remain, so the shared
								// connection point is released for all events, not only this one.
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Lazily creates the connection point if it is null, then advises one helper that carries
		/// only the LeftButton handler.
		/// </summary>
		public void add_LeftButton(_DSigBoxEvents_LeftButtonEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_LeftButtonDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Finds the first helper holding an equal LeftButton delegate, unadvises it, and releases
		/// the connection point when it was the last helper.
		/// </summary>
		public void remove_LeftButton(_DSigBoxEvents_LeftButtonEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_LeftButtonDelegate != null))
						{
							if(helper.m_LeftButtonDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Subscribes one PenLCD handler through its own helper and cookie.
		/// </summary>
		public void add_PenLCD(_DSigBoxEvents_PenLCDEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_PenLCDDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one PenLCD subscription; duplicates added earlier stay connected until removed
		/// one by one.
		/// </summary>
		public void remove_PenLCD(_DSigBoxEvents_PenLCDEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_PenLCDDelegate != null))
						{
							if(helper.m_PenLCDDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Each PenRawData handler gets a separate connection, so the COM object calls each helper
		/// in turn.
		/// </summary>
		public void add_PenRawData(_DSigBoxEvents_PenRawDataEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_PenRawDataDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// After the last helper of any event type is removed, m_aEventSinkHelpers is null and
		/// later removes return at once.
		/// </summary>
		public void remove_PenRawData(_DSigBoxEvents_PenRawDataEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_PenRawDataDelegate != null))
						{
							if(helper.m_PenRawDataDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Connects a Button handler using the same lazy Init and Advise sequence as the other add_
		/// methods.
		/// </summary>
		public void add_Button(_DSigBoxEvents_ButtonEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_ButtonDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// The match is by delegate equality on the Button field; the loop stops after the first
		/// match.
		/// </summary>
		public void remove_Button(_DSigBoxEvents_ButtonEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_ButtonDelegate != null))
						{
							if(helper.m_ButtonDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Advises a new helper for a HotSpot handler and keeps it with its cookie.
		/// </summary>
		public void add_HotSpot(_DSigBoxEvents_HotSpotEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_HotSpotDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removing the only remaining helper releases the connection point, so the next
		/// subscription of any event repeats the lookup.
		/// </summary>
		public void remove_HotSpot(_DSigBoxEvents_HotSpotEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_HotSpotDelegate != null))
						{
							if(helper.m_HotSpotDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a Switch handler through a dedicated helper.
		/// </summary>
		public void add_Switch(_DSigBoxEvents_SwitchEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_SwitchDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching Switch helper and unadvises its cookie.
		/// </summary>
		public void remove_Switch(_DSigBoxEvents_SwitchEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_SwitchDelegate != null))
						{
							if(helper.m_SwitchDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a Selector handler; a null handler is stored as given, and the matching remove_
		/// method skips helpers whose Selector field is null.
		/// </summary>
		public void add_Selector(_DSigBoxEvents_SelectorEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_SelectorDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching Selector helper, releasing the connection point if it was the last
		/// one.
		/// </summary>
		public void remove_Selector(_DSigBoxEvents_SelectorEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_SelectorDelegate != null))
						{
							if(helper.m_SelectorDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a RadioButton handler through its own helper and cookie.
		/// </summary>
		public void add_RadioButton(_DSigBoxEvents_RadioButtonEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_RadioButtonDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching RadioButton helper from the shared list.
		/// </summary>
		public void remove_RadioButton(_DSigBoxEvents_RadioButtonEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_RadioButtonDelegate != null))
						{
							if(helper.m_RadioButtonDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a MagCard handler; the helper list mixes helpers of every event type.
		/// </summary>
		public void add_MagCard(_DSigBoxEvents_MagCardEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_MagCardDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching MagCard helper and its connection.
		/// </summary>
		public void remove_MagCard(_DSigBoxEvents_MagCardEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_MagCardDelegate != null))
						{
							if(helper.m_MagCardDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a CheckBox handler with its own Advise cookie.
		/// </summary>
		public void add_CheckBox(_DSigBoxEvents_CheckBoxEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_CheckBoxDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching CheckBox helper, skipping helpers that carry other events.
		/// </summary>
		public void remove_CheckBox(_DSigBoxEvents_CheckBoxEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_CheckBoxDelegate != null))
						{
							if(helper.m_CheckBoxDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a ConnectionLost handler through a new helper.
		/// </summary>
		public void add_ConnectionLost(_DSigBoxEvents_ConnectionLostEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_ConnectionLostDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching ConnectionLost helper and unadvises it.
		/// </summary>
		public void remove_ConnectionLost(_DSigBoxEvents_ConnectionLostEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_ConnectionLostDelegate != null))
						{
							if(helper.m_ConnectionLostDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a MiddleButton handler through a new helper.
		/// </summary>
		public void add_MiddleButton(_DSigBoxEvents_MiddleButtonEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_MiddleButtonDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching MiddleButton helper; with no match the list and the connection
		/// point are left unchanged.
		/// </summary>
		public void remove_MiddleButton(_DSigBoxEvents_MiddleButtonEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_MiddleButtonDelegate != null))
						{
							if(helper.m_MiddleButtonDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a HardwareButton handler through a new helper.
		/// </summary>
		public void add_HardwareButton(_DSigBoxEvents_HardwareButtonEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_HardwareButtonDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching HardwareButton helper and its cookie.
		/// </summary>
		public void remove_HardwareButton(_DSigBoxEvents_HardwareButtonEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_HardwareButtonDelegate != null))
						{
							if(helper.m_HardwareButtonDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a PenIdle handler through a new helper.
		/// </summary>
		public void add_PenIdle(_DSigBoxEvents_PenIdleEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_PenIdleDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching PenIdle helper from the list.
		/// </summary>
		public void remove_PenIdle(_DSigBoxEvents_PenIdleEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_PenIdleDelegate != null))
						{
							if(helper.m_PenIdleDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a PenUp handler through a new helper.
		/// </summary>
		public void add_PenUp(_DSigBoxEvents_PenUpEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_PenUpDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching PenUp helper and unadvises it.
		/// </summary>
		public void remove_PenUp(_DSigBoxEvents_PenUpEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_PenUpDelegate != null))
						{
							if(helper.m_PenUpDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}
	
		/// <summary>
		/// Adds a PenDown handler through a new helper.
		/// </summary>
		public void add_PenDown(_DSigBoxEvents_PenDownEventHandler h)
		{
			lock(this)
			{
				if(m_ConnectionPoint == null)
					Init();
				// Create a new sink.
				_DSigBoxEvents_SinkHelper helper = new _DSigBoxEvents_SinkHelper(); 
				int nCookie;
				m_ConnectionPoint.Advise(helper, out nCookie);
				helper.m_dwCookie = nCookie;
				helper.m_PenDownDelegate = h;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	
		/// <summary>
		/// Removes one matching PenDown helper, releasing the connection point when the list
		/// becomes empty.
		/// </summary>
		public void remove_PenDown(_DSigBoxEvents_PenDownEventHandler h)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					int cnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<cnt; i++)
					{
						_DSigBoxEvents_SinkHelper helper = (_DSigBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
						if((helper.m_PenDownDelegate != null))
						{
							if(helper.m_PenDownDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if(cnt 	<= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}	
		}

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="obj">reference to _DSigBox coclass as an object</param>
		public _DSigBoxEvents_EventProvider(object obj)
		{
			// NOTE: You must keep a reference to the coclass (as an object). You
			// need reference to coclass to be able to find connection points.
			// If you do not keep reference to coclass, you may get access
			// violation exception, since generated runtime callable wrapper
			// (RCW) will be garbage collected if there is no reference to it.
			m_ConnectionPointContainer = (IConnectionPointContainer)obj;
		}
	
		/// <summary>
		/// Runs under the same lock as add and remove. When no handler is connected,
		/// m_ConnectionPoint is null and only SuppressFinalize runs, so a second Dispose does no
		/// COM work.
		/// </summary>
		public void Dispose()
		{
			// Unadvises the sinks still connected and releases the connection point: the provider's finalization.
			lock (this) if (m_ConnectionPoint != null)
			{
			    // Every helper still in the list is unadvised by its stored cookie, whatever event
			    // it carries.
			    foreach (_DSigBoxEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			    // Resetting both fields puts the provider back in its initial state; a later add_
			    // call would run Init again.
			    m_ConnectionPoint = null; m_aEventSinkHelpers = null;
			}
			// SuppressFinalize follows the cleanup so the garbage collector does not finalize
			// this object after Dispose.
			GC.SuppressFinalize(this);
		}
	}
}	
