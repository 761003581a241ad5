namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	///  Options file for Audit.
	/// </summary>
	public enum NoAuditDetailAttributeOptions
	{
		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// These properties will show up in the Audit Log for the 
		/// parent's NotAuditPropertyChangedWithoutDetail action.
		/// </summary>
		NotAuditForDetail = 1,

		/// <summary>
		/// As with simple properties, these properties are logged when set.  However, instead of logging
		/// them under the "ObjectPropertyChanged" event, they are logged under "NotAuditPropertyChangedWithoutDetail".
		/// The actual contents of the property are not stored in the database unless the
		/// parent object is also audited.
		/// </summary>
		AuditPropertyChangedWithoutDetail = 2,

		/// <summary>
		/// NotAuditable
		/// </summary>
		NotAuditable = 3,

		/// <summary>
		/// NotAuditForObjectCreated
		/// </summary>
		NotAuditForObjectCreated = 4
	}
}
