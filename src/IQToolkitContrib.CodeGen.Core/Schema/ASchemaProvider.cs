using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using IQToolkitContrib.CodeGen.Core.Mapping;

namespace IQToolkitContrib.CodeGen.Core.Schema
{
	/// <summary>
	/// Builds the tables from two catalog queries that each database answers in the same shape
	/// </summary>
	public abstract class ASchemaProvider : ISchemaProvider
	{
		protected string connectionString;

		public abstract string Name { get; }

		/// <summary>
		/// Rows of table, column, database type, primary key, generated; ordered by table
		/// </summary>
		protected abstract string ColumnsSql { get; }

		/// <summary>
		/// Rows of key id, table, column, related table, related column; ordered by table, key and position
		/// </summary>
		protected abstract string ForeignKeysSql { get; }

		protected abstract DbConnection CreateConnection();

		protected abstract string ToClrType(string databaseType);

		public void SetConnectionString(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public List<Table> GetTables()
		{
			var tables = new List<Table>();
			using (var connection = CreateConnection())
			{
				connection.Open();
				foreach (var row in Query(connection, ColumnsSql))
				{
					var name = row.GetString(0);
					if (tables.Count == 0 || tables[tables.Count - 1].Name != name)
						tables.Add(new Table { Name = name });

					tables[tables.Count - 1].Columns.Add(new Column
					{
						Name = row.GetString(1),
						Type = ToClrType(row.GetString(2)),
						IsPrimaryKey = Convert.ToBoolean(row.GetValue(3)),
						IsGenerated = Convert.ToBoolean(row.GetValue(4))
					});
				}

				var keyColumns = Query(connection, ForeignKeysSql)
					.Select(row => new { Key = row.GetValue(0).ToString(), Table = row.GetString(1), Column = row.GetString(2), RelatedTable = row.GetString(3), RelatedColumn = row.GetValue(4).ToString() })
					.ToList();
				foreach (var key in keyColumns.GroupBy(k => new { k.Table, k.Key }))
				{
					var first = key.First();
					tables.Find(t => t.Name == first.Table).Associations.Add(new Association
					{
						Name = first.RelatedTable,
						RelatedTableName = first.RelatedTable,
						KeyColumns = string.Join(",", key.Select(k => k.Column)),
						RelatedKeyColumns = string.Join(",", key.Select(k => k.RelatedColumn)),
						IsForeignKey = true
					});
				}
			}
			return tables;
		}

		static IEnumerable<IDataRecord> Query(DbConnection connection, string sql)
		{
			using (var command = connection.CreateCommand())
			{
				command.CommandText = sql;
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
						yield return reader;
				}
			}
		}
	}
}
