namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Defines properties used to describe a database.
	/// </summary>
	public interface IDatabaseVersionNoCheck
	{
		/// <summary>
		/// Schema Name
		/// </summary>
		string SchemaName { get; }

		/// <summary>
		/// Database SchemaMajorVersion
		/// </summary>
		int SchemaMajorVersion { get; }

		/// <summary>
		/// Database Minor version.
		/// </summary>
		int SchemaMinorVersion { get; }

		/// <summary>
		/// Database Patch Revision
		/// </summary>
		int SchemaRevision { get; }
	}
}
