using System.Collections.Generic;
using IQToolkitContrib.CodeGen.Core.Mapping;

namespace IQToolkitContrib.CodeGen.Core.Schema
{
	/// <summary>
	/// Reads the tables of one kind of database
	/// </summary>
	public interface ISchemaProvider
	{
		/// <summary>
		/// The name shown in the provider list
		/// </summary>
		string Name { get; }

		void SetConnectionString(string connectionString);

		/// <summary>
		/// The tables with their columns, and an association on each table that holds a foreign key
		/// </summary>
		List<Table> GetTables();
	}
}
