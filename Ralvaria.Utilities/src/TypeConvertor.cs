/*
 * Converts between .NET types, ADO.NET DbType values and SQL Server SqlDbType values using two
 * lookup lists filled once by the static constructor. Every lookup scans its list in order and
 * takes the first entry that matches exactly, so where a type is listed more than once the
 * earliest entry wins; no match throws ApplicationException. ToSqlServerFromDbType chains the two
 * lists, turning the DbType into a .NET type first and then into a SqlDbType.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Ralvaria.Utilities
{
	public sealed class TypeConvertor
	{
		public TypeConvertor()
		{
		}

		/// <summary>
		/// Example: DbType.Date, DateTime and DateTime2 all give typeof(DateTime), and
		/// DbType.Object gives typeof(object) because that entry precedes the DBNull one.
		/// </summary>
		public static Type ToNetType(DbType dbType)
		{
			DbTypeMapEntry entry = Find(dbType);
			return entry.Type;
		}

		/// <summary>
		/// Returns the first DbType listed for the type, so DateTime maps to DbType.DateTime2.
		/// Types are compared with ==, so a subclass or a nullable such as int? isn't found and
		/// throws.
		/// </summary>
		public static DbType ToDbType(Type type)
		{
			DbTypeMapEntry entry = Find(type);
			return entry.DbType;
		}

		public static SqlDbType ToSqlServerDbType(Type type)
		{
			SQLToDbTypeMapEntry entry = FindSQLServer(type);
			return entry.SQLDbType;
		}

		/// <summary>
		/// Example: DbType.Date becomes typeof(DateTime) and then SqlDbType.DateTime2, not
		/// SqlDbType.Date, because the first DateTime entry wins in the SQL Server list.
		/// </summary>
		public static SqlDbType ToSqlServerFromDbType(DbType dbtype)
		{
			SQLToDbTypeMapEntry entry = FindSQLServer(ToNetType(dbtype));
			return entry.SQLDbType;
		}

		/// <summary>
		/// Order matters because lookups return the first match: the DateTime2 rows decide how
		/// DateTime maps, and the later DateTime and Date rows of the SQL Server list are never
		/// returned.
		/// </summary>
		static TypeConvertor()
		{
			_DbTypeList.Add(new DbTypeMapEntry(typeof (bool), DbType.Boolean));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (byte), DbType.Byte));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (byte[]), DbType.Binary));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (DateTime), DbType.DateTime2));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (DateTime), DbType.DateTime));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (DateTime), DbType.Date));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (decimal), DbType.Decimal));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (double), DbType.Double));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (Guid), DbType.Guid));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (short), DbType.Int16));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (int), DbType.Int32));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (long), DbType.Int64));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (object), DbType.Object));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (string), DbType.String));
			_DbTypeList.Add(new DbTypeMapEntry(typeof (DBNull), DbType.Object));

			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (bool), SqlDbType.Bit));
			// byte maps to SqlDbType.Char here, while the DbType list maps it to DbType.Byte.
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (byte), SqlDbType.Char));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (byte[]), SqlDbType.Binary));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (DateTime), SqlDbType.DateTime2));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (DateTime), SqlDbType.DateTime));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (DateTime), SqlDbType.Date));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (decimal), SqlDbType.Decimal));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (double), SqlDbType.Float));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (Guid), SqlDbType.UniqueIdentifier));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (short), SqlDbType.SmallInt));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (int), SqlDbType.Int));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (long), SqlDbType.BigInt));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (object), SqlDbType.Variant));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (string), SqlDbType.NVarChar));
			_SQLServerDbTypeList.Add(new SQLToDbTypeMapEntry(typeof (DBNull), SqlDbType.NVarChar));

		}

		/// <summary>
		/// Linear scan by exact Type; anything not listed throws.
		/// </summary>
		private static SQLToDbTypeMapEntry FindSQLServer(Type type)
		{
			object match = null;

			for (int i = 0; i < _SQLServerDbTypeList.Count; i++)
			{
				SQLToDbTypeMapEntry entry = _SQLServerDbTypeList[i];
				if (entry.type == type)
				{
					match = entry;
					break;
				}
			}

			if (match == null)
			{
				throw new ApplicationException("Referenced an unsupported Type");
			}
			else
			{
				return (SQLToDbTypeMapEntry) match;
			}

		}

		private static DbTypeMapEntry Find(Type type)
		{
			object match = null;

			for (int i = 0; i < _DbTypeList.Count; i++)
			{
				DbTypeMapEntry entry = _DbTypeList[i];
				if (entry.Type == type)
				{
					match = entry;
					break;
				}
			}

			if (match == null)
			{
				throw new ApplicationException("Referenced an unsupported Type");
			}
			else
			{
				return (DbTypeMapEntry) match;
			}
		}

		/// <summary>
		/// Searches by DbType; values absent from the list, such as DbType.Single, throw.
		/// </summary>
		private static DbTypeMapEntry Find(DbType dbType)
		{
			object match = null;

			for (int i = 0; i < _DbTypeList.Count; i++)
			{
				DbTypeMapEntry entry = _DbTypeList[i];
				if (entry.DbType == dbType)
				{
					match = entry;
					break;
				}
			}

			if (match == null)
			{
				throw new ApplicationException("Referenced an unsupported DbType");
			}
			else
			{
				return (DbTypeMapEntry) match;
			}
		}

		/// <summary>
		/// Field initializers run before the static constructor, so both lists exist when it fills
		/// them.
		/// </summary>
		private static List<DbTypeMapEntry> _DbTypeList = new List<DbTypeMapEntry>();
		private static List<SQLToDbTypeMapEntry> _SQLServerDbTypeList = new List<SQLToDbTypeMapEntry>();

		/// <summary>
		/// Pairs a .NET type with its SQL Server type; lookups compare only the type field.
		/// </summary>
		private struct SQLToDbTypeMapEntry
		{
			public Type type;
			public SqlDbType SQLDbType;

			public SQLToDbTypeMapEntry(Type type, SqlDbType dbType)
			{
				this.type = type;
				SQLDbType = dbType;
			}
		}

		private struct DbTypeMapEntry
		{
			public Type Type;
			public DbType DbType;

			public DbTypeMapEntry(Type type, DbType dbType)
			{
				Type = type;
				DbType = dbType;
			}
		}
	}
}
