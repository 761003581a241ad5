/*
 * Declares a parameterless, void callback type for connection notifications.
 */
namespace CrossfireClient
{
	public delegate void OnConnectionDelegate();
}
