/*
 * Declares three event-handler signatures for communication errors, lost communication and
 * restored communication.
 */
using System;

namespace CrossfireClient
{
	public delegate void CommunicationErrorDelegate(object sender, EventArgs args);

	public delegate void LostCommunicationDelegate(object sender, EventArgs args);

	public delegate void RestoredCommunicationDelegate(object sender, EventArgs args);
}
