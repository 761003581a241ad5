/*
 * Collects messages under a lock; Get hands back the collected list and starts an empty one, so
 * each message is returned once.
 */
using System.Collections.Generic;

namespace CrossfireClient
{
	public class TestMessages
	{
		private object _messagesSync = new object();

		private IList<string> Messages = new List<string>();

		public void Add(string message) {
			lock (_messagesSync)
				Messages.Add(message);
		}
		public IList<string> Get() {
			IList<string> retVal = null;
			lock (_messagesSync) {
				// Returns the list itself, not a copy; later Adds go only to the new list.
				retVal = Messages;
				Messages = new List<string>();
			}
			return retVal;
		}
	}
}
