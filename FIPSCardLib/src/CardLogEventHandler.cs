/*
 * Declares the callback type that receives one log message as a string.
 */
namespace FIPSCardLib
{
	public delegate void CardLogEventHandler(string eventstr);
}
