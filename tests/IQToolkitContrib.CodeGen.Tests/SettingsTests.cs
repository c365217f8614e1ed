using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using IQToolkitContrib.CodeGen.Core;
using IQToolkitContrib.CodeGen.Core.Mapping;
using Xunit;

namespace IQToolkitContrib.CodeGen.Tests
{
	public class SettingsTests
	{
		static List<Table> Shop()
		{
			return new List<Table>
			{
				new Table { Name = "Customers", Selected = true, Columns = { new Column { Name = "Id", Type = "long", IsPrimaryKey = true, IsGenerated = true, Selected = true } },
					Associations = { new Association { Name = "Orders", RelatedTableName = "Orders", KeyColumns = "Id", RelatedKeyColumns = "CustomerId", Selected = true } } },
				new Table { Name = "Orders", Columns = { new Column { Name = "Id", Type = "long" }, new Column { Name = "CustomerId", Type = "long", Selected = true } },
					Associations = { new Association { Name = "Customers", RelatedTableName = "Customers", KeyColumns = "CustomerId", RelatedKeyColumns = "Id", IsForeignKey = true } } }
			};
		}

		[Fact]
		public void SettingsFileAndRecentListReadBack()
		{
			var file = Path.GetTempFileName();
			var settings = CodeGenSettings.New();
			settings.Tables = Shop();
			settings.Namespace = "Shop.Data";
			settings.OutputFolder = "out";
			settings.EntityTemplate = "Entity";

			CodeGenSettings.WriteToFile(file, settings);
			var loaded = CodeGenSettings.LoadFromFile(file);
			TableHelper.UpdateAssociations(loaded.Tables);

			Assert.Equal(XmlSerializerHelper.ToXml(settings), XmlSerializerHelper.ToXml(loaded));
			Assert.Same(loaded.Tables[1], loaded.Tables[0].Associations[0].RelatedTable);
			Assert.Same(loaded.Tables[0], loaded.Tables[1].Associations[0].RelatedTable);

			// The recent list, as the main menu writes it
			var recent = new List<DateTime> { new DateTime(2026, 1, 2, 3, 4, 5) };
			File.WriteAllText(file, XmlSerializerHelper.ToXml(recent), UnicodeEncoding.Unicode);
			Assert.Equal(recent, XmlSerializerHelper.DeserializeFile<List<DateTime>>(file));
		}

		[Fact]
		public void SyncTablesKeepsChoicesOfTablesStillThere()
		{
			var oldTables = Shop();
			oldTables.Add(new Table { Name = "Dropped", Selected = true });
			var newTables = Shop();
			newTables.ForEach(t => t.Selected = true);
			newTables[0].Columns[0].Selected = false;
			newTables[1].Columns[0].Selected = true;
			newTables[1].Associations[0].Selected = true;
			newTables.Add(new Table { Name = "Added" });

			var tables = TableHelper.SyncTables(oldTables, newTables);

			Assert.Equal(new[] { "Customers", "Orders", "Added" }, tables.ConvertAll(t => t.Name));
			Assert.True(tables[0].Selected);
			Assert.True(tables[0].Columns[0].Selected);
			Assert.False(tables[1].Selected);
			Assert.False(tables[1].Columns[0].Selected);
			Assert.False(tables[1].Associations[0].Selected);
		}
	}
}
