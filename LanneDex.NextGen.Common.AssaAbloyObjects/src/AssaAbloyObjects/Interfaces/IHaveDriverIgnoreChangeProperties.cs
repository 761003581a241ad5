/*
 * Defines a single-method contract that returns a string array; IDoorServiceRouter implements it.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.CrossFire.Common.ObjectDefinitions;

	public interface IHaveDriverIgnoreChangeProperties
	{
		string[] GetDriverIgnoreChangeProperties();
	}
}
