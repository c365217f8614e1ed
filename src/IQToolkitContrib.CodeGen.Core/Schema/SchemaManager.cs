using System.Collections.Generic;
using System.Linq;
using IQToolkitContrib.CodeGen.Core.Mapping;

namespace IQToolkitContrib.CodeGen.Core.Schema
{
	public class SchemaManager
	{
		public List<ISchemaProvider> Providers { get; } = new List<ISchemaProvider> { new SqliteSchemaProvider(), new MySqlSchemaProvider() };

		public static SchemaManager Create()
		{
			return new SchemaManager();
		}

		/// <summary>
		/// The provider's tables, with each foreign key also seen from the table it points at
		/// </summary>
		public List<Table> GetTables(ISchemaProvider provider)
		{
			var tables = provider.GetTables();
			foreach (var table in tables)
			{
				foreach (var key in table.Associations.Where(a => a.IsForeignKey).ToList())
				{
					tables.Find(t => t.Name == key.RelatedTableName)?.Associations.Add(new Association
					{
						Name = table.Name,
						RelatedTableName = table.Name,
						KeyColumns = key.RelatedKeyColumns,
						RelatedKeyColumns = key.KeyColumns
					});
				}
			}
			TableHelper.UpdateAssociations(tables);
			return tables;
		}
	}
}
