/*
 * Defines a single-method contract that returns a string array; IDoorServiceRouter implements it
 * too.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.CrossFire.Common.ObjectDefinitions;

	public interface IHaveDriverOwnedProperties
	{
		string[] GetDriverOwnedProperties();
	}
}
