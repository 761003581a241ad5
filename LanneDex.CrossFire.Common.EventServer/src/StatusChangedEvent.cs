/*
 * Holds a status-change sender and its StatusChangedEventArgs together in one value.
 */
using System;

namespace LanneDex.CrossFire.Common.EventServer
{

	public struct StatusChangedEvent
	{
		public object Sender { get; set; }
        public LanneDex.CrossFire.Common.ObjectDefinitions.StatusChangedEventArgs EventArgs { get; set; }
	}
}
