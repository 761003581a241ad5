/*
 * Reports the database schema identity. The name is fixed as "Access", and the major, minor and
 * revision numbers come from a SchemaVersionHelper created with the object.
 */
using LanneDex.CrossFire.Common.Misc.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Misc {
  public class DatabaseVersionNoCheck : IDatabaseVersionNoCheck{
    public int SchemaMajorVersion {
      get { return this.versionHelper.MajorVersion; }
    }

    public int SchemaMinorVersion {
      get { return this.versionHelper.MinorVersion; }
    }

    public string SchemaName {
      get { return "Access"; }
    }

    public int SchemaRevision {
      get { return this.versionHelper.DbRevision; }
    }

    public string VersionString {
      get {
        // For example, major 3, minor 1 and revision 7 give "3.1.7".
        return string.Format("{0}.{1}.{2}", this.SchemaMajorVersion, this.SchemaMinorVersion, this.SchemaRevision);
      }
    }

    private SchemaVersionHelper versionHelper = new SchemaVersionHelper();
  }
}
