namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Options file for Audit
	/// </summary>
	public enum PropertyAuditAttributeOptions
	{
		/// <summary>
		/// PersistentProperty
		/// </summary>
		PersistentProperty = 0,
		/// <summary>
		/// CachedProperty
		/// </summary>
		CachedProperty = 1
	}
}
