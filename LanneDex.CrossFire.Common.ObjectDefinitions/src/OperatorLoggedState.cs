/*
 * Operator login states: LOGGED_OUT 0, LOGGED_IN 1, LOG_IN_DENIED 2.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{ 
	#region Using Directives
	#endregion

	public enum OperatorLoggedState
	{
		LOGGED_OUT = 0,
		LOGGED_IN,
		LOG_IN_DENIED
	}
}
