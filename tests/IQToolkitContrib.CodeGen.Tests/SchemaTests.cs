using System;
using System.Data.Common;
using System.IO;
using IQToolkitContrib.CodeGen.Core.Schema;
using Microsoft.Data.Sqlite;
using MySqlConnector;
using Xunit;

namespace IQToolkitContrib.CodeGen.Tests
{
	public class SchemaTests
	{
		static void LoadShop(ISchemaProvider provider, DbConnection connection, string idType, string schema)
		{
			provider.SetConnectionString(connection.ConnectionString);
			using (connection)
			{
				connection.Open();
				var command = connection.CreateCommand();
				command.CommandText = schema;
				command.ExecuteNonQuery();
			}
			var tables = SchemaManager.Create().GetTables(provider);

			Assert.Equal(new[] { "Customers", "Orders" }, tables.ConvertAll(t => t.Name));
			var customers = tables[0];
			var orders = tables[1];
			Assert.Equal(new[] { "Id", "CustomerId", "Total" }, orders.Columns.ConvertAll(c => c.Name));
			Assert.Equal(new[] { idType, idType, "double" }, orders.Columns.ConvertAll(c => c.Type));
			Assert.Equal(new[] { true, false, false }, orders.Columns.ConvertAll(c => c.IsPrimaryKey));
			Assert.Equal(new[] { true, false, false }, orders.Columns.ConvertAll(c => c.IsGenerated));
			Assert.Equal("string", customers.Columns[1].Type);

			var key = Assert.Single(orders.Associations);
			Assert.True(key.IsForeignKey);
			Assert.Same(customers, key.RelatedTable);
			Assert.Equal("CustomerId", key.KeyColumns);
			Assert.Equal("Id", key.RelatedKeyColumns);
			var reverse = Assert.Single(customers.Associations);
			Assert.False(reverse.IsForeignKey);
			Assert.Same(orders, reverse.RelatedTable);
			Assert.Equal("Id", reverse.KeyColumns);
			Assert.Equal("CustomerId", reverse.RelatedKeyColumns);
		}

		static T Provider<T>() where T : ISchemaProvider
		{
			return (T)SchemaManager.Create().Providers.Find(p => p is T);
		}

		[Fact]
		public void SqliteProviderReadsTablesColumnsAndKeys()
		{
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
			var provider = Provider<SqliteSchemaProvider>();
			LoadShop(provider, new SqliteConnection("Data Source=" + file + ";Pooling=False"), "long",
				@"CREATE TABLE Orders (Id INTEGER PRIMARY KEY, CustomerId INTEGER REFERENCES Customers (Id), Total REAL);
				CREATE TABLE Customers (Id INTEGER PRIMARY KEY, Name TEXT);");

			provider.SetConnectionString("Data Source=" + Path.Combine(file, "missing", "x.db"));
			Assert.Throws<SqliteException>(() => provider.GetTables());
		}

		[Fact]
		public void MySqlProviderReadsTablesColumnsAndKeys()
		{
			var connectionString = Environment.GetEnvironmentVariable("CODEGEN_MYSQL_CONNECTION");
			Assert.False(string.IsNullOrEmpty(connectionString), "Set CODEGEN_MYSQL_CONNECTION to a MariaDB or MySQL test database");

			var provider = Provider<MySqlSchemaProvider>();
			LoadShop(provider, new MySqlConnection(connectionString), "int",
				@"DROP TABLE IF EXISTS Orders, Customers;
				CREATE TABLE Customers (Id INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(50));
				CREATE TABLE Orders (Id INT AUTO_INCREMENT PRIMARY KEY, CustomerId INT, Total DOUBLE, FOREIGN KEY (CustomerId) REFERENCES Customers (Id));");

			provider.SetConnectionString(connectionString + ";Password=wrong");
			Assert.Throws<MySqlException>(() => provider.GetTables());
		}
	}
}
