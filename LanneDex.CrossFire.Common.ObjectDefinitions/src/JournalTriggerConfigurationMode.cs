/*
 * Journal trigger configuration modes: Simple is 0, Advanced is 1.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	public enum JournalTriggerConfigurationMode
	{
		Simple,
		Advanced,
}
}
