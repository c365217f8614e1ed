using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace IQToolkitContrib.CodeGen.Core.Schema
{
	public class SqliteSchemaProvider : ASchemaProvider
	{
		public override string Name
		{
			get { return "SQLite"; }
		}

		// A lone INTEGER PRIMARY KEY is the rowid, which SQLite fills in.
		protected override string ColumnsSql
		{
			get
			{
				return @"SELECT m.name, c.name, c.type, c.pk > 0,
	c.pk = 1 AND upper(c.type) = 'INTEGER' AND (SELECT count(*) FROM pragma_table_info(m.name) WHERE pk > 0) = 1
FROM sqlite_master m JOIN pragma_table_info(m.name) c
WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%'
ORDER BY m.name, c.cid";
			}
		}

		protected override string ForeignKeysSql
		{
			get
			{
				return @"SELECT f.id, m.name, f.""from"", f.""table"", f.""to""
FROM sqlite_master m JOIN pragma_foreign_key_list(m.name) f
WHERE m.type = 'table'
ORDER BY m.name, f.id, f.seq";
			}
		}

		protected override DbConnection CreateConnection()
		{
			return new SqliteConnection(connectionString);
		}

		/// <summary>
		/// SQLite's type affinity rules, in its order
		/// </summary>
		protected override string ToClrType(string databaseType)
		{
			var type = databaseType.ToUpperInvariant();
			if (type.Contains("INT"))
				return "long";
			if (type.Contains("CHAR") || type.Contains("CLOB") || type.Contains("TEXT"))
				return "string";
			if (type.Length == 0 || type.Contains("BLOB"))
				return "byte[]";
			if (type.Contains("REAL") || type.Contains("FLOA") || type.Contains("DOUB"))
				return "double";
			if (type.Contains("BOOL"))
				return "bool";
			if (type.Contains("DATE") || type.Contains("TIME"))
				return "DateTime";
			return "decimal";
		}
	}
}
