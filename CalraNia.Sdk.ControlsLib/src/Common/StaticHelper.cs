/*
 * Extension that tests whether an EventHandler<T> has any subscribers.
 */
using System;

namespace CalraNia.Sdk.ControlsLib.Common
{
	internal static class StaticHelper
	{
		internal static bool IsEventSubscribed<T>( this EventHandler<T> eventHandler ) where T : EventArgs
		{
			bool ans = false;
			// Null means no subscribers, so ans stays false.
			if ( eventHandler != null )
				ans = (eventHandler.GetInvocationList().Length > 0);
			return ans;
		}
	}
}
