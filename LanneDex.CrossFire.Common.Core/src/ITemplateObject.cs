namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// ITemplateObject
	/// </summary>
	public interface ITemplateObject
	{
		/// <summary>
		/// ParentObjectKey
		/// </summary>
		ObjectKey ParentObjectKey { get; set; }
	}
}
